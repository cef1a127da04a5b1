/*
 * A click loads GameLaunch; otherwise the StartScreen scene loads after ten seconds.
 */
using UnityEngine;
using System.Collections;

public class StartButtonFromInstructionsHandler : MonoBehaviour {


	void Start() 
	{
		StartCoroutine(DisplayInstructions());
	}

	void OnMouseDown() 
	{
		Application.LoadLevel("GameLaunch");
	}

	IEnumerator DisplayInstructions() 
	{
		yield return new WaitForSeconds(10);
		Application.LoadLevel("StartScreen");
	}
}
