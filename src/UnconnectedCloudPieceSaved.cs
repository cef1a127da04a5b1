/*
 * A saved cloud piece the player drags. On each drag frame it raises OnDragSavedPiece with its
 * current cell and then follows the cursor at depth 1. Releasing the mouse raises OnDropSavedPiece
 * with the cell where it landed.
 */
using UnityEngine;

public class UnconnectedCloudPieceSaved : MonoBehaviour 
{
	public delegate void DragSavedPiece(int xIndex, int yIndex); 
	public static event DragSavedPiece OnDragSavedPiece;
	public delegate void DropSavedPiece(int xIndex, int yIndex); 
	public static event DropSavedPiece OnDropSavedPiece;

	public int XIndex
	{
		get
		{
			// The nearest grid cell; for example, x 7.4 with scale 2 gives 3.7, rounded to 4.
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

	void OnMouseDrag()
	{
		// Raised before the move, so the cell reported is the one from the previous frame.
		OnDragSavedPiece(XIndex, YIndex);
		MoveToMouseAtSpecifiedDepth(1f);
	}

	void OnMouseUp()
	{
		OnDropSavedPiece(XIndex, YIndex);
	}
	
	void MoveToMouseAtSpecifiedDepth(float depth)
	{
		Vector3 screenPos = Input.mousePosition;
		screenPos.z = depth;
		
		Vector3 worldPos = Camera.main.ScreenToWorldPoint(screenPos);
		
		transform.position = new Vector3(worldPos.x, worldPos.y, worldPos.z);
	}	
}
