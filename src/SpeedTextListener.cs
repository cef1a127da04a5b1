using UnityEngine;

public class SpeedTextListener : MonoBehaviour
{
    /// <summary>
    /// Both speeds are cached so one text can show the last known locomotive and wagon speed
    /// together; each starts at 0 until its event fires.
    /// </summary>
    private float locoSpeed;
    private float wagonSpeed;


    private void OnEnable()
    {
        Train.OnChangeSpeed += new Train.SpeedChange(HandleOnChangeSpeed);
        Wagon.OnChangeSpeed += new Wagon.SpeedChange(HandleOnChangeSpeed1);
    }

    private void HandleOnChangeSpeed1(float speed)
    {
        Component textComponent = GetComponent("GUIText");
        wagonSpeed = speed;
        (textComponent as GUIText).text = "Loco speed: " + locoSpeed + " Wagon Speed: " + wagonSpeed;
    }

    private void HandleOnChangeSpeed(float speed)
    {
        Component textComponent = GetComponent("GUIText");
        locoSpeed = speed;
        (textComponent as GUIText).text = "Loco speed: " + locoSpeed + " Wagon Speed: " + wagonSpeed;
    }

    private void OnDisable()
    {
        Train.OnChangeSpeed -= new Train.SpeedChange(HandleOnChangeSpeed);
        Wagon.OnChangeSpeed -= new Wagon.SpeedChange(HandleOnChangeSpeed1);
    }

}
