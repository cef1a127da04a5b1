/*
 * Runs a four-step on-screen countdown in FixedUpdate. Whole elapsed seconds 0 to 3 show 4, 3, 2
 * and 1, and second 4 hides the text and stops counting. Beep raises OnCountDown once per new
 * second, and Enable restarts the count.
 */
using UnityEngine;
using UnityEngine.UI;

public class Countdown : MonoBehaviour 
{
	
	int time;
	
	int seconds = 0;
	float elapsed = 0;
	public bool count;
	
	public string timeDisp;
	
	public Text text;

	int numberBeeped;

	public delegate void CountDown();
	public static event CountDown OnCountDown;
	
	void Start () 
	{
		time = 4;
		count = true;
		// As in Enable, so the first second beeps.
		numberBeeped = -1;
	}

	public void Enable()
	{
		elapsed = 0;
		text.enabled = true;

		time = 4;
		
		count = true;

		numberBeeped = -1;
	}
	
	/// <summary>
	/// Called on every fixed step. Comparing with the last number turns that into one event per
	/// whole second; for example, seconds 0, 0, 0, 1 beep twice.
	/// </summary>
	void Beep(int beepNumber)
	{
		if (numberBeeped != beepNumber)
		{
			if (OnCountDown != null)
			{
				OnCountDown();
			}
		}

		numberBeeped = beepNumber;
	}

	void FixedUpdate()
	{
		if (count) 
		{
			timeDisp = time.ToString();
			text.text = timeDisp;
			// Inside FixedUpdate, Time.deltaTime is the fixed step.
			elapsed = elapsed + Time.deltaTime;
			// Truncates elapsed time, e.g. 2.7 seconds gives seconds = 2, which shows "2".
			seconds = (int)elapsed;
			Beep(seconds);
			print(seconds);
			switch (seconds) 
			{				
				case 0:
					text.text = "4";
				break;
				
				case 1:
					text.text = "3";
				break;
				
				case 2:
					text.text = "2";
				break;
				
				case 3:
					text.text = "1";
				break;
				
				case 4:	
					// After this, nothing runs until Enable sets count again.
					text.enabled = false;
					count = false;
				break;				
			}
		}
	}
}
