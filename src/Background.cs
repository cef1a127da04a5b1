/*
 * Raises the static OnExplode event the first time a collider tagged Locomotive enters this
 * object's 2D trigger.
 */
using UnityEngine;

public class Background : MonoBehaviour 
{		
	bool OnlyOnce = true;
	public delegate void Explode();
	public static event Explode OnExplode;

	void OnTriggerEnter2D(Collider2D col)
	{		
		if ((OnlyOnce) && (col.tag == "Locomotive"))
		{
			if (OnExplode != null)
			{
				OnExplode ();
			}

			OnlyOnce = false;
		}		
	}
}
