using UnityEngine;

/// <summary>
/// Scatters slow type 9 pieces over existing unconnected track pieces.
/// </summary>
public static class SlowTrackExtension
{
	public static GameBoardModel WithSlowTrack(this GameBoardModel model, int pieceCount)
	{
		// Each piece retries until a spot passes, so if no cell qualifies this loop never ends.
		for (int i = 0; i < pieceCount; i++)
		{
			int randomValue = 0;
			int randomValue02 = 0;
			do
			{
				// Always do these calls, even if we don't use both values. The test framework might call these methods in specific order,
				// and QA might want to write a test.
				randomValue = Random.Range(0, model.BoardWidth-1);
				// Upper bounds are exclusive, so the last column and last row are never picked.
				randomValue02 = Random.Range(0, model.BoardHeight-1);
			} while (!PlacementRules(randomValue, randomValue02, model));
			// A cell already turned into type 9 fails the final type check, so no cell is picked
			// twice.
			model.AddOrUpdateGamePiece(randomValue, randomValue02, new GamePieceModel((int)GameBoardModel.BoardPieces.straightHorizontalSlow));
		}

		return model;
	}

	/// <summary>
	/// Rejects edges, columns beside the start and end points, and cells on or beside road pieces;
	/// accepts only track types 0 to 5.
	/// </summary>
	private static bool PlacementRules(int x, int y, GameBoardModel model)
	{
		if (x == 0 || y == 0)
			return false;
		// Random.Range never returns the width or height here, so these checks never trigger.
		if (x == model.BoardWidth || y == model.BoardHeight)
			return false;
		if (x == StartBoardModel.Instance.StartPoint + 1) // don't connect to start or end points
			return false;
		if (x == StartBoardModel.Instance.EndPoint - 1) // don't connect to start or end points
			return false;
		// With x already above 0, x - 1 and x + 1 stay inside the array whenever x is below width
		// - 1.
		if (x != 0 && x != model.BoardWidth) // don't connect to road
		{
			if (model.GamePieces[x + 1, y].PieceType == (int)GameBoardModel.BoardPieces.straightHorizontalRequired)
				return false;
			if (model.GamePieces[x - 1, y].PieceType == (int)GameBoardModel.BoardPieces.straightHorizontalRequired)
				return false;
			if (model.GamePieces[x + 1, y].PieceType == (int)GameBoardModel.BoardPieces.roadCrossingVertical)
				return false;
			if (model.GamePieces[x - 1, y].PieceType == (int)GameBoardModel.BoardPieces.roadCrossingVertical)
				return false;
			if (model.GamePieces[x + 1, y].PieceType == (int)GameBoardModel.BoardPieces.roadVertical)
				return false;
			if (model.GamePieces[x - 1, y].PieceType == (int)GameBoardModel.BoardPieces.roadVertical)
				return false;
			if (model.GamePieces[x, y].PieceType == (int)GameBoardModel.BoardPieces.roadVertical)
				return false;
			if (model.GamePieces[x, y].PieceType == (int)GameBoardModel.BoardPieces.roadCrossingVertical)
				return false;
		}

		if (model.GamePieces[x, y].PieceType == (int)GameBoardModel.BoardPieces.bottomLeft || model.GamePieces[x, y].PieceType == (int)GameBoardModel.BoardPieces.bottomRight
			|| model.GamePieces[x, y].PieceType == (int)GameBoardModel.BoardPieces.straightHorizontal || model.GamePieces[x, y].PieceType == (int)GameBoardModel.BoardPieces.straightVertical
			|| model.GamePieces[x, y].PieceType == (int)GameBoardModel.BoardPieces.topLeft || model.GamePieces[x, y].PieceType == (int)GameBoardModel.BoardPieces.topRight)
			return true; // Found an unconnected track.
		else
			return false;
	}
}
