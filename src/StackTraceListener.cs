/*
 * Displays the stack trace from any of three static error events, raised by GameController,
 * ViewRenderer and View, in this object's UI Text, each new error replacing the previous one. All
 * three handlers put the same "Score: " text ahead of the trace, and all three subscriptions are
 * dropped in OnDisable.
 */
using UnityEngine;
using UnityEngine.UI;


public class StackTraceListener : MonoBehaviour
{

    private void OnEnable()
    {
        GameController.OnError += new GameController.Error(GameController_OnError);
        ViewRenderer.OnError += new ViewRenderer.Error(this.ViewRenderer_OnError);
        View.OnError += new View.Error(this.View_OnError);
    }

    private void View_OnError(string stackTrace)
    {
        (GetComponent("Text") as Text).text = "Score: " + stackTrace.ToString();
    }

    private void ViewRenderer_OnError(string stackTrace)
    {
        (GetComponent("Text") as Text).text = "Score: " + stackTrace.ToString();
    }

    private void GameController_OnError(string stackTrace)
    {
        (GetComponent("Text") as Text).text = "Score: " + stackTrace.ToString();
    }

    private void OnDisable()
    {
        GameController.OnError -= new GameController.Error(GameController_OnError);
        ViewRenderer.OnError -= new ViewRenderer.Error(this.ViewRenderer_OnError);
        View.OnError -= new View.Error(this.View_OnError);
    }

}
