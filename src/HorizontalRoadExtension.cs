/*
 * Lays a day road across one row of the board, with the start strip on one side of it and the end
 * strip on the other. GenerateStartPiece picks the rows and builds both strips. The road row then
 * gets traffic generators at both ends and plain road between. Last, one cell in that row is
 * replaced by a crossing piece, whose column must pass PlacementRules. Every road cell is marked
 * unconnected.
 */
using System;


public static class HorizontalRoadExtension
{
	public static GameBoardModel WithHorizontalRoad (this GameBoardModel model)
	{
		// roadPos is BoardWidth / 2 but is used as a row index; a 12-wide board puts the road on
		// row 6.
		int roadPos = model.BoardWidth / 2;
		// 0 or 1, with equal odds; it decides which side of the road the start strip goes on.
		int orientTop = UnityEngine.Random.Range (0, 2);
		GenerateStartPiece (roadPos, orientTop, model);
		model.AddOrUpdateGamePiece (0, roadPos, new GamePieceModel ((int)GameBoardModel.BoardPieces.roadHorizontalTrafficGenerator));
		model.GamePieces [0, roadPos].Status = GamePieceModel.statuses.unconnected;

		for (int i = 1; i < model.BoardWidth - 1; i++) {
			model.AddOrUpdateGamePiece (i, roadPos, new GamePieceModel ((int)GameBoardModel.BoardPieces.roadHorizontal));
			model.GamePieces [i, roadPos].Status = GamePieceModel.statuses.unconnected;
		}
		model.AddOrUpdateGamePiece (model.BoardWidth - 1, roadPos, new GamePieceModel ((int)GameBoardModel.BoardPieces.roadHorizontalTrafficGenerator));
		model.GamePieces [model.BoardWidth - 1, roadPos].Status = GamePieceModel.statuses.unconnected;
		// The crossing is placed only after the road loop, which would otherwise overwrite it with
		// plain road.
		int x = 0;
		int failCount = 1;
		// Tries up to 49 times for a column that passes the rules. If none passes, the last roll is
		// used regardless.
		do {
			
			// The roll gives 0..BoardWidth - 2. The rules reject only 0 among those, so an
			// accepted crossing falls between column 1 and BoardWidth - 2.
			x = UnityEngine.Random.Range (0, model.BoardWidth - 1);
			failCount++;
		} while(!PlacementRules (0, x, model) && failCount < 50);

		//Differing way of getting a corner, don't know why didn't work like it does on other road extensions
		model.AddOrUpdateGamePiece (x, roadPos, new GamePieceModel ((int)GameBoardModel.BoardPieces.roadCrossingHorizontal));
		model.GamePieces [x, roadPos].Status = GamePieceModel.statuses.unconnected;

		return model;
	}

	private static void GenerateStartPiece (int roadPos, int orientTop, GameBoardModel model)
	{
		if (orientTop == 0) {
			// Range(1, roadPos - 1) gives rows 1 to roadPos - 2; with roadPos 6 the start lands on
			// rows 1..4 and the end on rows 7 to BoardHeight - 1.
			int pos = UnityEngine.Random.Range (1, roadPos - 1);
			// This writes to the model's current startModel before it is replaced, so a start
			// strip must already be attached, as WithBasicBoard does.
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
		// y is the corner's column, so the last column is BoardWidth - 1.
		if (y == 0 || y == model.BoardWidth - 1) {
			return false;	//Stops corners being on the top or bottom rows
		} else {
			return true;
		}
	}

	private static StartBoardModel GenerateStartBoard (int startPos, int startBoardHeight, int startBoardWidth)
	{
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
		// EndPoint is set here, and the caller sets it again. The array is sized to the main
		// board, while only columns 0 to 3 of row endPos get connected straight pieces.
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
