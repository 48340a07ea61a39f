/*
 * A hero icon with no long-press handling: each TriggerAction forwards instanceID.
 * SetAwakeVisualState shows either a max marker or a "+N" awake label, and HideAwake hides both.
 */
using UnityEngine;

public class M_HO_HeroIconScript : UIBaseBtnScript 
{
	public int instanceID;
	public UISprite HeroIcon;
	public UISprite HeroStar;
	public UISprite HeroProperty;
	public UILabel HeroValue;
	public GameObject HO_HeroPlusValueMaxGO;
	public UILabel HO_HeroPlusValueLabel;

	public UISprite HeroElementIcon;
	public UISprite HeroCareerIcon;
	public UILabel HeroFightLabel;

	public UIBaseTweenPos HeroItemTween;

	protected override void TriggerAction()
	{
		UIMain.instance.HO_HeroIconResponse(instanceID);		
	}

	//设置界面的觉醒信息
	public void SetAwakeVisualState(C_Card targetHeroInfo)
	{
		// Fully awakened cards show only the max marker. Otherwise the label shows the count, for
		// example AwakeTime 3 gives "+3".
		if (targetHeroInfo.isFullAwake())
		{
			HO_HeroPlusValueMaxGO.SetActive(true);
			HO_HeroPlusValueLabel.gameObject.SetActive(false);
		}
		else
		{
			HO_HeroPlusValueMaxGO.SetActive(false);
			HO_HeroPlusValueLabel.gameObject.SetActive(true);
			HO_HeroPlusValueLabel.text = "+" + targetHeroInfo.AwakeTime.ToString();
		}
	}

	//隐藏觉醒信息
	public void HideAwake()
	{
		HO_HeroPlusValueMaxGO.SetActive(false);
		HO_HeroPlusValueLabel.gameObject.SetActive(false);
	}
}
