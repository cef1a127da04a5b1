using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level1.cs - Chứa các game data cho level 1
/// Tác vụ:
/// - Khởi tạo Constructor với
/// + Phạt tốc độ khi đâm chướng ngại vật bằng 5 
/// + Phạt tốc độ khi dẫm lên đoạn đường hỏng bằng 1
/// + Thưởng tốc độ khi ăn bonus bằng 1
/// + Thưởng tốc độ khi đi đến checkpoint bằng 1
/// </summary>

public class Level1 : Level
{
    /// <summary>
    /// Each constructor fills the per-level tuning fields that PlayGameBoard passes to the board
    /// builders, so a board's piece counts come from whichever level subclass built it.
    /// </summary>
    public Level1()
    {
        // The saved statistics and high score load before any field is set, because Difficulty is
        // read from the same instance a few lines below.
        GameStatisticsModel.Instance.Load();
        GameStatisticsModel.Instance.LoadHiScore();
        // Level 1 has the fewest obstacles: 5 against 8 in Level2 and 10 in Level3.
        this.obstacles = 5;
        this.requiredTracks = 1;
        this.brokenTracks = 1;
        // Fast tracks are the most numerous special piece here, 4 against 1 for required and
        // bonus tracks.
        this.fastTracks = 4;
        this.slowTracks = 1;
        this.bonusTracks = 1;
        this.cloudTracks = 1;
        // This must match the number of switch cases in PlayGameBoard, 0 to 26; raising it without
        // adding cases sends the extra indices to the fallback board.
        this.gameCount = 27;

        // Difficulty is copied from the loaded statistics, so it reflects whatever Load()
        // restored, not a fixed value for this level.
        this.Difficulty = GameStatisticsModel.Instance.Difficulty;
        // Clouds spawn every 30 to 40 time units here; the window narrows to 20-30 in Level2 and
        // 15-25 in Level3, so clouds come more often as levels rise.
        this.minCloudSpawnTime = 30;
        this.maxCloudSpawnTime = 40;
    }

    /// <summary>
    /// Hàm PlayGameBoard
    /// Tham số: index của map
    /// Trả về: gameboardprefab tương ứng
    /// Xử lý:
    /// Trả về theo thứ tự chương trình mán hình game
    /// </summary>

    public override GameBoardModel PlayGameBoard(int boardIndex)
    {
        // Each case builds a fresh GameBoardModel, so no board state carries over between calls
        // with the same index.
        switch (boardIndex)
        {
            // đường hình cong cơ bản 10x10 với xe đi từ dưới lên trên
            case 0:
                // The fifth argument turns on night mode; the sixth is IsPhone on 10x10 boards but
                // fixed to true on the taller 4x20, 6x20 and 8x20 boards.
                return new GameBoardModel().WithBasicBoard("Game 1", 10, 10, difficulty, false, IsPhone);

            // đường hình cong cơ bản 10x10 với xe đi từ dưới lên trên và có diem phat neu dam phai vat
            case 1:
                return new GameBoardModel().WithBasicBoard("Game 2", 10, 10, difficulty, false, IsPhone).WithObstacle(this.obstacles);

            // đường hình thẳng cơ bản 10x10 với xe đi từ dưới lên trên
            case 2:
                return new GameBoardModel().WithBasicBoard("Game 3", 10, 10, difficulty, false, IsPhone).WithRoad().WithObstacle(this.obstacles);

            // đường hình thẳng trời tối 10x10 với xe đi từ trên xuống dưới
            case 3:
                // Night boards use WithObstacleAtNight in place of WithObstacle, and the straight
                // night boards pair it with WithRoadAtNight instead of WithRoad.
                return new GameBoardModel().WithBasicBoard("Game 4", 10, 10, difficulty, true, IsPhone).WithObstacleAtNight(this.obstacles).WithRoadAtNight();

            // đường hình cong có chướng ngại vật, đường hỏng, đường chậm và checkpoint, 8x20
            case 4:
                // Every tall board ends with WithPermanentCameraTracking; the 10x10 boards never
                // call it.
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
                // The slow-track count is a literal 1 here and in case 24, so in every level it
                // stays 1 rather than following slowTracks.
                return new GameBoardModel().WithBasicBoard("Game 13", 4, 20, difficulty, false, true)
                    .WithRoad()
                    .WithBrokenTrack(this.brokenTracks)
                    .WithFastTrack(this.fastTracks)
                    .WithObstacle(this.obstacles)
                    .WithSlowTrack(1)
                    .WithPermanentCameraTracking();

            // đường hình cong highspeed , faster, mây và mây hỏng trap
            case 13:
                // Boards with broken clouds also call WithClouds, which gives them the level's
                // spawn window.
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
                // The required-track count here is one above the level value: 1 + 1 = 2 in this
                // level.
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
        // Any index outside 0-26, negative ones included, returns a plain daytime 10x10 board
        // named "Game 1" rather than failing.
        return new GameBoardModel().WithBasicBoard("Game 1", 10, 10, difficulty, false, IsPhone);
    }

}
