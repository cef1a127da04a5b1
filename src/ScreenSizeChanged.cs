using UnityEngine;

public class ScreenSizeChanged : MonoBehaviour 
{	
	private float screenWidth;
	private float screenHeight;
	
	//cache the screenWidth and screenHeight
	//check that screenWidth and screenHeight are still equal to the recorded screenWidth and screenHeight

	public delegate void ScreenSizeHasChanged(bool isPhone); 
	public static event ScreenSizeHasChanged OnScreenSizeChanged;

	void Start()
	{
		screenHeight = Screen.height;
		screenWidth = Screen.width;
	}

	void Update()
	{
		//Screen height and width haven't changed so don't do anything and return
		if ((screenWidth == Screen.width) && (screenHeight == Screen.height))
		{
			return;
		}

		//Calling screen.dpi crashes the app when you try to use split screen mode on windows.
		//try-catch returns the app to a consistent state when it crashes.
		try
		{
			//the screen height or width has just changed - store the new height and width for future reference		
			screenHeight = Screen.height;
			// The sizes are stored before Screen.dpi is read, so a failure does not retrigger
			// every frame.
			screenWidth = Screen.width;

			bool isPhone = false;
			//this is the calculation to see if it's a phone or a tablet - basic trigonometry - pythagorean theorem
			float screenSize = Mathf.Sqrt((Screen.width * Screen.width) + (Screen.height * Screen.height));
			// A zero dpi gives infinity, which is not below 7, so it counts as not a phone.
			screenSize /= Screen.dpi;

			//set this at 7 because that's where phones seem to slot in on the graph based purely on experimentation
			if (screenSize < 7)
			{
				isPhone = true;
			}

			if (OnScreenSizeChanged != null)
			{
				OnScreenSizeChanged(isPhone);
			}
		}
		catch(System.Exception)
		{
		}
	}
}
