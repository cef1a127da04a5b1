/*
 * Keeps a UI Text on the same GameObject showing the lives count, subscribing to
 * GameStatisticsModel's static event only while this object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;


public class LivesListener : MonoBehaviour {

		
	void OnEnable(){		
		GameStatisticsModel.OnLivesChanged += HandleOnLivesChanged;
	}
	
	void OnDisable(){
		GameStatisticsModel.OnLivesChanged -= HandleOnLivesChanged;
	}
	
	void HandleOnLivesChanged (int newLives)
	{
		var text = GetComponent ("Text") as Text;
		text.text = "Lives: " + newLives;
	}
}
