/*
 * A board tile that reports its grid cell through OnTurnTile when clicked, and raises OnExplode if
 * the first collider to enter it is a Locomotive.
 */
using UnityEngine;

public class TilePiece : MonoBehaviour 
{
	public delegate void TurnTile(int xIndex, int yIndex); 
	public static event TurnTile OnTurnTile;
	public delegate void Explode();
	public static event Explode OnExplode;

	bool OnlyOnce = true;

	public int XIndex
	{
		get
		{
			// The cell is the position divided by the board scale, rounded; for example, x 4.6
			// with scale 1.5 gives 3.07, so 3.
			float x = transform.position.x / GameBoardModel.Instance.scale;
			int xIndex = Mathf.RoundToInt(x);
			return xIndex;
		}
	}
	
	public int YIndex
	{
		get
		{
			float y = transform.position.y / GameBoardModel.Instance.scale;
			int yIndex = Mathf.RoundToInt(y);
			return yIndex;
		}
	}

	void OnMouseDown()
	{
		OnTurnTile (XIndex, YIndex);
	}

	void OnTriggerEnter2D(Collider2D col)
	{		
		if (OnlyOnce)
		{
			if (col.tag == "Locomotive")
			{
				if (OnExplode != null)
				{
					OnExplode ();
				}
			}
			
			// This flag is set for any collider, so a non-locomotive arriving first prevents any
			// explosion later.
			OnlyOnce = false;
		}
	}
}
