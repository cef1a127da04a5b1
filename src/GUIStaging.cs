/*
 * Draws a centred test window with the assigned skin. In it, one label blinks while a second label
 * and a button stay visible. Start works out the window rectangle once and starts the Blink
 * coroutine, which DoMyWindow reads through the blink flag.
 */
using System.Collections;
using UnityEngine;

public class GUIStaging : MonoBehaviour
{
	private Rect windowRect;

	public GUISkin RtSkin;

	private bool blink;

	private float dialogPosX;

	private float dialogPosY;

	private float dialogWidth = 700f;

	private float dialogHeight = 500f;

	private void Start()
	{
		// The window is centred on the screen size read at Start, so later resizes do not move it;
		// e.g. a width of 1280 gives x = 640 - 350 = 290.
		this.dialogPosX = Screen.width / 2 - this.dialogWidth / 2f;
		this.dialogPosY = Screen.height / 2 - this.dialogHeight / 2f;
		this.windowRect = new Rect(this.dialogPosX, this.dialogPosY, this.dialogWidth, this.dialogHeight);
		base.StartCoroutine(this.Blink());
	}

	/// <summary>
	/// The flag flips once a second for 1000 flips. Since it starts false and 1000 is even, it ends
	/// false, after which the first label stays hidden.
	/// </summary>
	private IEnumerator Blink()
	{
		int i = 0;
		while (i < 1000)
		{
			this.blink = !this.blink;
			yield return new WaitForSeconds(1f);
			i++;
		}
		yield break;
	}

	private void Update()
	{
	}

	public void OnGUI()
	{
		if (this.RtSkin != null)
		{
			GUI.skin = this.RtSkin;
			GUI.Window(0, this.windowRect, new GUI.WindowFunction(this.DoMyWindow), string.Empty);
		}
		else
		{
			Debug.Log("Pleas assign a GUI skin");
		}
	}

	private void DoMyWindow(int windowID)
	{
		if (this.blink)
		{
			GUI.Label(new Rect(100f, 100f, 300f, 100f), "Hello there");
		}
		GUI.Label(new Rect(100f, 150f, 300f, 100f), "Hello there again");
		GUI.Button(new Rect(100f, 200f, 300f, 100f), "A button!");
	}
}
