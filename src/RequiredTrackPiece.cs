/*
 * Marks a required piece as reached on the first Locomotive entry: it raises OnRequired, hides the
 * child sprites named Arrow, and spawns a SuccessText prefab at the piece's x and y with z 5. The
 * text is removed when the piece is disabled.
 */
using UnityEngine;

public class RequiredTrackPiece : MonoBehaviour 
{
	bool hasEntered;
	GameObject text;

	public delegate void Required(); 
	public static event Required OnRequired;

	void OnTriggerEnter2D(Collider2D col)
	{		
		if ((col.tag == "Locomotive") && (!hasEntered))
		{
			if (OnRequired != null)
			{
				OnRequired ();
			}

			hasEntered = true;

			SpriteRenderer[] children = gameObject.GetComponentsInChildren<SpriteRenderer>();
			foreach (SpriteRenderer child in children)
			{
				if ((child.sprite.name == "Arrow"))
				{
					child.enabled = false;
				}
			}

			GameObject temp = (GameObject)Resources.Load("SuccessText");
			text = (GameObject)Instantiate(temp, new Vector3(transform.position.x, transform.position.y, 5), Quaternion.identity);
		}		
	}


	void OnDisable()
	{
		Destroy(text);
	}
}
