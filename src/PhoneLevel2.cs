/// <summary>
/// Defines a level of 27 fixed boards, each built by chaining builder calls on a new
/// GameBoardModel. The constructor loads the saved statistics and high score from
/// GameStatisticsModel, sets the per-feature counts the boards draw on, and copies the stored
/// difficulty. PlayGameBoard maps a board index to one preset: WithBasicBoard always comes first
/// with the name, two size arguments and the difficulty, and later calls add obstacles, roads,
/// special tracks, checkpoints or clouds. Indexes outside 0 to 26 fall back to the first board.
/// </summary>
public class PhoneLevel2 : Level
{
    public PhoneLevel2():base()
    {
        // Runs before the Difficulty assignment at the end of the constructor, so that assignment
        // sees whatever Load has put into the statistics model.
        GameStatisticsModel.Instance.Load();
		GameStatisticsModel.Instance.LoadHiScore();

        // Feature counts shared by the boards below, so changing one changes every board that
        // passes it; obstacles = 8, for example, feeds WithObstacle or WithObstacleAtNight on 23
        // of the 27 boards.
        this.obstacles = 8;
        this.requiredTracks = 2;
        this.brokenTracks = 4;
        this.fastTracks = 5;
        this.slowTracks = 2;
        this.bonusTracks = 1;
        this.cloudTracks = 2;
        // gameCount equals the number of cases, 0 to 26, in PlayGameBoard.
        this.gameCount = 27;
        this.Difficulty = GameStatisticsModel.Instance.Difficulty;
        // Spawn bounds of 20 to 30, passed to WithClouds on boards 13 to 21 and on no others.
        this.minCloudSpawnTime = 20;
        this.maxCloudSpawnTime = 30;


    }


