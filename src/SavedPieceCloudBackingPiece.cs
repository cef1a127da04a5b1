using UnityEngine;

public class SavedPieceCloudBackingPiece : MonoBehaviour 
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
		// Reports the position every frame to any subscriber.
		if (OnChangePosition != null)
		{
			OnChangePosition(transform.position.x, transform.position.y);
		}
	
	}
}
