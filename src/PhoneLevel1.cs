/*
 * Defines a 27-board level with fixed feature counts, where only the difficulty comes from saved
 * statistics. The constructor first reloads the shared GameStatisticsModel and its high score,
 * then fills the inherited settings, including a cloud spawn window. PlayGameBoard builds each
 * board from those settings. Boards 13 to 21 also add clouds timed by that window.
 */
using UnityEngine;

public class PhoneLevel1 : Level 
{
	public PhoneLevel1()
	{
		// Load runs before Difficulty is read below, so the level takes the stored difficulty
		// rather than whatever the singleton held before.
		GameStatisticsModel.Instance.Load();
		GameStatisticsModel.Instance.LoadHiScore();
		
		// set all the required values
		obstacles = 5;
		// Unlike the other levels, these counts do not depend on difficulty. Here brokenTracks is
		// 1, against 3 or 4 in the other levels.
		requiredTracks = 1;
		brokenTracks = 1;
		fastTracks = 4;
		slowTracks = 1;
		bonusTracks = 1;
		cloudTracks = 1;
		// Matches the cases 0 to 26 in PlayGameBoard. Board names run one ahead of the index, Game
		// 1 to Game 27.
		gameCount = 27;
		Difficulty = GameStatisticsModel.Instance.Difficulty;
		
		// default the spawn times of the clouds.
		minCloudSpawnTime = 30.0f;
		maxCloudSpawnTime = 40.0f;
	}
	
