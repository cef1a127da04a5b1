/*
 * Stores game statistics in Unity PlayerPrefs under fixed string keys. Save writes the progress
 * fields and the piece counts of savedPieceModel, then flushes them. Load copies the same keys
 * back into the object it is given and returns that same object. Delete clears all progress but
 * keeps the high score.
 */
using UnityEngine;

public class LocalGameStatisticsPersister : IPersister<GameStatisticsModel>
{
    public LocalGameStatisticsPersister()
    {
    }

    public void SaveHiScore(int hiScore)
    {
        // There is no PlayerPrefs.Save here, so the value is written out at the next flush, such
        // as the one in Save.
        PlayerPrefs.SetInt("hiScore", hiScore);
    }

    public int LoadHiScore(GameStatisticsModel gameStats)
    {
        // The argument is not used. With no stored value, GetInt returns 0.
        return PlayerPrefs.GetInt("hiScore");
    }

    public void Save(GameStatisticsModel gameStats)
    {
        PlayerPrefs.SetInt("game", gameStats.Game);
        PlayerPrefs.SetInt("level", gameStats.Level);
        PlayerPrefs.SetInt("difficulty", gameStats.Difficulty);
        PlayerPrefs.SetInt("score", gameStats.Score);
        PlayerPrefs.SetInt("slowTracks", gameStats.savedPieceModel.SlowPieceCount);
        PlayerPrefs.SetInt("cloudTracks", gameStats.savedPieceModel.CloudPieceCount);
        PlayerPrefs.SetInt("slowTracksMaximum", gameStats.savedPieceModel.SlowPieceMaximumCount);
        PlayerPrefs.SetInt("cloudTracksMaximum", gameStats.savedPieceModel.CloudPieceMaximumCount);
        PlayerPrefs.SetInt("levelUp", gameStats.LevelUp);
        PlayerPrefs.SetInt("lives", gameStats.Lives);
        PlayerPrefs.Save();
    }

    public GameStatisticsModel Load(GameStatisticsModel gameStats)
    {
        // Keys that were never saved read as 0, so a first run loads a level, score and lives of
        // 0.
        gameStats.Game = PlayerPrefs.GetInt("game");
        gameStats.Level = PlayerPrefs.GetInt("level");
        gameStats.Difficulty = PlayerPrefs.GetInt("difficulty");
        gameStats.Score = PlayerPrefs.GetInt("score");
        gameStats.Lives = PlayerPrefs.GetInt("lives");
        gameStats.savedPieceModel.SlowPieceCount = PlayerPrefs.GetInt("slowTracks");
        gameStats.savedPieceModel.CloudPieceCount = PlayerPrefs.GetInt("cloudTracks");
        gameStats.savedPieceModel.SlowPieceMaximumCount = PlayerPrefs.GetInt("slowTracksMaximum");
        gameStats.savedPieceModel.CloudPieceMaximumCount = PlayerPrefs.GetInt("cloudTracksMaximum");
        gameStats.LevelUp = PlayerPrefs.GetInt("levelUp");
        return gameStats;
    }

    public void Delete(GameStatisticsModel gameStats)
    {
        // Read before DeleteAll so the high score survives the wipe. Without this step it would
        // come back as 0.
        int hiScore = PlayerPrefs.GetInt("hiScore");
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("hiScore", hiScore);
        
    }
}
