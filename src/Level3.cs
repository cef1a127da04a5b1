using UnityEngine;
using UnityEngine.UI;


public class Level3 : Level
{
    /// <summary>
    /// Level3 sets the strongest obstacle penalty and the fastest cloud timing of the three levels.
    /// </summary>
    public Level3()
    {
        // Statistics load first, because Difficulty below is taken from them.
        GameStatisticsModel.Instance.Load();
        GameStatisticsModel.Instance.LoadHiScore();
        this.minusSpeedWhenHitObstacle = 10;
        this.speedUpWhenHitRequiredTrack = 3;
        // The broken-track penalty of 3 here is lower than Level2's 4, so this value does not rise
        // steadily across levels.
        this.minusSpeedWhenHitBrokenTrack = 3;
        this.speedUpWhenHitFastTrack = 6;
        this.minusSpeedWhenHitSlowTrack = 3;
        this.speedUpWhenHitBonusTrack = 1;
        this.minusSpeedWhenHitBrokenCloud = 3;
        // Must match the 27 switch cases, 0 to 26; extra indices would fall through to the
        // fallback board.
        this.gameCount = 27;

        this.Difficulty = GameStatisticsModel.Instance.Difficulty;
        // A cloud spawn window of 15 to 25 is the shortest of the three levels.
        this.minCloudSpawnTime = 15;
        this.maxCloudSpawnTime = 25;
    }

