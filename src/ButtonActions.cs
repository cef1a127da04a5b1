/*
 * Click handlers for menu objects, each switching scenes by name with Application.LoadLevel; Unity
 * only calls OnMouseDown on objects with a collider. The back button also moves on to Instructions
 * by itself after ten seconds, and the new-game button resets the shared statistics first.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class AboutButtonHandler : MonoBehaviour {

	void OnMouseDown () {
        Application.LoadLevel("About");
	}
}

public class BackButtonHandler : MonoBehaviour
{

    void Start()
    {
        StartCoroutine(DisplayInstructions());
    }

	void OnMouseDown () {
        Application.LoadLevel("StartScreen");
	}

    IEnumerator DisplayInstructions()
    {
        yield return new WaitForSeconds(10);
        Application.LoadLevel("Instructions");
    }
}
public class InstructionsButtonHandler : MonoBehaviour
{

	void OnMouseDown()
	{
		Application.LoadLevel("Instructions");
	}
}
 
public class NewGameButton : MonoBehaviour
{

    void OnMouseDown()
    {
        GameStatisticsModel GSM = GameStatisticsModel.Instance;
        // Delete clears the old statistics before Initialise, and Save then writes the fresh
        // values, so a later Load, such as the one in the level constructors, reads the reset
        // state.
        GSM.Delete();
        // As the launch screen's New Game does, so the board scene loads a fresh game with 4 lives.
        GSM.Initialise();
        GSM.Save();
        Application.LoadLevel("GameBoardStaging");
    }

}
