/*
 * Gives a one-time bonus on the first Locomotive entry into the trigger: it raises OnBonus with
 * 500, hides the child sprites whose sprite is named star, and spawns a BonusText prefab at the
 * piece's x and y with z 5.
 */
using UnityEngine;

public class BonusTrackPiece : MonoBehaviour 
{	
	bool hasEntered;
	GameObject text;

	public delegate void Bonus(int bonus); 
	public static event Bonus OnBonus;

	void OnTriggerEnter2D(Collider2D col)
	{		
		if ((col.tag == "Locomotive") && (!hasEntered))
		{
			if (OnBonus != null)
			{
				OnBonus (500);
			}

			hasEntered = true;

			SpriteRenderer[] children = gameObject.GetComponentsInChildren<SpriteRenderer>();
			foreach (SpriteRenderer child in children)
			{
				if ((child.sprite.name == "star"))
				{
					child.enabled = false;
				}
			}

			GameObject temp = (GameObject)Resources.Load("BonusText");
			text = (GameObject)Instantiate(temp, new Vector3(transform.position.x, transform.position.y, 5), Quaternion.identity);
		}		
	}

	/// <summary>
	/// The spawned text is removed whenever the piece is disabled.
	/// </summary>
	void OnDisable()
	{
		Destroy(text);
	}
}
