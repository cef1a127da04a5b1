/*
 * Lays a vertical night road down the column at BoardWidth / 2. Traffic generators sit in rows 0
 * and BoardHeight - 1 with plain night road between, and one row of that column is then
 * overwritten with a crossing.
 */
using System;


public static class NightRoadExtension
{

	public static GameBoardModel WithRoadAtNight (this GameBoardModel model)
	{
		int roadPos = model.BoardWidth / 2;
		model.AddOrUpdateGamePiece (roadPos, 0, new GamePieceModel ((int)GameBoardModel.BoardPieces.roadNightVerticalTrafficGenerator));
		model.GamePieces [roadPos, 0].Status = GamePieceModel.statuses.unconnected;
		for (int i = 1; i < model.BoardHeight - 1; i++) {
			model.AddOrUpdateGamePiece (roadPos, i, new GamePieceModel ((int)GameBoardModel.BoardPieces.roadNightVertical));
			model.GamePieces [roadPos, i].Status = GamePieceModel.statuses.unconnected;
		}
		model.AddOrUpdateGamePiece (roadPos, model.BoardHeight - 1, new GamePieceModel ((int)GameBoardModel.BoardPieces.roadNightVerticalTrafficGenerator));
		model.GamePieces [roadPos, model.BoardHeight - 1].Status = GamePieceModel.statuses.unconnected;
		int x = 0;
		do {
			
			// Rows 0 to BoardHeight - 1 are rolled, and PlacementRules rejects the first and last,
			// so the crossing lands on rows 1 to BoardHeight - 2. The loop has no limit, so the
			// board needs at least three rows.
			x = UnityEngine.Random.Range (0, model.BoardHeight);
		} while(!PlacementRules (0, x, model));
		model.AddOrUpdateGamePiece (roadPos, x, new GamePieceModel ((int)GameBoardModel.BoardPieces.roadCrossingNightVertical));
		model.GamePieces [roadPos, x].Status = GamePieceModel.statuses.unconnected;

		return model;
	}

	private static bool PlacementRules (int x, int y, GameBoardModel model)
	{	
		if (y == 0 || y == model.BoardHeight - 1) {
			return false;	//Stops corners being on the top or bottom rows
		} else {
			return true;
		}
	}
}
