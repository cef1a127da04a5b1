using System;

/// <summary>
/// Places pieceCount required pieces and records the count the player must connect.
/// </summary>
public static class RequiredTrackExtension
{

	public static GameBoardModel WithRequiredTrack (this GameBoardModel model, int pieceCount)
	{
		for (int i = 0; i < pieceCount; i++) {
			int x = 0, y = 0;
			// The loop has no retry cap. There must be a free inner cell that passes the rules.
			do {
				x = UnityEngine.Random.Range (0, model.BoardWidth - 1);
				y = UnityEngine.Random.Range (0, model.BoardHeight - 1);

			} while(!PlacementRules (x, y, model));
			model.AddOrUpdateGamePiece (x, y, new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontalRequired));
			model.GamePieces [x, y].Status = GamePieceModel.statuses.unconnected;
			// This is set to the full count on every pass, so the final value always equals
			// pieceCount, and stays unchanged when pieceCount is 0.
			model.RequiredPieces = pieceCount;
		}

		return model;
	}

	/// <summary>
	/// Unlike the other placement rules, any cell type is accepted here, road or not, as long as it
	/// is not beside or on a pit or obstacle, nor already a required piece.
	/// </summary>
	private static bool PlacementRules (int x, int y, GameBoardModel model)
	{
		// Rejecting 0 keeps x - 1 valid, and the random range keeps x + 1 below BoardWidth.
		if (x == 0 || y == 0) {
			return false;	//Stops Required Pieces being in the outer nabe
		}
		if (x == model.BoardWidth || y == model.BoardHeight) {
			return false;	//Stops Required Pieces being in the outer nabe
		}
		if (model.GamePieces [x + 1, y].PieceType == (int)GameBoardModel.PieceType.Obstacle) {
			return false;	//Stop required piece being next to obstacles
		}
		if (model.GamePieces [x - 1, y].PieceType == (int)GameBoardModel.PieceType.Obstacle) {
			return false;	//Stop required piece being next to obstacles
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
		if (model.GamePieces [x, y].PieceType == (int)GameBoardModel.PieceType.RequiredPiece) {
			return false;	//Stops a required piece overwriting one placed before
		}
		return true;
	
	}
}
