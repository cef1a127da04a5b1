using UnityEngine;

/// <summary>
/// MonoBehaviour whose Start and Update do nothing.
/// </summary>
public class GameLaunchModel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
