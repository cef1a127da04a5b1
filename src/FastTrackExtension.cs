/*
 * Places a given number of fast track pieces on day road cells. Each is a straight, top-left or
 * top-right fast piece, picked with equal chance. For each piece, interior cells are rolled until
 * PlacementRules accepts one, and that cell is overwritten through AddOrUpdateGamePiece. Fast
 * pieces placed earlier are already on the board when later cells are tested.
 */
using System;


public static class FastTrackExtension
{
	public static GameBoardModel WithFastTrack(this GameBoardModel model, int pieceCount)
	{

		for (int i = 0; i < pieceCount; i++) {
			int x = 0, y = 0;
			do {
				// Upper bounds are exclusive for integer Random.Range, so x runs 0..BoardWidth - 2
				// and y runs 0..BoardHeight - 2. For example, a 10-wide board yields columns 0..8,
				// and the rules then reject column 0.
				x = UnityEngine.Random.Range (0, model.BoardWidth - 1);
				y = UnityEngine.Random.Range (0, model.BoardHeight - 1);
			} while(!PlacementRules (x, y, model));
		
			// The values 0, 1 and 2 map to the three cases below, so a piece is always placed once
			// a cell is found.
			int r = UnityEngine.Random.Range (0, 3);
			switch (r) {
			case 0:
				model.AddOrUpdateGamePiece (x, y, new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontalFast));
				break;

			case 1:
				model.AddOrUpdateGamePiece (x, y, new GamePieceModel ((int)GameBoardModel.BoardPieces.topLeftFast));
				break;

			case 2:
				model.AddOrUpdateGamePiece (x, y, new GamePieceModel ((int)GameBoardModel.BoardPieces.topRightFast));
				break;
			}
			
		}
		
		return model;
	}

	public static bool PlacementRules (int x, int y, GameBoardModel model)
	{
		if (x == 0 || y == 0) {
			return false;	//Stops Required Pieces being in the outer nabe
		}
		if (x == model.BoardWidth || y == model.BoardHeight) {
			return false;	//Stops Required Pieces being in the outer nabe
		}
		// The start and end columns come from the shared StartBoardModel.Instance, not from this
		// model.
		if (x == StartBoardModel.Instance.StartPoint + 1) {
			return false;	//Stop obstacles getting too close to start point
		}
		if (x == StartBoardModel.Instance.EndPoint - 1) {
			return false;	//Stop obstacles getting too close to end point
		}
		// After the earlier checks x is at least 1, so x - 1 is a valid column here.
		if (x != 0 && x != model.BoardWidth) {
			if (model.GamePieces [x + 1, y].PieceType == (int)GameBoardModel.PieceType.RequiredPiece) {
				return false;
			}
			if (model.GamePieces [x - 1, y].PieceType == (int)GameBoardModel.PieceType.RequiredPiece) {
				return false;
			}	
			if (model.GamePieces [x + 1, y].PieceType == (int)GameBoardModel.PieceType.Obstacle) {
				return false;
			}	
			if (model.GamePieces [x - 1, y].PieceType == (int)GameBoardModel.PieceType.Obstacle) {
				return false;
			}
			if (model.GamePieces [x + 1, y].PieceType == (int)GameBoardModel.PieceType.Pit) {
				return false;
			}	
			if (model.GamePieces [x - 1, y].PieceType == (int)GameBoardModel.PieceType.Pit) {
				return false;
			}
			if (model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.Pit) {
				return false;
			}
			if (model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.Obstacle) {
				return false;
			}
		}
		if (model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.TopLeftRoad ||
		    model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.TopRightRoad ||
		    model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.BottomLeftRoad ||
		    model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.BottomRightRoad ||
		    model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.VertRoad ||
		    model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.HorizRoad) {
			
			return true;
		} else {
			return false;
		}
	}	
}
