using UnityEngine;

public class Cloud : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Drifts left at 2 world units per second regardless of frame rate.
		transform.Translate(new Vector3(-2 * Time.deltaTime, 0, 0));
	}
}
