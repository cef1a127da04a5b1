/*
 * Replaces a given number of day road cells with broken-cloud straight pieces. For each piece,
 * interior cells are rolled until PlacementRules accepts one. Unlike the bonus placer, this one
 * does not set the new piece's status.
 */
using System;


public static class BrokenCloudExtension
{
	public static GameBoardModel WithBrokenClouds (this GameBoardModel model, int pieceCount)
	{
		for (int i = 0; i < pieceCount; i++) {
			int x = 0, y = 0;
			do {
				// The rolls stop at BoardWidth - 2 and BoardHeight - 2 because integer
				// Random.Range excludes its maximum, which keeps [x + 1, y] in bounds. The loop
				// has no retry limit, so the board needs an acceptable cell for every piece.
				x = UnityEngine.Random.Range (0, model.BoardWidth - 1);
				y = UnityEngine.Random.Range (0, model.BoardHeight - 1);
			} while(!PlacementRules (x, y, model));

			model.AddOrUpdateGamePiece (x, y, new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontalBrokenCloud));
		}

		return model;
	}

	/// <summary>
	/// Checks run in order, and the first one that fails rejects the cell. They test interior
	/// position, then the columns next to the shared start and end points, then the left and right
	/// neighbours, and finally the cell's own type, which must be a day road.
	/// </summary>
	private static bool PlacementRules (int x, int y, GameBoardModel model)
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
