using UnityEngine;

public class FastTrackPiece : MonoBehaviour 
{
	public delegate void Instatiate(); 
	public static event Instatiate OnInstatiate;
	public delegate void SpeedChange(int changePercent); 
	public static event SpeedChange OnChangeSpeed;

	bool hasEntered;
	bool hasExited;

	GameObject text;

	void Start()
	{
		if (OnInstatiate != null)
		{
			OnInstatiate ();
		}
	}

	void OnTriggerEnter2D(Collider2D col)
	{		
		if ((OnChangeSpeed != null) && (col.tag == "Locomotive") && (!hasEntered))
		{
			hasEntered = true;
			// Each pass has its own exit, which takes the boost back.
			hasExited = false;
			// Entry adds 150 percent, e.g. speed 2 becomes 5, before Train clamps the result.
			OnChangeSpeed(150);

			GameObject temp = (GameObject)Resources.Load("FastText");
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
			// Clearing hasEntered permits the next pass's boost; hasExited stops a second exit
			// from the same pass.
			hasEntered = false;
			// Exit removes 50 percent, e.g. 5 becomes 2.5, so the net effect is not a full undo.
			OnChangeSpeed(-50);
		}		
	}
}
