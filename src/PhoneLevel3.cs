/// <summary>
/// Defines a second 27-board level whose boards use the same features per index as PhoneLevel2, but
/// with higher feature counts and shorter cloud spawn bounds. The constructor loads the saved
/// statistics and high score before copying the stored difficulty, and PlayGameBoard builds a new
/// GameBoardModel for the requested index by chaining builder calls after WithBasicBoard. Indexes
/// outside 0 to 26 fall back to the first board.
/// </summary>
public class PhoneLevel3 : Level
{
    public PhoneLevel3():base()
    {
        // Runs before Difficulty is assigned at the end of the constructor, so that assignment
        // sees whatever Load has put into the statistics model.
        GameStatisticsModel.Instance.Load();
        GameStatisticsModel.Instance.LoadHiScore();

        // Compared with level two, there are more obstacles (10 against 8) while brokenTracks
        // drops from 4 to 3.
        this.obstacles = 10;
        // Further changes from level two: requiredTracks rises from 2 to 3, fastTracks from 5 to
        // 6, slowTracks from 2 to 3 and cloudTracks from 2 to 3, while bonusTracks stays at 1.
        this.requiredTracks = 3;
        this.brokenTracks = 3;
        this.fastTracks = 6;
        this.slowTracks = 3;
        this.bonusTracks = 1;
        this.cloudTracks = 3;
        // gameCount equals the number of cases, 0 to 26, in PlayGameBoard.
        this.gameCount = 27;
        this.Difficulty = GameStatisticsModel.Instance.Difficulty;
        // Spawn bounds of 15 to 25, five lower at each end than level two's 20 to 30, passed to
        // WithClouds on boards 13 to 21 only.
        this.minCloudSpawnTime = 15;
        this.maxCloudSpawnTime = 25;
    }


