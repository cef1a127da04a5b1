using UnityEngine;

public class SavedPieceBoardBackingPiece : MonoBehaviour 
{
	public delegate void ChangePosition(float x, float y); 
	public static event ChangePosition OnChangePosition;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Reports the position every frame, whether it changed or not.
		if (OnChangePosition != null)
		{
			OnChangePosition(transform.position.x, transform.position.y);
		}

	}
}