	public override GameBoardModel PlayGameBoard(int boardIndex)
	{
		// Every board passes true as the last argument to WithBasicBoard. The night boards 3, 8,
		// 25 and 26 also pass true as the fourth argument and use the night variant for obstacles,
		// and for roads where the board has one.
		switch(boardIndex)
		{
		case 0:
			return (new GameBoardModel()).WithBasicBoard("Game 1", 10, 10, difficulty, false, true);
			case 1:
				return (new GameBoardModel()).WithBasicBoard("Game 2", 10, 10, difficulty, false, true).WithObstacle(obstacles);
			case 2:
				return (new GameBoardModel()).WithBasicBoard("Game 3", 10, 10, difficulty, false, true).WithRoad().WithObstacle(obstacles);
			case 3:
				return (new GameBoardModel()).WithBasicBoard("Game 4", 10, 10, difficulty, true, true).WithObstacleAtNight(obstacles).WithRoadAtNight();
			case 4:
				return (new GameBoardModel()).WithBasicBoard("Game 5", 8, 20, difficulty, false, true).WithObstacle(obstacles).WithBrokenTrack(brokenTracks).WithSlowTrack(slowTracks).WithCheckPoint(1);
			case 5:
				return (new GameBoardModel()).WithBasicBoard("Game 6", 4, 20, difficulty, false, true).WithObstacle(obstacles).WithBrokenTrack(brokenTracks).WithSlowTrack(slowTracks);
			case 6:
				return (new GameBoardModel()).WithBasicBoard("Game 7", 8, 20, difficulty, false, true).WithObstacle(obstacles).WithBonusTrack(bonusTracks).WithSlowTrack(slowTracks);
			case 7:
				return (new GameBoardModel()).WithBasicBoard("Game 8", 10, 10, difficulty, false, true).WithObstacle(obstacles).WithRequiredTrack(requiredTracks).WithSlowTrack(slowTracks);
			case 8:
				return (new GameBoardModel()).WithBasicBoard("Game 9", 4, 20, difficulty, true, true).WithObstacleAtNight(obstacles).WithRoadAtNight();
			case 9:
				return (new GameBoardModel()).WithBasicBoard("Game 10", 8, 20, difficulty, false, true).WithObstacle(obstacles).WithBrokenTrack(brokenTracks).WithFastTrack(fastTracks).WithRequiredTrack(requiredTracks).WithCheckPoint(1);
			case 10:
				return (new GameBoardModel()).WithBasicBoard("Game 11", 8, 20, difficulty, false, true).WithObstacle(obstacles).WithBrokenTrack(brokenTracks).WithFastTrack(fastTracks).WithBonusTrack(bonusTracks).WithSlowTrack(slowTracks);
			case 11:
				return (new GameBoardModel()).WithBasicBoard("Game 12", 4, 20, difficulty, false, true).WithCheckPoint(1).WithBrokenTrack(brokenTracks).WithBonusTrack(bonusTracks);
			// The literal 1 equals slowTracks, which is also 1 here, so this board gets the same
			// slow-track count as the boards that pass slowTracks. Board 24 reuses this layout
			// with a checkpoint.
			case 12:
				return (new GameBoardModel()).WithBasicBoard("Game 13", 4, 20, difficulty, false, true).WithRoad().WithBrokenTrack(brokenTracks).WithFastTrack(fastTracks).WithObstacle(obstacles).WithSlowTrack(1);
			case 13:
				return (new GameBoardModel()).WithBasicBoard("Game 14", 10, 10, difficulty, false, true).WithFastTrack(fastTracks).WithSlowTrack(slowTracks).WithBrokenClouds(cloudTracks).WithClouds(minCloudSpawnTime, maxCloudSpawnTime);
                case 14:
				return (new GameBoardModel()).WithBasicBoard("Game 15", 10, 10, difficulty, false, true).WithObstacle(obstacles).WithCheckPoint(1).WithClouds(minCloudSpawnTime, maxCloudSpawnTime);
			case 15:
				return (new GameBoardModel()).WithBasicBoard("Game 16", 10, 10, difficulty, false, true).WithRoad().WithObstacle(obstacles).WithClouds(minCloudSpawnTime, maxCloudSpawnTime);
			case 16:
				return (new GameBoardModel()).WithBasicBoard("Game 17", 8, 20, difficulty, false, true).WithObstacle(obstacles).WithBrokenTrack(brokenTracks).WithSlowTrack(slowTracks).WithClouds(minCloudSpawnTime, maxCloudSpawnTime);
			// This board uses a 6 by 20 base, the only width of 6 in this level.
			case 17:
				return (new GameBoardModel()).WithBasicBoard("Game 18", 6, 20, difficulty, false, true).WithObstacle(obstacles).WithBrokenTrack(brokenTracks).WithSlowTrack(slowTracks).WithBrokenClouds(cloudTracks).WithCheckPoint(1).WithClouds(minCloudSpawnTime, maxCloudSpawnTime);
			case 18:
				return (new GameBoardModel()).WithBasicBoard("Game 19", 8, 20, difficulty, false, true).WithObstacle(obstacles).WithBonusTrack(bonusTracks).WithBrokenClouds(cloudTracks).WithClouds(minCloudSpawnTime, maxCloudSpawnTime);
			case 19:
				return (new GameBoardModel()).WithBasicBoard("Game 20", 10, 10, difficulty, false, true).WithObstacle(obstacles).WithRequiredTrack(requiredTracks).WithBrokenClouds(cloudTracks).WithCheckPoint(1).WithClouds(minCloudSpawnTime, maxCloudSpawnTime);
			case 20:
				return (new GameBoardModel()).WithBasicBoard("Game 21", 8, 20, difficulty, false, true).WithObstacle(obstacles).WithBrokenTrack(brokenTracks).WithFastTrack(fastTracks).WithRequiredTrack(requiredTracks).WithCheckPoint(1).WithClouds(minCloudSpawnTime, maxCloudSpawnTime);
			case 21:
				return (new GameBoardModel()).WithBasicBoard("Game 22", 8, 20, difficulty, false, true).WithObstacle(obstacles).WithBrokenTrack(brokenTracks).WithFastTrack(fastTracks).WithBonusTrack(bonusTracks).WithSlowTrack(slowTracks).WithClouds(minCloudSpawnTime, maxCloudSpawnTime);
			// No board from here on adds clouds.
			case 22:
				return (new GameBoardModel()).WithBasicBoard("Game 23", 4, 20, difficulty, false, true).WithBrokenTrack(brokenTracks).WithBonusTrack(bonusTracks);
			// Required tracks are one above the setting, so 2.
			case 23:
				return (new GameBoardModel()).WithBasicBoard("Game 24", 10, 10, difficulty, false, true).WithRequiredTrack((requiredTracks + 1)).WithObstacle(obstacles);
			case 24:
				return (new GameBoardModel()).WithBasicBoard("Game 25", 4, 20, difficulty, false, true).WithRoad().WithBrokenTrack(brokenTracks).WithFastTrack(fastTracks).WithObstacle(obstacles).WithSlowTrack(1).WithCheckPoint(1);
			case 25:
				return (new GameBoardModel()).WithBasicBoard("Game 26", 10, 10, difficulty, true, true).WithObstacleAtNight(obstacles);
			case 26:
				return (new GameBoardModel()).WithBasicBoard("Game 27", 4, 20, difficulty, true, true).WithObstacleAtNight(obstacles).WithRoadAtNight();
			
			// Out-of-range indices replay board 0 under the same name rather than a separate
			// default board.
			default:
				return (new GameBoardModel()).WithBasicBoard("Game 1", 10, 10, difficulty, false, true);
		}
		
	}
	
}
