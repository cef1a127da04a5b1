/// <summary>
/// Sets the board to keep camera tracking on permanently and returns it for chaining.
/// </summary>
public static class PermanentCameraTrackingExtension
{
	public static GameBoardModel WithPermanentCameraTracking(this GameBoardModel model)
	{
		model.PermanentCameraTracking = true;
		return model;
	}
}
