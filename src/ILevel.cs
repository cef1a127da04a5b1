/// <summary>
/// A set of boards that GameController plays in turn.
/// </summary>
public interface ILevel
{
	bool IsPhone { get; set; }

	GameBoardModel PlayGameBoard(int boardIndex);

	int GetGameCount();
}
