/*
 * Runs the rail-puzzle play loop. It builds the list of levels, starts each game from the level
 * and game index kept in the shared statistics model, and redraws the board after every player
 * action. Static events from tile, track, car and screen components drive it: turning, dragging
 * and dropping tiles, placing saved slow and cloud pieces, bonuses, required pieces, checkpoints,
 * success and explosions. A success moves on to the next game, level or difficulty. An explosion
 * costs a life and either restarts the game or loads the start screen. `GameStart` must run before
 * any input handler, since the handlers use the board model and view it creates.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

#endregion

public class GameController : MonoBehaviour {
    /// <summary>
    /// Set in `Start` when the screen diagonal is under 7 inches, and updated on screen size
    /// changes. It is copied to every level and chooses where the save panel sits.
    /// </summary>
    public bool IsPhone;
        
    public GameObject TransitionText;
    public UnityEngine.UI.Text CountDownText;

    /// <summary>
    /// Shared statistics singleton holding level, game, difficulty, lives, score and saved-piece
    /// limits. `HandleOnDropTile` also reads the same instance directly through
    /// `GameStatisticsModel.Instance`.
    /// </summary>
    public GameStatisticsModel statsModel = GameStatisticsModel.Instance;

    /// <summary>
    /// Rebuilt by `InitialiseLevels` and indexed by `statsModel.Level`, so `Level` must stay below
    /// `levels.Count`.
    /// </summary>
    private IList<ILevel> levels;

    /// <summary>
    /// Board for the current game, replaced by `GameStart` from
    /// `levels[Level].PlayGameBoard(Game)`.
    /// </summary>
    private GameBoardModel model;

    public ViewRenderer viewRenderer;
    public GameLaunchViewRenderer difficultyViewRenderer;

    /// <summary>
    /// Recreated in `GameStart` with the board's width and height; cleared when a game ends.
    /// </summary>
    private View view;

    #region Draging and Dropping fields.

    /// <summary>
    /// Each flag is set by the matching drag handler and cleared by the matching drop handler, so a
    /// drop without a prior drag is ignored.
    /// </summary>
    private bool isDragging;
    private bool isDraggingSavedPiece;
    private bool isDraggingSavedCloudPiece;

    /// <summary>
    /// Board cell the current tile drag started from; the drop handlers swap into or replace this
    /// cell.
    /// </summary>
    private int dragX;
    private int dragY;

    #endregion

    /// <summary>
    /// Set after a win so the next `GameStart` waits 7.5 seconds, leaving the feedback view on
    /// screen first.
    /// </summary>
    private bool successflag;

    public delegate void Success();
    public delegate void Failure();
    public delegate void Error(string stackTrace);

    /// <summary>
    /// Raised on a lost life that leaves lives remaining, on a completed game, and on an exception
    /// while dropping a saved cloud piece.
    /// </summary>
    public static event Failure OnFailure;
    public static event Success OnSuccess;
    public static event Error OnError;
   
    private void Start()
    {
        try
        {
            // Diagonal in pixels divided by dots per inch gives inches. For example, 1920x1080 at
            // 400 dpi gives about 2203 / 400 ≈ 5.5, which counts as a phone.
            float screenDiagonalLength = Mathf.Sqrt(Screen.width * Screen.width + Screen.height * Screen.height);

            screenDiagonalLength /= Screen.dpi;

            if (screenDiagonalLength < 7.0f)
            {
                this.IsPhone = true;
            }

            // Any exception while measuring or placing the panel is swallowed, so `Destroy` and
            // `Initialise` below still run.
            PlaceSavePanel(this.IsPhone);
        }
        catch (Exception) {}
        

        // Destroys the object held by `DontDestroy.Instance` before the levels are set up.
        UnityEngine.Object.Destroy(DontDestroy.Instance.gameObject);

        this.Initialise();
    }

    private void PlaceSavePanel(bool isPhone)
    {
        
        // The phone and non-phone positions differ only in x and y; z is 9 in both.
        GameObject obj = GameObject.Find("SavedPiecePanel");
        if (isPhone)
        {
            obj.transform.localPosition = new Vector3(-27.5f, -16.0f, 9.0f);
        }
        else
        {
            obj.transform.localPosition = new Vector3(-38.95f, -23.87f, 9.0f);
        }
        
      
    }

    private void Initialise()
    {
        this.InitialiseLevels();
        this.StartCoroutine(this.GameStart());
    }

    #region Game Events

    /// <summary>
    /// Subscriptions are to static events, so each one is removed again in `OnDisable` to stop
    /// events reaching a disabled or destroyed controller.
    /// </summary>
    private void OnEnable()
    {
        TilePiece.OnTurnTile += this.HandleOnTurnTile;
        UnconnectedPiece.OnDragTile += this.HandleOnDragTile;
        UnconnectedPiece.OnDropTile += this.HandleOnDropTile;

        //Saved Tiles //temporary tile
        UnconnectedPieceSaved.OnDragSavedPiece += this.HandleOnDragSavedPiece;
        UnconnectedPieceSaved.OnDropSavedPiece += this.HandleOnDropSavedPiece;

        //Cloud 
        UnconnectedCloudPieceSaved.OnDragSavedPiece += UnconnectedCloudPieceSaved_OnDragSavedPiece;
        UnconnectedCloudPieceSaved.OnDropSavedPiece += UnconnectedCloudPieceSaved_OnDropSavedPiece;
        
        
        
        EndPiece.OnSuccess += this.HandleOnSuccess;
        TilePiece.OnExplode += this.HandleOnExplode;
        UnconnectedPiece.OnExplode += this.HandleOnExplode;
        BrokenTrackPiece.OnExplode += this.HandleOnExplode;

        BonusTrackPiece.OnBonus += this.HandleOnBonus;
        RequiredTrackPiece.OnRequired += this.HandleOnRequired;
        CheckpointTrackPiece.OnCheckPoint += this.HandleOnCheckpoint;

        Background.OnExplode += this.HandleOnExplode;


        Car.OnCarExplodes +=Car_OnCarExplodes;

        ScreenSizeChanged.OnScreenSizeChanged += this.ScreenSizeChanged_OnScreenSizeChanged;
    }

    /// <summary>
    /// Moves the save panel and pushes the new phone flag to every level, so games built later use
    /// it too.
    /// </summary>
    private void ScreenSizeChanged_OnScreenSizeChanged(bool isPhone)
    {
        this.PlaceSavePanel(isPhone);
        this.IsPhone = isPhone;

        foreach (ILevel level in levels)
        {
            level.IsPhone = isPhone;
        }

        // Unless the board forces camera tracking permanently, tracking is turned on only for
        // phone-sized screens.
        if (!this.model.PermanentCameraTracking)
        {
            this.model.RequiresCameraTracking = this.IsPhone;
        }
    }

    private void Car_OnCarExplodes(float x, float y, float z)
    {
        GameObject centreLocoParticleSystemPrefab = (GameObject)Resources.Load("Detonator-Spray");
        Instantiate(centreLocoParticleSystemPrefab, new Vector3(x, y, 0.0f), Quaternion.identity);
    }

    private void HandleOnCheckpoint()
    {
        this.statsModel.Save();
    }

    private void HandleOnRequired()
    {
        this.statsModel.RequiredPiecesObtained++;
    }

    /// <summary>
    /// `Random.Range(0, 5)` on ints returns 0 to 4. Values 1, 2 and 3 add a cloud-piece slot, a
    /// life or a slow-piece slot; 0 and 4 add only the bonus count.
    /// </summary>
    private void HandleOnBonus(int bonus)
    {
        this.statsModel.Bonus++;

        int rnd = UnityEngine.Random.Range(0, 5);
        switch (rnd)
        {
            case 1:
                {
                    this.statsModel.savedPieceModel.CloudPieceMaximumCount++;
                }
                break;

            case 2:
                {
                    this.statsModel.Lives++;
                }
                break;

            case 3:
                {
                    this.statsModel.savedPieceModel.SlowPieceMaximumCount++;
                }
                break;
        }
    }

    /// <summary>
    /// Mirrors `OnEnable` handler for handler.
    /// </summary>
    private void OnDisable()
    {
        TilePiece.OnTurnTile -= this.HandleOnTurnTile;
        UnconnectedPiece.OnDragTile -= this.HandleOnDragTile;
        UnconnectedPiece.OnDropTile -= this.HandleOnDropTile;



        UnconnectedPieceSaved.OnDragSavedPiece -= this.HandleOnDragSavedPiece;
        UnconnectedPieceSaved.OnDropSavedPiece -= this.HandleOnDropSavedPiece;

        UnconnectedCloudPieceSaved.OnDragSavedPiece-=UnconnectedCloudPieceSaved_OnDragSavedPiece;
        UnconnectedCloudPieceSaved.OnDropSavedPiece -= UnconnectedCloudPieceSaved_OnDropSavedPiece;

        EndPiece.OnSuccess -= this.HandleOnSuccess;
        TilePiece.OnExplode -= this.HandleOnExplode;
        UnconnectedPiece.OnExplode -= this.HandleOnExplode;
        BrokenTrackPiece.OnExplode -= this.HandleOnExplode;

        BonusTrackPiece.OnBonus -= this.HandleOnBonus;
        RequiredTrackPiece.OnRequired -= this.HandleOnRequired;

        CheckpointTrackPiece.OnCheckPoint -= this.HandleOnCheckpoint;

        Background.OnExplode -= this.HandleOnExplode;


        Car.OnCarExplodes -= Car_OnCarExplodes;

        ScreenSizeChanged.OnScreenSizeChanged -= this.ScreenSizeChanged_OnScreenSizeChanged;
    }

   

    /// <summary>
    /// The half-second wait lets wagons blow up after the locomotive. The null check skips a wagon
    /// already destroyed during the wait.
    /// </summary>
    private IEnumerator ExplosionDelay(GameObject wagon)
    {
        yield return new WaitForSeconds(.5f);

        GameObject gamePiecePrefab = (GameObject)Resources.Load("Detonator-Spray");
        if (wagon.gameObject != null)
        {
            Instantiate(gamePiecePrefab, new Vector3(wagon.gameObject.transform.position.x, wagon.gameObject.transform.position.y, wagon.gameObject.transform.position.z-8), Quaternion.identity);
            Destroy(wagon.gameObject);
        }
    }


    /// <summary>
    /// Explosions from tiles, pieces, broken track and the background all end up here, as does a
    /// failed success check.
    /// </summary>
    private void HandleOnExplode()
    {
        GameObject centreLocoParticleSystemPrefab = (GameObject)Resources.Load("Detonator-Spray");
        GameObject[] gWagon;
        gWagon=GameObject.FindGameObjectsWithTag("Wagon");
        GameObject gLoco=GameObject.FindGameObjectWithTag("Locomotive");
        // Nothing happens unless a tagged locomotive exists, so only the first explosion per game
        // starts `GameEnd` and costs a life.
        if(gLoco!=null)
        {
            Instantiate(centreLocoParticleSystemPrefab, new Vector3(gLoco.gameObject.transform.position.x, gLoco.gameObject.transform.position.y, gLoco.gameObject.transform.position.z-7), Quaternion.identity);
        
            if(gLoco.gameObject!=null)
            {
                // Destroy waits for the frame's end, so a second explode in this frame must not
                // find the locomotive again and take a second life.
                gLoco.tag = "Untagged";
                Destroy(gLoco.gameObject);
            }

            // Wagons were collected before the locomotive was destroyed; each gets its own delayed
            // explosion coroutine.
            foreach (GameObject item in gWagon)
            {
                if(item!=null)
                {
                    StartCoroutine(ExplosionDelay(item));
                }

                
            }


            StartCoroutine(this.GameEnd());
        }
        
        
        
     
    }

    #endregion

    #region Level Stuff

    /// <summary>
    /// Creates three levels, so valid `Level` values are 0 to 2. It runs again after a difficulty
    /// rise so the levels are rebuilt.
    /// </summary>
    private void InitialiseLevels()
    {
        this.levels = new List<ILevel>();

        var level1 = new Level1();
        this.levels.Add(level1);

        var level2 = new Level2();
        this.levels.Add(level2);

        var level3 = new Level3();
        this.levels.Add(level3);

        foreach (ILevel level in this.levels)
        {
            level.IsPhone = this.IsPhone;
        }
    }

    #endregion

    #region Game Flow

    /// <summary>
    /// Raised by the end piece. Reaching it without every required piece counts as an explosion.
    /// </summary>
    private void HandleOnSuccess()
    {
        if (this.statsModel.RequiredPiecesObtained >= this.statsModel.RequiredPiecesNeeded)
        {
            this.statsModel.Game++;
            this.view.ClearAll();

            this.statsModel.SuccessStatusText = "Success!";
            // Score is 20, 50 or 100 by difficulty; any other difficulty value leaves the previous
            // score.
            switch (statsModel.Difficulty)
            {
                case (int)GameStatisticsModel.GameDifficulty.easy:
                    {
                        this.statsModel.GameScore = 20;
                    }
                    break;

                case (int)GameStatisticsModel.GameDifficulty.normal:
                    {
                        this.statsModel.GameScore = 50;
                    }
                    break;

                case (int)GameStatisticsModel.GameDifficulty.difficult:
                    {
                        this.statsModel.GameScore = 100;
                    }
                    break;
            }
           
            if (OnSuccess != null)
            {
                OnSuccess();
            }

            this.successflag = true;
            // `Game` was already incremented, so this is true once it equals the level's game
            // count. For example, with 4 games, the 4th win makes `Game` 4 > 3.
            if (this.statsModel.Game > this.levels[this.statsModel.Level].GetGameCount() - 1)
            {
                // With three levels, winning the last game of level index 2 raises the difficulty,
                // saves, and returns to level 0; otherwise the next level begins.
                if (this.statsModel.Level + 1 > this.levels.Count - 1)
                {
                    this.statsModel.Difficulty++;

                    this.statsModel.Level = 0;
                    this.statsModel.Save();
                    this.InitialiseLevels();
                }
                else
                {
                    this.statsModel.Level++;
                }

                this.statsModel.Game = 0;
            }

            this.viewRenderer.RenderFeedbackView(this.statsModel, this.view);

            // `successflag` is already set, so this start waits 7.5 seconds behind the feedback
            // view.
            this.StartCoroutine(this.GameStart());
        }
        else
        {
            this.HandleOnExplode();
        }
    }

    #endregion

   

    /// <summary>
    /// Only the tile at the drag origin is used. A slow or cloud tile is turned into a random piece
    /// type 0 to 5, and the matching saved count rises, as long as it is below its maximum.
    /// </summary>
    private void DropToSavePanel(int xIndex, int yIndex)
    {
        //slow piece logic
        if (this.model.GamePieces[this.dragX, this.dragY].PieceType == (int)GamePieceType.Slow ||
            this.model.GamePieces[this.dragX, this.dragY].PieceType == (int)GamePieceType.CircleSlow)
        {
            if (this.model.savedPieceModel.SlowPieceCount < this.model.savedPieceModel.SlowPieceMaximumCount)
            {
                int rnd = UnityEngine.Random.Range(0, 6);
                this.model.AddOrUpdateGamePiece(this.dragX, this.dragY, new GamePieceModel(rnd));
                this.model.savedPieceModel.SlowPieceCount++;
            }
        }

        
        //Cloud logic
        if (this.model.GamePieces[this.dragX, this.dragY].PieceType == (int)GamePieceType.Cloud ||
            this.model.GamePieces[this.dragX, this.dragY].PieceType == (int)GamePieceType.CloudCircle)
        {
            if (this.model.savedPieceModel.CloudPieceCount < this.model.savedPieceModel.CloudPieceMaximumCount)
            {
                int rnd = UnityEngine.Random.Range(0, 6);
                this.model.AddOrUpdateGamePiece(this.dragX,this.dragY, new GamePieceModel(rnd));
                this.model.savedPieceModel.CloudPieceCount++;
            }
        }

    }

    #region Pieces Stuff

    private void HandleOnDropTile(int xIndex, int yIndex)
    {
        if (this.isDragging)
        {
            // The drop spot covers two cells: the saved-piece backing column and the one to its
            // right, both on the stored row.
            int tileSpotX = GameStatisticsModel.Instance.savedPieceModel.FirstBackingPieceGameGridX;
            int tileSpotY = GameStatisticsModel.Instance.savedPieceModel.FirstBackingPieceGameGridY;

        
            //manage dropping of first saved and cloud backing pieces

            if (xIndex == tileSpotX || xIndex == tileSpotX + 1)
            {
                if ( yIndex == tileSpotY)
                {
                    this.DropToSavePanel(xIndex, yIndex); 
                }
                
            }


           
            // Inside the board, an allowed target swaps pieces with the drag origin through
            // `temp`. Outside the board, the drop is treated as a drop onto the save panel.
            if (xIndex < this.model.BoardWidth && xIndex >= 0 && yIndex < this.model.BoardHeight && yIndex >= 0)
            {
                if (this.DropRules(xIndex, yIndex))
                {
                    GamePieceModel temp = this.model.GamePieces[xIndex, yIndex];
                    this.model.AddOrUpdateGamePiece(xIndex, yIndex, this.model.GamePieces[this.dragX, this.dragY]);
                    this.model.AddOrUpdateGamePiece(this.dragX, this.dragY, temp);
                }
            }
            else
            {
                this.DropToSavePanel( xIndex,  yIndex);
           
            }
                
            // Connectivity is recomputed and the board redrawn after every drop, even one that
            // changed nothing.
            this.model.validatePieces();
            this.viewRenderer.RenderView(this.model, this.view);

            this.isDragging = false;
        }
    }

    /// <summary>
    /// Only the first drag event records the origin; later ones are ignored until a drop clears
    /// `isDragging`.
    /// </summary>
    private void HandleOnDragTile(int xIndex, int yIndex)
    {
        if (this.isDragging == false)
        {
            this.dragX = xIndex;
            this.dragY = yIndex;

            this.isDragging = true;
            
            this.model.GamePieces[xIndex, yIndex].Redraw=true;
        }
    }

    private void HandleOnDragSavedPiece(int xIndex, int YIndex)
    {
        if (!this.isDraggingSavedPiece)
        {
            this.isDraggingSavedPiece = true;
        }
    }

    /// <summary>
    /// Places a new slow piece from the saved stock onto an allowed board cell and uses up one from
    /// the count.
    /// </summary>
    private void HandleOnDropSavedPiece(int xIndex, int yIndex)
    {
        if (this.isDraggingSavedPiece)
        {
            // Column 0 is excluded here, so saved pieces land only in columns 1 to `BoardWidth -
            // 1`.
            if (xIndex < this.model.BoardWidth && xIndex >= 1)
            {
                if (yIndex < this.model.BoardHeight && yIndex >= 0)
                {
                    if (this.DropRules(xIndex, yIndex))
                    {
                        // Night boards get the circle variant. The new piece starts unconnected so
                        // `validatePieces` decides whether it joins the track.
                        GamePieceModel go = this.model.IsNight
                            ? new GamePieceModel((int)GamePieceType.CircleSlow)
                            : new GamePieceModel((int)GamePieceType.Slow);
                        go.Status = GamePieceModel.statuses.unconnected;
                        this.model.AddOrUpdateGamePiece(xIndex, yIndex, go);

                        //detract from total
                        this.model.savedPieceModel.SlowPieceCount--;
                    }

                    this.model.validatePieces();
                }
            }

            // The redraw and flag reset run for any drop after a drag, even outside the board.
            this.viewRenderer.RenderView(this.model, this.view);
            this.isDraggingSavedPiece = false;
        }
    }


    /// <summary>
    /// Same flow as the slow saved piece, but places a cloud piece and reduces `CloudPieceCount`.
    /// Exceptions are reported through `OnError` with message and stack trace.
    /// </summary>
    private void UnconnectedCloudPieceSaved_OnDropSavedPiece(int xIndex, int yIndex)
    {
        try
        {
            if (this.isDraggingSavedCloudPiece)
            {
                if (xIndex < this.model.BoardWidth && xIndex >= 1)
                {
                    if (yIndex < this.model.BoardHeight && yIndex >= 0)
                    {
                        if (this.DropRules(xIndex, yIndex))
                        {
                            GamePieceModel go = this.model.IsNight
                                ? new GamePieceModel((int) GamePieceType.CloudCircle)
                                : new GamePieceModel((int) GamePieceType.Cloud);
                            go.Status = GamePieceModel.statuses.unconnected;
                            this.model.AddOrUpdateGamePiece(xIndex, yIndex, go);

                            //detract from total
                            this.model.savedPieceModel.CloudPieceCount--;
                        }

                        this.model.validatePieces();
                    }
                }

                this.viewRenderer.RenderView(this.model, this.view);
                this.isDraggingSavedCloudPiece = false;
            }
        }
        catch (Exception ex)
        {
            if (OnError != null)
            {
                OnError(ex.Message + " " + ex.StackTrace);
            }
        }
    }

    

    private void UnconnectedCloudPieceSaved_OnDragSavedPiece(int xIndex, int yIndex)
    {
        if (!this.isDraggingSavedCloudPiece)
        {
            this.isDraggingSavedCloudPiece = true;
        }
    }

    /// <summary>
    /// Marks the turned tile unconnected so `validatePieces` reconnects it only if its new
    /// orientation fits the track.
    /// </summary>
    private void HandleOnTurnTile(int xIndex, int yIndex)
    {
        this.model.GamePieces[xIndex, yIndex].Status = GamePieceModel.statuses.unconnected;
        this.model.validatePieces();
        this.viewRenderer.RenderView(this.model, this.view);
    }

    #endregion

    #region Coroutines

    /// <summary>
    /// Builds and shows the board for the current `Level` and `Game`. Because `StartCoroutine` runs
    /// this up to its first wait, callers see `model` replaced at once but `view` only after 4.5
    /// seconds.
    /// </summary>
    public IEnumerator GameStart()
    {
        if (this.successflag == true)
        {
            yield return new WaitForSeconds(7.5f);
        }

        this.successflag = false;

        // Resets the required-piece counters per game; `HandleOnSuccess` compares them.
        this.model = this.levels[this.statsModel.Level].PlayGameBoard(this.statsModel.Game);

        //set these  up here. Note all business logic to go in the gameboard model so this wont change when being ported.
        this.statsModel.RequiredPiecesNeeded = this.model.RequiredPieces;
        this.statsModel.RequiredPiecesObtained = 0;
        
        this.model.validatePieces();

        this.viewRenderer.DisplayFeedback = false;
        
        // Sends the `Enable` message to the countdown text's object for the 4.5-second intro.
        this.CountDownText.SendMessage("Enable");

        this.TransitionText.GetComponent<UnityEngine.UI.Text>().text = "Starting " + this.model.GameName;
      
        yield return new WaitForSeconds(4.5f);

        this.TransitionText.GetComponent<UnityEngine.UI.Text>().text = string.Empty;
      
        this.view = new View(this.model.BoardWidth, this.model.BoardHeight);
        this.viewRenderer.RenderView(this.model, this.view);
    }

  

    /// <summary>
    /// Lives drop at once; the 4.5-second wait lets the explosion play before the outcome.
    /// </summary>
    public IEnumerator GameEnd()
    {
        this.statsModel.Lives--;
        yield return new WaitForSeconds(4.5f);
                                     
        
       
        // At zero lives the controller is destroyed and the start screen loads; `Game` is reset so
        // the next run starts at game 0.
        if (this.statsModel.Lives == 0)
        {
            //game over.Back to level selector
            Destroy(this);
            Application.LoadLevel("StartScreen");
            this.statsModel.Game = 0;
         
        }
        else
        {
            // Otherwise the failure feedback is shown, and after 7.5 seconds the same level and
            // game are replayed, because `Level` and `Game` are unchanged.
            this.view.ClearAll();

            this.statsModel.SuccessStatusText = "Failure!";
            this.statsModel.GameScore = 0;
            if (OnFailure != null)
            {
                OnFailure();
            }

            this.viewRenderer.RenderFeedbackView(this.statsModel, this.view);

            this.TransitionText.GetComponent<UnityEngine.UI.Text>().text = "Re-starting " + this.model.GameName;
            yield return new WaitForSeconds(7.5f);

            this.TransitionText.GetComponent<UnityEngine.UI.Text>().text = string.Empty;

            this.StartCoroutine(this.GameStart());

            this.viewRenderer.DisplayFeedback = false;

        }

    }

    #endregion

    #region extra pieces helpers

    /// <summary>
    /// Checks only the target cell. A drop is allowed only when that cell is not connected and its
    /// type is not in this list, which includes empty, end, straight, cross, bonus, required,
    /// checkpoint, exploded, broken, cloud and slow types.
    /// </summary>
    private bool DropRules(int xIndex, int yIndex)
    {
        int pieceType = this.model.GamePieces[xIndex, yIndex].PieceType;
        return this.model.GamePieces[xIndex, yIndex].Status != GamePieceModel.statuses.connected && pieceType != (int)GamePieceType.Empty && pieceType != (int)GamePieceType.CircleEmpty && pieceType != (int)GamePieceType.EndPiece && pieceType != (int)GamePieceType.CircleEndPiece &&
                pieceType != (int)GamePieceType.Horizontal && pieceType != (int)GamePieceType.Vertical && pieceType != (int)GamePieceType.BonusTrackPiece && pieceType != (int)GamePieceType.RequiredTrackPiece && pieceType != (int)GamePieceType.CheckpointTrackPiece &&
                pieceType != (int)GamePieceType.Explode && pieceType != (int)GamePieceType.ExplodedTile && pieceType != (int)GamePieceType.ExplodedTrackPiece && pieceType != (int)GamePieceType.ExplodedEmptyPiece && pieceType != (int)GamePieceType.ExplodedEndPiece &&
                pieceType != (int)GamePieceType.ExplodedBackground && pieceType != (int)GamePieceType.BrokenTrackPiece && pieceType != (int)GamePieceType.BrokenTile && pieceType != (int)GamePieceType.BrokenBackground && pieceType != (int)GamePieceType.Cross &&
            pieceType != (int)GamePieceType.Cloud && pieceType != (int)GamePieceType.Slow && pieceType != (int)GamePieceType.CloudCircle && pieceType != (int)GamePieceType.CircleSlow;
    }

    #endregion
}
