/// <summary>
/// Turns clouds on for the board, stores the minimum and maximum cloud spawn times, and returns the
/// same model for chaining.
/// </summary>
public static class CloudsExtension
{	
	public static GameBoardModel WithClouds (this GameBoardModel model, float minCloudSpawnTime, float maxCloudSpawnTime)
	{
		model.minCloudSpawnTime = minCloudSpawnTime;
		model.maxCloudSpawnTime = maxCloudSpawnTime;
		model.IsCloudy = true;
		return model;
	}
}
