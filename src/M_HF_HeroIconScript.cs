/*
 * A hero card icon that tells a tap from a long press. OnPress starts a timer. If the press lasts
 * over one second without dragging, Update opens the hero detail view and clears triggerClick, so
 * the release does not count as a tap. A shorter press leaves triggerClick set, and TriggerAction
 * forwards instanceID unless NotAvailable. The awake methods switch between a max marker and a
 * "+N" label.
 */
using UnityEngine;

public class M_HF_HeroIconScript : UIBaseBtnScript 
{
	public int instanceID;
	public UISprite HeroIcon;
	public UISprite HeroStar;
	public GameObject HeroGray;

	public UISprite HeroProperty;
	public UILabel HeroValue;
	public GameObject HF_HeroPlusValueMaxGO;
	public UILabel HF_HeroPlusValueLabel;

	public UISprite HeroElementIcon;
	public UISprite HeroCareerIcon;
	public UILabel HeroFightLabel;
	
	public UIBaseTweenPos HeroItemTween;

	private bool _notAvailable = false;
	/// <summary>
	/// Setting this also shows or hides the gray overlay, so the flag and the visual stay in step.
	/// </summary>
	public bool NotAvailable
	{
		get
		{
			return _notAvailable;
		}
		set
		{
			_notAvailable = value;
			HeroGray.SetActive(value);
		}
	}

	private bool triggerClick = false;	
	private bool timing = false;
	private float time = 0f;



	//设置界面的觉醒信息
	public void SetAwakeVisualState(C_Card targetHeroInfo)
	{
		// A fully awakened card shows the max marker. Otherwise the label shows the awake count,
		// for example "+2".
		if (targetHeroInfo.isFullAwake())
		{
			HF_HeroPlusValueMaxGO.SetActive(true);
			HF_HeroPlusValueLabel.gameObject.SetActive(false);
		}
		else
		{
			HF_HeroPlusValueMaxGO.SetActive(false);
			HF_HeroPlusValueLabel.gameObject.SetActive(true);
			HF_HeroPlusValueLabel.text = "+" + targetHeroInfo.AwakeTime.ToString();
		}
	}
	
	//隐藏觉醒信息
	public void HideAwake()
	{
		HF_HeroPlusValueMaxGO.SetActive(false);
		HF_HeroPlusValueLabel.gameObject.SetActive(false);
	}
	
	void Update()
	{

		if (timing)
		{
			time += Time.deltaTime;	
			// Fires only after strictly more than one second of continuous press. The fields are
			// cleared first so it fires once.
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
		if (triggerClick && !NotAvailable)
		{
			UIMain.instance.HF_HeroIconResponse(instanceID);		
		}
	}
	
	void PressTrigger()
	{
		C_Card card = UIMain.instance.GetCardByInstanceID(instanceID);
		// HD_ID and HD_OpenReason are set on the main UI before the detail panel is filled.
		UIMain.instance.HD_ID = instanceID;
		UIMain.instance.HD_OpenReason = UIMain.HD_OPEN_REASON.HeroView;
		UIMain.instance.popUpHeroDetailPanel.SetHeroViewInfo(instanceID);
	}
	
	void OnPress(bool isPressed)
	{	
		if (isPressed)
		{
			// triggerClick is only set here and is only cleared by a long press, so a later short
			// press still counts as a tap.
			triggerClick = true;	
		}

		timing = isPressed;		
		time = 0f;
	}
	
	void OnDisable()
	{
		// Stops the timer so a press that was running does not fire after the object is
		// re-enabled.
		timing = false;
		time = 0f;
	}
		
	void OnDrag(Vector2 delta)
	{
		// Movement over 2 units (squared length over 4) cancels the long-press timer but leaves
		// triggerClick set.
		if (delta.sqrMagnitude > 4f)
		{
			timing = false;
		}
	}	
}
