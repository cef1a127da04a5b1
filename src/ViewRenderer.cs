/*
 * Builds board scene objects from the board model and runs an end-of-round feedback dialog.
 * RenderView destroys and recreates the view's start, edge and saved-piece objects. It may also
 * add start and end track and a one-time train, creates backing tiles once, and replaces
 * main-board pieces flagged Redraw. Any uncaught exception is reported through OnError.
 * RenderFeedbackView stores the statistics model and opens the dialog, whose lines ShowEachLine
 * reveals a second apart while count-up coroutines raise Score and a new high score is saved.
 * Turning DisplayFeedback off hides every line and zeroes Bonus and RequiredPiecesObtained.
 */
using System;
using System.Collections;
using UnityEngine;
public class ViewRenderer : MonoBehaviour
{
	/// <summary>
	/// Signature of OnBonus; DialScoreRange raises it with 0 once per score step.
	/// </summary>
	public delegate void Bonus(int bonus);

	/// <summary>
	/// Signature of OnError, which carries the exception message and stack trace joined by a space.
	/// </summary>
	public delegate void Error(string stackTrace);

	/// <summary>
	/// Optional parent for saved-piece objects; when it is unset they are created without a parent.
	/// </summary>
	public GameObject SavedPiecePanel;

	private Rect windowRect;

	/// <summary>
	/// Set in RenderFeedbackView to the right-hand 200-pixel square of the 700-wide window, where
	/// the success or failure picture goes.
	/// </summary>
	private Rect successRect;

	public GUISkin RtSkin;

	public Texture SuccessTexture;

	public Texture FailureTexture;

	private float dialogPosX;

	private float dialogPosY;

	private bool displayFeedback;

	/// <summary>
	/// Model shown by the dialog and raised by DialScoreRange; only RenderFeedbackView sets it.
	/// </summary>
	private GameStatisticsModel statsModel;

	private float dialogWidth = 700f;

	private float dialogHeight = 500f;

	public static event ViewRenderer.Bonus OnBonus;

	public static event ViewRenderer.Error OnError;

	/// <summary>
	/// Each Show flag gates one dialog line in DoMyWindow; ShowEachLine turns them on in order.
	/// </summary>
	public bool ShowSuccessStatus
	{
		get;
		set;
	}

	private bool ShowBonusTracks
	{
		get;
		set;
	}

	public bool ShowScore
	{
		get;
		set;
	}

	private bool ShowRequiredTracks
	{
		get;
		set;
	}

	private bool ShowLives
	{
		get;
		set;
	}

	/// <summary>
	/// Turning feedback off clears every line flag and, if a model is held, zeroes its Bonus and
	/// RequiredPiecesObtained. Turning it on changes nothing else.
	/// </summary>
	public bool DisplayFeedback
	{
		get
		{
			return this.displayFeedback;
		}
		set
		{
			this.displayFeedback = value;
			if (!this.displayFeedback)
			{
				this.ShowSuccessStatus = false;
				this.ShowScore = false;
				this.ShowBonusTracks = false;
				this.ShowRequiredTracks = false;
				this.ShowLives = false;
				if (this.statsModel != null)
				{
					this.statsModel.Bonus = 0;
					this.statsModel.RequiredPiecesObtained = 0;
				}
			}
		}
	}

	/// <summary>
	/// Centres a 700 by 500 window on the screen size at call time, e.g. 1024 by 768 gives a corner
	/// at 162, 134. The status line shows at once and the other lines are left to ShowEachLine;
	/// model and statsModel are the same object there.
	/// </summary>
	public void RenderFeedbackView(GameStatisticsModel model, View view)
	{
		this.statsModel = model;
		this.DisplayFeedback = true;
		this.dialogPosX = Screen.width / 2 - this.dialogWidth / 2f;
		this.dialogPosY = Screen.height / 2 - this.dialogHeight / 2f;
		this.windowRect = new Rect(this.dialogPosX, this.dialogPosY, this.dialogWidth, this.dialogHeight);
		this.successRect = new Rect(500f, 0f, 200f, 200f);
		this.ShowSuccessStatus = true;
		base.StartCoroutine(this.ShowEachLine(this.statsModel, view));
	}

