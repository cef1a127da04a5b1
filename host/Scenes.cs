// The scenes and prefabs that the engine's editor would hold, built in code on the engine stand-in.
// Art is a blank placeholder: every sprite is only a name.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Prefabs are built once as templates that get no messages, and scenes are stored as build actions
/// that LoadScene runs after clearing the world. In a scene build, Engine runs Awake and OnEnable
/// as soon as a component is added, so fields set right after Add are set after those calls. They
/// are still set before Start, which comes in the next frame.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// For a component added inside a prefab, Engine runs no Awake or OnEnable; those come only
    /// when the prefab is copied into the world.
    /// </summary>
    private static T Add<T>(GameObject go) where T : Component, new()
    {
        return go.AddComponent<T>();
    }

    private static GameObject Child(GameObject parent, string name, Vector3 localPosition)
    {
        GameObject child = new GameObject(name);
        // The parent is set first, then the local position, so the position is relative to the
        // parent.
        child.transform.parent = parent.transform;
        child.transform.localPosition = localPosition;
        return child;
    }

    private static SpriteRenderer Sprite(GameObject go, string name)
    {
        SpriteRenderer renderer = Add<SpriteRenderer>(go);
        // Art is only a name: the sprite carries nothing else.
        renderer.sprite = new Sprite { name = name };
        return renderer;
    }

    // A piece: a sprite, a collider and the script T (if any).
    private static GameObject Piece<T>(string name, Action<GameObject> more = null) where T : Component, new()
    {
        // The script is added before `more` runs, so `more` can find it, and Piece<Component>
        // stands for a piece with no script. A name registered twice keeps its last prefab, since
        // Engine stores prefabs by name.
        return Engine.RegisterPrefab(name, go =>
        {
            Sprite(go, name);
            Add<BoxCollider2D>(go);
            if (typeof(T) != typeof(Component))
            {
                Add<T>(go);
            }
            more?.Invoke(go);
        });
    }

    private static GameObject Marker(GameObject go, string spriteName)
    {
        // A lower z puts the marker nearer the camera at z -50, so it sits in front of its piece.
        GameObject marker = Child(go, spriteName, new Vector3(0f, 0f, -0.1f));
        Sprite(marker, spriteName);
        return marker;
    }

    // The car drives along its own y axis, so it is turned to face along the generator's road.
    private static void Traffic<T>(string name, float facing) where T : Component, new()
    {
        // The car is a child set 0.2 in front of the piece, with its own collider and the tag
        // "car". A facing of 90 turns its y axis a quarter turn about z, so it runs along the
        // board's x axis.
        Piece<T>(name, go =>
        {
            GameObject car = Child(go, "Car", new Vector3(0f, 0f, -0.2f));
            car.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, facing));
            car.tag = "car";
            Sprite(car, "car");
            Add<BoxCollider2D>(car);
            Add<Car>(car).speed = 2f;
        });
    }

    private static void Crossing(string name)
    {
        // Copy points references inside a copied hierarchy at the copies. So each placed
        // crossing's closer gets its own crossing root, not the prefab.
        Piece<CrossingPiece>(name, go =>
        {
            Add<PulseLights>(go);
            Add<Light>(Child(go, "Light Left", new Vector3(-1f, 1f, -0.2f)));
            Add<Light>(Child(go, "Light Right", new Vector3(1f, 1f, -0.2f)));
            GameObject closer = Child(go, "CrossingCloser", new Vector3(0f, 2f, -0.2f));
            Add<BoxCollider2D>(closer);
            Add<CrossingCloser>(closer).crossing = go;
        });
    }

    private static void Train(string name, bool headlight)
    {
        Engine.RegisterPrefab(name, go =>
        {
            // The locomotive is a child of an empty root, turned -90 degrees about z so its y axis
            // lies along x. The root itself has no sprite or collider.
            GameObject loco = Child(go, "Locomotive", new Vector3(0f, 0f, 0f));
            loco.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -90f));
            Sprite(loco, "locomotive");
            Add<BoxCollider2D>(loco);
            Add<AudioSource>(loco);
            Add<Train>(loco).speed = 1f;
            if (headlight)
            {
                GameObject light = Child(loco, "Headlight", new Vector3(0f, 1f, 0f));
                light.tag = "Headlight";
                Add<Light>(light);
                Add<LightFlicker>(light);
            }
            for (int i = 1; i <= 2; i++)
            {
                // The wagons sit 2.5 and 5 units behind the locomotive on x. Each has a Wagon
                // script, which the host's trigger command uses to leave them out.
                GameObject wagon = Child(go, "Wagon " + i, new Vector3(-2.5f * i, 0f, 0f));
                wagon.tag = "Wagon";
                Sprite(wagon, "wagon");
                Add<BoxCollider2D>(wagon);
                Add<Wagon>(wagon).speed = 1f;
            }
        });
    }

    private static void Popup(string name)
    {
        // FadeOut's sprite field holds this prefab's renderer; on copy it is pointed at the copy's
        // own renderer.
        Engine.RegisterPrefab(name, go => Add<FadeOut>(go).sprite = Sprite(go, name));
    }

    private static void Cloud(string name)
    {
        Piece<Cloud>(name, go =>
        {
            // The "cloud" tag is what the host's show command lists.
            go.tag = "cloud";
            Add<CloudDestroyer>(go);
        });
    }

    public static void RegisterPrefabs()
    {
        // Each piece type from 0 up to straightHorizontalSlowNight is asked for its two prefab
        // names. Each name gets its script from the first test that matches: name tests first,
        // then type numbers as in GamePieceType (9 and 41 slow, 39 and 40 cloud, 15 bonus, 16
        // required, 26 checkpoint).
        for (int type = 0; type <= (int)GameBoardModel.BoardPieces.straightHorizontalSlowNight; type++)
        {
            GamePieceModel piece = new GamePieceModel(type);
            foreach (string name in new[] { piece.UnconnectedPiecePrefabName, piece.ConnectedPiecePrefabName })
            {
                // A type with no piece of this kind gives an empty name.
                if (name.Length == 0)
                {
                    continue;
                }
                // Because names are tested first, an unconnected slow piece gets UnconnectedPiece,
                // not SlowTrackPiece.
                if (name.Contains("Unconnected"))
                {
                    Piece<UnconnectedPiece>(name);
                }
                else if (name.StartsWith("Obstacle"))
                {
                    Piece<ObstacleTrackPiece>(name);
                }
                else if (name.StartsWith("roadCrossing"))
                {
                    Crossing(name);
                }
                else if (name.Contains("VerticalTrafficGenerator"))
                {
                    Traffic<TrafficGeneratorPiece>(name, 0f);
                }
                else if (name.Contains("HorizontalTrafficGenerator"))
                {
                    Traffic<TrafficGeneratorHorizontal>(name, 90f);
                }
                else if (type == 9 || type == 41)
                {
                    Piece<SlowTrackPiece>(name);
                }
                else if (type == 13 || type == 29 || type == 30)
                {
                    Piece<FastTrackPiece>(name);
                }
                else if (type == 14 || type == 27 || type == 28)
                {
                    // Hidden until BrokenTrackPiece shows it.
                    Piece<BrokenTrackPiece>(name, go =>
                    {
                        // The renderer and collider are off in the prefab, so every copy starts
                        // unseen and with nothing to collide with.
                        go.GetComponent<SpriteRenderer>().enabled = false;
                        go.GetComponent<BoxCollider2D>().enabled = false;
                    });
                }
                else if (type == 39 || type == 40)
                {
                    Piece<BrokenCloudTrackPiece>(name);
                }
                else if (type == 15)
                {
                    // The bonus star pulses through PulseOnOff, which the show command lists as
                    // hidden or shown.
                    Piece<BonusTrackPiece>(name, go => Add<PulseOnOff>(Marker(go, "star")));
                }
                else if (type == 16)
                {
                    Piece<RequiredTrackPiece>(name, go => Marker(go, "Arrow"));
                }
                else if (type == 26)
                {
                    Piece<CheckpointTrackPiece>(name, go => Marker(go, "checkPoint"));
                }
                else
                {
                    // A plain piece: sprite and collider, no script.
                    Piece<Component>(name);
                }
            }
        }
        // From here on come prefabs that are not in the piece table: back and edge tiles, end and
        // saved pieces, two trains, the text popups and the clouds.
        Piece<TilePiece>("BackPiece");
        // This tile has only a sprite and no collider, and the show command leaves its copies out.
        Engine.RegisterPrefab("BackTile_0", go => Sprite(go, "BackTile_0"));
        Piece<Background>("EdgeTile_0");
        Piece<EndPiece>("track_StraightHorizontalEnd");
        Piece<EndPiece>("track_StraightHorizontalEndNight");
        Piece<UnconnectedPieceSaved>("track_StraightHorizontalUnconnectedSlowSaved");
        Piece<UnconnectedCloudPieceSaved>("track_StraightHorizontalUnconnectedBrokenCloudSaved");
        Train("Train", false);
        // Only "Train 1" gets a headlight.
        Train("Train 1", true);
        foreach (string popup in new[] { "BonusText", "SlowText", "FastText", "SuccessText", "CheckpointText" })
        {
            Popup(popup);
        }
        Cloud("Cloud");
        Cloud("CloudNight");
    }

    public static void RegisterScenes()
    {
        Engine.RegisterScene("StartScreen", () =>
        {
            Camera();
            Button<startbuttonHandler>("Start");
            Button<AboutButtonHandler>("About");
            Button<InstructionsButtonHandler>("Instructions");
            Button<NewGameButton>("New Game");
            GameObject music = new GameObject("Music");
            Add<AudioSource>(music);
            Add<DontDestroy>(music);
        });
        Engine.RegisterScene("Instructions", () =>
        {
            Camera();
            Button<BackButtonHandler>("Back");
            Button<StartButtonFromInstructionsHandler>("Start");
        });
        Engine.RegisterScene("About", () =>
        {
            Camera();
            Button<BackButtonHandler>("Back");
        });
        Engine.RegisterScene("GameLaunch", () =>
        {
            Camera();
            GameObject launch = new GameObject("GameLaunch");
            // The skin is blank; only its name exists.
            Add<GameLaunchViewRenderer>(launch).RtSkin = new GUISkin { name = "skin" };
            Add<GameLaunchController>(launch);
            Add<GameLaunchModel>(launch);
        });
        Engine.RegisterScene("GUIStaging", () =>
        {
            Camera();
            Add<GUIStaging>(new GameObject("GUIStaging")).RtSkin = new GUISkin { name = "skin" };
        });
        Engine.RegisterScene("GameBoardStaging", GameBoardStaging);
    }

    private static void Camera()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        // The camera sits over the point (23.4, 23.4), the same as the board background, at z -50,
        // in front of everything these scenes place.
        camera.transform.position = new Vector3(23.4f, 23.4f, -50f);
        Add<Camera>(camera);
        Add<ScaleCamera>(camera);
    }

    private static void Button<T>(string name) where T : Component, new()
    {
        GameObject button = new GameObject(name);
        // A button is a named object with a collider and its handler, so "click NAME" can reach
        // it.
        Add<BoxCollider2D>(button);
        Add<T>(button);
    }

    private static T Hud<T, TListener>(string name) where T : Component, new() where TListener : Component, new()
    {
        GameObject go = new GameObject(name);
        T text = Add<T>(go);
        // Hud<T, Component> makes a text with no listener, as for the transition and countdown
        // texts.
        if (typeof(TListener) != typeof(Component))
        {
            Add<TListener>(go);
        }
        return text;
    }

    private static void GameBoardStaging()
    {
        Camera();
        Hud<Text, ScoreTextListener>("ScoreText");
        Hud<Text, HiScoreTextListener>("HiScoreText");
        Hud<Text, LivesListener>("LivesText");
        Hud<Text, LevelTextListener>("LevelText");
        Hud<Text, GameTextListener>("GameText");
        Hud<Text, StackTraceListener>("StackTraceText");
        // SpeedText is the only GUIText among these; the rest are UI Text.
        Hud<GUIText, SpeedTextListener>("SpeedText");
        Text transition = Hud<Text, Component>("TransitionText");
        Text countdownText = Hud<Text, Component>("CountDownText");
        // The Countdown script goes on the text's own object and is given that Text directly.
        Add<Countdown>(countdownText.gameObject).text = countdownText;

        GameObject panel = new GameObject("SavedPiecePanel");
        // Two backing pieces are placed 5.2 apart, each with its count text 3 below it.
        Add<SavedPieceBoardBackingPiece>(Child(panel, "SlowBackingPiece", new Vector3(0f, 0f, 0f)));
        Add<SavedPieceCloudBackingPiece>(Child(panel, "CloudBackingPiece", new Vector3(5.2f, 0f, 0f)));
        GameObject slowCount = Child(panel, "SlowCount", new Vector3(0f, -3f, -1f));
        Add<TextMesh>(slowCount);
        Add<MeshRenderer>(slowCount);
        Add<SavedPanelListener>(slowCount);
        GameObject cloudCount = Child(panel, "CloudCount", new Vector3(5.2f, -3f, -1f));
        Add<TextMesh>(cloudCount);
        Add<MeshRenderer>(cloudCount);
        Add<SavePanelCloudListener>(cloudCount);

        GameObject background = new GameObject("wholebackgroundq");
        background.transform.position = new Vector3(23.4f, 23.4f, 1f);
        // At z 1 the background lies behind all pieces.
        Sprite(background, "wholebackgroundq");

        Button<SpeedButtonController>("SpeedButton");

        AudioListener audio = Add<AudioListener>(new GameObject("AudioListener"));
        // Each clip is only a name, which the host prints as "sound: NAME" when a clip is played
        // at a point.
        audio.validPieceClip = new AudioClip { name = "validPiece" };
        audio.trackBreakClip = new AudioClip { name = "trackBreak" };
        audio.bonusClip = new AudioClip { name = "bonus" };
        audio.crossingClip = new AudioClip { name = "crossing" };
        audio.obstacleClip = new AudioClip { name = "obstacle" };
        audio.drumsClip = new AudioClip { name = "drums" };
        audio.beepClip = new AudioClip { name = "beep" };

        GameObject clouds = new GameObject("CloudController");
        CloudController controller = Add<CloudController>(clouds);
        // Two spawners stand at heights 10 and 35, far right at x 70. They load the cloud prefabs
        // by name, so RegisterPrefabs must have run before this scene is built.
        controller.Spawners = new[] { 10f, 35f }.Select(y =>
        {
            CloudSpawner spawner = Add<CloudSpawner>(Child(clouds, "CloudSpawner", new Vector3(70f, y, -2f)));
            spawner.spawnObject = (GameObject)Resources.Load("Cloud");
            spawner.spawnNightObject = (GameObject)Resources.Load("CloudNight");
            return spawner;
        }).ToArray();
        GameObject destroyer = new GameObject("CloudDestroyer");
        destroyer.tag = "CloudDestroyer";
        // The destroyer, tagged "CloudDestroyer", stands left of the board at x -30 with a
        // collider.
        destroyer.transform.position = new Vector3(-30f, 23.4f, -2f);
        Add<BoxCollider2D>(destroyer);

        Add<ScreenSizeChanged>(new GameObject("ScreenSizeChanged"));

        ViewRenderer renderer = Add<ViewRenderer>(new GameObject("ViewRenderer"));
        renderer.RtSkin = new GUISkin { name = "skin" };
        renderer.SuccessTexture = new Texture { name = "success" };
        renderer.FailureTexture = new Texture { name = "failure" };
        renderer.SavedPiecePanel = panel;

        // GameController is made last, after the objects its fields point at. Those fields are set
        // after its Awake and before its Start.
        GameController game = Add<GameController>(new GameObject("GameController"));
        game.TransitionText = transition.gameObject;
        game.CountDownText = countdownText;
        game.viewRenderer = renderer;
    }
}
