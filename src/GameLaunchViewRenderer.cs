/*
 * Runs the launch menu as IMGUI windows. It opens on a Load or New choice. New Game resets the
 * shared GameStatisticsModel and switches to a difficulty choice. Picking a difficulty, or
 * choosing Load Game, saves the model and loads the GameBoardStaging scene. The two Display flags
 * pick which window OnGUI draws; in this class they are set by Start and by New Game.
 */
using UnityEngine;
public class GameLaunchViewRenderer : MonoBehaviour
{
	private Rect windowRect;

	private bool displayDifficulty;

	private bool displayLoadOrSave;

	public GUISkin RtSkin;

	private float dialogPosX;

	private float dialogPosY;

	private bool displayFeedback;

	private float dialogWidth = 700f;

	private float dialogHeight = 500f;

	/// <summary>
	/// Centres a 700 by 500 window on the screen size at start; e.g. 800 by 600 gives a corner at
	/// 50, 50.
	/// </summary>
	private void Start()
	{
		this.windowRect = default(Rect);
		this.DisplayLoadOrSave = true;
		this.dialogPosX = Screen.width / 2 - this.dialogWidth / 2f;
		this.dialogPosY = Screen.height / 2 - this.dialogHeight / 2f;
		this.windowRect = new Rect(this.dialogPosX, this.dialogPosY, this.dialogWidth, this.dialogHeight);
	}

	public bool DisplayDifficulty
	{
		get
		{
			return this.displayDifficulty;
		}
		set
		{
			this.displayDifficulty = value;
		}
	}

	public bool DisplayLoadOrSave
	{
		get
		{
			return this.displayLoadOrSave;
		}
		set
		{
			this.displayLoadOrSave = value;
		}
	}

	/// <summary>
	/// Each set flag draws its own window. Without a skin nothing is drawn and a message is logged
	/// on every GUI pass.
	/// </summary>
	public void OnGUI()
	{
		if (this.DisplayDifficulty)
		{
			if (this.RtSkin != null)
			{
				GUI.skin = this.RtSkin;
				GUI.Window(0, this.windowRect, new GUI.WindowFunction(this.DoMyWindow), string.Empty);
			}
			else
			{
				Debug.Log("Please assign a GUI skin");
			}
		}
		if (this.DisplayLoadOrSave)
		{
			if (this.RtSkin != null)
			{
				GUI.skin = this.RtSkin;
				GUI.Window(0, this.windowRect, new GUI.WindowFunction(this.DoMyWindow2), string.Empty);
			}
			else
			{
				Debug.Log("Please assign a GUI skin");
			}
		}
	}

	/// <summary>
	/// Each button stores its difficulty value, saves the model, then loads the board scene.
	/// GUI.Button returns true only on the pass that handles the click.
	/// </summary>
	private void DoMyWindow(int windowID)
	{
		GUI.Label(new Rect(86f, 150f, 200f, 100f), "Difficulty");
		GameStatisticsModel instance = GameStatisticsModel.Instance;
		if (GUI.Button(new Rect(390f, 110f, 200f, 100f), "Easy"))
		{
			Debug.Log("Selected Easy");
			instance.Difficulty = (int)GameStatisticsModel.GameDifficulty.easy;
			instance.Save();
			Application.LoadLevel("GameBoardStaging");
		}
		if (GUI.Button(new Rect(390f, 210f, 200f, 100f), "Normal"))
		{
			Debug.Log("Selected Normal");
			instance.Difficulty = (int)GameStatisticsModel.GameDifficulty.normal;
			instance.Save();
			Application.LoadLevel("GameBoardStaging");
		}
		if (GUI.Button(new Rect(390f, 310f, 200f, 100f), "Hard"))
		{
			Debug.Log("Selected Hard");
			instance.Difficulty = (int)GameStatisticsModel.GameDifficulty.difficult;
			instance.Save();
			Application.LoadLevel("GameBoardStaging");
		}
	}

	private void DoMyWindow2(int windowID)
	{
		GUI.Label(new Rect(86f, 150f, 200f, 100f), "Load or New");
		// Wipes saved statistics, then re-initialises and saves them, before hiding this window
		// and showing the difficulty window.
		if (GUI.Button(new Rect(350f, 150f, 250f, 100f), "New Game"))
		{
			Debug.Log("Selected New game");
			this.DisplayLoadOrSave = false;
			this.DisplayDifficulty = true;
			GameStatisticsModel instance = GameStatisticsModel.Instance;
			instance.Delete();
			instance.Initialise();
			instance.Save();
		}
		if (GUI.Button(new Rect(350f, 250f, 250f, 100f), "Load Game"))
		{
			Debug.Log("Load Game");
			GameStatisticsModel instance = GameStatisticsModel.Instance;
			// Restores saved statistics and the high score. When the high score is 0, the model is
			// re-initialised before saving and entering the board.
			instance.Load();
			instance.LoadHiScore();
			if (instance.HiScore == 0)
			{
				instance.Initialise();
			}
			instance.Save();
			Application.LoadLevel("GameBoardStaging");
		}
	}
}