	/// <summary>
	/// Draws only the lines whose flags are on, each 50 pixels below the one before. The picture
	/// depends on whether the status text contains "Success", and a missing texture is only logged.
	/// </summary>
	private void DoMyWindow(int windowID)
	{
		if (this.ShowSuccessStatus)
		{
			GUI.Label(new Rect(76f, 100f, 300f, 100f), this.statsModel.SuccessStatusText);
			if (this.statsModel.SuccessStatusText.Contains("Success"))
			{
				if (this.SuccessTexture != null)
				{
					GUI.DrawTexture(this.successRect, this.SuccessTexture);
				}
				else
				{
					Debug.Log("Please assign successtexture");
				}
			}
			else if (this.FailureTexture != null)
			{
				GUI.DrawTexture(this.successRect, this.FailureTexture);
			}
			else
			{
				Debug.Log("Please assign failuretexture");
			}
		}
		if (this.ShowScore)
		{
			GUI.Label(new Rect(76f, 150f, 300f, 100f), this.statsModel.ScoreText + this.statsModel.Score);
		}
		if (this.ShowBonusTracks)
		{
			GUI.Label(new Rect(76f, 200f, 300f, 100f), this.statsModel.BonusText + this.statsModel.Bonus);
		}
		if (this.ShowRequiredTracks)
		{
			// For 3 obtained of 5 needed this reads RequiredTrackText followed by "3 out of 5
			// needed".
			GUI.Label(new Rect(76f, 250f, 600f, 100f), string.Concat(new object[]
			{
				this.statsModel.RequiredTrackText,
				this.statsModel.RequiredPiecesObtained,
				" out of ",
				this.statsModel.RequiredPiecesNeeded,
				" needed"
			}));
		}
		if (this.ShowLives)
		{
			GUI.Label(new Rect(76f, 300f, 300f, 100f), this.statsModel.LivesText + this.statsModel.Lives);
		}
	}

	/// <summary>
	/// Draws the dialog on every GUI pass while feedback is on. Without a skin nothing is drawn and
	/// a message is logged each pass.
	/// </summary>
	public void OnGUI()
	{
		if (this.DisplayFeedback)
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
	}

	/// <summary>
	/// Reveals score, bonus, required tracks and lives one second apart, then waits 3 more seconds;
	/// the count-ups it starts run alongside.
	/// </summary>
	private IEnumerator ShowEachLine(GameStatisticsModel model, View view)
	{
		this.ShowScore = true;
		yield return new WaitForSeconds(1f);
		// The score after this round is added; e.g. Score 100 and GameScore 30 give 130, and
		// DialScoreRange then takes 30 single steps.
		int finalScore = model.Score + model.GameScore;
		base.StartCoroutine(this.DialScoreRange(finalScore, model.Score));
		yield return new WaitForSeconds(1f);
		this.ShowBonusTracks = true;
		// A failed round earns no bonus; the exact text "Failure!" is compared here, while
		// DoMyWindow only looks for "Success".
		if (model.SuccessStatusText == "Failure!")
		{
			model.Bonus = 0;
		}
		base.StartCoroutine(this.DialBonusTracksRange(model.Bonus, 0));
		yield return new WaitForSeconds(1f);
		int bonus;
		// Points per bonus item by difficulty: 20 easy, 50 normal, 100 difficult, and 20 for any
		// other value.
		switch (this.statsModel.Difficulty)
		{
		case (int)GameStatisticsModel.GameDifficulty.easy:
			bonus = 20;
			break;
		case (int)GameStatisticsModel.GameDifficulty.normal:
			bonus = 50;
			break;
		case (int)GameStatisticsModel.GameDifficulty.difficult:
			bonus = 100;
			break;
		default:
			bonus = 20;
			break;
		}
		// Each count-up adds exactly its own finish minus start, so running both at once still
		// ends at Score + GameScore + bonus * Bonus; e.g. 100 + 30 + 50 * 2 = 230 on normal.
		if (model.Bonus > 0)
		{
			base.StartCoroutine(this.DialScoreRange(model.Score + bonus * model.Bonus, model.Score));
		}
		// Compares the total that both count-ups reach, as the first may still be raising model.Score.
		if (finalScore + bonus * model.Bonus > model.HiScore)
		{
			// The new high score is stored and saved at once, before either count-up has finished.
			model.HiScore = finalScore + bonus * model.Bonus;
			this.statsModel.HiScore = model.HiScore;
			this.statsModel.SaveHiScore();
		}
		yield return new WaitForSeconds(1f);
		this.ShowRequiredTracks = true;
		base.StartCoroutine(this.DialRequiredTracksRange(model.RequiredPiecesObtained, 0));
		yield return new WaitForSeconds(1f);
		this.ShowLives = true;
		base.StartCoroutine(this.DialLivesRange(model.Lives, 0));
		yield return new WaitForSeconds(3f);
		yield break;
	}

