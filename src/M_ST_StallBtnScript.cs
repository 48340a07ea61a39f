/*
 * Stall slot button with two looks. Init(C_Stall) shows the sale part, which holds the offered
 * hero, the required hero card or diamond count, and a countdown to the stall's end time.
 * Init(int) shows only the empty part. Update redraws the countdown each frame until it runs out,
 * and the cached second keeps the label from changing more than once per second. Clicks reach
 * UIMain only while the slot has not been filled by Init(C_Stall), and both Init overloads hand
 * the stall ID to DelBtn.
 */
using UnityEngine;

public class M_ST_StallBtnScript : UIBaseBtnScript
{
	// data label
	public UILabel StallName;
	
	public GameObject EmptyPart;
	
	public GameObject SalePart;
	
	public UISprite HeroBorder;
	
	public UISprite HeroIcon;
	
	public UILabel HeroName;
	
	public UILabel HeroLevel;
	
	public UILabel HeroAwake;
	
	public UILabel LeftTime;
	
	public UISprite RequireBorder;
	
	public UISprite RequireIcon;
	
	public UILabel RequireNum;
	
	public M_ST_DelBtnScript DelBtn;
	
	// data variable
	int mStallID;
	
	bool mIsUsed;
	
	bool mIsUpdate;
	
	long mEndTime;		// ms
	
	int mLeftSecond;	// used to buffer previous update second left.
	
	protected override void TriggerAction()
	{
		if (!mIsUsed) {
			UIMain.instance.ST_StallBtnResponse(mStallID);
		}
	}
	
	public void Init(C_Stall stall)
	{
		mStallID = stall.StallID;
		mIsUsed = true;
		mEndTime = stall.EndTime;
		SalePart.SetActive(true);
		EmptyPart.SetActive(false);
		StallName.text = ScriptConfig.GetText(103)+stall.StallID;
		
		//provide
		HeroConfig.HERO heroIns = HeroConfig.HeroDict[stall.Provide.ID];
		HeroConfig.HERO_STAR starIns = HeroConfig.HeroStarDict[heroIns.Star];
		
		HeroBorder.spriteName = DataProcessing.GetCardBorderName (heroIns);
		HeroIcon.spriteName = DataProcessing.GetCardIcon (heroIns);
		HeroLevel.text = stall.Provide.Level.ToString();
		// Shown as current over maximum awakenings, e.g. "2/5".
		HeroAwake.text = stall.Provide.AwakeTime + "/" + starIns.WakeTimes;
		HeroName.text = heroIns.Name;
		
		//require
		C_StallItem requireData = stall.Require;
		// Any type other than Card is drawn from the item atlas as a diamond with its Num shown.
		if (requireData.Type == STALL_ITEM_TYPE.Card) {
			RequireBorder.atlas = UIMain.instance.heroIconAtlas;
			RequireIcon.atlas = UIMain.instance.heroIconAtlas;
			HeroConfig.HERO reqHeroIns = HeroConfig.HeroDict[requireData.ID];
			
			RequireBorder.spriteName = DataProcessing.GetCardBorderName (reqHeroIns);
			RequireIcon.spriteName = DataProcessing.GetCardIcon (reqHeroIns);
			RequireNum.text = string.Empty;
		}
		else {
			RequireBorder.atlas = UIMain.instance.itemAtlas;
			RequireIcon.atlas = UIMain.instance.itemAtlas;
			RequireBorder.spriteName = "border";
			RequireIcon.spriteName = "diamond";
			RequireNum.text = requireData.Num.ToString();
		}
		
		// left time
		mIsUpdate = true;
		// A live deadline always yields at least 1 second, so -1 can never match it and the first
		// SetLeftTime(int) call always writes the label.
		mLeftSecond = -1;	// 将值置为反方向的边界值。
		SetLeftTime(mEndTime);
		
		DelBtn.stallId = mStallID;
		
	}
	
	public void Init(int stallID)
	{
		//empty state
		SalePart.SetActive (false);
		EmptyPart.SetActive (true);
		StallName.text = ScriptConfig.GetText(103)+stallID;
		mStallID = stallID;
		DelBtn.stallId = mStallID;

		// An empty slot has no countdown, so Update stops and LeftTime keeps whatever text it
		// held.
		mIsUpdate = false;
	}
	
	void Update()
	{
		if (mIsUpdate) {
			SetLeftTime(mEndTime);
		}
	}
	
	void SetLeftTime(long deadline)
	{
		// get current ticks
		if (deadline > GameTimeManager.instance.Local_MS) {
			// Example: a deadline 3,725,500 ms ahead gives 3725.5 s, which rounds up to 3726, so a
			// partial second still counts as a full one.
			int leftsec = Mathf.CeilToInt((deadline - GameTimeManager.instance.Local_MS) / 1000.0f);
			SetLeftTime(leftsec);
		}
		else {
			// Once the deadline passes, updates stop and text 466 replaces the countdown for good.
			mIsUpdate = false;
			LeftTime.text = ScriptConfig.GetText(466);
		}
		
	}
	
	void SetLeftTime(int leftsec)
	{
		// Redraws only when the whole second changes. For example, 3726 gives hour 1, remainder
		// 126, min 2 and sec 6, shown as "01:02:06". D2 is a minimum width, so 100 or more hours
		// prints three digits.
		if (mLeftSecond != leftsec) {
			mLeftSecond = leftsec;
			int hour = leftsec / 3600;
			leftsec = leftsec % 3600;
			int min = leftsec / 60;
			int sec = leftsec % 60;
			LeftTime.text = hour.ToString("D2") + ":" + min.ToString("D2") + ":" + sec.ToString("D2");		
		}
	}
	

}
