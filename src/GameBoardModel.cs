/*
 * Holds the grid of track pieces and the board settings behind one shared instance, and works out
 * which pieces link back to the start. Pieces live in a width-by-height array indexed [x, y];
 * AddOrUpdateGamePiece writes to it and GamePieces reads it. validatePieces resets statuses, lays
 * a new straight piece at column 0 on the start row, then calls the recursive validatePiece, which
 * spreads IsValid along matching edges. If the valid count rose, it raises the static OnValidPiece
 * event. The camera tracking and weather setters store nothing; they only pass their values to
 * static events.
 */
using UnityEngine;
using System;

public class GameBoardModel {

	/// <summary>
	/// Piece codes are the ordinal values of these members, cast to int for GamePieceModel, so
	/// inserting or reordering members changes the code each piece gets.
	/// </summary>
	[Serializable]
	public enum BoardPieces 
	{
		topLeft,
		topRight,
		bottomLeft,
		bottomRight,
		straightVertical,
		straightHorizontal,
		obstacle,
		obstacle2,
		endStraightHorizontal,
		straightHorizontalSlow,
		roadVertical,
		roadCrossingVertical,
		roadVerticalTrafficGenerator,
		straightHorizontalFast,
		straightHorizontalBroken,
		straightHorizontalBonus,
		straightHorizontalRequired,
		roadHorizontalTrafficGenerator,
		roadHorizontal,
		roadCrossingHorizontal,
		topLeftNight,
		topRightNight,
		bottomLeftNight,
		bottomRightNight,
		straightVerticalNight,
		straightHorizontalNight,
		straightHorizontalCheckPoint,
		bottomLeftBroken,
		bottomRightBroken,

		topLeftFast,
		topRightFast,
		
		obstacleNight,
		obstacle2Night,
		
		roadNightVerticalTrafficGenerator,
		roadNightVertical,
		roadCrossingNightVertical,
		roadNightHorizontalTrafficGenerator,
		roadNightHorizontal,
		roadCrossingNightHorizontal,

		straightHorizontalBrokenCloud,
		straightNightHorizontalBrokenCloud,
		straightHorizontalSlowNight
	};

	/// <summary>
	/// The cell types that the placement rules of the With... extensions test for.
	/// </summary>
	public enum PieceType
	{
		/// <summary>
		/// Each member takes the numeric value of its BoardPieces counterpart, so one int code
		/// casts to either enum and names the same piece.
		/// </summary>
		TopLeftRoad = BoardPieces.topLeft,
		TopRightRoad = BoardPieces.topRight,
		BottomLeftRoad = BoardPieces.bottomLeft,
		BottomRightRoad = BoardPieces.bottomRight,
		VertRoad = BoardPieces.straightVertical,
		HorizRoad = BoardPieces.straightHorizontal,
		Obstacle = BoardPieces.obstacle,
		Pit = BoardPieces.obstacle2,
		RequiredPiece = BoardPieces.straightHorizontalRequired,
		TopLeftNight = BoardPieces.topLeftNight,
		TopRightNight = BoardPieces.topRightNight,
		BottomLeftNight = BoardPieces.bottomLeftNight,
		BottomRightNight = BoardPieces.bottomRightNight,
		VertRoadNight = BoardPieces.straightVerticalNight,
		HorizRoadNight = BoardPieces.straightHorizontalNight,
		CheckPoint = BoardPieces.straightHorizontalCheckPoint
	}


    /// <summary>
    /// Both constructors also overwrite this field, so the most recently constructed board becomes
    /// the shared one.
    /// </summary>
    private static GameBoardModel instance;
	public StartBoardModel startModel{get;set;}
	public StartBoardModel endModel{get;set;}
	public SavedPiecePanelModel savedPieceModel{get;set;}
	public bool IsNight{get;set;}

    private int boardHeight;
    private int boardWidth;
    private GamePieceModel[,] gamePieces;
    private float trainSpeed;
    private float difficulty;
    private int requiredPieces;

    public float Difficulty
    {
        get { return difficulty; }
        set { difficulty = value; }
    }

    public float TrainSpeed
    {
        get { return trainSpeed; }
    }

