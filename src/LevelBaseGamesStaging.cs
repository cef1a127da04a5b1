/*
 * Defines a catalogue of 28 boards. The constructor turns the global difficulty into one
 * multiplier and a set of feature counts. Every board in PlayGameBoard reuses those values, so all
 * boards of one instance share a single difficulty. Each board starts from a 10 by 10, 8 by 20 or
 * 4 by 20 base and adds features through chained GameBoardModel calls. Indices 14 to 27 largely
 * repeat earlier layouts, some with broken clouds or a checkpoint added.
 */
using UnityEngine;

public class LevelBaseGamesStaging : Level
{
    private string levelName;
    private float difficulty;
    private int obstacles;
    private int requiredTracks;
    private int brokenTracks;
    private int fastTracks;
    private int slowTracks;
    /// <summary>
    /// Set to 1 in every difficulty branch.
    /// </summary>
    private int bonusTracks;
    /// <summary>
    /// Not set in the default branch, so there it stays 0. Boards that add broken clouds then get a
    /// count of 0.
    /// </summary>
    private int cloudTracks;

    public LevelBaseGamesStaging()
    {
        // Most counts rise with difficulty: obstacles go 5, 8, 10 and fast tracks 4, 5, 6 for
        // easy, normal and difficult. Broken tracks go 3, 4, 3, so normal has the most. Unmatched
        // values fall to the default branch with multiplier 0.8.
        switch(GameStatisticsModel.Instance.Difficulty)
        {
            case (int)GameStatisticsModel.GameDifficulty.easy:
                difficulty = 1.2f;
                obstacles = 5;
                requiredTracks = 1;
                brokenTracks = 3;
                fastTracks = 4;
                slowTracks = 1;
                bonusTracks = 1;
                cloudTracks = 1;
                break;
            case (int)GameStatisticsModel.GameDifficulty.normal:
                difficulty = 1.8f;
                obstacles = 8;
                requiredTracks = 2;
                brokenTracks = 4;
                fastTracks = 5;
                slowTracks = 4;
                bonusTracks = 1;
                cloudTracks = 2;
                break;
            case (int)GameStatisticsModel.GameDifficulty.difficult:
                difficulty = 2.0f;
                obstacles = 10;
                requiredTracks = 3;
                brokenTracks = 3;
                fastTracks = 6;
                slowTracks = 6;
                bonusTracks = 1;
                cloudTracks = 3;
                break;
            default:
                difficulty = 0.8f;
                obstacles = 5;
                requiredTracks = 1;
                brokenTracks = 3;
                fastTracks = 2;
                slowTracks = 1;
                bonusTracks = 1;
                break;
        }
        
    }

