using UnityEngine.UI;
using UnityEngine;

public class StartBoardModel {

	static StartBoardModel instance;
	int boardHeight;
	int boardWidth;
	public GamePieceModel[,] gamePieces;
	public float scale = 5.2f;
	
	//++++++ Constructor ++++++
	public StartBoardModel()
	{
		// Both dimension fields are still zero here, so this board starts with an empty 0 by 0
		// grid.
		gamePieces = new GamePieceModel[boardWidth,boardHeight];
		instance = this;
	}

	public StartBoardModel(int boardWidth, int boardHeight)
	{
		this.boardHeight = boardHeight;
		this.boardWidth= boardWidth;
		gamePieces = new GamePieceModel[boardWidth,boardHeight];
		// Each new board replaces the shared instance, so the most recently built board is the one
		// Instance returns.
		instance = this;
	}
	
	//++++++ Properties ++++++
	//int consistent of the start point in the borad matrix
	public int StartPoint{get;set;}
	
	//int consistent of the end point in the borad matrix
	public int EndPoint{get;set;}
	
	//return the singelton instance of this class
	public static StartBoardModel Instance
	{
		// Before any board is built, this creates an empty 0 by 0 board.
		get{ if(instance == null)
			{instance = new StartBoardModel();}
			return instance;
		}
	}
	
	//return the borad height
	public int StartBoardHeight
	{
		get{return boardHeight;}
	}
	
	//return the borad width
	public int StartBoardWidth
	{
		get{return boardWidth;}
	}
	
	//++++++ Functions ++++++
	//get and set game pieces array
	public GamePieceModel[,] GamePieces
	{
		get{return gamePieces;}
		set{gamePieces = value;}
	}
}
