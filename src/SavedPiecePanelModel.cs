/*
 * Holds the counts and maximums of saved slow and cloud pieces, the two pieces themselves, and the
 * last reported positions of two backing pieces. Each count setter stores the value and then
 * raises a matching static event with it, which the panel listeners turn into count/maximum text.
 * The constructor subscribes to the static position events of SavedPieceBoardBackingPiece and
 * SavedPieceCloudBackingPiece, so positions read 0 until one of those fires. Grid coordinates for
 * the first backing piece are derived by dividing by the board scale and rounding.
 */
using UnityEngine;

public class SavedPiecePanelModel
{
	public delegate void slowPieceCountChanged(int count);
	public delegate void cloudPieceCountChanged(int count);
	public delegate void slowPieceMaximunCountChanged(int count);
	public delegate void cloudPieceMaximunCountChanged(int count);
	/// <summary>
	/// The events are static, so a setter on any instance notifies every subscriber.
	/// </summary>
	public static event slowPieceCountChanged OnSlowPieceCountChanged;
	public static event cloudPieceCountChanged OnCloudPieceCountChanged;
    public static event slowPieceMaximunCountChanged OnSlowPieceMaximumCountChanged;
	public static event cloudPieceMaximunCountChanged OnCloudPieceMaximumCountChanged;

	private float firstBackingPieceX;
	private float firstBackingPieceY;
	private float secondBackingPieceX;
	private float secondBackingPieceY;
	private int slowPieceCount;
	private int cloudPieceCount;
	private int slowPieceMaximumCount;
	private int cloudPieceMaximumCount;
	private GamePieceModel slowGamePiece;
	private GamePieceModel cloudGamePiece;

	/// <summary>
	/// Fields are assigned directly rather than through the properties, so no change events fire
	/// for the starting values.
	/// </summary>
	public SavedPiecePanelModel(int slowPieceCount, int cloudPieceCount, int slowPieceMaximumCount, int cloudPieceMaximumCount)
	{
		// Each instance attaches to these static events and nothing in this class detaches it, so
		// every instance created keeps receiving position updates.
		SavedPieceBoardBackingPiece.OnChangePosition += new SavedPieceBoardBackingPiece.ChangePosition(HandleOnChangePosition);
		SavedPieceCloudBackingPiece.OnChangePosition += new SavedPieceCloudBackingPiece.ChangePosition(SavedPieceCloudBackingPiece_OnChangePosition);
		this.slowPieceCount = slowPieceCount;
		this.cloudPieceCount = cloudPieceCount;
		this.slowPieceMaximumCount = slowPieceMaximumCount;
		this.cloudPieceMaximumCount = cloudPieceMaximumCount;
	
	}

	/// <summary>
	/// The cloud backing piece's position goes into the second pair, and the board backing piece's
	/// into the first.
	/// </summary>
	private void SavedPieceCloudBackingPiece_OnChangePosition(float x, float y)
	{
		secondBackingPieceX = x;
		secondBackingPieceY = y;
	}

	private void HandleOnChangePosition(float x, float y)
	{
		firstBackingPieceX = x;
		firstBackingPieceY = y;
	}

	public GamePieceModel SlowGamePiece
	{
		get
		{
			return this.slowGamePiece;
		}
		set
		{
			this.slowGamePiece = value;
		}
	}

	public GamePieceModel CloudGamePiece
	{
		get
		{
			return this.cloudGamePiece;
		}
		set
		{
			this.cloudGamePiece = value;
		}
	}
	public int SlowPieceMaximumCount
	{
		get
		{
			return this.slowPieceMaximumCount;
		}
		set
		{
			this.slowPieceMaximumCount = value;
            // The null check skips the raise when no listener is attached; the event fires even
            // when the new value equals the old one.
            if (OnSlowPieceMaximumCountChanged!=null)
            {
                OnSlowPieceMaximumCountChanged(this.slowPieceMaximumCount);
            }
		}
	}
	public int CloudPieceMaximumCount
	{
		get
		{
			return this.cloudPieceMaximumCount;
		}
		set
		{
			this.cloudPieceMaximumCount = value;
			if (OnCloudPieceMaximumCountChanged != null)
			{
				OnCloudPieceMaximumCountChanged(this.cloudPieceMaximumCount);
			}
		}
	}
	public int SlowPieceCount
    {
        get
        {
            return this.slowPieceCount;
        }
        set
        {
            this.slowPieceCount = value;
            if (OnSlowPieceCountChanged != null)
            {
                OnSlowPieceCountChanged(this.slowPieceCount);
            }

        }
    }

	public int CloudPieceCount
	{
		get
		{
			return this.cloudPieceCount;
		}
		set
		{
			this.cloudPieceCount = value;
			if (OnCloudPieceCountChanged != null)
			{
				OnCloudPieceCountChanged(this.cloudPieceCount);
			}

		}
	}


	public float SecondBackingPieceX
	{
		get
		{
			return this.secondBackingPieceX;
		}
	}

	public float SecondBackingPieceY
	{
		get
		{
			return this.secondBackingPieceY;
		}
	}

	public float FirstBackingPieceX
	{
		get
		{
			return this.firstBackingPieceX;
		}
	}

	public float FirstBackingPieceY
	{
		get
		{
			return this.firstBackingPieceY;
		}
	}

	/// <summary>
	/// Divides by GameBoardModel.Instance.scale and rounds to nearest: x 2.6 with scale 0.5 gives
	/// 5.2, so 5. Mathf.RoundToInt sends exact halves to the even integer, so 2.5 gives 2.
	/// </summary>
	public int FirstBackingPieceGameGridX
	{
		get
		{
			float v = (this.firstBackingPieceX / GameBoardModel.Instance.scale);
			int rounded = Mathf.RoundToInt(v);
			return rounded;
		}
	}

	public int FirstBackingPieceGameGridY
	{
		get
		{
			float v = (this.firstBackingPieceY / GameBoardModel.Instance.scale);
			int rounded = Mathf.RoundToInt(v);
			return rounded;
		}
	}
}