    public override GameBoardModel PlayGameBoard(int boardIndex)
    {
        switch(boardIndex)
        {
            // Indices 0 to 3 use the 10 by 10 base. Index 3 passes true as the fourth argument and
            // uses the night obstacle call, a pattern that every night board here follows.
            case 0:
                return (new GameBoardModel()).WithBasicBoard("10 x10 starter", 10, 10, difficulty, false, false);
            case 1:
                return (new GameBoardModel()).WithBasicBoard("10 x10 starter", 10, 10, difficulty, false, false).WithObstacle(obstacles);
            case 2:
                return (new GameBoardModel()).WithBasicBoard("10 x10 with vc", 10, 10, difficulty, false, false).WithRoad().WithObstacle(obstacles);
            case 3:
                return (new GameBoardModel()).WithBasicBoard("10 x10 night", 10, 10, difficulty, true, false).WithObstacleAtNight(obstacles);
            // The 8 by 20 and 4 by 20 boards all pass true as the last argument, while every 10 by
            // 10 board here passes false.
            case 4:
                return (new GameBoardModel()).WithBasicBoard("StandardScroller", 8, 20, difficulty, false, true).WithObstacle(obstacles).WithBrokenTrack(brokenTracks).WithSlowTrack(slowTracks).WithCheckPoint(1);
            case 5:
                return (new GameBoardModel()).WithBasicBoard("Long narrow", 4, 20, difficulty, false, true).WithObstacle(obstacles).WithBrokenTrack(brokenTracks).WithSlowTrack(slowTracks);
            case 6:
                return (new GameBoardModel()).WithBasicBoard("StandardScroller", 8, 20, difficulty, false, true).WithObstacle(obstacles).WithBonusTrack(bonusTracks).WithSlowTrack(slowTracks);
            case 7:
                return (new GameBoardModel()).WithBasicBoard("10 x10 starter", 10, 10, difficulty, false, false).WithObstacle(obstacles).WithRequiredTrack(requiredTracks).WithSlowTrack(slowTracks);
            case 8:
                return (new GameBoardModel()).WithBasicBoard("Long narrow at night with vc", 4, 20, difficulty, true, true).WithObstacleAtNight(obstacles).WithRoadAtNight();
            // On normal difficulty this board gets 8 obstacles, 4 broken tracks, 5 fast tracks, 2
            // required tracks and one checkpoint. Board 21 is identical.
            case 9:
                return (new GameBoardModel()).WithBasicBoard("StandardScroller", 8, 20, difficulty, false, true).WithObstacle(obstacles).WithBrokenTrack(brokenTracks).WithFastTrack(fastTracks).WithRequiredTrack(requiredTracks).WithCheckPoint(1);
            case 10:
                return (new GameBoardModel()).WithBasicBoard("StandardScroller", 8, 20, difficulty, false, true).WithObstacle(obstacles).WithBrokenTrack(brokenTracks).WithFastTrack(fastTracks).WithBonusTrack(bonusTracks).WithSlowTrack(slowTracks);
            // Unlike most boards, this one places no obstacles. Board 23 repeats it without the
            // checkpoint.
            case 11:
                return (new GameBoardModel()).WithBasicBoard("Long narrow", 4, 20, difficulty, false, true).WithCheckPoint(1).WithBrokenTrack(brokenTracks).WithBonusTrack(bonusTracks);
            case 12:
                // The slow-track count is fixed at 1 here whatever the difficulty, unlike the
                // boards that use slowTracks.
                return (new GameBoardModel()).WithBasicBoard("Long narrow with vc", 4, 20, difficulty, false, true).WithRoad().WithBrokenTrack(brokenTracks).WithFastTrack(fastTracks).WithObstacle(obstacles).WithSlowTrack(1);
            // Broken clouds use cloudTracks, for example 2 on normal. Under the default branch
            // this board gets 0 of them.
            case 13:
                return (new GameBoardModel()).WithBasicBoard("10 x10 starter", 10, 10, difficulty, false, false).WithFastTrack(fastTracks).WithSlowTrack(slowTracks).WithBrokenClouds(cloudTracks);
            // From here most boards reuse earlier layouts. Board 15 matches 2, boards 20 and 27
            // match 8, 21 matches 9, 22 matches 10, and 26 matches 3. Boards 16 to 19 vary boards
            // 4 to 7 by adding or dropping broken clouds, a checkpoint or slow tracks.
            case 14:
                return (new GameBoardModel()).WithBasicBoard("10 x10 starter", 10, 10, difficulty, false, false).WithObstacle(obstacles).WithCheckPoint(1);
            case 15:
                return (new GameBoardModel()).WithBasicBoard("10 x10 with vc", 10, 10, difficulty, false, false).WithRoad().WithObstacle(obstacles);
            case 16:
                return (new GameBoardModel()).WithBasicBoard("StandardScroller", 8, 20, difficulty, false, true).WithObstacle(obstacles).WithBrokenTrack(brokenTracks).WithSlowTrack(slowTracks);
            case 17:
                return (new GameBoardModel()).WithBasicBoard("Long narrow", 4, 20, difficulty, false, true).WithObstacle(obstacles).WithBrokenTrack(brokenTracks).WithSlowTrack(slowTracks).WithBrokenClouds(cloudTracks).WithCheckPoint(1);
            case 18:
                return (new GameBoardModel()).WithBasicBoard("StandardScroller", 8, 20, difficulty, false, true).WithObstacle(obstacles).WithBonusTrack(bonusTracks).WithBrokenClouds(cloudTracks);
            case 19:
                return (new GameBoardModel()).WithBasicBoard("10 x10 starter", 10, 10, difficulty, false, false).WithObstacle(obstacles).WithRequiredTrack(requiredTracks).WithBrokenClouds(cloudTracks).WithCheckPoint(1);
            case 20:
                return (new GameBoardModel()).WithBasicBoard("Long narrow at night with vc", 4, 20, difficulty, true, true).WithObstacleAtNight(obstacles).WithRoadAtNight();
            case 21:
                return (new GameBoardModel()).WithBasicBoard("StandardScroller", 8, 20, difficulty, false, true).WithObstacle(obstacles).WithBrokenTrack(brokenTracks).WithFastTrack(fastTracks).WithRequiredTrack(requiredTracks).WithCheckPoint(1);
            case 22:
                return (new GameBoardModel()).WithBasicBoard("StandardScroller", 8, 20, difficulty, false, true).WithObstacle(obstacles).WithBrokenTrack(brokenTracks).WithFastTrack(fastTracks).WithBonusTrack(bonusTracks).WithSlowTrack(slowTracks);
            case 23:
                return (new GameBoardModel()).WithBasicBoard("Long narrow", 4, 20, difficulty, false, true).WithBrokenTrack(brokenTracks).WithBonusTrack(bonusTracks);
            // Uses one more required track than the difficulty sets: 2 on easy, 3 on normal, 4 on
            // difficult and 2 by default.
            case 24:
                return (new GameBoardModel()).WithBasicBoard("10 x10 starter", 10, 10, difficulty, false, false).WithRequiredTrack((requiredTracks + 1)).WithObstacle(obstacles);
            // This is board 12 plus a checkpoint, with the same fixed single slow track.
            case 25:
                return (new GameBoardModel()).WithBasicBoard("Long narrow with vc", 4, 20, difficulty, false, true).WithRoad().WithBrokenTrack(brokenTracks).WithFastTrack(fastTracks).WithObstacle(obstacles).WithSlowTrack(1).WithCheckPoint(1);
            case 26:
                return (new GameBoardModel()).WithBasicBoard("10 x10 night", 10, 10, difficulty, true, false).WithObstacleAtNight(obstacles);
            case 27:
                return (new GameBoardModel()).WithBasicBoard("Long narrow at night with vc", 4, 20, difficulty, true, true).WithObstacleAtNight(obstacles).WithRoadAtNight();
            // Any index outside 0 to 27, negatives included, gets a plain 10 by 10 board.
            default:
                return (new GameBoardModel()).WithBasicBoard("Default Game", 10, 10, difficulty, false, false);
        }
        
    }

    public override int GetGameCount()
    {
        // Must equal the number of cases in PlayGameBoard, 0 to 27. Otherwise callers counting up
        // to this value would reach the default board or miss boards.
        return 28;
    }
}
