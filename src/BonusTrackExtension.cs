/*
 * Scatters a given number of bonus straight pieces over the board. Each one goes on a random cell
 * that holds a day road piece and is away from edges, obstacles, pits and required pieces. For
 * each piece, cells are rolled until PlacementRules accepts one; that cell is then overwritten and
 * marked unconnected. Pieces placed earlier are already on the board when later cells are checked.
 */
using System;


public static class BonusTrackExtension
{
	public static GameBoardModel WithBonusTrack(this GameBoardModel model, int pieceCount)
	{
		for (int i = 0; i < pieceCount; i++) {
			int x = 0, y = 0;
			do {
				// The exclusive upper bound keeps x at most BoardWidth - 2 and y at most
				// BoardHeight - 2, so the x + 1 reads in PlacementRules stay inside the array. The
				// loop has no retry limit, so at least one cell must pass for every piece.
				x = UnityEngine.Random.Range (0, model.BoardWidth - 1);
				y = UnityEngine.Random.Range (0, model.BoardHeight - 1);

			} while(!PlacementRules (x, y, model));

			model.AddOrUpdateGamePiece (x, y, new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontalBonus));
			model.GamePieces [x, y].Status = GamePieceModel.statuses.unconnected;
	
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
		// These two column checks read the shared StartBoardModel.Instance, not the board's own
		// startModel.
		if (x == StartBoardModel.Instance.StartPoint + 1) {
			return false;	//Stop obstacles getting too close to start point
		}
		if (x == StartBoardModel.Instance.EndPoint - 1) {
			return false;	//Stop obstacles getting too close to end point
		}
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
		// Only the six day road types are accepted; any other piece type at the rolled cell causes
		// a reroll.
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
