/*
 * Places a given number of day obstacles on road cells, choosing the normal or the second obstacle
 * type with equal odds. For each piece, random cells are rerolled until PlacementRules accepts
 * one, then AddOrUpdateGamePiece overwrites the cell. The rules reject the column one past the
 * shared start point and the one before the end point. They also reject cells with an obstacle,
 * pit, required piece or checkpoint beside them on the same row, and any cell not holding one of
 * the six day road types.
 */
using System;


public static class ObstacleExtension
{
	public static GameBoardModel WithObstacle(this GameBoardModel model, int pieceCount)
	{
		for (int i = 0; i < pieceCount; i++) {
			int x = 0, y = 0;
			do {
				x = UnityEngine.Random.Range (0, model.BoardWidth - 1);
				y = UnityEngine.Random.Range (0, model.BoardHeight - 1);
			} while(!PlacementRules (x, y, model));
		
			// r is 1 or 2, since the integer upper bound is exclusive.
			int r = UnityEngine.Random.Range (1, 3);
			if (r == 1) {
				model.AddOrUpdateGamePiece (x, y, new GamePieceModel ((int)GameBoardModel.BoardPieces.obstacle));//Normal Obstacle
			} else {
				model.AddOrUpdateGamePiece (x, y, new GamePieceModel ((int)GameBoardModel.BoardPieces.obstacle2));//16 Piece Force Obstacle
			}
		}
		
		return model;
	}

	private static bool PlacementRules (int x, int y, GameBoardModel model)
	{
		
		if (x == StartBoardModel.Instance.StartPoint + 1) {
			return false;	//Stop obstacles getting too close to start point
		}
		if (x == StartBoardModel.Instance.EndPoint - 1) {
			return false;	//Stop obstacles getting too close to end point
		}
		// x is rolled as 0 to BoardWidth - 2, so x + 1 is always a valid column. The x > 0 guard
		// below stops column 0 from reading column -1.
		if (x < model.BoardWidth && model.GamePieces [x + 1, y].PieceType == (int)GameBoardModel.PieceType.Obstacle) {
			return false;	//Stop obstacles getting too close together
		}
		if (x > 0 && model.GamePieces [x - 1, y].PieceType == (int)GameBoardModel.PieceType.Obstacle) {
			return false;	//Stop obstacles getting too close together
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
		// Only checkpoints already on the board are seen, so this check has an effect only when
		// checkpoints are placed before obstacles.
		if (x != 0 && x != model.BoardWidth) {
			if (model.GamePieces [x + 1, y].PieceType == (int)GameBoardModel.PieceType.CheckPoint) {
				return false;	//Stop obstacles getting too close to checkpoints
			}
			if (model.GamePieces [x - 1, y].PieceType == (int)GameBoardModel.PieceType.CheckPoint) {
				return false;	//Stop obstacles getting too close to checkpoints
			}
		}
		// There is no outer-edge test, so cells in column 0 or row 0 pass if they hold a day road
		// type.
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
