using System;


/// <summary>
/// Places pieceCount checkpoint pieces. ObstacleExtension avoids checkpoints, so checkpoints should
/// be placed before obstacles.
/// </summary>
public static class CheckPointExtension
{
	public static GameBoardModel WithCheckPoint (this GameBoardModel model, int pieceCount)
	{
		for (int i = 0; i < pieceCount; i++) {
			int x = 0, y = 0;
			// This retries without limit, so at least one night road cell that passes the rules
			// must exist.
			do {
				x = UnityEngine.Random.Range (0, model.BoardWidth - 1);
				y = UnityEngine.Random.Range (0, model.BoardHeight - 1);
			} while(!PlacementRules (x, y, model));
			model.AddOrUpdateGamePiece (x, y, new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontalCheckPoint));
			// Checkpoints start unconnected and have to be linked by the player.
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
		if (x == StartBoardModel.Instance.StartPoint + 1) {
			return false;	//Stop obstacles getting too close to start point
		}
		if (x == StartBoardModel.Instance.EndPoint - 1) {
			return false;	//Stop obstacles getting too close to end point
		}
		// This duplicates the obstacle-neighbour checks below. The result is the same either way.
		if (x < model.BoardWidth && model.GamePieces [x + 1, y].PieceType == (int)GameBoardModel.PieceType.Obstacle) {
			return false;	//Stop required piece being next to obstacles
		}
		if (x > 0 && model.GamePieces [x - 1, y].PieceType == (int)GameBoardModel.PieceType.Obstacle) {
			return false;	//Stop required piece being next to obstacles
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
		// Night road types and the day road types: every board that has a checkpoint is a day
		// board, and with TopLeftRoad alone its placement loop could find no cell and never end.
		if (model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.TopLeftNight ||
		    model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.TopRightNight ||
		    model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.BottomRightNight ||
		    model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.BottomLeftNight ||
		    model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.TopLeftRoad ||
		    model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.VertRoadNight ||
		    model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.HorizRoadNight ||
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
