using UnityEngine;

public class ScaleCamera : MonoBehaviour 
{	
	public GUIText textObject;
	public float fWidth = 30;

	void Start()
	{
        float fDpi = Screen.dpi;
        // Exact float comparisons match only these precise dpi values; any other keeps fWidth.
        if(fDpi == 134.4f)
			fWidth = 20;
		if(fDpi == 172.8f)
			fWidth = 30;
		if(fDpi == 96)
			fWidth = 10;
		
		//The following assumes you want to stretch the width to fit the screen.
		float distance = fWidth / Screen.width * Screen.height;
		// Camera distance that makes a frustum of height fWidth times height/width fit the field
		// of view.
		distance /= 2.0f * Mathf.Tan(0.5f * Camera.main.fieldOfView * Mathf.Deg2Rad);

		Vector3 pos = Camera.main.transform.position;
		// Takes the main camera's x and y, placed at negative distance on z.
		pos.z = -(distance);
		transform.position = pos;
	}

	void Update()
	{
	}
}
