/*
 * A hold-to-train normal button. While it is pressed, Update reports the growing hold time every
 * frame. On release, more than 0.5 s reports a continuous finish with that time; otherwise one
 * normal train is requested. TriggerAction is empty, so all behavior goes through OnPress.
 */
using UnityEngine;

public class M_HT_NormalTrainBtnScript : UIBaseBtnScript 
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
		UIMain.instance.HT_10NormalTrainBtnResponse();
	}
	
	void UpdateContinuousTrainUI(float pressedTime)
	{
				UIMain.instance.HT_UpdateContinuousTrainBtnPressedTimeResponse(pressedTime);
	}
	
	void ContinuousTrainFinish(float pressedTime)
	{
		UIMain.instance.HT_ContinuousTrainBtnReleasedResponse(pressedTime);
	}
	
	void OnPress(bool isPressed)
	{	
		if (isPressed)
		{
			triggerClick = true;	
		}
		else
		{
			// Example: a 0.4 s hold gives one train, and a 1.2 s hold reports a finish with 1.2.
			// Time is read here, before it is reset below.
			if (time > CARD_STRENGTHEN_CONTINUOUS_STRENGTHEN_PRESSED_TIME_TRESHOLD)
			{
				ContinuousTrainFinish(time);
			}
			else
			{
				UIMain.instance.HT_NormalTrainBtnResponse();
			}
		}
		timing = isPressed;		
		time = 0f;
	}
	
	void OnDisable()
	{
		// Clears the timer so no hold time is reported while disabled.
		timing = false;
		time = 0f;
	}
}
