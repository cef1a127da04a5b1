/*
 * Turns each car that enters around: it is rotated 180 degrees about local x, then moved 2.4 units
 * left if the quaternion's x is plus or minus 1, otherwise right.
 */
using UnityEngine;

public class TrafficGeneratorPiece : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{

	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.tag == "car")
		{
			col.transform.Rotate(new Vector3(180f, 0, 0), Space.Self);
			if (Mathf.Abs(col.transform.rotation.x) == 1)
			{
				col.transform.Translate(Vector3.left * 2.4f, Space.Self); 
			}
			else
			{
				col.transform.Translate(Vector3.right * 2.4f, Space.Self); 
			}
		}
	}
}
