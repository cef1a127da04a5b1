/*
 * Slows the locomotive across this piece. Entry reports -50 percent and spawns a SlowText prefab,
 * exit reports +100 percent, and the two flags pair each entry with one exit. Nothing happens
 * without a subscriber.
 */
using UnityEngine;

public class SlowTrackPiece : MonoBehaviour 
{	
	public delegate void SpeedChange(int changePercent); 
	public static event SpeedChange OnChangeSpeed;

	bool hasEntered;
	bool hasExited;

	GameObject text;

	void OnTriggerEnter2D(Collider2D col)
	{		
		if ((OnChangeSpeed != null) && (col.tag == "Locomotive") && (!hasEntered))
		{
			hasEntered = true;
			// Each pass has its own exit, which gives the speed back.
			hasExited = false;
			OnChangeSpeed(-50);

			GameObject temp = (GameObject)Resources.Load("SlowText");
			// Keeps at most one SlowText for this piece by removing the one from the previous
			// pass.
			Destroy(text);
			text = (GameObject)Instantiate(temp, new Vector3(transform.position.x, transform.position.y, 5), Quaternion.identity);
		}		
	}
	
	void OnDisable()
	{
		Destroy(text);
	}

	void OnTriggerExit2D(Collider2D col)
	{		
		if ((OnChangeSpeed != null) && (col.tag == "Locomotive") && (!hasExited))
		{
			hasExited = true;
			hasEntered = false;
			// For example, with a handler that adds this percent of the current speed, 4 drops to
			// 2 on entry and returns to 4 here.
			OnChangeSpeed(100);
		}		
	}
}
