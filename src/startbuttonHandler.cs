/*
 * A click loads GameLaunch; left alone for ten seconds, it loads the Instructions scene instead.
 */
using UnityEngine;
using System.Collections;

public class startbuttonHandler : MonoBehaviour {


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
		Application.LoadLevel("Instructions");
	}
}
