/*
 * Supplies the three boards of one level. The constructor reads the global difficulty once and
 * fixes a multiplier and the feature counts. PlayGameBoard then builds each board by chaining
 * GameBoardModel calls on a fresh 10 by 10 base. GetGameCount tells callers how many board indices
 * are valid. A difficulty change after construction does not affect an instance that already
 * exists.
 */
using UnityEngine;

public class Level4 : Level
{
    private string levelName;
    private float difficulty;
    private int obstacles;
    private int requiredTracks;
    private int brokenTracks;
    private int fastTracks;
    private int slowTracks;

    public Level4()
    {
        // Difficulty is held as an int and compared with the enum casts. Any other value takes the
        // default branch, which has the lowest multiplier, 0.8.
        switch(GameStatisticsModel.Instance.Difficulty)
        {
            case (int)GameStatisticsModel.GameDifficulty.easy:
                difficulty = 1.2f;
                obstacles = 5;
                requiredTracks = 1;
                brokenTracks = 3;
                fastTracks = 4;
                slowTracks = 1;
                break;
            case (int)GameStatisticsModel.GameDifficulty.normal:
                difficulty = 1.8f;
                obstacles = 8;
                requiredTracks = 2;
                brokenTracks = 4;
                fastTracks = 5;
                slowTracks = 4;
                break;
            case (int)GameStatisticsModel.GameDifficulty.difficult:
                difficulty = 2.0f;
                obstacles = 10;
                requiredTracks = 3;
                brokenTracks = 3;
                fastTracks = 6;
                slowTracks = 6;
                break;
            default:
                difficulty = 0.8f;
                obstacles = 5;
                requiredTracks = 1;
                brokenTracks = 3;
                fastTracks = 2;
                slowTracks = 1;
                break;
        }
        
    }

    public override GameBoardModel PlayGameBoard(int boardIndex)
    {
        // Each index adds one feature to the board before it: plain, then obstacles, then
        // obstacles plus one checkpoint. An index outside 0 to 2 yields a plain board rather than
        // an error.
        switch(boardIndex)
        {
            case 0:
                return (new GameBoardModel()).WithBasicBoard("Game 1", 10, 10, difficulty, false, false);
            case 1:
                    return (new GameBoardModel()).WithBasicBoard("Game 2", 10, 10, difficulty, false, false).WithObstacle(obstacles);
            case 2:
                return (new GameBoardModel()).WithBasicBoard("Game 3", 10, 10, difficulty, false, false).WithObstacle(obstacles).WithCheckPoint(1);
            default:
                return (new GameBoardModel()).WithBasicBoard("Default Game", 10, 10, difficulty, false, false);
        }
        
    }

    public override int GetGameCount()
    {
        // Has to match the cases 0 to 2 in PlayGameBoard.
        return 3;
    }
}
