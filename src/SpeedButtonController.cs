/*
 * A click on this object's collider raises the static OnChangeSpeed event with 200, when anything
 * subscribes.
 */
using UnityEngine;
public class SpeedButtonController : MonoBehaviour
{
	public delegate void SpeedChange(int changePercent);

	public static event SpeedButtonController.SpeedChange OnChangeSpeed;

	public void OnMouseDown()
	{
		if (SpeedButtonController.OnChangeSpeed != null)
		{
			SpeedButtonController.OnChangeSpeed.Invoke(200);
		}
	}
}
