/*
 * Keeps the running game statistics in one lazily created shared instance and notifies listeners
 * of every change. Each numeric property setter stores its value, then raises its own static event
 * on every assignment, even an unchanged one, so resets and loads notify listeners too.
 * Persistence goes through a LocalGameStatisticsPersister created in the private constructor.
 * Initialise resets the counters and reads the hi score, while Save, Load, LoadHiScore,
 * SaveHiScore and Delete pass the work to the persister.
 */
using UnityEngine;

public class GameStatisticsModel{
	private static GameStatisticsModel instance;
	
	/// <summary>
	/// Creates the instance on first access; because the constructor is private, this is the only
	/// way to obtain one.
	/// </summary>
	public static GameStatisticsModel Instance {
		get {
			if (instance == null)
			{
				instance = new GameStatisticsModel();
			}
			return instance;
		}
	}
	public enum GameDifficulty{easy, normal, difficult};
	public SavedPiecePanelModel savedPieceModel = new SavedPiecePanelModel (2, 2, 2, 2);  
	public string SuccessStatusText{get;set;}
	
	public string BonusText{get;set;}
	
	public string RequiredTrackText{get;set;}
	private LocalGameStatisticsPersister localGameSatisticsPersister;

	/// <summary>
	/// Sets the label prefixes and creates the persister that every load and save method relies on.
	/// </summary>
	private GameStatisticsModel(){
		BonusText = "Bonus tracks: ";
		RequiredTrackText = "Required tracks: ";
		ScoreText = "Score: ";
		LivesText = "Lives: ";
		HiScoreText = "Hi Score: ";
        localGameSatisticsPersister = new LocalGameStatisticsPersister();
	}
	
	/// <summary>
	/// Each assignment goes through its setter, so subscribers receive 0, 0 and 4, then the loaded
	/// hi score.
	/// </summary>
	public void Initialise(){
		Score = 0;
		this.Level = 0;
		this.Lives = 4;
        HiScore = localGameSatisticsPersister.LoadHiScore(this);
	}
	public void SaveHiScore()
	{
		localGameSatisticsPersister.SaveHiScore(HiScore);
	}
    public void Save()
    {
        localGameSatisticsPersister.Save(this);
    }
    public void Load()
    {
        // Copies values out of the model the persister returns. Only Game, Level, Lives,
        // Difficulty and Score are taken, each raising its event; Bonus, HiScore and the
        // required-piece counts keep their current values.
        GameStatisticsModel model = localGameSatisticsPersister.Load(this);
		this.Game=model.Game;
		this.Level = model.Level;
        this.Lives = model.Lives;
        this.Difficulty=model.Difficulty;
        this.Score = model.Score;
     
		
    }
	
    public void LoadHiScore()
    {
        HiScore = localGameSatisticsPersister.LoadHiScore(this);
    }
	
    public void Delete()
    {
        localGameSatisticsPersister.Delete(this); 
    }
    private int gameScore;
    public delegate void GameScoreChanged(int score);
    /// <summary>
    /// The events are static, so handlers subscribe on the class rather than on the instance.
    /// </summary>
    public static event GameScoreChanged OnGameScoreChanged;

    /// <summary>
    /// Kept separately from Score, with its own event.
    /// </summary>
    public int GameScore
    {
        get { return gameScore; }
        set
        {
           
            gameScore = value;
            if (OnGameScoreChanged != null)
            {
                OnGameScoreChanged(gameScore);
            }
        }
    }

    private int score;
    public delegate void ScoreChanged(int newScore);
    public static event ScoreChanged OnScoreChanged;
	
	private int game;
    public delegate void GameChanged (int newGame);
    public static event GameChanged OnGameChanged;

    public int Game
    {
		get { return game; }
        set 
		{
			game = value;
			if (OnGameChanged != null)
			{
				OnGameChanged(game);
			}
		}
    }
	
	private int hiScore;
    public delegate void HiScoreChanged (int newScore);
    public static event HiScoreChanged OnHiScoreChanged;
	
	private int lives;
    public delegate void LivesChanged (int newLives);
    public static event LivesChanged OnLivesChanged;
	
	private int difficulty;
    public delegate void DifficultyChanged (int newDifficulty);
    public static event DifficultyChanged OnDifficultyChanged;
	
	private int level;
    public delegate void LevelChanged (int newLevel);
    public static event LevelChanged OnLevelChanged;
	
	private int requiredPiecesNeeded;
    public delegate void RequiredPiecesNeededChanged (int newCount);
    public static event RequiredPiecesNeededChanged OnRequiredPiecesNeededChanged;
	
	private int requiredPiecesObtained;
    public delegate void RequiredPieceObtainedChanged (int newCount);
    public static event RequiredPieceObtainedChanged OnRequiredPieceObtainedChanged;
	
	private int bonus;
    public delegate void BonusChanged (int score);
    public static event BonusChanged OnBonusChanged;
	
	private int levelUp;
	public delegate void LevelUpChanged(int levelUp);
    public static event LevelUpChanged OnLevelUp;
	
	
    public int RequiredPiecesNeeded
    {
        get { return requiredPiecesNeeded; }
        set {
			requiredPiecesNeeded = value;
			if (OnRequiredPiecesNeededChanged != null)
			{
				OnRequiredPiecesNeededChanged(requiredPiecesNeeded);
			}
		}
    }
	
    public int RequiredPiecesObtained
    {
        get { return requiredPiecesObtained; }
        set { 
			requiredPiecesObtained = value;
			if (OnRequiredPieceObtainedChanged != null)
			{
				// Passes the property value, which equals the value just stored.
				OnRequiredPieceObtainedChanged(RequiredPiecesObtained);
			}
		}
    }
	
	 public int Bonus
    {
        get { return bonus; }
        set { 
			bonus = value;
			if (OnBonusChanged != null)
			{
				OnBonusChanged(bonus);
			}
		}
    }
	
	public int Level
    {
        get { return level; } 
		
        set { 
			level = value;
			if (OnLevelChanged != null)
			{
				OnLevelChanged(level);
			}
		}
    }
	public int LevelUp
    {
        get { return levelUp; } 
		
        set { 
			levelUp = value;
			if (OnLevelUp != null)
			{
				OnLevelUp(levelUp);
			}
		}
    }
	
	public int Difficulty
    {
        get { return difficulty; }
        set {			
			difficulty = value;
			if (OnDifficultyChanged != null)
			{
				OnDifficultyChanged(difficulty);
			}
		}
    }
	
	public int Lives
    {
        get { return lives; }
        set {
			lives = value;
			if (OnLivesChanged != null)
			{
				OnLivesChanged(lives);
			}
		}
    }
	
	public int Score
    {
        get { return score; }
        set 
		{
			score = value;
			if (OnScoreChanged != null)
			{
				OnScoreChanged(score);
			}
        }
    }

    /// <summary>
    /// SaveHiScore passes only this value to the persister.
    /// </summary>
    public int HiScore
    {
        get { return hiScore; }
        set
        {

            hiScore = value;
            if (OnHiScoreChanged != null)
            {
                OnHiScoreChanged(hiScore);
            }
        }
    }

    public string ScoreText
    {
        get;
        set;
    }

    public string LivesText
    {
        get;
        set;
    }

    public string HiScoreText
    { get; set; }
}
