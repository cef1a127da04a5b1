/*
 * Writes each level GameStatisticsModel reports into this object's Text, adding one so level 0
 * shows "Level: 1"; it listens only while enabled.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelTextListener : MonoBehaviour
{
	private void OnEnable()
	{
		GameStatisticsModel.OnLevelChanged += new GameStatisticsModel.LevelChanged(this.GameStatisticsModel_OnLevelChanged);
	}

	private void GameStatisticsModel_OnLevelChanged(int newLevel)
	{
		newLevel++;
		(base.GetComponent("Text") as Text).text = "Level: " + newLevel.ToString();
	}

	private void OnDisable()
	{
		GameStatisticsModel.OnLevelChanged -= new GameStatisticsModel.LevelChanged(this.GameStatisticsModel_OnLevelChanged);
	}
}