	/// <summary>
	/// This and the next two count-ups only wait one short step per unit from start to finish and
	/// change no state. A finish at or below start ends them at once.
	/// </summary>
	private IEnumerator DialLivesRange(int finish, int start)
	{
		for (int i = start; i < finish; i++)
		{
			yield return new WaitForSeconds(0.005f);
		}
		yield break;
	}

	private IEnumerator DialRequiredTracksRange(int finish, int start)
	{
		for (int i = start; i < finish; i++)
		{
			yield return new WaitForSeconds(0.005f);
		}
		yield break;
	}

	private IEnumerator DialBonusTracksRange(int finish, int start)
	{
		for (int i = start; i < finish; i++)
		{
			yield return new WaitForSeconds(0.005f);
		}
		yield break;
	}

	/// <summary>
	/// Each step raises OnBonus(0), waits 0.005 s, then adds one to statsModel.Score. So 30 points
	/// take at least 0.15 s, and the total added is finish minus start.
	/// </summary>
	private IEnumerator DialScoreRange(int finish, int start)
	{
		for (int i = start; i < finish; i++)
		{
			if (ViewRenderer.OnBonus != null)
			{
				ViewRenderer.OnBonus.Invoke(0);
			}
			yield return new WaitForSeconds(0.005f);
			this.statsModel.Score++;
		}
		yield break;
	}

