/*
 * Moves a car along its local y axis each frame at speed. A closed car sends Slow to any car that
 * enters its trigger. A locomotive or wagon hitting the car raises OnCarExplodes with the car's
 * position and destroys it.
 */
using UnityEngine;

public class Car : MonoBehaviour 
{
	public delegate void SpeedChange(float speed);
	public static event SpeedChange OnChangeSpeed;

	public float speed;
	public bool closed;
	public float Speed
	{
		get
		{
			return speed;
		}
		// Only writes through Speed raise OnChangeSpeed; Slow sets the field directly and raises
		// nothing.
		set
		{			
			speed = value;			
			if (OnChangeSpeed != null)
			{
				OnChangeSpeed(speed);
			}
		}
	}

	public void Slow()
	{
		speed = 0f;
		closed = true;
	}	

	void Update()
	{
		transform.Translate(new Vector3(0, speed * Time.deltaTime, 0));
	}

	public delegate void CarExplodes(float x, float y, float z);
	public static event CarExplodes OnCarExplodes;

	void OnTriggerEnter2D(Collider2D col)
	{
		// The stop spreads along the road: the arriving car is closed too, so it stops the car
		// behind it.
		if ((col.tag == "car") && (closed))
		{
			GameObject obj = col.gameObject;
			obj.SendMessage("Slow");			
		}

		if ((col.tag == "Locomotive") || (col.tag == "Wagon"))
		{
			if (OnCarExplodes != null)
			{
				OnCarExplodes(gameObject.transform.position.x,
				              gameObject.transform.position.y,
				              gameObject.transform.position.z);
			}

			Destroy(gameObject);
		}
	}
}
