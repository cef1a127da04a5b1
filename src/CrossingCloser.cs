/*
 * Clicking this object's collider sends a Close message to the assigned crossing.
 */
using UnityEngine;
public class CrossingCloser : MonoBehaviour
{
	public GameObject crossing;

	private void OnMouseDown()
	{
		this.crossing.SendMessage("Close");
	}
}
