/*
 * Moves the wagon along its local x axis each frame at the current speed. Percentage speed events
 * from three sources are turned into clamped changes, which are then rebroadcast through
 * OnChangeSpeed.
 */
using UnityEngine;

public class Wagon : MonoBehaviour
{
	public static event SpeedChange OnChangeSpeed;
	public delegate void SpeedChange(float speed);

	public float speed;
	public float Speed
	{
		get { return speed; }
		// Clamps to 0.8–10; the event reports the clamped value.
		set
		{
			speed = value;
			if (speed > 10f)
			{
				speed = 10f;
			}
			else if (speed < 0.8f)
			{
				speed = 0.8f;
			}
			if (OnChangeSpeed != null)
			{
				OnChangeSpeed(speed);
			}
		}
	}

	void Start()
	{
		// Reassigning through the property clamps the inspector value and announces the starting
		// speed to listeners.
		Speed = speed;
	}

	void Update()
	{
		transform.Translate(new Vector3(speed * Time.deltaTime, 0f));
	}

	void OnEnable()
	{
		SlowTrackPiece.OnChangeSpeed += HandleOnChangeSpeed;
		SpeedButtonController.OnChangeSpeed += HandleOnChangeSpeed;
		FastTrackPiece.OnChangeSpeed += HandleOnChangeSpeed;
	}

	void HandleOnChangeSpeed(int changePercent)
	{
		// Relative change: speed 4 with −50 gives 2; speed 1 with −50 gives 0.5, which the setter
		// raises to 0.8.
		Speed = speed + (speed * changePercent / 100);
	}

	void OnDisable()
	{
		SlowTrackPiece.OnChangeSpeed -= HandleOnChangeSpeed;
		SpeedButtonController.OnChangeSpeed -= HandleOnChangeSpeed;
		FastTrackPiece.OnChangeSpeed -= HandleOnChangeSpeed;
	}
}
