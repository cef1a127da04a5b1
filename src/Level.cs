/// <summary>
/// Abstract base for levels: subclasses fill the protected name, parameter, cloud spawn range and
/// piece count fields and override PlayGameBoard, which returns null here. Difficulty can only be
/// written; it maps 0 to 5 onto travel velocities 0.8, 1.2, 1.6, 2.0, 2.5 and 2.8, and any other
/// value to 1.2, which subclasses read back through difficulty. Example: Difficulty = 3 gives 2.0.
/// </summary>
public abstract class Level : ILevel
{
	protected float m_travelVelocity;

	protected int gameCount;
	public virtual int GetGameCount()
	{
		return gameCount;
	}

	protected string levelName;
	protected int levelParameter1;
	protected int levelParameter2;
	protected int levelParameter3;
	protected int levelParameter4;
	protected int levelParameter5;
	protected int levelParameter6;
	protected int levelParameter7;
	protected float minCloudSpawnTime;
	protected float maxCloudSpawnTime;

	// The board speed set by Difficulty, under the name the subclasses read.
	protected float difficulty { get { return m_travelVelocity; } }

	// Piece counts that PlayGameBoard passes to the board builders.
	protected int obstacles;
	protected int requiredTracks;
	protected int brokenTracks;
	protected int fastTracks;
	protected int slowTracks;
	protected int bonusTracks;
	protected int cloudTracks;
	
	public bool IsPhone
	{
		get;
		set;
	}

	public virtual GameBoardModel PlayGameBoard(int boardIndex)
	{
		return null;
	}

	public int Difficulty
	{
		set
		{
			switch (value)
			{
			case 0:
				m_travelVelocity = 0.8f;
				break;
			case 1:
				m_travelVelocity = 1.2f;
				break;
			case 2:
				m_travelVelocity = 1.6f;
				break;
			case 3:
				m_travelVelocity = 2.0f;
				break;
			case 4:
				m_travelVelocity = 2.5f;
				break;
			case 5:
				m_travelVelocity = 2.8f;
				break;
			default:
				m_travelVelocity = 1.2f;
				break;
			}
		}
	}
}
