/*
 * Turns cars around on entry: each is flipped 180 degrees about local x, then shifted 2.4 units
 * left or right depending on its rotation's y.
 */
using UnityEngine;

public class TrafficGeneratorHorizontal : MonoBehaviour 
{	
	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.tag == "car")
		{
			col.transform.Rotate(new Vector3(180f, 0, 0), Space.Self);
			if (col.transform.rotation.y > .1)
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
