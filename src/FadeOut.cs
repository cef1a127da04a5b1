/*
 * Drifts the sprite upward at speed and fades its alpha from maximum to minimum with SmoothStep
 * over duration seconds, counted from Start.
 */
using UnityEngine;

public class FadeOut : MonoBehaviour 
{
	public float speed = 0.01f;
	public float maximum = 1.0f;	
	public float minimum;
	public float duration = 5.0f;
	private float startTime;
	public SpriteRenderer sprite;
	
	// Use this for initialization
	void Start () 
	{
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.Translate(new Vector3(0, speed * Time.deltaTime, 0));
		// SmoothStep clamps t, so after duration the alpha stays at minimum.
		float t = (Time.time - startTime) / duration;
		sprite.color = new Color (1f, 1f, 1f, Mathf.SmoothStep (maximum, minimum, t));
	}
}
