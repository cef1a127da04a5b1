// The host's typed commands (shared/ENGINE.md part 2): each line drives the engine stand-in as a
// player would, and what the scripts write, draw, play and log is printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Run is the only entry after Boot. It splits a line into words and picks a handler. Each handler
/// that acts on the board or the screen ends with Engine.Frame, so scripts answer the command
/// within one frame. What they report reaches the writer through the Engine channels that the
/// constructor sets.
/// </summary>
public class Commands
{
    /// <summary>
    /// Printed for an unknown command word, and by Run's catch when a number does not parse or a
    /// needed word is missing.
    /// </summary>
    public const string Help = "commands: wait SECONDS | button TEXT | click NAME | click X Y | drag X Y TO_X TO_Y | drag NAME TO_X TO_Y | enter X Y | leave X Y | touch NAME TAG | touch X Y TAG | screen W H DPI | show | scene NAME | quit";

    /// <summary>
    /// Static because CameraTracking is a static handler on a static event; it writes through the
    /// most recently constructed instance.
    /// </summary>
    private static Commands current;
    private readonly TextWriter output;
    /// <summary>
    /// The last line given to Log, whether or not it was printed.
    /// </summary>
    private string lastLog;
    /// <summary>
    /// Starts empty, so the first window drawn is printed whole.
    /// </summary>
    private IList<string> lastWindow = new List<string>();

    private Commands(TextWriter output)
    {
        this.output = output;
        // These handlers are assigned with =, not added, so a later Boot replaces them and nothing
        // is printed twice.
        Engine.SceneLoaded = name => output.WriteLine("== scene " + name);
        Engine.TextChanged = (component, text) => output.WriteLine("[" + component.name + "] " + text);
        Engine.Played = clip => output.WriteLine("sound: " + clip);
        Engine.Logged = Log;
        Engine.Drew = Drew;
        // Removing before adding keeps one subscription across repeated Boots. This works because
        // CameraTracking is static, so each Boot removes and adds the same handler.
        GameBoardModel.OnSetCameraTracking -= CameraTracking;
        GameBoardModel.OnSetCameraTracking += CameraTracking;
        current = this;
    }

    // Builds the prefabs and scenes and starts in StartScreen, as the game does.
    public static Commands Boot(TextWriter output, int seed)
    {
        // Reset comes first so the new game starts from an empty world with the given seed.
        // Prefabs are registered before the first scene load because scene builds ask for them by
        // name.
        Engine.Reset(seed);
        // The constructor sets the report channels before LoadScene, so the load of StartScreen is
        // already printed as "== scene StartScreen".
        Commands commands = new Commands(output);
        Scenes.RegisterPrefabs();
        Scenes.RegisterScenes();
        Engine.LoadScene("StartScreen");
        return commands;
    }

    // A window is printed whole when it opens or changes shape, else only its changed lines.
    private void Drew(IList<string> lines)
    {
        // With the same line count, lines are compared by position and only differing ones are
        // kept. For example, old ["window 0", "  Score 10", "  [Go]"] and new ["window 0", "
        // Score 20", "  [Go]"] print just "  Score 20". A different count prints every line.
        IEnumerable<string> changed = lines.Count == lastWindow.Count ? lines.Where((line, i) => line != lastWindow[i]) : lines;
        // An empty list means nothing was drawn this frame, which is reported as the window
        // closing.
        output.WriteLine(lines.Count == 0 ? "(window closed)" : string.Join(Environment.NewLine, changed));
        // Engine hands over a fresh copy each time it calls Drew, so later frames cannot change
        // the kept list.
        lastWindow = lines;
    }

    private static void CameraTracking(bool required)
    {
        current.output.WriteLine("camera tracking: " + (required ? "on" : "off"));
    }

    private void Log(string line)
    {
        // Only consecutive repeats are dropped. An exception thrown by an Update every frame
        // prints once, and prints again after any other line has been logged.
        if (line != lastLog)
        {
            output.WriteLine(line);
        }
        lastLog = line;
    }

