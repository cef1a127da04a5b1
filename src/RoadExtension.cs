/*
 * Lays a vertical road down the middle column with traffic generators at both ends, then turns one
 * inner cell into a crossing, returning the same model for chaining.
 */
using UnityEngine;

public static class RoadExtension{

	public static GameBoardModel WithRoad(this GameBoardModel model)
	{
		// Integer halving: width 7 gives column 3, width 8 gives column 4.
		int col = model.BoardWidth / 2;
		model.AddOrUpdateGamePiece(col, 0, new GamePieceModel((int)GameBoardModel.BoardPieces.roadVerticalTrafficGenerator)); // Start with a piece that is ready for a car.
		model.GamePieces[col, 0].Status = GamePieceModel.statuses.unconnected;
		for (int j = 1; j < model.BoardHeight-1; j++)
		{
			// Middle pieces are directionless
			model.AddOrUpdateGamePiece(col, j, new GamePieceModel((int)GameBoardModel.BoardPieces.roadVertical));
			model.GamePieces[col, j].Status = GamePieceModel.statuses.unconnected;
		}
		model.AddOrUpdateGamePiece(col, model.BoardHeight-1, new GamePieceModel((int)GameBoardModel.BoardPieces.roadVerticalTrafficGenerator)); // End with a piece that is ready for a car.
		model.GamePieces[col, model.BoardHeight - 1].Status = GamePieceModel.statuses.unconnected;

		int row = 0;
		do
		{
			// Random.Range with ints excludes the top, so rows run 0 to BoardHeight-1; the first
			// and last rows are refused, so a height under 3 never ends this loop.
			row = Random.Range(0, model.BoardHeight);
		} while (!PlacementRules(0, row, model));
		model.AddOrUpdateGamePiece(col, row, new GamePieceModel((int)GameBoardModel.BoardPieces.roadCrossingVertical));
		model.GamePieces[col, row].Status = GamePieceModel.statuses.unconnected;

		return model;
	}

	private static bool PlacementRules(int x, int y, GameBoardModel model)
	{
		if (y == 0 || y == model.BoardHeight-1)
			return false;
		return true;
	}
}
