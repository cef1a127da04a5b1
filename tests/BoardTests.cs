/*
 * Tests the board model through its public API. A helper fills a grid with piece type numbers,
 * sets the start row and runs validatePieces, and the trace tests then read each cell's Status to
 * see which pieces were marked connected. The theory test builds every board of each level set at
 * each difficulty, including the fallback board past the count, under a ten-second limit per
 * board. The last test checks that roads and required track pieces appear on generated boards.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

public class BoardTests
{
    // Row 0 is the top; the start row is traced from column 0.
    private static GameBoardModel Board(int[,] types, int startRow)
    {
        new World();
        // The first array index is the column x and the second is the row y, so each brace row in
        // a test's literal is one column, read from top to bottom.
        GameBoardModel model = new GameBoardModel(types.GetLength(0), types.GetLength(1), 1f, 1f);
        model.startModel = new StartBoardModel(4, types.GetLength(1)) { StartPoint = startRow };
        for (int x = 0; x < types.GetLength(0); x++)
        {
            for (int y = 0; y < types.GetLength(1); y++)
            {
                // Every cell gets a piece, including column 0, so the start column is filled
                // before validatePieces runs.
                model.AddOrUpdateGamePiece(x, y, new GamePieceModel(types[x, y]));
            }
        }
        // This runs once, after the whole grid is filled, and the tests read the Status values
        // that follow from it.
        model.validatePieces();
        return model;
    }

    private static bool Connected(GameBoardModel model, int x, int y)
    {
        return model.GamePieces[x, y].Status == GamePieceModel.statuses.connected;
    }

    [Fact]
    public void TraceFollowsCornersFromTheStartRowAndStopsAtDeadEndsAndTheEdge()
    {
        // Columns left to right: start cell (replaced), straight, corner Left-Top (1) up to a
        // vertical (4), then a corner Bottom-Right (2) out to the right edge; a stray piece stays.
        int[,] types =
        {
            { 5, 5, 5 },
            { 4, 4, 5 },
            { 2, 4, 1 },
            { 5, 4, 4 },
        };
        GameBoardModel model = Board(types, 2);

        Assert.True(Connected(model, 1, 2));
        Assert.True(Connected(model, 2, 2));
        Assert.True(Connected(model, 2, 1));
        Assert.True(Connected(model, 2, 0));
        Assert.True(Connected(model, 3, 0));
        // The vertical at (3,2) is never reached, because the path turns up at column 2, and (0,0)
        // sits in the start column above start row 2.
        Assert.False(Connected(model, 3, 2));
        Assert.False(Connected(model, 0, 0));
    }

    [Fact]
    public void TraceStopsAtALoopAndNightBoardsStartWithTheNightStraight()
    {
        // A ring of corners next to the start: Left-Top (1), Bottom-Right (2), Bottom-Left (3), Left-Top (1)
        // back into the first.
        int[,] types =
        {
            { 5, 5 },
            { 2, 1 },
            { 3, 1 },
        };
        GameBoardModel day = Board(types, 1);
        // The trace runs (1,1) up to (1,0), right to (2,0), down to (2,1), and then left back into
        // (1,1), which is already on the path, so all four cells are connected and the trace still
        // ends.
        Assert.True(Connected(day, 1, 1) && Connected(day, 1, 0) && Connected(day, 2, 0) && Connected(day, 2, 1));

        GameBoardModel night = new GameBoardModel(2, 2, 1f, 1f) { IsNight = true };
        night.startModel = new StartBoardModel(4, 2) { StartPoint = 0 };
        // Here i % 2 is x and i / 2 is y, so i = 0 to 3 fills (0,0), (1,0), (0,1) and (1,1) of the
        // 2 by 2 board.
        for (int i = 0; i < 4; i++)
        {
            night.AddOrUpdateGamePiece(i % 2, i / 2, new GamePieceModel(24));
        }
        night.validatePieces();
        // The start cell at (0,0) ends up as the night straight, even though type 24 was placed
        // there.
        Assert.Equal((int)GameBoardModel.BoardPieces.straightHorizontalNight, night.GamePieces[0, 0].PieceType);
        // (1,0), the cell to the right of the start, also holds type 24 and is left unconnected.
        Assert.False(Connected(night, 1, 0));
    }

    public static TheoryData<string> Sets()
    {
        return new TheoryData<string> { "Level1", "Level2", "Level3", "Level4", "LevelBaseGamesStaging", "PhoneLevel1", "PhoneLevel2", "PhoneLevel3" };
    }

    [Theory]
    [MemberData(nameof(Sets))]
    public void EveryBoardOfEachSetBuildsAndItsGenerationEnds(string set)
    {
        for (int difficulty = 0; difficulty <= 2; difficulty++)
        {
            // The difficulty is stored and saved before the level is created, so every board of
            // this pass is built with that difficulty set.
            new World(difficulty);
            GameStatisticsModel.Instance.Difficulty = difficulty;
            GameStatisticsModel.Instance.Save();
            // The set is looked up by name in the assembly that holds Level; a name that is not
            // found gives null, and CreateInstance then throws ArgumentNullException.
            ILevel level = (ILevel)Activator.CreateInstance(typeof(Level).Assembly.GetType(set));
            Assert.True(level.GetGameCount() > 0, set + " has no boards");
            // The count covers every board: the index past it is the fallback board.
            Assert.Equal(level.PlayGameBoard(-1).GameName, level.PlayGameBoard(level.GetGameCount()).GameName);
            // The last counted board must differ from the fallback, so the count does not already
            // run past the real boards.
            Assert.NotEqual(level.PlayGameBoard(-1).GameName, level.PlayGameBoard(level.GetGameCount() - 1).GameName);
            // The bound is inclusive, so the fallback board at index GetGameCount is built and
            // checked as well.
            for (int index = 0; index <= level.GetGameCount(); index++)
            {
                // Each build runs on the thread pool, so a generation that never ends fails after
                // ten seconds, when Wait returns false, instead of hanging the run.
                Task<GameBoardModel> build = Task.Run(() => level.PlayGameBoard(index));
                Assert.True(build.Wait(TimeSpan.FromSeconds(10)), set + " board " + index + " never ends");
                Assert.True(build.Result.BoardWidth > 0 && build.Result.GameName.Length > 0);
                // The far corner cell at (BoardWidth - 1, BoardHeight - 1) must hold a piece, so
                // the grid is filled out to its last column and row.
                Assert.NotNull(build.Result.GamePieces[build.Result.BoardWidth - 1, build.Result.BoardHeight - 1]);
            }
        }
    }

    [Fact]
    public void RoadsAndRequiredTracksLandWhereTheBoardHasRoom()
    {
        new World();
        foreach (ILevel level in new ILevel[] { new Level1(), new Level2(), new Level3(), new PhoneLevel1(), new PhoneLevel2(), new PhoneLevel3() })
        {
            // Board index 3 of each of these six sets must contain at least one roadNightVertical
            // piece.
            Assert.Contains(level.PlayGameBoard(3).GamePieces.Cast<GamePieceModel>(), p => p.PieceType == (int)GameBoardModel.BoardPieces.roadNightVertical);
        }
        // These twenty rounds make no assertions, so a round fails only if a build throws.
        for (int i = 0; i < 20; i++)
        {
            new GameBoardModel().WithBasicBoard("tall", 12, 6, 1f).WithHorizontalRoad();
            new GameBoardModel().WithBasicBoard("tall", 12, 6, 1f, true).WithHorizontalRoadAtNight();
        }
        GameBoardModel required = new GameBoardModel().WithBasicBoard("required", 10, 10, 1f).WithRequiredTrack(30);
        // WithRequiredTrack(30) must leave exactly 30 pieces of type 16 among the 100 cells of the
        // 10 by 10 board.
        Assert.Equal(30, required.GamePieces.Cast<GamePieceModel>().Count(p => p.PieceType == 16));
    }
}
