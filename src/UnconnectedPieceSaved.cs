/*
 * A saved piece the player drags. On each drag frame it raises OnDragSavedPiece with its current
 * cell and then follows the cursor at depth 1. Releasing the mouse raises OnDropSavedPiece with
 * the cell where it landed.
 */
using UnityEngine;

public class UnconnectedPieceSaved : MonoBehaviour 
{
	public delegate void DragSavedPiece(int xIndex, int yIndex); 
	public static event DragSavedPiece OnDragSavedPiece;
	public delegate void DropSavedPiece(int xIndex, int yIndex); 
	public static event DropSavedPiece OnDropSavedPiece;

	public int XIndex
	{
		get
		{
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
		// Raised before the move, so handlers get the cell from the previous frame.
		OnDragSavedPiece(XIndex, YIndex);
		MoveToMouseAtSpecifiedDepth(1f);
	}

	void OnMouseUp()
	{
		OnDropSavedPiece(XIndex, YIndex);
	}
	
	void MoveToMouseAtSpecifiedDepth(float depth)
	{
		// Depth 1 puts the piece one unit in front of the main camera after the conversion to
		// world space.
		Vector3 screenPos = Input.mousePosition;
		screenPos.z = depth;
		
		Vector3 worldPos = Camera.main.ScreenToWorldPoint(screenPos);
		
		transform.position = new Vector3(worldPos.x, worldPos.y, worldPos.z);
	}
}
