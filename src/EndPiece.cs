/*
 * Raises OnSuccess when any collider not tagged cloud enters the trigger.
 */
using UnityEngine;

public class EndPiece : MonoBehaviour 
{	
	public delegate void Success(); 
	public static event Success OnSuccess;

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.tag != "cloud")
		{
			OnSuccess();
		}
	}
}
