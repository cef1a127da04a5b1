/*
 * Raises the static OnInstatiate event once, when the piece starts.
 */
using UnityEngine;

public class ObstacleTrackPiece : MonoBehaviour 
{
	public delegate void Instatiate(); 
	public static event Instatiate OnInstatiate;

	void Start()
	{
		if (OnInstatiate != null)
		{
			OnInstatiate ();
		}
	}
}
