/*
 * A draggable track piece. On each drag frame it raises OnPieceDrag with itself and then follows
 * the cursor. Releasing the mouse raises OnPieceDrop with itself, and its cell comes from XIndex
 * and YIndex.
 */
using UnityEngine;

public class TrackPiece : MonoBehaviour 
{	
	public delegate void PieceDrag(TrackPiece gameObject); 
	public static event PieceDrag OnPieceDrag;
	public delegate void PieceDrop(TrackPiece gameObject); 
	public static event PieceDrag OnPieceDrop;

	public int XIndex
	{
		get
		{
			// Rounds the position over the board scale to the nearest cell; for example, y -2.2
			// with scale 2 gives -1.1, so -1.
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
		
	void OnMouseUp()
	{		
		OnPieceDrop(this);
	}

	void OnMouseDrag()
	{
		OnPieceDrag(this);
		MoveToMouseAtSpecifiedDepth(1f);
	}

	/// <summary>
	/// Converts the mouse position, placed depth units in front of the main camera, to world space
	/// and moves the piece there.
	/// </summary>
	void MoveToMouseAtSpecifiedDepth(float depth)
	{
		Vector3 screenPos = Input.mousePosition;
		screenPos.z = depth;
		
		Vector3 worldPos = Camera.main.ScreenToWorldPoint(screenPos);
		
		transform.position = new Vector3(worldPos.x, worldPos.y, worldPos.z);
	}
}
