/*
 * Writes "Score: " plus the new value into this object's UI Text each time GameStatisticsModel
 * raises its static score event, listening only while enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreTextListener : MonoBehaviour
{

    private void OnEnable()
    {
        GameStatisticsModel.OnScoreChanged += new GameStatisticsModel.ScoreChanged(HandleOnScoreChanged);
    }

    private void OnDisable()
    {
        GameStatisticsModel.OnScoreChanged -= new GameStatisticsModel.ScoreChanged(HandleOnScoreChanged);
    }

    private void HandleOnScoreChanged(int newScore)
    {
        (GetComponent("Text") as Text).text = "Score: " + newScore.ToString();
    }

}
