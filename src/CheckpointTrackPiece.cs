/*
 * Marks a checkpoint on the first Locomotive entry: it raises OnCheckPoint, hides the child
 * sprites whose sprite is named checkPoint, and spawns a CheckpointText prefab at the piece's x
 * and y with z 5. The text is removed when the piece is disabled.
 */
using UnityEngine;

public class CheckpointTrackPiece : MonoBehaviour 
{	
	bool hasEntered;
	GameObject text;

	public delegate void CheckPoint(); 
	public static event CheckPoint OnCheckPoint;

	void OnTriggerEnter2D(Collider2D col)
	{		
		if ((col.tag == "Locomotive") && (!hasEntered))
		{
			if (OnCheckPoint != null)
			{
				OnCheckPoint ();
			}

			hasEntered = true;

			SpriteRenderer[] children = gameObject.GetComponentsInChildren<SpriteRenderer>();
			foreach (SpriteRenderer child in children)
			{
				if ((child.sprite.name == "checkPoint"))
				{
					child.enabled = false;
				}
			}

			GameObject temp = (GameObject)Resources.Load("CheckpointText");
			text = (GameObject)Instantiate(temp, new Vector3(transform.position.x, transform.position.y, 5), Quaternion.identity);
		}		
	}

	void OnDisable()
	{
		Destroy(text);
	}
}
