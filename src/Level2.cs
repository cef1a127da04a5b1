using UnityEngine;
using UnityEngine.UI;

public class Level2 : Level
{
    /// <summary>
    /// Level2 tunes the same fields as Level1 with higher values; only the bonus-track count stays
    /// at 1.
    /// </summary>
    public Level2()
    {
        // Statistics load first so that Difficulty below reads the saved value.
        GameStatisticsModel.Instance.Load();
        GameStatisticsModel.Instance.LoadHiScore();
        this.obstacles = 8;
        this.requiredTracks = 2;
        // The broken-track count is 4 here, which is higher than the 3 used in Level3.
        this.brokenTracks = 4;
        this.fastTracks = 5;
        this.slowTracks = 2;
        this.bonusTracks = 1;
        this.cloudTracks = 2;
        // Must stay equal to the 27 cases, indices 0 to 26, in PlayGameBoard.
        this.gameCount = 27;

        this.Difficulty = GameStatisticsModel.Instance.Difficulty;
        // A cloud spawn window of 20 to 30 is shorter than Level1's 30 to 40, so clouds appear
        // sooner.
        this.minCloudSpawnTime = 20;
        this.maxCloudSpawnTime = 30;
    }

    public override GameBoardModel PlayGameBoard(int boardIndex)
    {
        // Cases 1 to 26 match Level1 except for the tuning values; case 0 differs and is a
        // horizontal night road.
        switch (boardIndex)
        {
            // đường ngang trời tối 10x10
            case 0:
                // This first board is dark and carries no obstacles, because only
                // WithHorizontalRoadAtNight is added.
                return new GameBoardModel().WithBasicBoard("Game 1", 10, 10, difficulty, true, IsPhone).WithHorizontalRoadAtNight();

            // đường hình cong cơ bản 10x10 với xe đi từ dưới lên trên và có diem phat neu dam phai vat
            case 1:
                return new GameBoardModel().WithBasicBoard("Game 2", 10, 10, difficulty, false, IsPhone).WithObstacle(this.obstacles);

            // đường hình thẳng cơ bản 10x10 với xe đi từ dưới lên trên
            case 2:
                return new GameBoardModel().WithBasicBoard("Game 3", 10, 10, difficulty, false, IsPhone).WithRoad().WithObstacle(this.obstacles);

            // đường hình thẳng trời tối 10x10 với xe đi từ trên xuống dưới
            case 3:
                return new GameBoardModel().WithBasicBoard("Game 4", 10, 10, difficulty, true, IsPhone).WithObstacleAtNight(this.obstacles).WithRoadAtNight();

            // đường hình cong có chướng ngại vật, đường hỏng, đường chậm và checkpoint, 8x20
            case 4:
                return new GameBoardModel().WithBasicBoard("Game 5", 8, 20, difficulty, false, true)
                    .WithObstacle(this.obstacles)
                    .WithBrokenTrack(this.brokenTracks)
                    .WithSlowTrack(this.slowTracks)
                    .WithCheckPoint(1)
                    .WithPermanentCameraTracking();

            // đường hình cong có chướng ngại vật, đường hỏng + đường chậm, 4x20
            case 5:
                return new GameBoardModel().WithBasicBoard("Game 6", 4, 20, difficulty, false, true)
                    .WithObstacle(this.obstacles)
                    .WithBrokenTrack(this.brokenTracks)
                    .WithSlowTrack(this.slowTracks)
                    .WithPermanentCameraTracking();

            // đường hình cong có chướng ngại vật, bonus + đường chậm, 8x20
            case 6:
                return new GameBoardModel().WithBasicBoard("Game 7", 8, 20, difficulty, false, true)
                    .WithObstacle(this.obstacles)
                    .WithBonusTrack(this.bonusTracks)
                    .WithSlowTrack(this.slowTracks)
                    .WithPermanentCameraTracking();

            // đường hình cong đoạn thường specialtrack đoạn start
            case 7:
                return new GameBoardModel().WithBasicBoard("Game 8", 10, 10, difficulty, false, IsPhone).WithObstacle(this.obstacles).WithRequiredTrack(this.requiredTracks).WithSlowTrack(this.slowTracks);

            // đường hình thẳng đi trong đêm, 4x20
            case 8:
                return new GameBoardModel().WithBasicBoard("Game 9", 4, 20, difficulty, true, true).WithObstacleAtNight(this.obstacles).WithRoadAtNight().WithPermanentCameraTracking();

            // đường hình cong có đường hỏng, highspeed, checkpoint ở giữa đoạn ở giữa nằm trong trasks
            case 9:
                return new GameBoardModel().WithBasicBoard("Game 10", 8, 20, difficulty, false, true)
                    .WithObstacle(this.obstacles)
                    .WithBrokenTrack(this.brokenTracks)
                    .WithFastTrack(this.fastTracks)
                    .WithRequiredTrack(this.requiredTracks)
                    .WithCheckPoint(1)
                    .WithPermanentCameraTracking();

            // đường hình cong có đường hỏng, highspeed ,bonus nằm ở giữa trasks 
            case 10:
                return new GameBoardModel().WithBasicBoard("Game 11", 8, 20, difficulty, false, true)
                    .WithObstacle(this.obstacles)
                    .WithBrokenTrack(this.brokenTracks)
                    .WithFastTrack(this.fastTracks)
                    .WithBonusTrack(this.bonusTracks)
                    .WithSlowTrack(this.slowTracks)
                    .WithPermanentCameraTracking();

            // đường hình cong đoạn start checkpoint + đường hỏng + bonus
            case 11:
                return new GameBoardModel().WithBasicBoard("Game 12", 4, 20, difficulty, false, true)
                    .WithCheckPoint(1)
                    .WithBrokenTrack(this.brokenTracks)
                    .WithBonusTrack(this.bonusTracks)
                    .WithPermanentCameraTracking();

            // đường hình cong highspeed, road, chướng ngại vật, đường chậm
            case 12:
                // The slow-track count is a literal 1 and ignores this level's value of 2; case
                // 24 does the same.
                return new GameBoardModel().WithBasicBoard("Game 13", 4, 20, difficulty, false, true)
                    .WithRoad()
                    .WithBrokenTrack(this.brokenTracks)
                    .WithFastTrack(this.fastTracks)
                    .WithObstacle(this.obstacles)
                    .WithSlowTrack(1)
                    .WithPermanentCameraTracking();

            // đường hình cong highspeed , faster, mây và mây hỏng trap
            case 13:
                return new GameBoardModel().WithBasicBoard("Game 14", 10, 10, difficulty, false, IsPhone)
                    .WithFastTrack(this.fastTracks)
                    .WithSlowTrack(this.slowTracks)
                    .WithBrokenClouds(this.cloudTracks)
                    .WithClouds(minCloudSpawnTime, maxCloudSpawnTime);

            // đường hình cong chướng ngại vật, checkpoint, mây
            case 14:
                return new GameBoardModel().WithBasicBoard("Game 15", 10, 10, difficulty, false, IsPhone)
                    .WithObstacle(this.obstacles)
                    .WithCheckPoint(1)
                    .WithClouds(minCloudSpawnTime, maxCloudSpawnTime);

            // đường cong , road, có mấy
            case 15:
                return new GameBoardModel().WithBasicBoard("Game 16", 10, 10, difficulty, false, IsPhone)
                    .WithRoad()
                    .WithObstacle(this.obstacles)
                    .WithClouds(minCloudSpawnTime, maxCloudSpawnTime);

            // đường cong chướng ngại vật, đường hỏng, đường chậm, có mây
            case 16:
                return new GameBoardModel().WithBasicBoard("Game 17", 8, 20, difficulty, false, true)
                    .WithObstacle(this.obstacles)
                    .WithBrokenTrack(this.brokenTracks)
                    .WithSlowTrack(this.slowTracks)
                    .WithClouds(minCloudSpawnTime, maxCloudSpawnTime)
                    .WithPermanentCameraTracking();

            // đường cong chướng ngại vật, đường hỏng, đường chậm, mây phá, checkpoint
            case 17:
                return new GameBoardModel().WithBasicBoard("Game 18", 6, 20, difficulty, false, true)
                    .WithObstacle(this.obstacles)
                    .WithBrokenTrack(this.brokenTracks)
                    .WithSlowTrack(this.slowTracks)
                    .WithBrokenClouds(this.cloudTracks)
                    .WithCheckPoint(1)
                    .WithClouds(minCloudSpawnTime, maxCloudSpawnTime)
                    .WithPermanentCameraTracking();

            // đường hình cong có chướng ngại vật, bonus, mây phá
            case 18:
                return new GameBoardModel().WithBasicBoard("Game 19", 8, 20, difficulty, false, true)
                    .WithObstacle(this.obstacles)
                    .WithBonusTrack(this.bonusTracks)
                    .WithBrokenClouds(this.cloudTracks)
                    .WithClouds(minCloudSpawnTime, maxCloudSpawnTime)
                    .WithPermanentCameraTracking();

            // đường hình cong chướng ngại vật, checkpoint,specialTask,clouds trap
            case 19:
                return new GameBoardModel().WithBasicBoard("Game 20", 10, 10, difficulty, false, IsPhone)
                    .WithObstacle(this.obstacles)
                    .WithRequiredTrack(this.requiredTracks)
                    .WithBrokenClouds(this.cloudTracks)
                    .WithCheckPoint(1)
                    .WithClouds(minCloudSpawnTime, maxCloudSpawnTime);

            // đường hình cong checkpoint, req, clouds
            case 20:
                return new GameBoardModel().WithBasicBoard("Game 21", 8, 20, difficulty, false, true)
                    .WithObstacle(this.obstacles)
                    .WithBrokenTrack(this.brokenTracks)
                    .WithFastTrack(this.fastTracks)
                    .WithRequiredTrack(this.requiredTracks)
                    .WithCheckPoint(1)
                    .WithClouds(minCloudSpawnTime, maxCloudSpawnTime)
                    .WithPermanentCameraTracking();

            // đường hình cong chướng ngại vật, fast, bonus, clouds
            case 21:
                return new GameBoardModel().WithBasicBoard("Game 22", 8, 20, difficulty, false, true)
                    .WithObstacle(this.obstacles)
                    .WithBrokenTrack(this.brokenTracks)
                    .WithFastTrack(this.fastTracks)
                    .WithBonusTrack(this.bonusTracks)
                    .WithSlowTrack(this.slowTracks)
                    .WithClouds(minCloudSpawnTime, maxCloudSpawnTime)
                    .WithPermanentCameraTracking();

            // đương cong bonus + hỏng
            case 22:
                return new GameBoardModel().WithBasicBoard("Game 23", 4, 20, difficulty, false, true)
                    .WithBrokenTrack(this.brokenTracks)
                    .WithBonusTrack(this.bonusTracks)
                    .WithPermanentCameraTracking();

            // đường hình cong specialtrack, chướng ngại vật, 10x10
            case 23:
                // The required-track count is the level value plus one: 2 + 1 = 3.
                return new GameBoardModel().WithBasicBoard("Game 24", 10, 10, difficulty, false, IsPhone)
                    .WithRequiredTrack(this.requiredTracks + 1)
                    .WithObstacle(this.obstacles);

            // đường hình cong có bẫy highspeed + đường hỏng, vạch qua đường ngay trên đầu
            case 24:
                return new GameBoardModel().WithBasicBoard("Game 25", 4, 20, difficulty, false, true)
                    .WithRoad()
                    .WithBrokenTrack(this.brokenTracks)
                    .WithFastTrack(this.fastTracks)
                    .WithObstacle(this.obstacles)
                    .WithSlowTrack(1)
                    .WithCheckPoint(1)
                    .WithPermanentCameraTracking();

            // đường hình cong đi trong đêm, 10x10, xe đi trên xuống
            case 25:
                return new GameBoardModel().WithBasicBoard("Game 26", 10, 10, difficulty, true, IsPhone).WithObstacleAtNight(this.obstacles);

            // đường hình thẳng đi trong đêm,4x20
            case 26:
                return new GameBoardModel().WithBasicBoard("Game 27", 4, 20, difficulty, true, true).WithObstacleAtNight(this.obstacles).WithRoadAtNight().WithPermanentCameraTracking();
        }
        // Any index outside 0-26 returns a plain daytime 10x10 board named "Game 1", not this
        // level's night board 0.
        return new GameBoardModel().WithBasicBoard("Game 1", 10, 10, difficulty, false, IsPhone);
    }
}
