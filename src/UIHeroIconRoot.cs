using UnityEngine;

/// <summary>
/// Portrait slot of another player's hero (a PvP opponent's line-up, another player's detail
/// panel): icon on its star border with element and career. A tap opens the hero detail popup of
/// the current screen, with the hero's own level, awakening and training when ApplyInfo was given
/// them, or else the plain illustrated view.
/// </summary>
public class UIHeroIconRoot : UIBaseBtnScript
{
	public UISprite icon;
	public UISprite border;
	public UISprite element;
	public UISprite career;

	private int mItemID = -1;
	private bool mHasDetail;
	private int mLevel;
	private int mAwakeTime;
	private int mHPTrain;
	private int mATKTrain;
	private int mDEFTrain;
	private int mMIGTrain;
	private int mAGITrain;
	private PROPERTY_VALUE mMasterProperty;

	/// <summary>
	/// An itemID of 0 or less empties the slot.
	/// </summary>
	public void ApplyInfo(int itemID)
	{
		mHasDetail = false;
		ShowHero(itemID);
	}

	public void ApplyInfo(int itemID, int level, int awakeTime, int HPTrain, int ATKTrain, int DEFTrain, int MIGTrain, int AGITrain, PROPERTY_VALUE masterProperty)
	{
		mHasDetail = true;
		mLevel = level;
		mAwakeTime = awakeTime;
		mHPTrain = HPTrain;
		mATKTrain = ATKTrain;
		mDEFTrain = DEFTrain;
		mMIGTrain = MIGTrain;
		mAGITrain = AGITrain;
		mMasterProperty = masterProperty;
		ShowHero(itemID);
	}

	private void ShowHero(int itemID)
	{
		mItemID = itemID;
		bool filled = itemID > 0;
		icon.gameObject.SetActive(filled);
		element.gameObject.SetActive(filled);
		career.gameObject.SetActive(filled);
		if (filled)
		{
			HeroConfig.HERO hero = HeroConfig.HeroDict[itemID];
			icon.spriteName = hero.Icon;
			border.spriteName = DataProcessing.GetCardBorderName(hero);
			element.spriteName = DataProcessing.GetCardElementName(hero);
			career.spriteName = DataProcessing.GetCardCareerName(hero);
		}
		else
		{
			border.spriteName = "border0";
		}
	}

	/// <summary>
	/// The stage screen has its own detail popup; elsewhere the main screen's is used.
	/// </summary>
	protected override void TriggerAction()
	{
		if (mItemID <= 0)
			return;

		M_PopUpHeroDetailPanel panel;
		if (SceneMain.instance.SceneType == SCENE_TYPE.StageScene)
		{
			panel = UIStage.instance.popUpHeroDetailPanel;
		}
		else
		{
			UIMain.instance.HD_ID = mItemID;
			UIMain.instance.HD_OpenReason = UIMain.HD_OPEN_REASON.HeroIllustrated;
			panel = UIMain.instance.popUpHeroDetailPanel;
		}

		if (mHasDetail)
			panel.SetHeroViewInfo(mItemID, mLevel, mAwakeTime, mHPTrain, mATKTrain, mDEFTrain, mMIGTrain, mAGITrain, mMasterProperty);
		else
			panel.SetHeroViewInfo(mItemID, false);
	}
}
