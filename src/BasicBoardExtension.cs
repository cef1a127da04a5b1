/*
 * Builds a new board for a level. It creates a GameBoardModel of the given size and attaches a
 * start strip and an end strip, each four columns wide, with a connected straight track on a
 * random row. It then fills every main-board cell with a random piece type from a day or a night
 * range. The receiver is neither read nor changed, so callers must use the returned model. The
 * other With... extensions then modify that model in place and return it for chaining.
 */
using System;


public static class BasicBoardExtension
{
	public static GameBoardModel WithBasicBoard(this GameBoardModel gameBoardModel, string name, int boardHeight, int boardWidth, float difficulty, bool isNight = false, bool requiresTracking = true)
	{
		// The start and end strips are always four columns wide and as tall as the main board.
		int startBoardModelWidth = 4, startBoardModelHeight = boardHeight;
		// Example: a difficulty of 1.5 gives a threshold of 3.0, which is passed to the
		// constructor together with the raw difficulty.
		float pieceGenerationThreshold = difficulty * 2;
		GameBoardModel model = new GameBoardModel (boardWidth, boardHeight, pieceGenerationThreshold, difficulty);
		model.IsNight = isNight;
		model.RequiresCameraTracking = requiresTracking;
		model.IsCloudy = false;
		// Integer Random.Range excludes its upper bound, so the row is 1 to boardHeight - 1. With
		// a height of 8 it is 1..7, and row 0 is never picked.
		int pos = UnityEngine.Random.Range (1, startBoardModelHeight);
		StartBoardModel startModel = new StartBoardModel (startBoardModelWidth, startBoardModelHeight);
		startModel.StartPoint = pos;
		startModel.GamePieces = new GamePieceModel[startBoardModelWidth, startBoardModelHeight];
		startModel.GamePieces [0, pos] = new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontal);
		startModel.GamePieces [0, pos].Status = GamePieceModel.statuses.connected;
		startModel.GamePieces [1, pos] = new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontal);
		startModel.GamePieces [1, pos].Status = GamePieceModel.statuses.connected;
		startModel.GamePieces [2, pos] = new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontal);
		startModel.GamePieces [2, pos].Status = GamePieceModel.statuses.connected;
		startModel.GamePieces [3, pos] = new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontal);
		startModel.GamePieces [3, pos].Status = GamePieceModel.statuses.connected;
		model.startModel = startModel;
		model.GameName = name;
		// The saved piece comes from the shared GameStatisticsModel instance, so that instance
		// must exist before a board is built.
		model.savedPieceModel = GameStatisticsModel.Instance.savedPieceModel;
		// The end row is rolled on its own, so it may or may not match the start row.
		pos = UnityEngine.Random.Range (1, startBoardModelHeight);
		StartBoardModel endModel = new StartBoardModel (startBoardModelWidth, startBoardModelHeight);
		endModel.EndPoint = pos;
		endModel.GamePieces = new GamePieceModel[startBoardModelWidth, startBoardModelHeight];
		endModel.GamePieces [0, pos] = new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontal);
		endModel.GamePieces [0, pos].Status = GamePieceModel.statuses.connected;
		endModel.GamePieces [1, pos] = new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontal);
		endModel.GamePieces [1, pos].Status = GamePieceModel.statuses.connected;
		endModel.GamePieces [2, pos] = new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontal);
		endModel.GamePieces [2, pos].Status = GamePieceModel.statuses.connected;
		endModel.GamePieces [3, pos] = new GamePieceModel ((int)GameBoardModel.BoardPieces.straightHorizontal);
		endModel.GamePieces [3, pos].Status = GamePieceModel.statuses.connected;
		model.endModel = endModel;
		for (int x = 0; x < boardWidth; x++) {
			for (int y = 0; y < boardHeight; y++) {
				if (model.IsNight) {
					int roll = UnityEngine.Random.Range (20, 26);
					if (roll == 6) {
						int obstacleRoll = UnityEngine.Random.Range (0, 3);
						model.AddOrUpdateGamePiece (x, y, new GamePieceModel (roll - 1 + obstacleRoll));

					} else {
						model.AddOrUpdateGamePiece (x, y, new GamePieceModel (roll));
					}
				} else {
					// Each day cell gets one uniform roll, giving a piece type from 0 to 5.
					int roll = UnityEngine.Random.Range (0, 6);
					model.AddOrUpdateGamePiece (x, y, new GamePieceModel (roll));

				}
			}
		}
		return model;
	}

	public static bool PlacementRules (int x, int y)
	{

		// Accepts every cell; no rule is applied.
		return true;
	}

}
