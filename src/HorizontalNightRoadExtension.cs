/*
 * Lays a night road across one row of the board and moves the start and end strips to opposite
 * sides of it. It picks a side, and GenerateStartPiece rebuilds both strips through
 * GenerateStartBoard and GenerateEndBoard. The road row is then filled with traffic generators at
 * both ends and plain night road between. Finally, one cell of that row is overwritten with a
 * crossing piece whose column PlacementRules vets.
 */
using System;


public static class HorizontalNightRoadExtension
{
	public static GameBoardModel WithHorizontalRoadAtNight (this GameBoardModel model)
	{
		// The road row index is half the board width; with a width of 10 the road sits on row 5.
		int roadPos = model.BoardWidth / 2;
		// 0 puts the start on rows numbered below the road and the end on rows above it; 1 swaps
		// them.
		int orientTop = UnityEngine.Random.Range (0, 2);
		GenerateStartPiece (roadPos, orientTop, model);
		model.AddOrUpdateGamePiece (0, roadPos, new GamePieceModel ((int)GameBoardModel.BoardPieces.roadNightHorizontalTrafficGenerator));
		model.GamePieces [0, roadPos].Status = GamePieceModel.statuses.unconnected;

		for (int i = 1; i < model.BoardWidth - 1; i++) {
			model.AddOrUpdateGamePiece (i, roadPos, new GamePieceModel ((int)GameBoardModel.BoardPieces.roadNightHorizontal));
			model.GamePieces [i, roadPos].Status = GamePieceModel.statuses.unconnected;
		}

		model.AddOrUpdateGamePiece (model.BoardWidth - 1, roadPos, new GamePieceModel ((int)GameBoardModel.BoardPieces.roadNightHorizontalTrafficGenerator));
		model.GamePieces [model.BoardWidth - 1, roadPos].Status = GamePieceModel.statuses.unconnected;
		// The crossing is chosen only after the row is filled, so the plain-road loop cannot
		// overwrite it.
		int x = 0;
		int failCount = 1;
		// Up to 49 tries for a column that passes PlacementRules. After that the last roll is used
		// anyway.
		do {
			// x is rolled from 0 to BoardWidth - 2, and PlacementRules turns down 0, so an
			// accepted crossing lands in columns 1 to BoardWidth - 2. For example, a 10-wide board
			// gives columns 1..8.
			x = UnityEngine.Random.Range (0, model.BoardWidth - 1);
			failCount++;
		} while(!PlacementRules (0, x, model) && failCount < 50);
		//Differing way of getting a corner, don't know why didn't work like it does on other road extensions
		model.AddOrUpdateGamePiece (x, roadPos, new GamePieceModel ((int)GameBoardModel.BoardPieces.roadCrossingNightHorizontal));
		// The type 38 corner goes at column x on the road row.
		model.GamePieces [x, roadPos].Status = GamePieceModel.statuses.unconnected;

		return model;
	}

	private static void GenerateStartPiece (int roadPos, int orientTop, GameBoardModel model)
	{
		if (orientTop == 0) {
			// With roadPos 5 the start row is 1 to 3, because Range(1, roadPos - 1) excludes
			// roadPos - 1. The end row is roadPos + 1 to BoardHeight - 1.
			int pos = UnityEngine.Random.Range (1, roadPos - 1);
			// StartPoint is written on the existing startModel before the next line replaces it,
			// so model.startModel must already be non-null, as WithBasicBoard leaves it.
			model.startModel.StartPoint = pos;
			model.startModel = GenerateStartBoard (pos, model.BoardHeight, model.BoardWidth);
			int endPos = UnityEngine.Random.Range (roadPos + 1, model.BoardHeight);
			model.endModel = GenerateEndBoard (endPos, model.BoardHeight, model.BoardWidth);
			model.endModel.EndPoint = endPos;
		} else {
			int pos = UnityEngine.Random.Range (roadPos + 1, model.BoardHeight);
			model.startModel.StartPoint = pos;
			model.startModel = GenerateStartBoard (pos, model.BoardHeight, model.BoardWidth);
			// The end goes above the road, in the rows the start takes in the other branch.
			int endPos = UnityEngine.Random.Range (1, roadPos - 1);
			model.endModel = GenerateEndBoard (endPos, model.BoardHeight, model.BoardWidth);
			model.endModel.EndPoint = endPos;
		}
	}

	private static bool PlacementRules (int x, int y, GameBoardModel model)
	{	
		// Rejects the first column and column BoardWidth - 1. Only y, the column, is looked at.
		if (y == 0 || y == model.BoardWidth - 1) {
			return false;	//Stops corners being on the top or bottom rows
		} else {
			return true;
		}
	}

	private static StartBoardModel GenerateStartBoard (int startPos, int startBoardHeight, int startBoardWidth)
	{
		// The strip is four columns wide, but its piece array takes the main board's width and
		// height. Only columns 0 to 3 of row startPos get pieces; every other slot stays null.
		StartBoardModel model = new StartBoardModel (4, startBoardHeight);
		model.StartPoint = startPos;
		int pos = startPos;
		model.GamePieces = new GamePieceModel[startBoardWidth, startBoardHeight];
		model.GamePieces [0, pos] = new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontal);
		model.GamePieces [0, pos].Status = GamePieceModel.statuses.connected;
		model.GamePieces [1, pos] = new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontal);
		model.GamePieces [1, pos].Status = GamePieceModel.statuses.connected;
		model.GamePieces [2, pos] = new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontal);
		model.GamePieces [2, pos].Status = GamePieceModel.statuses.connected;
		model.GamePieces [3, pos] = new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontal);
		model.GamePieces [3, pos].Status = GamePieceModel.statuses.connected;

		return model;
	}

	private static StartBoardModel GenerateEndBoard (int endPos, int startBoardHeight, int startBoardWidth)
	{
		StartBoardModel model = new StartBoardModel (4, startBoardHeight);
		int pos = endPos;
		model.EndPoint = pos;
		model.GamePieces = new GamePieceModel[startBoardWidth, startBoardHeight];
		model.GamePieces [0, pos] = new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontal);
		model.GamePieces [0, pos].Status = GamePieceModel.statuses.connected;
		model.GamePieces [1, pos] = new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontal);
		model.GamePieces [1, pos].Status = GamePieceModel.statuses.connected;
		model.GamePieces [2, pos] = new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontal);
		model.GamePieces [2, pos].Status = GamePieceModel.statuses.connected;
		model.GamePieces [3, pos] = new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontal);
		model.GamePieces [3, pos].Status = GamePieceModel.statuses.connected;

		return model;
	}
}