    public override GameBoardModel PlayGameBoard(int boardIndex)
    {
        // The board layout is the same as Level2's; only the values passed to the builders differ.
        switch (boardIndex)
        {
            // đường ngang trời tối 10x10
            case 0:
                // Board 0 is a dark horizontal road with no obstacle penalty attached.
                return new GameBoardModel().WithBasicBoard("Game 1", 10, 10, backGround, true, IsPhone).WithHorizontalRoadAtNight();

            // đường hình cong cơ bản 10x10 với xe đi từ dưới lên trên và có diem phat neu dam phai vat
            case 1:
                return new GameBoardModel().WithBasicBoard("Game 2", 10, 10, backGround, false, IsPhone).WithObstacle(this.minusSpeedWhenHitObstacle);

            // đường hình thẳng cơ bản 10x10 với xe đi từ dưới lên trên
            case 2:
                return new GameBoardModel().WithBasicBoard("Game 3", 10, 10, backGround, false, IsPhone).WithRoad().WithObstacle(this.minusSpeedWhenHitObstacle);

            // đường hình thẳng trời tối 10x10 với xe đi từ trên xuống dưới
            case 3:
                return new GameBoardModel().WithBasicBoard("Game 4", 10, 10, backGround, true, IsPhone).WithObstacleAtNight(this.minusSpeedWhenHitObstacle).WithRoadAtNight();

            // đường hình cong có chướng ngại vật, đường hỏng, đường chậm và checkpoint, 8x20
            case 4:
                return new GameBoardModel().WithBasicBoard("Game 5", 8, 20, backGround, false, true)
                    .WithObstacle(this.minusSpeedWhenHitObstacle)
                    .WithBrokenTrack(this.minusSpeedWhenHitBrokenTrack)
                    .WithSlowTrack(this.minusSpeedWhenHitSlowTrack)
                    .WithCheckPoint(1)
                    .WithPermanentCameraTracking();

            // đường hình cong có chướng ngại vật, đường hỏng + đường chậm, 4x20
            case 5:
                return new GameBoardModel().WithBasicBoard("Game 6", 4, 20, backGround, false, true)
                    .WithObstacle(this.minusSpeedWhenHitObstacle)
                    .WithBrokenTrack(this.minusSpeedWhenHitBrokenTrack)
                    .WithSlowTrack(this.minusSpeedWhenHitSlowTrack)
                    .WithPermanentCameraTracking();

            // đường hình cong có chướng ngại vật, bonus + đường chậm, 8x20
            case 6:
                return new GameBoardModel().WithBasicBoard("Game 7", 8, 20, backGround, false, true)
                    .WithObstacle(this.minusSpeedWhenHitObstacle)
                    .WithBonusTrack(this.speedUpWhenHitBonusTrack)
                    .WithSlowTrack(this.minusSpeedWhenHitSlowTrack)
                    .WithPermanentCameraTracking();

            // đường hình cong đoạn thường specialtrack đoạn start
            case 7:
                return new GameBoardModel().WithBasicBoard("Game 8", 10, 10, backGround, false, IsPhone).WithObstacle(this.minusSpeedWhenHitObstacle).WithRequiredTrack(this.speedUpWhenHitRequiredTrack).WithSlowTrack(this.minusSpeedWhenHitSlowTrack);

            // đường hình thẳng đi trong đêm, 4x20
            case 8:
                return new GameBoardModel().WithBasicBoard("Game 9", 4, 20, backGround, true, true).WithObstacleAtNight(this.minusSpeedWhenHitObstacle).WithRoadAtNight().WithPermanentCameraTracking();

            // đường hình cong có đường hỏng, highspeed, checkpoint ở giữa đoạn ở giữa nằm trong trasks
            case 9:
                return new GameBoardModel().WithBasicBoard("Game 10", 8, 20, backGround, false, true)
                    .WithObstacle(this.minusSpeedWhenHitObstacle)
                    .WithBrokenTrack(this.minusSpeedWhenHitBrokenTrack)
                    .WithFastTrack(this.speedUpWhenHitFastTrack)
                    .WithRequiredTrack(this.speedUpWhenHitRequiredTrack)
                    .WithCheckPoint(1)
                    .WithPermanentCameraTracking();

            // đường hình cong có đường hỏng, highspeed ,bonus nằm ở giữa trasks 
            case 10:
                return new GameBoardModel().WithBasicBoard("Game 11", 8, 20, backGround, false, true)
                    .WithObstacle(this.minusSpeedWhenHitObstacle)
                    .WithBrokenTrack(this.minusSpeedWhenHitBrokenTrack)
                    .WithFastTrack(this.speedUpWhenHitFastTrack)
                    .WithBonusTrack(this.speedUpWhenHitBonusTrack)
                    .WithSlowTrack(this.minusSpeedWhenHitSlowTrack)
                    .WithPermanentCameraTracking();

            // đường hình cong đoạn start checkpoint + đường hỏng + bonus
            case 11:
                return new GameBoardModel().WithBasicBoard("Game 12", 4, 20, backGround, false, true)
                    .WithCheckPoint(1)
                    .WithBrokenTrack(this.minusSpeedWhenHitBrokenTrack)
                    .WithBonusTrack(this.speedUpWhenHitBonusTrack)
                    .WithPermanentCameraTracking();

            // đường hình cong highspeed, road, chướng ngại vật, đường chậm
            case 12:
                // The literal 1 keeps the slow-track penalty at 1 here instead of 3; case 24 does
                // the same.
                return new GameBoardModel().WithBasicBoard("Game 13", 4, 20, backGround, false, true)
                    .WithRoad()
                    .WithBrokenTrack(this.minusSpeedWhenHitBrokenTrack)
                    .WithFastTrack(this.speedUpWhenHitFastTrack)
                    .WithObstacle(this.minusSpeedWhenHitObstacle)
                    .WithSlowTrack(1)
                    .WithPermanentCameraTracking();

            // đường hình cong highspeed , faster, mây và mây hỏng trap
            case 13:
                return new GameBoardModel().WithBasicBoard("Game 14", 10, 10, backGround, false, IsPhone)
                    .WithFastTrack(this.speedUpWhenHitFastTrack)
                    .WithSlowTrack(this.minusSpeedWhenHitSlowTrack)
                    .WithBrokenClouds(this.minusSpeedWhenHitBrokenCloud)
                    .WithClouds(minCloudSpawnTime, maxCloudSpawnTime);

            // đường hình cong chướng ngại vật, checkpoint, mây
            case 14:
                return new GameBoardModel().WithBasicBoard("Game 15", 10, 10, backGround, false, IsPhone)
                    .WithObstacle(this.minusSpeedWhenHitObstacle)
                    .WithCheckPoint(1)
                    .WithClouds(minCloudSpawnTime, maxCloudSpawnTime);

            // đường cong , road, có mấy
            case 15:
                return new GameBoardModel().WithBasicBoard("Game 16", 10, 10, backGround, false, IsPhone)
                    .WithRoad()
                    .WithObstacle(this.minusSpeedWhenHitObstacle)
                    .WithClouds(minCloudSpawnTime, maxCloudSpawnTime);

            // đường cong chướng ngại vật, đường hỏng, đường chậm, có mây
            case 16:
                return new GameBoardModel().WithBasicBoard("Game 17", 8, 20, backGround, false, true)
                    .WithObstacle(this.minusSpeedWhenHitObstacle)
                    .WithBrokenTrack(this.minusSpeedWhenHitBrokenTrack)
                    .WithSlowTrack(this.minusSpeedWhenHitSlowTrack)
                    .WithClouds(minCloudSpawnTime, maxCloudSpawnTime)
                    .WithPermanentCameraTracking();

            // đường cong chướng ngại vật, đường hỏng, đường chậm, mây phá, checkpoint
            case 17:
                return new GameBoardModel().WithBasicBoard("Game 18", 6, 20, backGround, false, true)
                    .WithObstacle(this.minusSpeedWhenHitObstacle)
                    .WithBrokenTrack(this.minusSpeedWhenHitBrokenTrack)
                    .WithSlowTrack(this.minusSpeedWhenHitSlowTrack)
                    .WithBrokenClouds(this.minusSpeedWhenHitBrokenCloud)
                    .WithCheckPoint(1)
                    .WithClouds(minCloudSpawnTime, maxCloudSpawnTime)
                    .WithPermanentCameraTracking();

            // đường hình cong có chướng ngại vật, bonus, mây phá
            case 18:
                return new GameBoardModel().WithBasicBoard("Game 19", 8, 20, backGround, false, true)
                    .WithObstacle(this.minusSpeedWhenHitObstacle)
                    .WithBonusTrack(this.speedUpWhenHitBonusTrack)
                    .WithBrokenClouds(this.minusSpeedWhenHitBrokenCloud)
                    .WithClouds(minCloudSpawnTime, maxCloudSpawnTime)
                    .WithPermanentCameraTracking();

            // đường hình cong chướng ngại vật, checkpoint,specialTask,clouds trap
            case 19:
                return new GameBoardModel().WithBasicBoard("Game 20", 10, 10, backGround, false, IsPhone)
                    .WithObstacle(this.minusSpeedWhenHitObstacle)
                    .WithRequiredTrack(this.speedUpWhenHitRequiredTrack)
                    .WithBrokenClouds(this.minusSpeedWhenHitBrokenCloud)
                    .WithCheckPoint(1)
                    .WithClouds(minCloudSpawnTime, maxCloudSpawnTime);

            // đường hình cong checkpoint, req, clouds
            case 20:
                return new GameBoardModel().WithBasicBoard("Game 21", 8, 20, backGround, false, true)
                    .WithObstacle(this.minusSpeedWhenHitObstacle)
                    .WithBrokenTrack(this.minusSpeedWhenHitBrokenTrack)
                    .WithFastTrack(this.speedUpWhenHitFastTrack)
                    .WithRequiredTrack(this.speedUpWhenHitRequiredTrack)
                    .WithCheckPoint(1)
                    .WithClouds(minCloudSpawnTime, maxCloudSpawnTime)
                    .WithPermanentCameraTracking();

            // đường hình cong chướng ngại vật, fast, bonus, clouds
            case 21:
                return new GameBoardModel().WithBasicBoard("Game 22", 8, 20, backGround, false, true)
                    .WithObstacle(this.minusSpeedWhenHitObstacle)
                    .WithBrokenTrack(this.minusSpeedWhenHitBrokenTrack)
                    .WithFastTrack(this.speedUpWhenHitFastTrack)
                    .WithBonusTrack(this.speedUpWhenHitBonusTrack)
                    .WithSlowTrack(this.minusSpeedWhenHitSlowTrack)
                    .WithClouds(minCloudSpawnTime, maxCloudSpawnTime)
                    .WithPermanentCameraTracking();

            // đương cong bonus + hỏng
            case 22:
                return new GameBoardModel().WithBasicBoard("Game 23", 4, 20, backGround, false, true)
                    .WithBrokenTrack(this.minusSpeedWhenHitBrokenTrack)
                    .WithBonusTrack(this.speedUpWhenHitBonusTrack)
                    .WithPermanentCameraTracking();

            // đường hình cong specialtrack, chướng ngại vật, 10x10
            case 23:
                // The required-track boost is the level value plus one: 3 + 1 = 4.
                return new GameBoardModel().WithBasicBoard("Game 24", 10, 10, backGround, false, IsPhone)
                    .WithRequiredTrack(this.speedUpWhenHitRequiredTrack + 1)
                    .WithObstacle(this.minusSpeedWhenHitObstacle);

            // đường hình cong có bẫy highspeed + đường hỏng, vạch qua đường ngay trên đầu
            case 24:
                return new GameBoardModel().WithBasicBoard("Game 25", 4, 20, backGround, false, true)
                    .WithRoad()
                    .WithBrokenTrack(this.minusSpeedWhenHitBrokenTrack)
                    .WithFastTrack(this.speedUpWhenHitFastTrack)
                    .WithObstacle(this.minusSpeedWhenHitObstacle)
                    .WithSlowTrack(1)
                    .WithCheckPoint(1)
                    .WithPermanentCameraTracking();

            // đường hình cong đi trong đêm, 10x10, xe đi trên xuống
            case 25:
                return new GameBoardModel().WithBasicBoard("Game 26", 10, 10, backGround, true, IsPhone).WithObstacleAtNight(this.minusSpeedWhenHitObstacle);

            // đường hình thẳng đi trong đêm,4x20
            case 26:
                return new GameBoardModel().WithBasicBoard("Game 27", 4, 20, backGround, true, true).WithObstacleAtNight(this.minusSpeedWhenHitObstacle).WithRoadAtNight().WithPermanentCameraTracking();
        }
        // Out-of-range indices return a daytime 10x10 "Game 1" board, which differs from case 0.
        return new GameBoardModel().WithBasicBoard("Game 1", 10, 10, backGround, false, IsPhone);
    }
}
