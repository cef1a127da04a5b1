/*
 * Shows the latest locomotive and wagon speeds together in one GUIText, redrawing on either static
 * speed event.
 */
using UnityEngine;

public class SpeedTextListener : MonoBehaviour
{
    /// <summary>
    /// Each field keeps the last speed from its event so either handler can redraw both; until the
    /// first event of a kind arrives, that speed shows as 0.
    /// </summary>
    private float locoSpeed;
    private float wagonSpeed;


    private void OnEnable()
    {
        Train.OnChangeSpeed += new Train.SpeedChange(HandleOnChangeSpeed);
        Wagon.OnChangeSpeed += new Wagon.SpeedChange(HandleOnWagonChangeSpeed);
    }

    private void HandleOnWagonChangeSpeed(float speed)
    {
        wagonSpeed = speed;
        (GetComponent("GUIText") as GUIText).text = "Loco speed: " + locoSpeed + " Wagon Speed: " + wagonSpeed;
    }

    private void HandleOnChangeSpeed(float speed)
    {
        locoSpeed = speed;
        (GetComponent("GUIText") as GUIText).text = "Loco speed: " + locoSpeed + " Wagon Speed: " + wagonSpeed;
    }

    private void OnDisable()
    {
        Train.OnChangeSpeed -= new Train.SpeedChange(HandleOnChangeSpeed);
        Wagon.OnChangeSpeed -= new Wagon.SpeedChange(HandleOnWagonChangeSpeed);
    }

}
