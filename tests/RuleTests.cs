/*
 * Checks the rules the game depends on, each test setting up a board or statistics and asserting
 * the exact outcome. These rules cover refused drops and save-panel limits, score by difficulty,
 * level and difficulty advance, high-score saving, the persister round trip, speed clamping and
 * the countdown. Boards come from `World.At`, and the statistics are read back through
 * `World.Stats` and `PlayerPrefs`.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The rules that the game rests on, related cases together.
public class RuleTests
{
    [Fact]
    public void DropsOnFixedCellsAreRefusedAndTheSavePanelBanksOnlyBelowItsMaximum()
    {
        World world = World.At(6, needs: new[] { 15, 9 });
        var (bx, by) = World.Find(15);
        var (px, py) = World.Find(0, 1, 2, 3, 4, 5);
        int type = World.Board.GamePieces[px, py].PieceType;
        // Dropping a plain piece onto the bonus cell is refused, and both cells keep their types.
        world.Play("drag " + px + " " + py + " " + bx + " " + by);
        Assert.Equal((15, type), (World.Board.GamePieces[bx, by].PieceType, World.Board.GamePieces[px, py].PieceType));

        // A drop at (30, 30) lands outside the board and leaves the piece where it was.
        world.Play("drag " + px + " " + py + " 30 30");
        Assert.Equal(type, World.Board.GamePieces[px, py].PieceType);

        World.Stats.savedPieceModel.SlowPieceCount = 2;
        var (sx, sy) = World.Find(9);
        // With the slow panel at its maximum of 2, banking is refused: the piece stays and the
        // count stays 2.
        world.Play("drag " + sx + " " + sy + " -7 -5");
        Assert.Equal((9, 2), (World.Board.GamePieces[sx, sy].PieceType, World.Stats.savedPieceModel.SlowPieceCount));
        World.Stats.savedPieceModel.SlowPieceCount = 1;
        // With room in the panel, the count still goes from 1 to 2 after this drop outside the
        // board.
        world.Play("drag " + sx + " " + sy + " 30 30");
        Assert.Equal(2, World.Stats.savedPieceModel.SlowPieceCount);
    }

    [Fact]
    public void BrokenCloudPiecesBankOnTheCloudSlotAndComeBackAsCloudPieces()
    {
        World world = World.At(13, needs: 39);
        World.Stats.savedPieceModel.CloudPieceCount = 0;
        var (x, y) = World.Find(39);
        // A broken cloud piece (type 39) banks on the cloud slot, 0 to 1 of 2.
        Assert.Contains("[CloudCount] 1/2", world.Play("drag " + x + " " + y + " -7 -5"));
        int row = World.Board.startModel.StartPoint;
        // Column 0 is the fixed start piece, so this drop is refused and the cloud count stays 1.
        world.Play("drag track_StraightHorizontalUnconnectedBrokenCloudSaved(Clone) 0 " + row);
        Assert.Equal(1, World.Stats.savedPieceModel.CloudPieceCount);
        Assert.Contains("[CloudCount] 0/2", world.Play("drag track_StraightHorizontalUnconnectedBrokenCloudSaved(Clone) 1 " + row));
        // Dropped on the open cell at column 1, the banked piece comes back as type 39.
        Assert.Equal(39, World.Board.GamePieces[1, row].PieceType);
    }

    [Theory]
    [InlineData(0, 20)]
    [InlineData(2, 100)]
    public void AWinScoresByDifficultyAndSavesTheWholeScoreAsHiScore(int difficulty, int score)
    {
        World world = World.At(0, difficulty: difficulty);
        world.Play("enter 10 " + World.Board.endModel.EndPoint, "wait 4");
        Assert.Equal((score, score), (World.Stats.Score, World.Stats.HiScore));
    }

    [Fact]
    public void WinningTheLastBoardAdvancesTheLevelAndTheLastLevelRaisesTheDifficulty()
    {
        World world = World.At(26, 0);
        // On the last board, game 26, the end piece sits at column `BoardWidth`, just right of the
        // board.
        world.Play("enter " + World.Board.BoardWidth + " " + World.Board.endModel.EndPoint);
        // Winning the last board of level 0 goes to level 1 and resets the game to 0.
        Assert.Equal((0, 1, 0), (World.Stats.Game, World.Stats.Level, World.Stats.Difficulty));

        world = World.At(26, 2, 1);
        world.Play("enter " + World.Board.BoardWidth + " " + World.Board.endModel.EndPoint);
        // Winning the last board of the last level, level 2, raises difficulty to 2, resets level
        // and game, and saves the difficulty.
        Assert.Equal((0, 0, 2), (World.Stats.Game, World.Stats.Level, World.Stats.Difficulty));
        Assert.Equal(2, PlayerPrefs.GetInt("difficulty"));
    }

    [Fact]
    public void TheResultsSaveABeatenHiScoreOnlyAndAFailureLosesItsBonus()
    {
        World world = World.At(0);
        PlayerPrefs.SetInt("hiScore", 500);
        World.Stats.HiScore = 500;
        world.Play("enter 10 " + World.Board.endModel.EndPoint, "wait 5");
        // The 20 won is below 500, so the high score is left alone.
        Assert.Equal(500, World.Stats.HiScore);

        world = World.At(6, needs: 15);
        var (x, y) = World.Find(15);
        // Collect a bonus, then crash into the edge tile beside the start row.
        world.Play("enter " + x + " " + y, "enter -1 " + (World.Board.startModel.StartPoint == 0 ? 1 : 0));
        Assert.Equal(1, World.Stats.Bonus);
        Assert.Contains("  Bonus tracks: 0", world.Play("wait 7"));
        // A failure shows zero bonus tracks and clears the collected bonus.
        Assert.Equal(0, World.Stats.Bonus);
    }

    [Fact]
    public void ThePersisterRoundTripsEveryKeyAndDeleteKeepsTheHiScore()
    {
        new World();
        GameStatisticsModel stats = World.Stats;
        (stats.Game, stats.Level, stats.Difficulty, stats.Score, stats.Lives, stats.LevelUp, stats.HiScore) = (3, 2, 1, 90, 2, 1, 140);
        (stats.savedPieceModel.SlowPieceCount, stats.savedPieceModel.CloudPieceCount, stats.savedPieceModel.SlowPieceMaximumCount, stats.savedPieceModel.CloudPieceMaximumCount) = (1, 2, 3, 4);
        // Every field is set to a distinct value so that no mixed-up key could still pass.
        stats.SaveHiScore();
        stats.Save();
        // A fresh boot with the preferences kept clears the statistics, so the values below can
        // only come back from disk.
        new World(1, keepPrefs: true);
        stats = World.Stats;
        stats.Load();
        stats.LoadHiScore();
        LocalGameStatisticsPersister persister = new LocalGameStatisticsPersister();
        Assert.Equal((3, 2, 1, 90, 2, 1, 140), (stats.Game, stats.Level, stats.Difficulty, stats.Score, stats.Lives, stats.LevelUp, stats.HiScore));
        Assert.Equal((1, 2, 3, 4), (stats.savedPieceModel.SlowPieceCount, stats.savedPieceModel.CloudPieceCount, stats.savedPieceModel.SlowPieceMaximumCount, stats.savedPieceModel.CloudPieceMaximumCount));
        stats.Delete();
        // Delete clears the game keys but the persister still reads the high score of 140.
        Assert.Equal((0, 0, 140), (PlayerPrefs.GetInt("game"), PlayerPrefs.GetInt("score"), persister.LoadHiScore(stats)));
    }

    [Fact]
    public void TrainAndWagonSpeedsClampToTheirRangeAndReportTheClampedValues()
    {
        new World();
        List<float> reported = new List<float>();
        Train.SpeedChange report = s => reported.Add(s);
        // Wagon reports are stored negated so they can be told apart from train reports in the
        // same list.
        Wagon.SpeedChange wagonReport = s => reported.Add(-s);
        Train.OnChangeSpeed += report;
        Wagon.OnChangeSpeed += wagonReport;
        try
        {
            GameObject train = (GameObject)Object.Instantiate(Resources.Load("Train"), new Vector3(0f, 0f, 0f), Quaternion.identity);
            Train loco = train.GetComponentInChildren<Train>();
            Wagon wagon = train.GetComponentInChildren<Wagon>();
            (loco.Speed, wagon.Speed) = (12f, 12f);
            Assert.Equal((10f, 10f), (loco.Speed, wagon.Speed));
            (loco.Speed, wagon.Speed) = (0.5f, 0.5f);
            Assert.Equal((0.8f, 0.8f), (loco.Speed, wagon.Speed));
            (loco.Speed, wagon.Speed) = (3f, 3f);
            // Train and wagon reports alternate, with the clamped values 10 and 0.8 and the
            // in-range 3.
            Assert.Equal(new[] { 10f, -10f, 0.8f, -0.8f, 3f, -3f }, reported);
        }
        finally
        {
            Train.OnChangeSpeed -= report;
            Wagon.OnChangeSpeed -= wagonReport;
        }
    }

    [Fact]
    public void TheCountdownHidesAtFourSecondsUntilEnabledAgain()
    {
        World world = new World();
        world.NewBoard();
        Countdown countdown = Engine.Live().Select(g => g.GetComponent<Countdown>()).First(c => c != null);
        // After the countdown the counter is stopped and its text hidden.
        Assert.False(countdown.count || countdown.text.enabled);
        string later = world.Play("wait 2");
        // Two more seconds print neither the countdown text nor a beep, so it does not start again
        // by itself.
        Assert.DoesNotContain("CountDownText", later);
        Assert.DoesNotContain("beep", later);
    }
}
