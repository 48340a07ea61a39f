/*
 * A hero card icon that tells a tap from a long press and can show awake state. OnPress starts a
 * timer. A press held over one second without dragging opens the hero detail view and clears
 * triggerClick, so the release does nothing. A shorter press leaves triggerClick set, and
 * TriggerAction forwards instanceID; there is no availability check here.
 */
using UnityEngine;

public class M_HS_HeroIconScript : UIBaseBtnScript 
{
	public int instanceID;
	public UISprite HeroGray;
	public UISprite HeroIcon;
	public UISprite HeroStar;
	public UISprite HeroProperty;
	public UILabel HeroValue;
	public GameObject HS_HeroPlusValueMaxGO;
	public UILabel HS_HeroPlusValueLabel;
	public UISprite HeroElementIcon;
	public UISprite HeroCareerIcon;
	public GameObject HeroEliteBorder;
	public UILabel HeroFightLabel;
	public UISprite HeroNumBg;
	public UIBaseTweenPos HeroItemTween;
	
	private bool triggerClick = false;	
	private bool timing = false;
	private float time = 0f;

	//设置界面的觉醒信息
	public void SetAwakeVisualState(C_Card targetHeroInfo)
	{
		// Fully awakened cards show the max marker; others show "+N" with the awake count.
		if (targetHeroInfo.isFullAwake())
		{
			HS_HeroPlusValueMaxGO.SetActive(true);
			HS_HeroPlusValueLabel.gameObject.SetActive(false);
		}
		else
		{
			HS_HeroPlusValueMaxGO.SetActive(false);
			HS_HeroPlusValueLabel.gameObject.SetActive(true);
			HS_HeroPlusValueLabel.text = "+" + targetHeroInfo.AwakeTime.ToString();
		}
	}
	
	//隐藏觉醒信息
	public void HideAwake()
	{
		HS_HeroPlusValueMaxGO.SetActive(false);
		HS_HeroPlusValueLabel.gameObject.SetActive(false);
	}
	// Update is called once per frame
	void Update ()
    {
		if (timing)
		{
			time += Time.deltaTime;	
			// Strictly more than one second fires the long press once; the fields are reset before
			// the call.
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
		// Only taps that followed a press count; a long press clears this flag first.
		if (triggerClick)
		{
			UIMain.instance.HS_HeroIconResponse(instanceID);		
		}
	}

	void PressTrigger()
	{
		C_Card card = UIMain.instance.GetCardByInstanceID(instanceID);
		UIMain.instance.HD_ID = instanceID;
		// The detail panel opens with the HeroView reason for this instanceID.
		UIMain.instance.HD_OpenReason = UIMain.HD_OPEN_REASON.HeroView;
		UIMain.instance.popUpHeroDetailPanel.SetHeroViewInfo(instanceID);
	}
	
	void OnPress(bool isPressed)
	{	
		if (isPressed)
			triggerClick = true;
		// Release stops and zeroes the timer, so a press must be continuous to count as long.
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
		// Dragging more than 2 units stops the timer, which keeps scrolling from opening details.
		if (delta.sqrMagnitude > 4f)
		{
			timing = false;
		}
	}	
}