    /// <summary>
    /// Builds a new model on every call, so each request gets a fresh board. boardIndex is
    /// zero-based, so case 0 is named Game 1 and case 26 is Game 27.
    /// </summary>
    public override GameBoardModel PlayGameBoard(int boardIndex)
    {
        switch (boardIndex)
        {
            case 0:
                // The plainest board, built from WithBasicBoard alone with size arguments 10 and
                // 10.
                return new GameBoardModel()
                    .WithBasicBoard("Game 1", 10, 10,this.difficulty);


            case 1:
                {
                    // Case 0 plus obstacles; most later boards keep obstacles and add other
                    // features on top.
                    return new GameBoardModel()
                        .WithBasicBoard(("Game 2"), 10, 10,this.difficulty)
                        .WithObstacle(this.obstacles);
                }


            case 2:
                {
                    return new GameBoardModel()
                            .WithBasicBoard(("Game 3"), 10, 10,this.difficulty)
                            .WithRoad()
                            .WithObstacle(this.obstacles);

                }


            // Passing true as the fifth WithBasicBoard argument goes with the AtNight builders:
            // cases 3, 8, 25 and 26 all pass it, and each of them uses WithObstacleAtNight instead
            // of WithObstacle.
            case 3:
                {
                    return new GameBoardModel()
                            .WithBasicBoard(("Game 4"), 10, 10, this.difficulty,true)
                            .WithObstacleAtNight(this.obstacles)
                            .WithRoadAtNight();
                }


            // Across the cases the size arguments are 10 and 10, or 8, 6 or 4 with 20. Every
            // WithCheckPoint call, here and in cases 9, 11, 14, 17, 19, 20 and 24, passes a
            // literal 1 rather than a field.
            case 4:
                {
                    return new GameBoardModel()
                        .WithBasicBoard(("Game 5"), 8, 20,this.difficulty)
                        .WithObstacle(this.obstacles)
                        .WithBrokenTrack(this.brokenTracks)
                        .WithSlowTrack(this.slowTracks)
                        .WithCheckPoint(1);
                }


            // The same features as case 4 but with first size argument 4 instead of 8 and no
            // checkpoint.
            case 5:
                {
                    return new GameBoardModel()
                        .WithBasicBoard(("Game 6"), 4, 20,this.difficulty)
                        .WithObstacle(this.obstacles)
                        .WithBrokenTrack(this.brokenTracks)
                        .WithSlowTrack(this.slowTracks);
                }


            case 6:
                {
                    return new GameBoardModel()
                            .WithBasicBoard(("Game 7"), 8, 20,this.difficulty)
                            .WithObstacle(this.obstacles)
                            .WithBonusTrack(this.bonusTracks)
                            .WithSlowTrack(this.slowTracks);
                }


            case 7:
                {
                    return new GameBoardModel()
                            .WithBasicBoard(("Game 8"), 10, 10,this.difficulty)
                            .WithObstacle(this.obstacles)
                            .WithRequiredTrack(this.requiredTracks)
                            .WithSlowTrack(this.slowTracks);
                }


            // Night board with first size argument 4, paired with WithRoadAtNight as in case 3.
            case 8:
                {

                    return new GameBoardModel()
                           .WithBasicBoard(("Game 9"), 4, 20, this.difficulty, true)
                           .WithObstacleAtNight(this.obstacles)
                           .WithRoadAtNight();
                }


            // Combines broken, fast and required tracks on one board, with requiredTracks at 2 and
            // fastTracks at 5.
            case 9:
                return new GameBoardModel()
                          .WithBasicBoard(("Game 10"), 8, 20,this.difficulty)
                          .WithObstacle(this.obstacles)
                          .WithBrokenTrack(this.brokenTracks)
                          .WithFastTrack(this.fastTracks)
                          .WithRequiredTrack(this.requiredTracks)
                          .WithCheckPoint(1);


            case 10:
                return new GameBoardModel()
                        .WithBasicBoard(("Game 11"), 8, 20,this.difficulty)
                        .WithObstacle(this.obstacles)
                        .WithBrokenTrack(this.brokenTracks)
                        .WithFastTrack(this.fastTracks)
                        .WithBonusTrack(this.bonusTracks)
                        .WithSlowTrack(this.slowTracks);


            // One of four boards (0, 11, 13, 22) with no obstacle call; here a checkpoint, broken
            // tracks and a bonus track set the challenge.
            case 11:
                return new GameBoardModel()
                      .WithBasicBoard(("Game 12"), 4, 20,this.difficulty)
                      .WithCheckPoint(1)
                      .WithBrokenTrack(this.brokenTracks)
                      .WithBonusTrack(this.bonusTracks);


            // WithSlowTrack gets a literal 1 here and in case 24 instead of slowTracks (2), so
            // these two boards pass the same value at every level.
            case 12:
                return new GameBoardModel()
                          .WithBasicBoard(("Game 13"), 4, 20,this.difficulty)
                          .WithRoad()
                          .WithBrokenTrack(this.brokenTracks)
                          .WithFastTrack(this.fastTracks)
                          .WithObstacle(this.obstacles)
                          .WithSlowTrack(1);

            // Every board that calls WithBrokenClouds (13, 17, 18, 19) also calls WithClouds.
            // BrokenClouds takes cloudTracks, 2 here, while WithClouds takes the spawn time
            // bounds.
            case 13:
                return new GameBoardModel()
                          .WithBasicBoard(("Game 14"), 10, 10,this.difficulty)
                          .WithFastTrack(this.fastTracks)
                          .WithSlowTrack(this.slowTracks)
                          .WithBrokenClouds(this.cloudTracks)
                          .WithClouds(this.minCloudSpawnTime,this.maxCloudSpawnTime);


            // Clouds spawn here without the WithBrokenClouds call, as in cases 15, 16, 20 and 21.
            case 14:
                return new GameBoardModel()
                          .WithBasicBoard("Game 15", 10, 10, this.difficulty)
                          .WithObstacle(this.obstacles)
                          .WithCheckPoint(1)
                          .WithClouds(this.minCloudSpawnTime, this.maxCloudSpawnTime);

            case 15:
                return new GameBoardModel()
                          .WithBasicBoard(("Game 16"), 10, 10,this.difficulty)
                          .WithRoad()
                          .WithObstacle(this.obstacles)
                          .WithClouds(this.minCloudSpawnTime, this.maxCloudSpawnTime);

            case 16:
                return new GameBoardModel()
                          .WithBasicBoard(("Game 17"), 8, 20,this.difficulty)
                          .WithObstacle(this.obstacles)
                          .WithBrokenTrack(this.brokenTracks)
                          .WithSlowTrack(this.slowTracks)
                          .WithClouds(this.minCloudSpawnTime, this.maxCloudSpawnTime);


            // The longest chain in the level, with seven builder calls after WithBasicBoard and
            // first size argument 6, the only board to use it.
            case 17:
                return new GameBoardModel()
                          .WithBasicBoard(("Game 18"), 6, 20,this.difficulty)
                          .WithObstacle(this.obstacles)
                          .WithBrokenTrack(this.brokenTracks)
                          .WithSlowTrack(this.slowTracks)
                          .WithBrokenClouds(this.cloudTracks)
                          .WithCheckPoint(1)
                          .WithClouds(this.minCloudSpawnTime, this.maxCloudSpawnTime);


            case 18:
                return new GameBoardModel()
                      .WithBasicBoard(("Game 19"), 8, 20,this.difficulty)
                      .WithObstacle(this.obstacles)
                      .WithBonusTrack(this.bonusTracks)
                       .WithBrokenClouds(this.cloudTracks)
                      .WithClouds(this.minCloudSpawnTime, this.maxCloudSpawnTime);

            case 19:
                return new GameBoardModel()
                          .WithBasicBoard(("Game 20"), 10, 10,this.difficulty)
                          .WithObstacle(this.obstacles)
                          .WithRequiredTrack(this.requiredTracks)
                          .WithBrokenClouds(this.cloudTracks)
                          .WithCheckPoint(1)
                          .WithClouds(this.minCloudSpawnTime, this.maxCloudSpawnTime);


            case 20:
                return new GameBoardModel()
                          .WithBasicBoard(("Game 21"), 8, 20, this.difficulty)
                          .WithObstacle(this.obstacles)
                          .WithBrokenTrack(this.brokenTracks)
                          .WithFastTrack(this.fastTracks)
                          .WithRequiredTrack(this.requiredTracks)
                          .WithCheckPoint(1)
                          .WithClouds(this.minCloudSpawnTime, this.maxCloudSpawnTime);


            case 21:
                return new GameBoardModel()
                          .WithBasicBoard(("Game 22"), 8, 20, this.difficulty)
                          .WithObstacle(this.obstacles)
                          .WithBrokenTrack(this.brokenTracks)
                          .WithFastTrack(this.fastTracks)
                          .WithBonusTrack(this.bonusTracks)
                          .WithSlowTrack(this.slowTracks)
                          .WithClouds(this.minCloudSpawnTime, this.maxCloudSpawnTime);



            // Case 11 without the checkpoint.
            case 22:
                return new GameBoardModel()
                          .WithBasicBoard(("Game 23"), 4, 20, this.difficulty)
                          .WithBrokenTrack(this.brokenTracks)
                          .WithBonusTrack(this.bonusTracks);



            // requiredTracks + 1 passes 3 here, one more than cases 7, 9, 19 and 20 pass.
            case 23:
                return new GameBoardModel()
                          .WithBasicBoard(("Game 24"), 10, 10, this.difficulty)
                          .WithRequiredTrack(this.requiredTracks+1)
                          .WithObstacle(this.obstacles);



            // The same features as case 12 plus a checkpoint, with WithRoad called after the fast
            // tracks rather than straight after WithBasicBoard.
            case 24:
                return new GameBoardModel()
                      .WithBasicBoard(("Game 25"), 4, 20,this.difficulty)
                      .WithBrokenTrack(this.brokenTracks)
                      .WithFastTrack(this.fastTracks)
                      .WithRoad()
                      .WithObstacle(this.obstacles)
                      .WithSlowTrack(1)
                      .WithCheckPoint(1);


            // Night board with obstacles only; unlike cases 3, 8 and 26 it adds no road at night.
            case 25:
                return new GameBoardModel()
                        .WithBasicBoard(("Game 26"), 10, 10, this.difficulty, true)
                        .WithObstacleAtNight(this.obstacles);


            case 26:
                return new GameBoardModel()
                      .WithBasicBoard(("Game 27"), 4, 20, this.difficulty, true)
                      .WithObstacleAtNight(this.obstacles)
                      .WithRoadAtNight();


            // Any index outside 0 to 26, including a negative one, yields a board identical to
            // case 0 rather than an error.
            default:
                return new GameBoardModel()
                            .WithBasicBoard("Game 1", 10, 10, this.difficulty);
        }
    }
}
