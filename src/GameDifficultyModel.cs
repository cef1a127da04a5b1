/*
 * Holds the names of three difficulty levels as plain strings.
 */
using UnityEngine;

public class GameDifficultyModel{

	public string EasyString = "Easy";
	public string MediumString = "Medium";
	public string HardString = "Hard";

	public GameDifficultyModel(){}
}