    private static float Scale
    {
        // Used as the width of one board cell in world units, so the board commands need a
        // GameBoardModel instance to exist.
        get { return GameBoardModel.Instance.scale; }
    }

    private static Vector3 World(int x, int y)
    {
        // Cell to world: with a scale of 2.6, cell (3, 2) is the point (7.8, 5.2, 0).
        return new Vector3(x * Scale, y * Scale, 0f);
    }

    private static bool InCell(GameObject go, int x, int y)
    {
        Vector3 p = go.transform.position;
        // The world position is divided by the scale and rounded. With scale 2.6, x = 8.5 gives
        // about 3.27, which rounds to 3, so anything within half a cell of the centre counts.
        return Mathf.RoundToInt(p.x / Scale) == x && Mathf.RoundToInt(p.y / Scale) == y;
    }

    private static List<GameObject> Cell(int x, int y)
    {
        // Live objects at any depth are searched, so children such as a crossing's closer or a
        // traffic car are found by the cell their own position lies in.
        return Engine.Live().Where(g => InCell(g, x, y)).ToList();
    }

    private static GameObject Locomotive
    {
        // The first live object carrying Train, in Engine's object order; null when no train
        // exists.
        get { return Engine.Live().FirstOrDefault(g => g.GetComponent<Train>() != null); }
    }

    private static int Number(string word)
    {
        // A word that is not an integer throws FormatException, which Run turns into the help
        // text.
        return int.Parse(word, CultureInfo.InvariantCulture);
    }

    // Runs one command line; false on quit.
    public bool Run(string line)
    {
        // Splitting on spaces with empty entries removed lets "click  3   4" read as three words.
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return true;
        }
        // Holds everything after the command word joined with single spaces, so a caption typed
        // with extra spaces still matches one written with single spaces.
        string rest = string.Join(" ", words.Skip(1));
        try
        {
            switch (words[0])
            {
                case "wait":
                    // Runs the time divided by Engine.Step as a rounded count of frames: "wait 1"
                    // runs 50 frames, and a zero or negative time runs none.
                    Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
                    break;
                case "button":
                    // Press runs its own frame, so no extra Frame follows here.
                    if (!Engine.Press(rest))
                    {
                        output.WriteLine("no button \"" + rest + "\" on screen");
                    }
                    break;
                case "click":
                    Click(words);
                    break;
                case "drag":
                    Drag(words);
                    break;
                case "enter":
                case "leave":
                    // Both commands take X Y; only the message sent differs.
                    Trigger(words[0] == "enter" ? "OnTriggerEnter2D" : "OnTriggerExit2D", Number(words[1]), Number(words[2]));
                    break;
                case "touch":
                    Touch(words);
                    break;
                case "screen":
                    // All three numbers are parsed before any Screen field is set, so a bad or
                    // missing value leaves the screen as it was. The frame that follows lets
                    // scripts react to the new size.
                    int width = Number(words[1]), height = Number(words[2]);
                    Screen.dpi = float.Parse(words[3], CultureInfo.InvariantCulture);
                    Screen.width = width;
                    Screen.height = height;
                    Engine.Frame();
                    break;
                case "show":
                    Show();
                    break;
                case "scene":
                    Application.LoadLevel(rest);
                    // A frame follows the call so that its result is seen at once.
                    Engine.Frame();
                    break;
                case "quit":
                    return false;
                default:
                    output.WriteLine(Help);
                    break;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
            output.WriteLine(Help);
        }
        return true;
    }

    // True when the words from this index on are the two numbers of a cell.
    private static bool IsCell(string[] words, int index)
    {
        // "click 3 4" is a cell, while "click Start" and "click Level 2" are names. An object
        // whose name is two integers is therefore always read as a cell.
        return words.Length >= index + 2 && words.Skip(index).Take(2).All(w => int.TryParse(w, out int _));
    }

