/*
 * Component with empty Start and Update, so it does nothing.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;


public class GameLaunchController : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () 
	{
	
	}

}
