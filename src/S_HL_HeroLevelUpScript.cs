/*
 * Animates a hero card's level-up. Enter records the old and new level and experience and calls
 * Init, which sets up the bar, labels, hero model and starting stats. Show then starts
 * LevelUpState, where Update fills the experience bar each frame and raises the level whenever the
 * bar wraps. Once the bar reaches its end position, the panel waits five seconds or for a Click,
 * then asks UIStage to close it.
 */
using UnityEngine;

public class S_HL_HeroLevelUpScript : MonoBehaviour {

	enum SHOW_STATE
	{
		ReadyState,
		LevelUpState,
		WaitState,
		EndState,
	}

	public AttributeUpAnimManager theAttributeUpAnimManager;

	public UILabel HL_Name;

	public UILabel HL_Level;
	public UILabel HL_LevelUp;
	public UILabel HL_Atk;
	public UILabel HL_Mig;
	public UILabel HL_Def;
	public UILabel HL_Agi;
	public UILabel HL_Hp;
	public UILabel HL_Luck;

	public UISlider HL_Exp;

	/// <summary>
	/// ReadyState is the enum's default value, so Update and Click do nothing until Show is called.
	/// </summary>
	private SHOW_STATE	mShowState;

	private C_Card	mHeroData;
	private HeroConfig.HERO mHeroInfo;

	private int mOldLevel;
	private int mOldExp;
	private int mNewLevel;
	private int mNewExp;

	private int mCurLevel;
	private int mCurExp;

	private float	mCurExpPos;
	private float	mEndExpPos;

	private float	mAllWay;

	private float	mTimer;

	private AttributeUpAnimManager.AttributeUpInfo lastAttributeUpInfo;
	private int lastLevel;

	void Start () {
	
	}

	void Init()
	{
		mHeroInfo = HeroConfig.HeroDict[mHeroData.ItemID];


		mCurLevel = mOldLevel;
		mCurExp = mOldExp;

		// Example: old experience 30 against a requirement of 120 gives a start position of 0.25.
		// The end position uses the new level's requirement the same way.
		int maxExp = HeroConfig.HeroExpDist[mCurLevel].Exp;

		mCurExpPos = mCurExp * 1.0f / maxExp; 

		maxExp = HeroConfig.HeroExpDist[mNewLevel].Exp;

		mEndExpPos = mNewExp * 1.0f / maxExp;

		mAllWay = mNewLevel - mOldLevel + mEndExpPos - mCurExpPos;


		HL_Name.text = mHeroInfo.Name;

		HL_LevelUp.text = mOldLevel + "->" + mNewLevel;

		SetExpBar(mCurExpPos);

		UIStage.instance.HMO_DisposeShowHeroModel(mHeroData.ItemID, mHeroData.InstanceID);


		// Resets the card to the old level before the stats are computed, so the figures shown
		// start from the values before the level-up.
		SetLevel(mCurLevel, true);

	}

	void Update () {
		switch(mShowState)
		{
		case SHOW_STATE.ReadyState:
			break;
		case SHOW_STATE.LevelUpState:
			LevelUpStateUpdate();
			break;
		case SHOW_STATE.WaitState:
			WaitStateUpdate();
			break;
		case SHOW_STATE.EndState:
			break;
		default:
			break;
		}
	}

	void LevelUpStateUpdate()
	{
		// The bar moves half its length per second, so a full level takes two seconds. Going from
		// old level 3 at 0.25 to new level 5 at 0.5 takes 1.5 + 2 + 1 = 4.5 seconds.
		mCurExpPos += Time.deltaTime/2;
		if(mCurLevel < mNewLevel)
		{
			if(mCurExpPos >= 1.0f)
			{
				// Any overshoot past 1.0 is dropped when the bar wraps to 0 for the next level.
				mCurExpPos = 0.0f;
				mCurLevel++;
				SetLevel(mCurLevel, false);
			}
		}
		else
		{
			if(mCurExpPos >= mEndExpPos)
			{
				mCurExpPos = mEndExpPos;
				ChangeShowState(SHOW_STATE.WaitState);
			}
		}

		SetExpBar(mCurExpPos);

	}

	void WaitStateUpdate()
	{
		mTimer += Time.deltaTime;
		if(mTimer > 5f)
		{
			ChangeShowState(SHOW_STATE.EndState);
		}
	}


