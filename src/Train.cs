using UnityEngine;

public class Train : MonoBehaviour 
{
	public delegate void SpeedChange(float speed);
	public static event SpeedChange OnChangeSpeed;

	public float speed;
	/// <summary>
	/// Clamped to 0.8 to 10; the event reports the clamped value.
	/// </summary>
	public float Speed
	{
		get
		{
			return speed;
		}
		set
		{			
			speed = value;

			//max 10, min 0.8
			if (speed > 10f)
			{
				speed = 10f;
			}
			else if (speed < 0.8f)
			{
				speed = 0.8f;
			}

			//it stops issues where Speed must be called in Start as a way to avoid null reference exceptions, because event subscribing doesn't happen on time when Speed is set in the switch statement
			if (OnChangeSpeed != null)
			{
				OnChangeSpeed (speed);
			}

			// Engine pitch follows speed, e.g. 1.8 gives pitch 1 and 3.6 gives pitch 2.
			GetComponent<AudioSource>().pitch = speed / 1.8f;
		}
	}

	void Start()
	{
		// Passing the inspector value through the setter clamps it and sets the audio pitch.
		Speed = speed;
	}

	void Update()
	{
		transform.Translate(new Vector3(0, speed * Time.deltaTime, 0));
	}

	void OnEnable()
	{ 
		//just keep it subscribing to methods in SlowTrackPiece and SpeedButtonController
		SlowTrackPiece.OnChangeSpeed += new SlowTrackPiece.SpeedChange(HandleOnChangeSpeed);
		SpeedButtonController.OnChangeSpeed += new SpeedButtonController.SpeedChange(HandleOnChangeSpeed);
		FastTrackPiece.OnChangeSpeed += new FastTrackPiece.SpeedChange(HandleOnChangeSpeed);
	}

	void HandleOnChangeSpeed (int changePercent)
	{
		// Integer percent used as a float; e.g. speed 4 with -50 gives 2.
		Speed = speed + ((speed * changePercent) / 100);
	}

	/// <summary>
	/// Unsubscribing matters because the events are static and would keep hold of a disabled train.
	/// </summary>
	void OnDisable()
	{		
		SlowTrackPiece.OnChangeSpeed -= new SlowTrackPiece.SpeedChange(HandleOnChangeSpeed);
		SpeedButtonController.OnChangeSpeed -= new SpeedButtonController.SpeedChange(HandleOnChangeSpeed);
		FastTrackPiece.OnChangeSpeed -= new FastTrackPiece.SpeedChange(HandleOnChangeSpeed);
	}
}
