/*
 * A level crossing. Once it is closed, any car entering the trigger is sent Slow, and the first
 * Locomotive to reach an open crossing closes it.
 */
using UnityEngine;

public class CrossingPiece : MonoBehaviour 
{
	public bool closed;

	public delegate void CrossingClose();
	public static event CrossingClose OnCrossingClose;

	/// <summary>
	/// Raises OnCrossingClose even when the crossing is already closed.
	/// </summary>
	public void Close()
	{
		closed = true;
		if (OnCrossingClose != null)
		{
			OnCrossingClose();
		}
	}	

	void OnTriggerEnter2D(Collider2D col)
	{
		if ((col.tag == "car") && (closed))
		{
			GameObject obj = col.gameObject;
			obj.SendMessage("Slow");			
		}

		if ((col.tag == "Locomotive") && (!closed))
		{
			closed = true;
			if (OnCrossingClose != null)
			{
				OnCrossingClose();
			}
		}
	}
}