	void ChangeShowState(SHOW_STATE targetState)
	{
		mShowState = targetState;
		switch(mShowState)
		{
		case SHOW_STATE.ReadyState:
			break;
		case SHOW_STATE.LevelUpState:
			break;
		case SHOW_STATE.WaitState:
			mTimer = 0f;
			break;
		case SHOW_STATE.EndState:
			// After closing, the state falls back to ReadyState, so later frames and clicks are
			// ignored.
			UIStage.instance.HL_CloseBtnResponse();
			ChangeShowState(SHOW_STATE.ReadyState);
			break;
		default:
			break;
		}
	}

	void SetLevel(int level, bool isInit)
	{
		HL_Level.text = level.ToString();
		// Writes the level onto the card itself, because the stat calculations below take the card
		// and read the level from it.
		mHeroData.Level = level;
		if (isInit) {
			lastLevel = level;
			lastAttributeUpInfo = new AttributeUpAnimManager.AttributeUpInfo();
			lastAttributeUpInfo.atk = DataProcessing.CalculateHeroATKNaked(mHeroInfo, mHeroData);
			lastAttributeUpInfo.mig = DataProcessing.CalculateHeroMIGNaked(mHeroInfo,mHeroData);
			lastAttributeUpInfo.def = DataProcessing.CalculateHeroDEFNaked(mHeroInfo, mHeroData);
			lastAttributeUpInfo.agi = DataProcessing.CalculateHeroAGINaked(mHeroInfo, mHeroData);
			lastAttributeUpInfo.hp = DataProcessing.CalculateHeroHPNaked(mHeroInfo, mHeroData);
			lastAttributeUpInfo.luc = DataProcessing.CalculateHeroLUCKNaked(mHeroInfo);
			HL_Atk.text = DataProcessing.CalculateHeroATKNaked(mHeroInfo, mHeroData).ToString();
			HL_Mig.text = DataProcessing.CalculateHeroMIGNaked(mHeroInfo,mHeroData).ToString();
			HL_Def.text = DataProcessing.CalculateHeroDEFNaked(mHeroInfo, mHeroData).ToString();
			HL_Agi.text = DataProcessing.CalculateHeroAGINaked(mHeroInfo, mHeroData).ToString();
			HL_Hp.text = DataProcessing.CalculateHeroHPNaked(mHeroInfo, mHeroData).ToString();
			HL_Luck.text = DataProcessing.CalculateHeroLUCKNaked(mHeroInfo).ToString();
			theAttributeUpAnimManager.ClearJumpUpAnimGO();
		} else {
			// Only a higher level starts an animation, so SetEndLevelDirect after the loop has
			// already reached the new level does not replay it. Skipping from 3 straight to 5
			// animates one jump from level-3 to level-5 stats.
			if (level > lastLevel) {
				lastLevel = level;
				AttributeUpAnimManager.AttributeUpInfo target = new AttributeUpAnimManager.AttributeUpInfo();
				target.atk = DataProcessing.CalculateHeroATKNaked(mHeroInfo, mHeroData);
				target.mig = DataProcessing.CalculateHeroMIGNaked(mHeroInfo,mHeroData);
				target.def = DataProcessing.CalculateHeroDEFNaked(mHeroInfo, mHeroData);
				target.agi = DataProcessing.CalculateHeroAGINaked(mHeroInfo, mHeroData);
				target.hp = DataProcessing.CalculateHeroHPNaked(mHeroInfo, mHeroData);
				target.luc = DataProcessing.CalculateHeroLUCKNaked(mHeroInfo);
				theAttributeUpAnimManager.Init(lastAttributeUpInfo, target);
				lastAttributeUpInfo = target;
			}
		}
	}

	void SetExpBar(float expPct)
	{
		HL_Exp.sliderValue = expPct;
	}

	void SetEndLevelDirect()
	{
		SetLevel(mNewLevel, false);

		SetExpBar(mEndExpPos);
	}

	public void Enter(C_Card heroData, C_CardLevelUp levelup)
	{
		mHeroData = heroData;
		mOldLevel = levelup.OldLevel;
		mOldExp = levelup.OldExp;
		mNewLevel = levelup.NewLevel;
		mNewExp = levelup.NewExp;

		Init();
	}

	public void Show()
	{
		ChangeShowState(SHOW_STATE.LevelUpState);
	}

	public void Click()
	{
		switch(mShowState)
		{
		case SHOW_STATE.ReadyState:
			break;
		case SHOW_STATE.LevelUpState:
			// A click during the animation jumps straight to the final level and bar position,
			// then starts the five-second wait.
			SetEndLevelDirect();
			ChangeShowState(SHOW_STATE.WaitState);
			break;
		case SHOW_STATE.WaitState:
			ChangeShowState(SHOW_STATE.EndState);
			break;
		case SHOW_STATE.EndState:
			break;
		default:
			break;
		}
	}

}