    /// <summary>
    /// Builds a new model on every call; boardIndex is zero-based, so case 0 is named Game 1.
    /// </summary>
    public override GameBoardModel PlayGameBoard(int boardIndex)
    {
        switch (boardIndex)
        {
            // The only board with no feature calls after WithBasicBoard.
            case 0:
                return new GameBoardModel()
                    .WithBasicBoard("Game 1", 10, 10, this.difficulty);

            case 1:
                return new GameBoardModel()
                    .WithBasicBoard("Game 2", 10, 10, this.difficulty)
                    .WithObstacle(this.obstacles);

            case 2:
                return new GameBoardModel()
                    .WithBasicBoard("Game 3", 10, 10, this.difficulty)
                    .WithRoad()
                    .WithObstacle(this.obstacles);

            // The true fifth argument goes with the AtNight builders, as in cases 8, 25 and 26.
            case 3:
                return new GameBoardModel()
                    .WithBasicBoard("Game 4", 10, 10, this.difficulty, true)
                    .WithObstacleAtNight(this.obstacles)
                    .WithRoadAtNight();

            case 4:
                return new GameBoardModel()
                    .WithBasicBoard("Game 5", 8, 20, this.difficulty)
                    .WithObstacle(this.obstacles)
                    .WithBrokenTrack(this.brokenTracks)
                    .WithSlowTrack(this.slowTracks)
                    .WithCheckPoint(1);

            case 5:
                return new GameBoardModel()
                    .WithBasicBoard("Game 6", 4, 20, this.difficulty)
                    .WithObstacle(this.obstacles)
                    .WithBrokenTrack(this.brokenTracks)
                    .WithSlowTrack(this.slowTracks);

            case 6:
                return new GameBoardModel()
                    .WithBasicBoard("Game 7", 8, 20, this.difficulty)
                    .WithObstacle(this.obstacles)
                    .WithBonusTrack(this.bonusTracks)
                    .WithSlowTrack(this.slowTracks);

            // requiredTracks passes 3 here, against 2 on the matching board in level two.
            case 7:
                return new GameBoardModel()
                    .WithBasicBoard("Game 8", 10, 10, this.difficulty)
                    .WithObstacle(this.obstacles)
                    .WithRequiredTrack(this.requiredTracks)
                    .WithSlowTrack(this.slowTracks);

            case 8:
                return new GameBoardModel()
                    .WithBasicBoard("Game 9", 4, 20, this.difficulty, true)
                    .WithObstacleAtNight(this.obstacles)
                    .WithRoadAtNight();

            case 9:
                return new GameBoardModel()
                    .WithBasicBoard("Game 10", 8, 20, this.difficulty)
                    .WithObstacle(this.obstacles)
                    .WithBrokenTrack(this.brokenTracks)
                    .WithFastTrack(this.fastTracks)
                    .WithRequiredTrack(this.requiredTracks)
                    .WithCheckPoint(1);

            case 10:
                return new GameBoardModel()
                    .WithBasicBoard("Game 11", 8, 20, this.difficulty)
                    .WithObstacle(this.obstacles)
                    .WithBrokenTrack(this.brokenTracks)
                    .WithFastTrack(this.fastTracks)
                    .WithBonusTrack(this.bonusTracks)
                    .WithSlowTrack(this.slowTracks);

            case 11:
                return new GameBoardModel()
                    .WithBasicBoard("Game 12", 4, 20, this.difficulty)
                    .WithCheckPoint(1)
                    .WithBrokenTrack(this.brokenTracks)
                    .WithBonusTrack(this.bonusTracks);

            // WithSlowTrack gets a literal 1 here and in case 24, so these boards pass the same
            // value as in level two even though slowTracks is now 3.
            case 12:
                return new GameBoardModel()
                    .WithBasicBoard("Game 13", 4, 20, this.difficulty)
                    .WithRoad()
                    .WithBrokenTrack(this.brokenTracks)
                    .WithFastTrack(this.fastTracks)
                    .WithObstacle(this.obstacles)
                    .WithSlowTrack(1);

            // WithBrokenClouds takes cloudTracks, now 3, and WithClouds takes the spawn bounds 15
            // and 25.
            case 13:
                return new GameBoardModel()
                    .WithBasicBoard("Game 14", 10, 10, this.difficulty)
                    .WithFastTrack(this.fastTracks)
                    .WithSlowTrack(this.slowTracks)
                    .WithBrokenClouds(this.cloudTracks)
                    .WithClouds(this.minCloudSpawnTime, this.maxCloudSpawnTime);

            case 14:
                return new GameBoardModel()
                    .WithBasicBoard("Game 15", 10, 10, this.difficulty)
                    .WithObstacle(this.obstacles)
                    .WithCheckPoint(1)
                    .WithClouds(this.minCloudSpawnTime, this.maxCloudSpawnTime);

            case 15:
                return new GameBoardModel()
                    .WithBasicBoard("Game 16", 10, 10, this.difficulty)
                    .WithRoad()
                    .WithObstacle(this.obstacles)
                    .WithClouds(this.minCloudSpawnTime, this.maxCloudSpawnTime);

            case 16:
                return new GameBoardModel()
                    .WithBasicBoard("Game 17", 8, 20, this.difficulty)
                    .WithObstacle(this.obstacles)
                    .WithBrokenTrack(this.brokenTracks)
                    .WithSlowTrack(this.slowTracks)
                    .WithClouds(this.minCloudSpawnTime, this.maxCloudSpawnTime);

            // First size argument 6 appears only on this board, and its chain of seven builder
            // calls is the longest in the level.
            case 17:
                return new GameBoardModel()
                    .WithBasicBoard("Game 18", 6, 20, this.difficulty)
                    .WithObstacle(this.obstacles)
                    .WithBrokenTrack(this.brokenTracks)
                    .WithSlowTrack(this.slowTracks)
                    .WithBrokenClouds(this.cloudTracks)
                    .WithCheckPoint(1)
                    .WithClouds(this.minCloudSpawnTime, this.maxCloudSpawnTime);

            case 18:
                return new GameBoardModel()
                    .WithBasicBoard("Game 19", 8, 20, this.difficulty)
                    .WithObstacle(this.obstacles)
                    .WithBonusTrack(this.bonusTracks)
                    .WithBrokenClouds(this.cloudTracks)
                    .WithClouds(this.minCloudSpawnTime, this.maxCloudSpawnTime);

            case 19:
                return new GameBoardModel()
                    .WithBasicBoard("Game 20", 10, 10, this.difficulty)
                    .WithObstacle(this.obstacles)
                    .WithRequiredTrack(this.requiredTracks)
                    .WithBrokenClouds(this.cloudTracks)
                    .WithCheckPoint(1)
                    .WithClouds(this.minCloudSpawnTime, this.maxCloudSpawnTime);

            case 20:
                return new GameBoardModel()
                    .WithBasicBoard("Game 21", 8, 20, this.difficulty)
                    .WithObstacle(this.obstacles)
                    .WithBrokenTrack(this.brokenTracks)
                    .WithFastTrack(this.fastTracks)
                    .WithRequiredTrack(this.requiredTracks)
                    .WithCheckPoint(1)
                    .WithClouds(this.minCloudSpawnTime, this.maxCloudSpawnTime);

            case 21:
                return new GameBoardModel()
                    .WithBasicBoard("Game 22", 8, 20, this.difficulty)
                    .WithObstacle(this.obstacles)
                    .WithBrokenTrack(this.brokenTracks)
                    .WithFastTrack(this.fastTracks)
                    .WithBonusTrack(this.bonusTracks)
                    .WithSlowTrack(this.slowTracks)
                    .WithClouds(this.minCloudSpawnTime, this.maxCloudSpawnTime);

            case 22:
                return new GameBoardModel()
                    .WithBasicBoard("Game 23", 4, 20, this.difficulty)
                    .WithBrokenTrack(this.brokenTracks)
                    .WithBonusTrack(this.bonusTracks);

            // requiredTracks + 1 passes 4 here, the highest required count in either level.
            case 23:
                return new GameBoardModel()
                    .WithBasicBoard("Game 24", 10, 10, this.difficulty)
                    .WithRequiredTrack(this.requiredTracks + 1)
                    .WithObstacle(this.obstacles);

            // WithRoad comes straight after WithBasicBoard here, whereas level two's case 24 calls
            // it after the broken and fast tracks.
            case 24:
                return new GameBoardModel()
                    .WithBasicBoard("Game 25", 4, 20, this.difficulty)
                    .WithRoad()
                    .WithBrokenTrack(this.brokenTracks)
                    .WithFastTrack(this.fastTracks)
                    .WithObstacle(this.obstacles)
                    .WithSlowTrack(1)
                    .WithCheckPoint(1);

            case 25:
                return new GameBoardModel()
                    .WithBasicBoard("Game 26", 10, 10, this.difficulty, true)
                    .WithObstacleAtNight(this.obstacles);

            case 26:
                return new GameBoardModel()
                    .WithBasicBoard("Game 27", 4, 20, this.difficulty, true)
                    .WithObstacleAtNight(this.obstacles)
                    .WithRoadAtNight();

            // Any index outside 0 to 26 yields a board identical to case 0.
            default:
                return new GameBoardModel()
                    .WithBasicBoard("Game 1", 10, 10, this.difficulty);
        }
    }
}