    private GameObject Named(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null)
        {
            output.WriteLine("nothing named \"" + name + "\"");
        }
        return go;
    }

    private void Click(string[] words)
    {
        // The cell form sends only to objects there that declare a parameterless OnMouseDown,
        // possibly several at once. The name form sends to the found object even if nothing on it
        // handles the message.
        List<GameObject> targets = IsCell(words, 1)
            ? Cell(Number(words[1]), Number(words[2])).Where(g => Engine.Handles(g, "OnMouseDown", 0)).ToList()
            : new[] { Named(string.Join(" ", words.Skip(1))) }.Where(g => g != null).ToList();
        // Named already reports a missing name, so this message covers only an empty cell.
        if (targets.Count == 0 && IsCell(words, 1))
        {
            output.WriteLine("nothing to click there");
        }
        foreach (GameObject target in targets)
        {
            Engine.Send(target, "OnMouseDown");
        }
        Engine.Frame();
    }

    private void Drag(string[] words)
    {
        // Five words with two numbers after the command mean a cell, and only its first object
        // with OnMouseDrag is taken. Otherwise all words between the command and the last two form
        // the name, so "drag Speed Button 10 4" drags "Speed Button" to cell (10, 4).
        GameObject piece = words.Length == 5 && IsCell(words, 1)
            ? Cell(Number(words[1]), Number(words[2])).FirstOrDefault(g => Engine.Handles(g, "OnMouseDrag", 0))
            : Named(string.Join(" ", words.Skip(1).Take(words.Length - 3)));
        if (piece == null)
        {
            output.WriteLine("nothing to drag there");
            return;
        }
        // The mouse is placed over the target cell before OnMouseDrag, so a script reading the
        // mouse there sees the drop point. OnMouseUp then ends the drag within the same command.
        Engine.MouseOver(World(Number(words[words.Length - 2]), Number(words[words.Length - 1])));
        Engine.Send(piece, "OnMouseDrag");
        Engine.Send(piece, "OnMouseUp");
        Engine.Frame();
    }

    // The locomotive's collider enters or leaves every collider in the cell.
    private void Trigger(string message, int x, int y)
    {
        // The locomotive's collider is the argument that each trigger message carries, so without
        // a train nothing is sent.
        GameObject loco = Locomotive;
        if (loco == null)
        {
            output.WriteLine("no locomotive on the board");
            return;
        }
        // The train's own parts are left out, so a cell under the train does not make the
        // locomotive trigger itself or its wagons. Objects without a collider are skipped too.
        List<GameObject> targets = Cell(x, y).Where(g => g.GetComponent<Collider2D>() != null
            && g.GetComponent<Train>() == null && g.GetComponent<Wagon>() == null).ToList();
        if (targets.Count == 0)
        {
            output.WriteLine("nothing there");
        }
        foreach (GameObject target in targets)
        {
            Engine.Send(target, message, loco.GetComponent<Collider2D>());
        }
        Engine.Frame();
    }

    // The nearest live collider tagged TAG, never the target itself, enters the named object or
    // each collider in the cell.
    private void Touch(string[] words)
    {
        if (words.Length < 3)
        {
            output.WriteLine(Help);
            return;
        }
        // The tag is always the last word, so a tag cannot contain spaces.
        string tag = words[words.Length - 1];
        // Only four words with two numbers mean a cell: "touch 3 4 car" uses cell (3, 4), while
        // "touch Crossing Closer car" names "Crossing Closer".
        bool inCell = words.Length == 4 && IsCell(words, 1);
        List<GameObject> targets = inCell
            ? Cell(Number(words[1]), Number(words[2])).Where(g => g.GetComponent<Collider2D>() != null).ToList()
            : new[] { Named(string.Join(" ", words.Skip(1).Take(words.Length - 2))) }.Where(g => g != null).ToList();
        if (targets.Count == 0 && inCell)
        {
            output.WriteLine("nothing there");
        }
        foreach (GameObject target in targets)
        {
            // The collider is chosen per target by straight-line distance, so targets in one cell
            // may each get a different collider. Tagged objects without a collider are passed
            // over.
            Collider2D collider = GameObject.FindGameObjectsWithTag(tag).Where(g => g != target)
                .Select(g => g.GetComponent<Collider2D>()).Where(c => c != null)
                .OrderBy(c => (c.transform.position - target.transform.position).magnitude).FirstOrDefault();
            if (collider == null)
            {
                output.WriteLine("nothing tagged \"" + tag + "\"");
                // The first target with no tagged collider ends the command without the closing
                // frame. Targets before it have already had their message.
                return;
            }
            Engine.Send(target, "OnTriggerEnter2D", collider);
        }
        Engine.Frame();
    }

    private void Show()
    {
        GameBoardModel model = GameBoardModel.Instance;
        // Rows run from one below the board up to BoardHeight. Columns run from four left of the
        // board to three past its right edge, so pieces set just off the board are listed too.
        for (int y = -1; y <= model.BoardHeight; y++)
        {
            List<string> cells = new List<string>();
            for (int x = -4; x < model.BoardWidth + 4; x++)
            {
                // Only the roots of prefab copies end in "(Clone)", since Engine keeps child names
                // as they are. Background tiles are left out and names are shortened:
                // "track_StraightHorizontal(Clone)" lists as StraightHorizontal, and stacked
                // pieces join with "+", as in "3:BackPiece+StraightHorizontal".
                string names = string.Join("+", Cell(x, y).Where(g => g.name.EndsWith("(Clone)") && g.name != "BackTile_0(Clone)")
                    .Select(g => g.name.Replace("(Clone)", string.Empty).Replace("track_", string.Empty)));
                if (names.Length > 0)
                {
                    cells.Add(x + ":" + names);
                }
            }
            // Every row in range is printed, an empty one as "row 5: ".
            output.WriteLine("row " + y + ": " + string.Join("  ", cells));
        }
        foreach (Car car in Engine.Live().Select(g => g.GetComponent<Car>()).Where(c => c != null))
        {
            // The cell comes from the same rounding as InCell, and "stopped" is added while the
            // car's closed flag is set.
            output.WriteLine("car in " + Mathf.RoundToInt(car.transform.position.x / Scale) + " " + Mathf.RoundToInt(car.transform.position.y / Scale) + " at " + car.transform.position + ", speed " + car.speed + (car.closed ? ", stopped" : string.Empty));
        }
        foreach (GameObject cloud in GameObject.FindGameObjectsWithTag("cloud"))
        {
            output.WriteLine(cloud.name + " at " + cloud.transform.position + ", scale " + cloud.transform.localScale.x.ToString("0.##"));
        }
        foreach (FadeOut popup in Engine.Live().Select(g => g.GetComponent<FadeOut>()).Where(f => f != null))
        {
            output.WriteLine(popup.name + " at " + popup.transform.position + ", alpha " + popup.sprite.color.a.ToString("0.##"));
        }
        foreach (Light light in Engine.Live().Select(g => g.GetComponent<Light>()).Where(l => l != null))
        {
            output.WriteLine(light.name + (light.enabled ? " on" : " off"));
        }
        foreach (PulseOnOff pulse in Engine.Live().Select(g => g.GetComponent<PulseOnOff>()).Where(p => p != null))
        {
            // Only an x scale of exactly zero counts as hidden.
            output.WriteLine(pulse.name + (pulse.transform.localScale.x == 0f ? " hidden" : " shown"));
        }
        foreach (GameObject go in Engine.Live())
        {
            // Components are looked up by type name, taking a Text, else a TextMesh, else a
            // GUIText. A disabled Text or GUIText prints nothing, while a TextMesh is not a
            // Behaviour and so always prints when it has text.
            Component holder = go.GetComponent("Text") ?? go.GetComponent("TextMesh") ?? go.GetComponent("GUIText");
            string text = holder is Behaviour b && !b.enabled ? null : (holder as UnityEngine.UI.Text)?.text ?? (holder as TextMesh)?.text ?? (holder as GUIText)?.text;
            if (!string.IsNullOrEmpty(text))
            {
                output.WriteLine("[" + go.name + "] " + text);
            }
        }
    }
}