	/// <summary>
	/// Rebuilds the scene objects for one board state. An exception not handled inside stops the
	/// rest of the pass and goes to OnError instead of being thrown.
	/// </summary>
	public void RenderView(GameBoardModel model, View view)
	{
		try
		{
			int i;
			// The suffix selects night variants of the start and end track prefabs.
			string nightSuffix = string.Empty;
			if (model.IsNight)
			{
				nightSuffix = "Night";
			}
			// Start, edge and saved-piece objects are destroyed on every call and re-created
			// below. Backing tiles, the train and main-board pieces are kept and only replaced
			// when needed.
			for (i = 0; i < model.startModel.StartBoardWidth; i++)
			{
				for (int j = 0; j < model.startModel.StartBoardHeight; j++)
				{
					UnityEngine.Object.Destroy(view.StartBoardGameObjects[i, j]);
				}
			}
			for (i = 0; i < view.BufferBoardObjectsLeft.Length; i++)
			{
				UnityEngine.Object.Destroy(view.BufferBoardObjectsLeft[i]);
				UnityEngine.Object.Destroy(view.BufferBoardObjectsRight[i]);
			}
			for (i = 0; i < view.BufferBoardObjectsTop.Length; i++)
			{
				UnityEngine.Object.Destroy(view.BufferBoardObjectsTop[i]);
				UnityEngine.Object.Destroy(view.BufferBoardObjectsBottom[i]);
			}
			// Slots can be null because each is filled only when its piece count is positive.
			foreach (GameObject savedPiece in view.SavedPieceBoardObjects)
			{
				if (savedPiece != null)
				{
					UnityEngine.Object.Destroy(savedPiece);
				}
			}
			// Slot 0 holds the slow saved piece and slot 1 the cloud one, each at its backing
			// position from the saved-piece model.
			if (model.savedPieceModel.SlowPieceCount > 0)
			{
				GameObject slowSavedPrefab = (GameObject)Resources.Load("track_StraightHorizontalUnconnectedSlowSaved");
				view.SavedPieceBoardObjects[0] = (GameObject)UnityEngine.Object.Instantiate(slowSavedPrefab, new Vector3(model.savedPieceModel.FirstBackingPieceX, model.savedPieceModel.FirstBackingPieceY, 0f), Quaternion.identity);
				if (this.SavedPiecePanel != null)
				{
					view.SavedPieceBoardObjects[0].transform.parent = this.SavedPiecePanel.transform;
				}
			}
			if (model.savedPieceModel.CloudPieceCount > 0)
			{
				GameObject cloudSavedPrefab = (GameObject)Resources.Load("track_StraightHorizontalUnconnectedBrokenCloudSaved");
				view.SavedPieceBoardObjects[1] = (GameObject)UnityEngine.Object.Instantiate(cloudSavedPrefab, new Vector3(model.savedPieceModel.SecondBackingPieceX, model.savedPieceModel.SecondBackingPieceY, 0f), Quaternion.identity);
				if (this.SavedPiecePanel != null)
				{
					view.SavedPieceBoardObjects[1].transform.parent = this.SavedPiecePanel.transform;
				}
			}
			// Start track is built only while the start board's [0, 0] cell is empty. The end
			// board block sits inside this check, so it follows the same condition.
			if (model.startModel.gamePieces[0, 0] == null)
			{
				for (int k = 0; k < model.startModel.StartBoardWidth; k++)
				{
					for (int l = 0; l < model.startModel.StartBoardHeight; l++)
					{
						if (model.startModel.gamePieces[k, l] != null)
						{
							if (model.startModel.gamePieces[k, l].Status == GamePieceModel.statuses.connected)
							{
								GameObject startPrefab = (GameObject)Resources.Load("track_StraightHorizontal" + nightSuffix);
								// Start board column k sits at (k - 4) * scale, left of the main
								// board; with scale 1, column 3 lands at x = -1.
								view.StartBoardGameObjects[k, l] = (GameObject)UnityEngine.Object.Instantiate(startPrefab, new Vector3(k * model.scale - 4f * model.scale, l * model.scale, 0f), Quaternion.identity);
								// The train is created once, at the first connected start piece in
								// a column-by-column scan, 1.5 units below it and at z 5.
								if (view.Train == null)
								{
									string trainSuffix = string.Empty;
									if (model.IsNight)
									{
										trainSuffix = " 1";
									}
									GameObject trainPrefab = (GameObject)Resources.Load("Train" + trainSuffix);
									view.Train = (GameObject)UnityEngine.Object.Instantiate(trainPrefab, new Vector3(k * model.scale - 4f * model.scale, l * model.scale - 1.5f, 5f), Quaternion.identity);
									GameObject background = GameObject.Find("wholebackgroundq");
									// At night the background moves to z -10 and the object tagged
									// Headlight to z -0.5; by day the background goes to z 1. If
									// either object is missing, the pass ends through OnError.
									if (model.IsNight)
									{
										Vector3 position = background.transform.position;
										position.z = -10f;
										background.transform.position = position;
										GameObject headlight = GameObject.FindGameObjectWithTag("Headlight");
										headlight.transform.position = new Vector3(headlight.transform.position.x, headlight.transform.position.y, -0.5f);
									}
									else
									{
										Vector3 position = background.transform.position;
										position.z = 1f;
										background.transform.position = position;
									}
									// The locomotive is retagged, and it and every wagon under the
									// train take the model's TrainSpeed.
									Train locomotive = view.Train.GetComponentInChildren<Train>();
									locomotive.tag = "Locomotive";
									locomotive.Speed = model.TrainSpeed;
									foreach (Wagon wagon in view.Train.GetComponentsInChildren<Wagon>())
									{
										wagon.Speed = model.TrainSpeed;
									}
								}
							}
						}
					}
				}
				// End board column k sits at (BoardWidth + k) * scale, just right of the main
				// board; e.g. width 8 and scale 1 put column 0 at x = 8.
				for (int k = 0; k < model.endModel.StartBoardWidth; k++)
				{
					for (int l = 0; l < model.endModel.StartBoardHeight; l++)
					{
						UnityEngine.Object.Destroy(view.EndBoardGameObjects[k, l]);
					}
				}
				if (model.endModel.gamePieces[0, 0] == null)
				{
					for (int k = 0; k < model.endModel.StartBoardWidth; k++)
					{
						for (int l = 0; l < model.endModel.StartBoardHeight; l++)
						{
							if (model.endModel.gamePieces[k, l] != null)
							{
								if (model.endModel.gamePieces[k, l].Status == GamePieceModel.statuses.connected)
								{
									GameObject endPrefab = (GameObject)Resources.Load("track_StraightHorizontalEnd" + nightSuffix);
									// A failed instantiate is logged and the scan goes on with the
									// next cell.
									try
									{
										view.EndBoardGameObjects[k, l] = (GameObject)UnityEngine.Object.Instantiate(endPrefab, new Vector3(k * model.scale + model.BoardWidth * model.scale, l * model.scale, 0f), Quaternion.identity);
									}
									catch (UnityException ex)
									{
										Debug.LogWarning("Could not instantiate trackpiece in viewRenderer " + ex.Message);
									}
								}
							}
						}
					}
				}
			}
			// Bottom and top edge rows span the main board's width, at y = -scale and y =
			// BoardHeight * scale.
			for (int k = 0; k < model.BoardWidth; k++)
			{
				GameObject edgePrefab = (GameObject)Resources.Load("EdgeTile_0");
				try
				{
					view.BufferBoardObjectsBottom[k] = (GameObject)UnityEngine.Object.Instantiate(edgePrefab, new Vector3(k * model.scale, -1f * model.scale, 0f), Quaternion.identity);
				}
				catch (UnityException ex)
				{
					Debug.LogWarning("Could not instantiate buffer tile in viewRenderer " + ex.Message);
				}
			}
			for (int k = 0; k < model.BoardWidth; k++)
			{
				GameObject edgePrefab = (GameObject)Resources.Load("EdgeTile_0");
				try
				{
					view.BufferBoardObjectsTop[k] = (GameObject)UnityEngine.Object.Instantiate(edgePrefab, new Vector3(k * model.scale, model.BoardHeight * model.scale, 0f), Quaternion.identity);
				}
				catch (UnityException ex)
				{
					Debug.LogWarning("Could not instantiate buffer tile in viewRenderer " + ex.Message);
				}
			}
			// Left and right edge tiles go only in rows where column 0 of the start or end board
			// holds no piece, leaving those rows open beside such pieces.
			for (int k = 0; k < model.BoardHeight; k++)
			{
				GameObject edgePrefab = (GameObject)Resources.Load("EdgeTile_0");
				try
				{
					if (model.startModel.gamePieces[0, k] == null)
					{
						view.BufferBoardObjectsLeft[k] = (GameObject)UnityEngine.Object.Instantiate(edgePrefab, new Vector3(-1f * model.scale, k * model.scale, 0f), Quaternion.identity);
					}
				}
				catch (UnityException ex)
				{
					Debug.LogWarning("Could not instantiate buffer tile in viewRenderer " + ex.Message);
				}
			}
			for (int k = 0; k < model.BoardHeight; k++)
			{
				GameObject edgePrefab = (GameObject)Resources.Load("EdgeTile_0");
				try
				{
					if (model.endModel.gamePieces[0, k] == null)
					{
						view.BufferBoardObjectsRight[k] = (GameObject)UnityEngine.Object.Instantiate(edgePrefab, new Vector3(model.BoardWidth * model.scale, k * model.scale, 0f), Quaternion.identity);
					}
				}
				catch (UnityException ex)
				{
					Debug.LogWarning("Could not instantiate buffer tile in viewRenderer " + ex.Message);
				}
			}
			// Backing tiles are created only when the first slot is empty, and they are kept for
			// later calls.
			if (view.BackingGameObjects[0, 0] == null)
			{
				for (i = 0; i < model.BoardWidth; i++)
				{
					for (int j = 0; j < model.BoardHeight; j++)
					{
						GameObject backPrefab = (GameObject)Resources.Load("BackTile_0");
						try
						{
							view.BackingGameObjects[i, j] = (GameObject)UnityEngine.Object.Instantiate(backPrefab, new Vector3(i * model.scale, j * model.scale, 0f), Quaternion.identity);
						}
						catch (UnityException ex)
						{
							Debug.LogWarning("Could not instantiate trackpiece in viewRenderer " + ex.Message);
						}
					}
				}
			}
			// Allocated on first use at main-board size; later calls reuse it.
			if (view.MainBoardGameObjects == null)
			{
				view.MainBoardGameObjects = new GameObject[model.BoardWidth, model.BoardHeight];
			}
			for (i = 0; i < model.BoardWidth; i++)
			{
				for (int j = 0; j < model.BoardHeight; j++)
				{
					// Only pieces flagged Redraw are touched, and the flag is cleared once a new
					// object is placed.
					if (model.GamePieces[i, j].Redraw)
					{
						switch (model.GamePieces[i, j].Status)
						{
						case GamePieceModel.statuses.unconnected:
						{
							GameObject unconnectedPrefab = (GameObject)Resources.Load(model.GamePieces[i, j].UnconnectedPiecePrefabName);
							// Prefab names containing both "Horizontal" and "road" are turned 90
							// degrees about z; all others use no rotation.
							if (model.GamePieces[i, j].UnconnectedPiecePrefabName.Contains("Horizontal") && model.GamePieces[i, j].UnconnectedPiecePrefabName.Contains("road"))
							{
								if (view.MainBoardGameObjects[i, j] != null)
								{
									UnityEngine.Object.Destroy(view.MainBoardGameObjects[i, j]);
								}
								view.MainBoardGameObjects[i, j] = (GameObject)UnityEngine.Object.Instantiate(unconnectedPrefab, new Vector3(i * model.scale, j * model.scale, 0f), Quaternion.Euler(new Vector3(0f, 0f, 90f)));
								model.GamePieces[i, j].Redraw = false;
								break;
							}
							if (view.MainBoardGameObjects[i, j] != null)
							{
								UnityEngine.Object.Destroy(view.MainBoardGameObjects[i, j]);
							}
							view.MainBoardGameObjects[i, j] = (GameObject)UnityEngine.Object.Instantiate(unconnectedPrefab, new Vector3(i * model.scale, j * model.scale, 0f), Quaternion.identity);
							model.GamePieces[i, j].Redraw = false;
							break;
						}
						case GamePieceModel.statuses.connected:
						{
							// Unity names instances "<prefab>(Clone)", so a matching name means
							// the right piece is already shown; then nothing is replaced and
							// Redraw stays set. The differing defaults " " and empty make an empty
							// cell always count as a mismatch.
							string existingName = " ";
							string connectedName = string.Empty;
							if (view.MainBoardGameObjects[i, j] != null)
							{
								existingName = view.MainBoardGameObjects[i, j].name;
								connectedName = model.GamePieces[i, j].ConnectedPiecePrefabName + "(Clone)";
							}
							if (existingName != connectedName)
							{
								// A UnityException in this branch is logged with the prefab name
								// and leaves Redraw set, so the cell is tried again on the next
								// call.
								GameObject connectedPrefab = (GameObject)Resources.Load(model.GamePieces[i, j].ConnectedPiecePrefabName);
								try
								{
									if (model.GamePieces[i, j].ConnectedPiecePrefabName.Contains("Horizontal") && model.GamePieces[i, j].ConnectedPiecePrefabName.Contains("road"))
									{
										if (view.MainBoardGameObjects[i, j] != null)
										{
											UnityEngine.Object.Destroy(view.MainBoardGameObjects[i, j]);
										}
										view.MainBoardGameObjects[i, j] = (GameObject)UnityEngine.Object.Instantiate(connectedPrefab, new Vector3(i * model.scale, j * model.scale, 0f), Quaternion.Euler(new Vector3(0f, 0f, 90f)));
										model.GamePieces[i, j].Redraw = false;
									}
									else
									{
										if (view.MainBoardGameObjects[i, j] != null)
										{
											UnityEngine.Object.Destroy(view.MainBoardGameObjects[i, j]);
										}
										// An ArgumentException from Instantiate is logged with the
										// prefab name. Redraw is still cleared, leaving the cell
										// without a live object.
										try
										{
											view.MainBoardGameObjects[i, j] = (GameObject)UnityEngine.Object.Instantiate(connectedPrefab, new Vector3(i * model.scale, j * model.scale, 0f), Quaternion.identity);
										}
										catch (ArgumentException ex)
										{
											Debug.Log(ex.Message + model.GamePieces[i, j].ConnectedPiecePrefabName);
										}
										model.GamePieces[i, j].Redraw = false;
									}
								}
								catch (UnityException ex)
								{
									Debug.LogWarning(ex.Message + " problem with piece " + model.GamePieces[i, j].ConnectedPiecePrefabName);
								}
							}
							break;
						}
						case GamePieceModel.statuses.covered:
						{
							// Covered cells show the piece's TilePrefabName in place of any track.
							GameObject coveredPrefab = (GameObject)Resources.Load(model.GamePieces[i, j].TilePrefabName);
							if (view.MainBoardGameObjects[i, j] != null)
							{
								UnityEngine.Object.Destroy(view.MainBoardGameObjects[i, j]);
							}
							view.MainBoardGameObjects[i, j] = (GameObject)UnityEngine.Object.Instantiate(coveredPrefab, new Vector3(i * model.scale, j * model.scale, 0f), Quaternion.identity);
							model.GamePieces[i, j].Redraw = false;
							break;
						}
						}
					}
				}
			}
		}
		catch (Exception ex)
		{
			if (ViewRenderer.OnError != null)
			{
				ViewRenderer.OnError.Invoke(ex.Message + " " + ex.StackTrace);
			}
		}
	}
}
