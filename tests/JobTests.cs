/*
 * Plays the game end to end by feeding text commands to the host and checking what it prints, the
 * scenes it opens and the shared statistics and board models. Each test builds a `World`, which
 * clears or keeps the saved preferences and boots the game. Many tests start from `World.At`,
 * which tries seeds until the loaded board has an open cell right of the start and the piece types
 * it needs. Cells sit 5.2 world units apart, so an object for cell (x, y) is found at (x * 5.2, y
 * * 5.2).
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One short test for each thing the game sets out to do, played through the host's commands.
public class JobTests
{
    [Fact]
    public void TitleAndInfoScreensOpenTheirScenesAndTheMusicLivesOnAsOneCopy()
    {
        World world = new World();
        // Two idle waits of just over ten seconds each go from the title to the instructions and
        // then back to the title, with no click at all.
        string idle = world.Play("wait 10.1", "wait 10.1");
        Assert.Contains("== scene Instructions", idle);
        // Carriage returns are dropped so the check for a final line ending works with either
        // line-ending style.
        Assert.EndsWith("== scene StartScreen\n", idle.Replace("\r", string.Empty));
        string buttons = world.Play("click About", "click Back", "click Instructions", "click Start");
        // Only the scene banners are kept, and `Substring(9)` cuts off the nine characters of "==
        // scene ".
        Assert.Equal(new[] { "About", "StartScreen", "Instructions", "GameLaunch" },
            buttons.Split('\n').Where(l => l.StartsWith("== scene ")).Select(l => l.Substring(9).Trim()));
        // After four scene changes exactly one live object carries `DontDestroy`, so the music
        // object is not copied when a scene loads.
        Assert.Single(Engine.Live().Where(g => g.GetComponent<DontDestroy>() != null));
    }

    [Fact]
    public void NewGameDeletesTheSaveButTheHiScoreAndSavesTheDifficulty()
    {
        // Leaves a saved game 5, level 1, difficulty 2 with 2 lives; the high score is then raised
        // to 70 so its survival can be told apart from the value 1 that `At` writes.
        World.At(5, 1, 2, 2);
        PlayerPrefs.SetInt("hiScore", 70);
        PlayerPrefs.Save();
        World world = new World(1, keepPrefs: true);
        string output = world.Play("click Start", "button New Game", "button Normal");
        Assert.Contains("== scene GameBoardStaging", output);
        // Choosing Normal stores difficulty 1 and clears game, level and score back to their
        // starting values, with lives back to 4, while the high score of 70 stays.
        Assert.Equal((0, 0, 4, 0, 1, 70), (PlayerPrefs.GetInt("game"), PlayerPrefs.GetInt("level"), PlayerPrefs.GetInt("lives"),
            PlayerPrefs.GetInt("score"), PlayerPrefs.GetInt("difficulty"), PlayerPrefs.GetInt("hiScore")));

        world = new World(1, keepPrefs: true);
        // A restart with the preferences kept must load the fresh game just saved: 4 lives on game
        // 0.
        world.Play("click New Game", "wait 1");
        Assert.Equal((4, 0), (World.Stats.Lives, World.Stats.Game));
    }

    [Fact]
    public void LoadGameBringsTheSavedGameBackAfterARestart()
    {
        World.At(3, 1, 2, 2);
        // The score and a banked slow piece are changed after loading, so the save has to write
        // more than the values `At` put in.
        World.Stats.Score = 120;
        World.Stats.savedPieceModel.SlowPieceCount = 1;
        World.Stats.Save();
        World world = new World(2, keepPrefs: true);
        world.Play("click Start", "button Load Game", "wait 1");
        Assert.Equal((3, 1, 2, 2, 120, 1), (World.Stats.Game, World.Stats.Level, World.Stats.Lives, World.Stats.Difficulty, World.Stats.Score, World.Stats.savedPieceModel.SlowPieceCount));
        // The game counter is zero-based and shown one-based: stored game 3 shows as "Game: 4".
        Assert.Equal("Game: 4", World.Text("GameText"));

        // Without `keepPrefs` the preferences file is deleted, so Load Game finds nothing and
        // falls back to game 0, level 0 and 4 lives.
        world = new World(3);
        world.Play("click Start", "button Load Game", "wait 1");
        Assert.Equal((0, 0, 4), (World.Stats.Game, World.Stats.Level, World.Stats.Lives));
    }

    [Fact]
    public void StartingABoardCountsDownWithABeepEachSecondThenDrawsIt()
    {
        World world = new World();
        string output = world.NewBoard();
        Assert.Contains("[TransitionText] Starting Game 1", output);
        Assert.Contains("[CountDownText] 4\n", output);
        Assert.True(output.IndexOf("[CountDownText] 3") < output.IndexOf("[CountDownText] 2") && output.IndexOf("[CountDownText] 2") < output.IndexOf("[CountDownText] 1"));
        // Five beeps in all: one for each shown count from 4 down to 1, and one more.
        Assert.Equal(5, output.Split('\n').Count(l => l == "sound: beep"));
        string board = world.Play("show");
        int start = World.Board.startModel.StartPoint, end = World.Board.endModel.EndPoint;
        // The train sits four columns left of the board, and the end row has an edge tile at
        // column -1 and the end piece at column 10.
        Assert.Contains("-4:StraightHorizontal+Train", board);
        Assert.Contains("row " + end + ": -1:EdgeTile_0", board);
        Assert.Contains("10:StraightHorizontalEnd", board.Split('\n').First(l => l.StartsWith("row " + end + ":")));
        // A hundred covered backs are drawn, one for each board cell.
        Assert.Equal(100, Engine.Live().Count(g => g.name == "BackTile_0(Clone)"));
        Assert.Contains("Unconnected", board);
        // Column 0 of the start row is the fixed straight piece that the laid track must join.
        Assert.Contains("0:StraightHorizontal  ", board.Split('\n').First(l => l.StartsWith("row " + start + ":")));
    }

    [Fact]
    public void LayingTrackSwapsTheTwoCellsTracesAgainAndRefusesAConnectedCell()
    {
        World world = World.At(0);
        int row = World.Board.startModel.StartPoint;
        var (x, y) = World.Find(5);
        // Drags a type 5 piece into the open cell right of the start. It connects, plays the
        // valid-piece sound, and the redraw shows it as a straight piece in column 1.
        string swap = world.Play("drag " + x + " " + y + " 1 " + row);
        Assert.Contains("sound: validPiece", swap);
        Assert.Equal(GamePieceModel.statuses.connected, World.Board.GamePieces[1, row].Status);
        Assert.Equal(5, World.Board.GamePieces[1, row].PieceType);
        Assert.Contains("1:StraightHorizontal  ", world.Play("show").Split('\n').First(l => l.StartsWith("row " + row + ":")));

        var (ox, oy) = World.Find(0, 1, 2, 3, 4);
        int type = World.Board.GamePieces[ox, oy].PieceType;
        // A drop onto the now connected cell is refused: both cells keep their types, and the
        // dragged piece is drawn again as unconnected at its own cell.
        world.Play("drag " + ox + " " + oy + " 1 " + row);
        Assert.Equal((5, type), (World.Board.GamePieces[1, row].PieceType, World.Board.GamePieces[ox, oy].PieceType));
        Assert.Contains(Engine.Live(), g => g.GetComponent<UnconnectedPiece>() != null && g.transform.position.x == ox * 5.2f && g.transform.position.y == oy * 5.2f);

        // Every cell is uncovered before the first draw, so a covered tile is made here to be clicked.
        World.Board.GamePieces[ox, oy].Status = GamePieceModel.statuses.covered;
        // The back is made at the cell's world position so that the click on that cell finds it.
        Object.Instantiate(Resources.Load("BackPiece"), new Vector3(ox * 5.2f, oy * 5.2f, 0f), Quaternion.identity);
        world.Play("click " + ox + " " + oy);
        Assert.Equal(GamePieceModel.statuses.unconnected, World.Board.GamePieces[ox, oy].Status);

        // At night a redraw keeps the connected pieces that did not change.
        world = World.At(3);
        // Night boards use the night track sprites; this is the fixed piece at column 0 of the
        // start row.
        row = World.Board.startModel.StartPoint;
        GameObject first = Engine.Live().First(g => g.name == "track_StraightHorizontalNight(Clone)" && g.transform.position.x == 0f && g.transform.position.y == row * 5.2f);
        world.Connect(25);
        // A destroyed object compares equal to null, so a non-null result shows the redraw after
        // the connection left this piece in place.
        Assert.True(first != null);
    }
}

/// <summary>
/// Checks how laid pieces act on the train and board while a board is played, along with timed
/// effects, texts and screen layout.
/// </summary>
public class PlayTests
{
    /// <summary>
    /// The first live train component. `First` throws if no train exists, so tests read it only
    /// while a train is on the board.
    /// </summary>
    private static Train Loco
    {
        get { return Engine.Live().Select(g => g.GetComponent<Train>()).First(t => t != null); }
    }

    [Fact]
    public void TheSavePanelBanksASlowPieceAndPlacesItBackOnTheBoard()
    {
        World world = World.At(4, needs: 9);
        var (x, y) = World.Find(9);
        // The save panel is dropped onto at (-7, -5). `At` sets the slow maximum to 2, so banking
        // one slow piece reads 1/2.
        Assert.Contains("[SlowCount] 1/2", world.Play("drag " + x + " " + y + " -7 -5"));
        // The emptied cell is refilled with one of the plain types 0 to 5.
        Assert.InRange(World.Board.GamePieces[x, y].PieceType, 0, 5);
        // The banked piece is dragged by its object name into the open cell right of the start.
        // There it becomes type 9 again and the count goes back to 0/2.
        string placed = world.Play("drag track_StraightHorizontalUnconnectedSlowSaved(Clone) 1 " + World.Board.startModel.StartPoint);
        Assert.Contains("[SlowCount] 0/2", placed);
        Assert.Equal(9, World.Board.GamePieces[1, World.Board.startModel.StartPoint].PieceType);
    }

    [Fact]
    public void SlowFastAndTheSpeedButtonChangeTheTrainsSpeedByTheirPercentages()
    {
        World world = World.At(9, needs: 13);
        // Type 13 is the fast piece; the train starts at 1.6.
        var (x, y) = world.Connect(13);
        Assert.Equal(1.6f, Loco.Speed);
        // Entering a fast piece shows both speeds as 4.
        Assert.Contains("[SpeedText] Loco speed: 4 Wagon Speed: 4", world.Play("enter " + x + " " + y));
        world.Play("leave " + x + " " + y);
        // Each pass over a fast piece multiplies the speed by 1.25: 1.6 gives 2, then 2 gives 2.5.
        Assert.Equal(2f, Loco.Speed);
        world.Play("enter " + x + " " + y, "leave " + x + " " + y);
        Assert.Equal(2.5f, Loco.Speed, 3);
        world.Play("click SpeedButton");
        // The speed button triples the speed, 2.5 to 7.5, and the engine pitch follows speed
        // divided by 1.8: 7.5 / 1.8 ≈ 4.17.
        Assert.Equal(7.5f, Loco.Speed, 3);
        Assert.Equal(1f / 1.8f * 7.5f, Loco.GetComponent<AudioSource>().pitch, 3);

        world = World.At(4, needs: 9);
        (x, y) = world.Connect(9);
        // Entering a slow piece (type 9) halves the speed, 1.6 to 0.8, and leaving restores 1.6. A
        // second pass leaves it at 1.6, so slow pieces do not add up.
        Assert.Contains("Loco speed: 0.8 Wagon Speed: 0.8", world.Play("enter " + x + " " + y));
        Assert.Contains("Loco speed: 1.6 Wagon Speed: 1.6", world.Play("leave " + x + " " + y));
        world.Play("enter " + x + " " + y, "leave " + x + " " + y);
        Assert.Equal(1.6f, Loco.Speed, 3);
    }

    [Fact]
    public void BonusRequiredAndCheckpointTracksCountAndSave()
    {
        World world = World.At(6, needs: 15);
        var (x, y) = World.Find(15);
        string bonus = world.Play("enter " + x + " " + y);
        Assert.Contains("sound: bonus", bonus);
        Assert.Equal(1, World.Stats.Bonus);
        Assert.Contains(Engine.Live(), g => g.name == "BonusText(Clone)");
        // Collecting the bonus hides the star sprite on the piece while keeping its object.
        Assert.Contains(Engine.Live(), g => g.name == "star" && !g.GetComponent<SpriteRenderer>().enabled);

        world = World.At(7, needs: 16);
        (x, y) = World.Find(16);
        // Entering the same required piece twice counts it once.
        world.Play("enter " + x + " " + y, "enter " + x + " " + y);
        Assert.Equal(1, World.Stats.RequiredPiecesObtained);

        world = World.At(4, needs: 26);
        (x, y) = World.Find(26);
        World.Stats.Score = 33;
        world.Play("enter " + x + " " + y);
        // A checkpoint piece (type 26) saves the statistics when entered. The score of 33 set just
        // before must appear in the preferences file.
        Assert.Contains("score=33", System.IO.File.ReadAllText(System.Environment.GetEnvironmentVariable("PLAYERPREFS_PATH")));
    }

    [Fact]
    public void ABrokenTrackShowsItselfAfterASecondAndExplodesTheTrain()
    {
        // Level 1 of game 4 holds a broken track piece (type 14), which starts hidden once
        // connected.
        World world = World.At(4, 1, needs: 14);
        var (x, y) = world.Connect(14);
        BrokenTrackPiece broken = Engine.Live().Select(g => g.GetComponent<BrokenTrackPiece>()).First(b => b != null);
        Assert.False(broken.GetComponent<SpriteRenderer>().enabled);
        Assert.Contains("sound: trackBreak", world.Play("wait 1.1"));
        // About a second after it is laid, the break plays its sound and enables both the sprite
        // and the collider, so the train can then hit it.
        Assert.True(broken.GetComponent<SpriteRenderer>().enabled && broken.GetComponent<BoxCollider2D>().enabled);
        // Running onto the broken piece costs a life, 4 to 3.
        Assert.Contains("[LivesText] Lives: 3", world.Play("enter " + x + " " + y));
    }

    [Fact]
    public void CrossingsCloseAndStopCarsAndACarHittingTheTrainExplodes()
    {
        World world = World.At(2);
        CrossingPiece crossing = Engine.Live().Select(g => g.GetComponent<CrossingPiece>()).First(c => c != null);
        // Clicking the closer shuts the crossing.
        Assert.Contains("sound: crossing", world.Play("click CrossingCloser"));
        Assert.True(crossing.closed);
        Car[] cars = Engine.Live().Select(g => g.GetComponent<Car>()).Where(c => c != null).ToArray();
        // Triggers are sent by hand: a car reaching the closed crossing stops, and the car behind
        // stops on touching it, so both speeds read 0.
        Engine.Send(crossing.gameObject, "OnTriggerEnter2D", cars[0].GetComponent<Collider2D>());
        Engine.Send(cars[0].gameObject, "OnTriggerEnter2D", cars[1].GetComponent<Collider2D>());
        Assert.Equal((0f, 0f), (cars[0].speed, cars[1].speed));
        Quaternion before = cars[1].transform.rotation;
        // A car entering its parent's trigger turns, so its rotation changes.
        Engine.Send(cars[1].transform.parent.gameObject, "OnTriggerEnter2D", cars[1].GetComponent<Collider2D>());
        Assert.NotEqual(before.x, cars[1].transform.rotation.x);
        world.Play("touch Car Locomotive");
        // A car touched by the locomotive is destroyed, so one of the two is left.
        Assert.Single(Engine.Live(), g => g.GetComponent<Car>() != null);
    }

    [Fact]
    public void WinningScoresByDifficultyShowsTheResultsLineByLineAndStartsTheNextBoard()
    {
        World world = World.At(0, difficulty: 1);
        // Column 10 of the end row is the end piece.
        string won = world.Play("enter 10 " + World.Board.endModel.EndPoint, "wait 7");
        Assert.Contains("sound: drums", won);
        Assert.Contains("[GameText] Game: 2", won);
        string[] lines = { "  Success!", "  Score: 50", "  Bonus tracks: 0", "[HiScoreText] Hi Score: 50", "  Required tracks: 0 out of 0 needed", "  Lives: 4" };
        // Sorting the expected lines by where they appear in the output must keep their order, so
        // the results are printed in this order.
        Assert.Equal(lines.OrderBy(l => won.IndexOf(l)), lines);
        // Seven seconds after the win the next board has not started yet; one more second starts
        // it.
        Assert.DoesNotContain("Starting Game 2", won);
        Assert.Contains("[TransitionText] Starting Game 2", world.Play("wait 1"));

        world = World.At(7, needs: 16);
        // Reaching the end of game 7 with its required piece (type 16) still not taken costs a
        // life instead of winning.
        Assert.Contains("[LivesText] Lives: 3", world.Play("enter 10 " + World.Board.endModel.EndPoint));
    }

    [Fact]
    public void ACrashCostsALifeAndRestartsTheBoardAndTheLastOneEndsTheGame()
    {
        World world = World.At(0, lives: 2);
        // Any unconnected plain piece the train can run onto.
        var (x, y) = World.Find(0, 1, 2, 3, 4, 5);
        string crash = world.Play("enter " + x + " " + y, "wait 0.6");
        Assert.Empty(Engine.Live().Where(g => g.tag == "Wagon" || g.tag == "Locomotive"));
        // About sixteen more seconds cover the failure results, the restart of the same board and
        // the new countdown.
        crash += world.Play("wait 11.5", "wait 4.5");
        Assert.Contains("[LivesText] Lives: 1", crash);
        Assert.Contains("  Failure!", crash);
        Assert.Contains("[TransitionText] Re-starting Game 1", crash);
        Assert.Contains("[TransitionText] Starting Game 1", crash);
        // Column -1 on a row other than the start row is an edge tile. Hitting it with the last
        // life returns to the title and clears the game counter.
        Assert.Contains("== scene StartScreen", world.Play("enter -1 " + (World.Board.startModel.StartPoint == 0 ? 1 : 0), "wait 5"));
        Assert.Equal(0, World.Stats.Game);

        // Two explosions in one frame take one life, so the last one still ends the game.
        world = World.At(0, lives: 1);
        // `ToList` copies the two edge tiles first, so the enumeration is not read again while the
        // sends change the live objects.
        foreach (GameObject edge in Engine.Live().Where(g => g.name == "EdgeTile_0(Clone)").Take(2).ToList())
        {
            Engine.Send(edge, "OnTriggerEnter2D", Loco.GetComponent<Collider2D>());
        }
        Assert.Contains("== scene StartScreen", world.Play("wait 5"));
        // Lives end at 0 and not below, because the two hits in one frame count as one.
        Assert.Equal(0, World.Stats.Lives);
    }

    [Fact]
    public void CloudyBoardsSpawnCloudsThatDriftShrinkAndAreDestroyed()
    {
        World world = World.At(13, needs: 39);
        var (x, y) = world.Connect(39);
        world.Play("wait 45");
        GameObject cloud = GameObject.FindGameObjectWithTag("cloud");
        // Spawned clouds are scaled while the spawner's own template stays at scale 1.
        Assert.Equal(1f, Engine.Live().Select(g => g.GetComponent<CloudSpawner>()).First(s => s != null).spawnObject.transform.localScale.x);
        Assert.Contains(GameObject.FindGameObjectsWithTag("cloud"), c => c.transform.localScale.x != 1f);
        float left = cloud.transform.position.x, scale = cloud.transform.localScale.x;
        world.Play("wait 1", "enter " + x + " " + y);
        Assert.True(cloud.transform.position.x < left);
        // Each cloud drifts left, and entering the connected cloud piece halves its scale.
        Assert.Equal(scale / 2, cloud.transform.localScale.x, 3);
        world.Play("touch " + cloud.name + " CloudDestroyer");
        Assert.True(cloud == null);

        world = World.At(0);
        world.Play("wait 60");
        // Game 0 has no clouds, so even a minute of waiting spawns none.
        Assert.Empty(GameObject.FindGameObjectsWithTag("cloud"));
    }

    [Fact]
    public void OnScreenTextsFollowTheirValuesAndErrorsAreShown()
    {
        World world = World.At(0);
        World.Stats.Score = 12;
        World.Stats.HiScore = 30;
        World.Stats.Level = 2;
        world.Play("wait 0.02");
        // Level and game are stored zero-based and shown one-based: level 2 shows "Level: 3" and
        // game 0 shows "Game: 1".
        Assert.Equal(("Score: 12", "Hi Score: 30", "Level: 3", "Game: 1", "Lives: 4"),
            (World.Text("ScoreText"), World.Text("HiScoreText"), World.Text("LevelText"), World.Text("GameText"), World.Text("LivesText")));
        GameObject.Find("ViewRenderer").GetComponent<ViewRenderer>().RenderView(new GameBoardModel(), new View(1, 1));
        // Rendering an empty board model fails, and the error is written to the stack trace text.
        // "Object reference" begins the .NET null reference message.
        Assert.StartsWith("Score: Object reference", World.Text("StackTraceText"));
    }

    [Fact]
    public void APhoneScreenMovesTheSavePanelAndTracksTheCamera()
    {
        World world = World.At(0);
        // The camera's starting depth on this board.
        Assert.Equal(-6.4952f, Camera.main.transform.position.z, 3);
        // A phone-sized screen (800 by 480 at 320 dpi) turns camera tracking on and pulls the save
        // panel in to -27.5. A desktop screen turns it off and puts the panel back at -38.95.
        Assert.Contains("camera tracking: on", world.Play("screen 800 480 320"));
        Assert.Equal(-27.5f, GameObject.Find("SavedPiecePanel").transform.localPosition.x);
        Assert.Contains("camera tracking: off", world.Play("screen 1024 768 96"));
        Assert.Equal(-38.95f, GameObject.Find("SavedPiecePanel").transform.localPosition.x);

        world = World.At(4);
        // On game 4 tracking stays off, so changing the screen prints no tracking message.
        Assert.DoesNotContain("camera tracking", world.Play("screen 1024 768 96"));
    }

    [Fact]
    public void PopupsRiseAndFadeAndLightsFlickerAlternateAndPulse()
    {
        World world = World.At(3);
        Light headlight = GameObject.FindGameObjectWithTag("Headlight").GetComponent<Light>();
        int flicks = 0;
        // 400 steps of 0.02 seconds cover eight seconds, and a toggle is counted whenever the
        // headlight's state differs after a step.
        for (int i = 0; i < 400; i++)
        {
            bool on = headlight.enabled;
            world.Play("wait 0.02");
            flicks += on != headlight.enabled ? 1 : 0;
        }
        Assert.True(flicks > 3);

        world = World.At(2);
        Light left = GameObject.Find("Light Left").GetComponent<Light>(), right = GameObject.Find("Light Right").GetComponent<Light>();
        bool wasLeft = left.enabled;
        Assert.NotEqual(left.enabled, right.enabled);
        world.Play("wait 1");
        // The two crossing lights are always in opposite states and swap each second.
        Assert.Equal(!wasLeft, left.enabled);
        Assert.NotEqual(left.enabled, right.enabled);

        world = World.At(6, needs: 15);
        var (x, y) = World.Find(15);
        Transform star = GameObject.Find("star").transform;
        float before = star.localScale.x;
        world.Play("wait 0.5");
        // The star pulses so that its scale half a second apart adds up to 1, for example 0.3 then
        // 0.7.
        Assert.Equal(1f, before + star.localScale.x);
        world.Play("enter " + x + " " + y);
        GameObject popup = GameObject.Find("BonusText(Clone)");
        float rise = popup.transform.position.y;
        world.Play("wait 2.5");
        Assert.True(popup.transform.position.y > rise);
        // After 2.5 seconds the bonus popup has risen and faded to about half opacity.
        Assert.InRange(popup.GetComponent<SpriteRenderer>().color.a, 0.3f, 0.7f);
    }

    [Fact]
    public void TheStagingDialogBlinksOneLine()
    {
        World world = new World();
        // The staging scene shows a dialog whose line is replaced within about two seconds.
        string shown = world.Play("scene GUIStaging", "wait 2.1");
        Assert.Contains("  Hello there\n", shown);
        Assert.Contains("  Hello there again", shown);
        Assert.Contains("  [A button!]", shown);
        Assert.Contains("window 0\n  Hello there again", shown);
    }
}
