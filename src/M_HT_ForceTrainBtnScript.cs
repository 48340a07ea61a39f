/*
 * A hold-to-train force button. While it is pressed, Update adds frame time and reports the total
 * to the main UI every frame. On release, a hold longer than 0.5 s reports a continuous finish
 * with that time; otherwise one force train is requested. TriggerAction is empty, so all behavior
 * goes through OnPress.
 */
using UnityEngine;

public class M_HT_ForceTrainBtnScript : UIBaseBtnScript 
{
	const float CARD_STRENGTHEN_CONTINUOUS_STRENGTHEN_PRESSED_TIME_TRESHOLD = 0.5f;
	private bool triggerClick = false;	
	private bool timing = false;
	private float time = 0f;
	
	// Update is called once per frame
	void Update ()
	{
		if (timing)
		{
			time += Time.deltaTime;	
			UpdateContinuousTrainUI(time);
		}
	}	
	
	protected override void TriggerAction()
	{
	}
	
	void PressTrigger()
	{
		UIMain.instance.HT_10ForceTrainBtnResponse();
	}

	void UpdateContinuousTrainUI(float pressedTime)
	{
				UIMain.instance.HT_UpdateContinuousForceTrainBtnPressedTimeResponse(pressedTime);
	}

	void ContinuousTrainFinish(float pressedTime)
	{
		UIMain.instance.HT_ContinuousForceTrainBtnReleasedResponse(pressedTime);
	}

	void OnPress(bool isPressed)
	{	
		if (isPressed)
		{
			triggerClick = true;	
		}
		else
		{
			// Example: releasing at 0.3 s requests a single train, and releasing at 0.8 s reports
			// a finish with 0.8. This check must come before time is zeroed below.
			if (time > CARD_STRENGTHEN_CONTINUOUS_STRENGTHEN_PRESSED_TIME_TRESHOLD)
			{
				ContinuousTrainFinish(time);
			}
			else
			{
				UIMain.instance.HT_ForceTrainBtnResponse();
			}
		}
		timing = isPressed;		
		time = 0f;
	}
	
	void OnDisable()
	{
		// Clears the timer so a disabled button stops reporting hold time.
		timing = false;
		time = 0f;
	}
}
