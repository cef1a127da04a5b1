/*
 * Blinks the object by switching its scale between zero and its starting scale every delay
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class PulseOnOff : MonoBehaviour 
{
	public float delay = .5f;
	
	
	void Start () 
	{	
		StartCoroutine (OnOff ());
	}
	
	public IEnumerator OnOff()
	{		
		// Captured once, so any later scale change is overwritten at the next restore.
		Vector3 size = gameObject.transform.localScale;
		bool isOn = true;
		
		while (true)
		{
			if (isOn)
			{
				gameObject.transform.localScale = new Vector3 (0, 0, 0);
			}
			else
			{
				gameObject.transform.localScale = size;
			}
			
			isOn = !isOn;
			yield return new WaitForSeconds (delay);
		}
	}	
}