	public string GameName
	{
		get { return gameName; }
		set { gameName = value; }
	}

	private string gameName = " a game";

    public int RequiredPieces
    {
        get { return requiredPieces; }
        set { requiredPieces = value; }
    }

    /// <summary>
    /// Scans every cell, so each cell must hold a piece. For example, a 3 by 2 board with two
    /// pieces flagged IsValid returns 2.
    /// </summary>
    public int ValidPieceCount
    {
        get 
        {
            int count = 0;

            for (int i = 0; i < boardWidth; i++)
            {
                for (int j = 0; j < boardHeight; j++)
                {
                    if (gamePieces[i, j].IsValid)
                    {
                        count = count + 1;
                    }
                }
            }
            return count; 
            
        }
    }

    /// <summary>
    /// Lazily builds a board through the parameterless constructor, which gives a 0 by 0 grid.
    /// </summary>
    public static GameBoardModel Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameBoardModel();
            }
            return instance;
        }
    }

    public int BoardHeight
    {
        get { return boardHeight; }
    }

    public int BoardWidth
    {
        get { return boardWidth; }
    }

    public GameBoardModel()
    {
        // boardWidth and boardHeight are still 0 here, so the grid is empty.
        gamePieces = new GamePieceModel[boardWidth, boardHeight];
        instance = this;
    }

    public GameBoardModel(int boardWidth, int boardHeight,float trainSpeed, float difficulty)
    {
        this.boardHeight = boardHeight;
        this.boardWidth = boardWidth;
        this.gamePieces = new GamePieceModel[boardWidth, boardHeight];
        instance = this;
        this.trainSpeed = trainSpeed;
        this.difficulty = difficulty;
    }

    public void AddOrUpdateGamePiece(int xIndex, int yIndex, GamePieceModel gamePiece)
    {
        // Replaces whatever was stored at that cell and sets Redraw on the new piece; indexes
        // outside the grid throw.
        gamePieces[xIndex, yIndex] = gamePiece;
        gamePieces[xIndex,yIndex].Redraw = true;
    }

    public GamePieceModel[,] GamePieces
    {
        get { return gamePieces; }
    }
    /// <summary>
    /// IsValid flags are not cleared here, so the before/after difference counts only pieces newly
    /// flagged by this pass. Statuses go back to unconnected before the start piece is marked
    /// connected.
    /// </summary>
    public void validatePieces()
    {
        int xIndex=0;
        // The start cell is column 0 on the row given by startModel.StartPoint, so startModel must
        // be set before calling.
        int yIndex = this.startModel.StartPoint;
        int validPiecesBeforeLoop = ValidPieceCount;

        for (int i = 0; i < boardWidth; i++)
        {
            for (int j = 0; j < boardHeight; j++)
            {
                if (gamePieces[i, j].Status != GamePieceModel.statuses.unconnected)
                    gamePieces[i, j].Status = GamePieceModel.statuses.unconnected;
            }
        }

        // Overwrites the start cell with a new straight horizontal piece, the night variant when
        // IsNight, so the walk begins from a known piece whatever was stored there.
        if (IsNight) 
		{
			gamePieces[xIndex,yIndex] = new GamePieceModel((int)BoardPieces.straightHorizontalNight) ;
		}
		else {
			gamePieces[xIndex,yIndex] = new GamePieceModel((int)BoardPieces.straightHorizontal) ;
		}
        gamePieces[xIndex, yIndex].defineValidEdges();
        gamePieces[xIndex, yIndex].Status = GamePieceModel.statuses.connected;
        validatePiece(xIndex, yIndex);

        int validPiecesAfterLoop = ValidPieceCount;

		// For example, 3 valid pieces before and 5 after raises OnValidPiece once; equal counts
		// raise nothing.
		if ( validPiecesAfterLoop > validPiecesBeforeLoop )
		{
			if( OnValidPiece != null )
			    OnValidPiece();
		}
    }

    /// <summary>
    /// Depth-first flood fill. For each side named by one of the cell's two ScoringEdges, it checks
    /// whether the in-bounds neighbour on that side has the opposite edge; if so, it marks that
    /// neighbour IsValid and recurses from it. The !IsValid test stops revisits, so loops of track
    /// still end. Bottom leads to y + 1 and Right to x + 1. For example, a piece at (1,2) with Left
    /// and Top edges, reached from (0,2), next checks (1,1) for a Bottom edge.
    /// </summary>
    public void validatePiece(int x, int y)
    {
        GamePieceModel.ValidEdges[] edges = gamePieces[x, y].ScoringEdges;
        
        // The bound test keeps the y + 1 lookup inside the grid; the other three sides use
        // matching bounds.
        if (edges[0] == GamePieceModel.ValidEdges.Bottom || edges[1] == GamePieceModel.ValidEdges.Bottom)
            if (y < boardHeight - 1)
            {
                if ((gamePieces[x, y + 1].ScoringEdges[0] == GamePieceModel.ValidEdges.Top || gamePieces[x, y + 1].ScoringEdges[1] == GamePieceModel.ValidEdges.Top) && !gamePieces[x, y + 1].IsValid)
                {
                    gamePieces[x, y + 1].IsValid = true;
                    validatePiece(x, y + 1);
                }
                
            }
        if (edges[0] == GamePieceModel.ValidEdges.Top || edges[1] == GamePieceModel.ValidEdges.Top)
            if (y > 0)
            {
                if ((gamePieces[x, y - 1].ScoringEdges[0] == GamePieceModel.ValidEdges.Bottom || gamePieces[x, y - 1].ScoringEdges[1] == GamePieceModel.ValidEdges.Bottom)&&!gamePieces[x,y-1].IsValid)
                {
                    gamePieces[x, y - 1].IsValid = true;
                    validatePiece(x, y - 1);
                }             
                
            }

        if (edges[0] == GamePieceModel.ValidEdges.Right || edges[1] == GamePieceModel.ValidEdges.Right)
            if (x < boardWidth - 1)
            {
                if ((gamePieces[x + 1, y].ScoringEdges[0] == GamePieceModel.ValidEdges.Left || gamePieces[x + 1, y].ScoringEdges[1] == GamePieceModel.ValidEdges.Left)&&!gamePieces[x+1,y].IsValid)
                {
                    gamePieces[x + 1, y].IsValid = true;
                    validatePiece(x + 1, y);
                }
            }
        if (edges[0] == GamePieceModel.ValidEdges.Left || edges[1] == GamePieceModel.ValidEdges.Left)
            if (x > 0)
            {
                if ((gamePieces[x - 1, y].ScoringEdges[0] == GamePieceModel.ValidEdges.Right || gamePieces[x - 1, y].ScoringEdges[1] == GamePieceModel.ValidEdges.Right)&&!gamePieces[x-1,y].IsValid)
                {
                    gamePieces[x - 1, y].IsValid = true;
                    validatePiece(x - 1, y);
                }
            }
    }

    public delegate void SetCameraTracking(bool required);
    public static event SetCameraTracking OnSetCameraTracking;
	public bool PermanentCameraTracking { get; set; }
    /// <summary>
    /// Write-only: the value is not kept, only passed to OnSetCameraTracking subscribers.
    /// </summary>
    public bool RequiresCameraTracking
    {
        set
        {
            if (OnSetCameraTracking != null)
            {
                OnSetCameraTracking(value);
            }
        }
    }

	public float scale = 5.2f;
	public float minCloudSpawnTime;
	public float maxCloudSpawnTime;

	public delegate void WeatherChange( bool cloudy, float minTime, float maxTime );
	public static event WeatherChange OnWeatherChange;
	
	/// <summary>
	/// Passes the current min and max cloud spawn times along with the flag, so set those fields
	/// before assigning this.
	/// </summary>
	public bool IsCloudy
	{
		set
		{
			if (OnWeatherChange != null)
			{
				OnWeatherChange( value, minCloudSpawnTime, maxCloudSpawnTime );
			}
		}
	}

	public delegate void ValidPiece();
	/// <summary>
	/// Raised by validatePieces when a pass increases the number of valid pieces.
	/// </summary>
	public static event ValidPiece OnValidPiece;

}
