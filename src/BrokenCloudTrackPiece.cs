/*
 * Raises OnBreakCloud when a Locomotive enters the trigger; with no subscriber, neither flag
 * changes.
 */
using UnityEngine;

public class BrokenCloudTrackPiece : MonoBehaviour 
{	
	bool hasEntered;
	bool hasExited;

	public delegate void BreakCloud(); 
	public static event BreakCloud OnBreakCloud;
	
	void OnTriggerEnter2D(Collider2D col)
	{
		if ((OnBreakCloud != null) && (col.tag == "Locomotive") && (!hasEntered))
		{
			hasEntered = true;
			OnBreakCloud ();
		}		
	}

	void OnTriggerExit2D(Collider2D col)
	{
		if ((OnBreakCloud != null) && (col.tag == "Locomotive") && (!hasExited))
		{
			hasExited = true;
			// Lets a later entry raise the event again; hasExited stays set, so this happens once.
			hasEntered = false;
		}
	}
}
