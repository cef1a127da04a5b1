/*
 * Start caches the renderer and collider and starts Delay, which waits one second, raises OnBreak
 * and then enables both. Any collider entering the trigger raises OnExplode.
 */
using UnityEngine;
using System.Collections;

public class BrokenTrackPiece : MonoBehaviour 
{	
	public delegate void Explode();
	public static event Explode OnExplode;
	public delegate void Break();
	public static event Break OnBreak;

	SpriteRenderer myRenderer;
	BoxCollider2D myCollider;

	void Start()
	{
		myRenderer = gameObject.GetComponent<SpriteRenderer> ();
		myCollider = gameObject.GetComponent<BoxCollider2D> ();

		StartCoroutine (Delay ());
	}

	public IEnumerator Delay()
	{
		yield return new WaitForSeconds (1);
		if (OnBreak != null)
		{
			OnBreak ();
		}

		myCollider.enabled = true;
		myRenderer.enabled = true;
	}
	/// <summary>
	/// There is no tag check and no once-only guard, so every entry raises the event.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col)
	{
		if (OnExplode != null)
		{
			OnExplode ();
		}
	}	
}
