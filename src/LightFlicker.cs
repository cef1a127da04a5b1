/*
 * Turns the child light on at Start, waits a random 0 to 5 whole seconds, then toggles it 60 times
 * at random gaps of 0.50 to 0.99 seconds. The light is left off at the end.
 */
using UnityEngine;
using System.Collections;

public class LightFlicker : MonoBehaviour 
{	
	
	void Start () 
	{
		Light light = GetComponentInChildren<Light>();
		light.enabled = true;
		
		StartCoroutine (Pause ());
	}
	
	public IEnumerator Pause()
	{
		int startTime = Random.Range(0, 6);
		
		yield return new WaitForSeconds (startTime);
		
		StartCoroutine(Flicker());
	}
	
	public IEnumerator Flicker()
	{
		Light light = GetComponentInChildren<Light>();

		light.enabled = false;
		
		// The first toggle turns the light on again at once, undoing the line above.
		bool isOn = true;
		
		for (int i = 0; i < 60; i++)
		{
			int interval = Random.Range(50, 100);
			float fInterval = interval / 100f; 
			
			light.enabled = isOn;		
			isOn = !isOn;
			
			yield return new WaitForSeconds (fInterval);
		}
		
		light.enabled = false;
	}
}
