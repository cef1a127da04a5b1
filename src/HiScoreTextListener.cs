/*
 * Writes each high score GameStatisticsModel reports into this object's Text as "Hi Score: n",
 * listening only while enabled.
 */
using UnityEngine;
using UnityEngine.UI;
public class HiScoreTextListener : MonoBehaviour
{
	private void OnEnable()
	{
		GameStatisticsModel.OnHiScoreChanged += new GameStatisticsModel.HiScoreChanged(this.HandleOnHiScoreChanged);
	}

	private void OnDisable()
	{
		GameStatisticsModel.OnHiScoreChanged -= new GameStatisticsModel.HiScoreChanged(this.HandleOnHiScoreChanged);
	}

	private void HandleOnHiScoreChanged(int newScore)
	{
		(base.GetComponent("Text") as Text).text = "Hi Score: " + newScore.ToString();
	}
}
