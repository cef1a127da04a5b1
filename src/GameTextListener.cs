/*
 * Shows GameStatisticsModel's game number, plus one so 0 reads "Game: 1", in this object's Text,
 * listening only while enabled.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameTextListener : MonoBehaviour
{
	private void OnEnable()
	{
		GameStatisticsModel.OnGameChanged += new GameStatisticsModel.GameChanged(this.HandleOnGameChanged);
	}

	private void OnDisable()
	{
		GameStatisticsModel.OnGameChanged -= new GameStatisticsModel.GameChanged(this.HandleOnGameChanged);
	}

	private void HandleOnGameChanged(int newGame)
	{
		newGame++;
		(base.GetComponent("Text") as Text).text = "Game: " + newGame.ToString();
	}
}
