/*
 * Alternates the first two child lights once a second, forever, starting with the first one on.
 */
using UnityEngine;
using System.Collections;

public class PulseLights : MonoBehaviour 
{
	Light[] lights;
	
	void Start () 
	{
		// The toggling needs at least two Light components in the children.
		lights = GetComponentsInChildren<Light>();
		StartCoroutine(ToggleLight());
	}
	
	public IEnumerator ToggleLight()
	{
		bool isLeft = true;
		
		while (true)
		{
			if (isLeft)
			{
				lights[0].enabled = true;
				lights[1].enabled = false;
			}
			else
			{
				lights[0].enabled = false;
				lights[1].enabled = true;
			}

			isLeft = !isLeft;

			yield return new WaitForSeconds(1f);
		}
	}
}
