/*
 * Places a given number of broken track pieces on day road cells, choosing one of three shapes
 * with equal chance for each. Cells are picked by roll and retry: an interior cell is rerolled
 * until PlacementRules accepts it, and AddOrUpdateGamePiece then overwrites it.
 */
using System;


public static class BrokenTrackExtension
{
	public static GameBoardModel WithBrokenTrack(this GameBoardModel model, int pieceCount)
	{

		for (int i = 0; i < pieceCount; i++) {
			int x = 0, y = 0;
			do {
				// x never exceeds BoardWidth - 2 because the integer Random.Range upper bound is
				// exclusive, so neighbour reads at x + 1 cannot run past the array.
				x = UnityEngine.Random.Range (0, model.BoardWidth - 1);
				y = UnityEngine.Random.Range (0, model.BoardHeight - 1);
			} while(!PlacementRules (x, y, model));
		
			// r is 0, 1 or 2, mapping to the straight, bottom-left and bottom-right broken pieces,
			// so every value hits a case.
			int r = UnityEngine.Random.Range (0, 3);
			switch (r) {
			case 0:
				model.AddOrUpdateGamePiece (x, y, new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontalBroken));
				break;

			case 1:
				model.AddOrUpdateGamePiece (x, y, new GamePieceModel ((int)GameBoardModel.BoardPieces.bottomLeftBroken));
				break;

			case 2:
				model.AddOrUpdateGamePiece (x, y, new GamePieceModel ((int)GameBoardModel.BoardPieces.bottomRightBroken));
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
		if (x == StartBoardModel.Instance.StartPoint + 1) {
			return false;	//Stop obstacles getting too close to start point
		}
		if (x == StartBoardModel.Instance.EndPoint - 1) {
			return false;	//Stop obstacles getting too close to end point
		}
		// x is already at least 1 here, so the x - 1 reads in this block stay in bounds.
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
		// This list leaves out TopRightRoad, so top-right day road cells are never chosen here;
		// the other five day road types are.
		if (model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.TopLeftRoad ||				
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
