/*
 * Places a given number of night obstacles, each a normal or a second obstacle type with equal
 * odds. Cells are rolled until PlacementRules accepts one. Unlike the track placers, there is no
 * outer-edge check, so column 0 and row 0 can be chosen.
 */
using System;


public static class NightObstacleExtesntion
{
	public static GameBoardModel WithObstacleAtNight (this GameBoardModel model, int pieceCount)
	{
		for (int i = 0; i < pieceCount; i++) {
			int x = 0, y = 0;
			do {
				x = UnityEngine.Random.Range (0, model.BoardWidth - 1);
				y = UnityEngine.Random.Range (0, model.BoardHeight - 1);
			} while(!PlacementRules (x, y, model));
		
			// r is 1 or 2 because the upper bound is exclusive, giving a 50/50 split between the
			// two obstacle types.
			int r = UnityEngine.Random.Range (1, 3);
			if (r == 1) {
				model.AddOrUpdateGamePiece (x, y, new GamePieceModel ((int)GameBoardModel.BoardPieces.obstacleNight));//Normal Obstacle
			} else {
				model.AddOrUpdateGamePiece (x, y, new GamePieceModel ((int)GameBoardModel.BoardPieces.obstacle2Night));//16 Piece Force Obstacle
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
		// x comes from the roll as 0 to BoardWidth - 2, so x + 1 is always a valid column. The x >
		// 0 guard on the next test keeps column 0 from reading column -1.
		if (x < model.BoardWidth && model.GamePieces [x + 1, y].PieceType == (int)GameBoardModel.PieceType.Obstacle) {
			return false;	//Stop obstacles getting too close together
		}
		if (x > 0 && model.GamePieces [x - 1, y].PieceType == (int)GameBoardModel.PieceType.Obstacle) {
			return false;	//Stop obstacles getting too close together
		}
		// At column 0 this whole block is skipped, so a column-0 cell is judged only by the type
		// test that follows.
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

		// The accepted cell types are the five night road types listed plus TopLeftRoad; any other
		// type causes a reroll.
		if (model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.TopRightNight ||
		    model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.BottomRightNight ||
		    model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.BottomLeftNight ||
		    model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.TopLeftRoad ||
		    model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.VertRoadNight ||
		    model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.HorizRoadNight) {
			
			return true;
		} else {
			return false;
		}
	}
}
