/*
 * A hero icon in the illustrated list that tells a tap from a long press. A press longer than one
 * second without dragging opens the detail view for itemID and clears triggerClick. A shorter
 * press leaves triggerClick set, so TriggerAction forwards itemID.
 */
using UnityEngine;

public class M_HI_HeroIconScript : UIBaseBtnScript 
{
	public int itemID;
	public UISprite HeroIcon;
	public UISprite HeroStar;
	public UISprite HeroGray;
	
	public UIBaseTweenPos HeroItemTween;

	public UISprite HeroElement;
	public UISprite HeroCareer;
	
	private bool triggerClick = false;	
	private bool timing = false;
	private float time = 0f;	
	
	// Update is called once per frame
	void Update ()
	{
		if (timing)
		{
			time += Time.deltaTime;	
			// Fires only once more than one second of pressing has built up, and resets the fields
			// first.
			if (time > 1.0f)
			{
				timing = false;
				time = 0f;
				triggerClick = false;
				
				PressTrigger();
			}
		}
	}
	
	protected override void TriggerAction()
	{
		if (triggerClick)
		{
			UIMain.instance.HI_HeroIconResponse(itemID);
		}
	}

	void PressTrigger()
	{
		UIMain.instance.HD_ID = itemID;
		// Uses the HeroIllustrated reason and passes false, unlike the instance-ID icons.
		UIMain.instance.HD_OpenReason = UIMain.HD_OPEN_REASON.HeroIllustrated;
		UIMain.instance.popUpHeroDetailPanel.SetHeroViewInfo(itemID, false);
	}
	
	void OnPress(bool isPressed)
	{	
		if (isPressed)
			triggerClick = true;
			
		timing = isPressed;		
		time = 0f;
	}
	
	void OnDisable()
	{
		timing = false;
		time = 0f;
	}
	
	void OnDrag(Vector2 delta)
	{
		// Dragging more than 2 units cancels the long press, but the tap flag stays set.
		if (delta.sqrMagnitude > 4f)
		{
			timing = false;
		}
	}	
}
