/*
 * A loose tile the player drags. Each drag frame reports the tile's cell through OnDragTile and
 * moves it under the cursor. Releasing the mouse reports the landing cell through OnDropTile. The
 * first Locomotive to enter raises OnExplode.
 */
using UnityEngine;

public class UnconnectedPiece : MonoBehaviour 
{
	public delegate void DragTile(int xIndex, int yIndex); 
	public static event DragTile OnDragTile;
	public delegate void DropTile(int xIndex, int yIndex); 
	public static event DropTile OnDropTile;

	bool OnlyOnce = true;
	public delegate void Explode();
	public static event Explode OnExplode;
	
	public int XIndex
	{
		get
		{
			float x = transform.position.x / GameBoardModel.Instance.scale;
			// RoundToInt sends halfway values to the even integer, so 2.5 gives cell 2 and 3.5
			// gives cell 4.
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

	void OnMouseDrag()
	{
		// The cell reported is the one from before this frame's move.
		OnDragTile(XIndex, YIndex);
		MoveToMouseAtSpecifiedDepth(1f);
	}
	
	void OnMouseUp()
	{
		OnDropTile(XIndex, YIndex);
	}
	
	void MoveToMouseAtSpecifiedDepth(float depth)
	{
		Vector3 screenPos = Input.mousePosition;
		screenPos.z = depth;
		
		Vector3 worldPos = Camera.main.ScreenToWorldPoint(screenPos);
		
		transform.position = new Vector3(worldPos.x, worldPos.y, worldPos.z);
	}

	void OnTriggerEnter2D(Collider2D col)
	{		
		if (OnlyOnce == true)
		{
			if (col.tag == "Locomotive")
			{
				if (OnExplode != null)
				{
					OnExplode ();
				}

				// Only a Locomotive uses up the single explosion; other colliders leave the flag
				// set.
				OnlyOnce = false;
			}
		}		
	}
}
