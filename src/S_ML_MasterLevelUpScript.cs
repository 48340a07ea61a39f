/*
 * Animates the player's master level-up. Enter records the old and new level and experience, and
 * Init prepares the bar, labels, master model and starting stats and starts a stamina refill
 * animation. Show begins filling the bar, and after a five-second wait or a click the panel asks
 * UIStage to close it. Stats come from the MasterConfig entry for each level rather than from the
 * player object.
 */
using UnityEngine;

public class S_ML_MasterLevelUpScript : MonoBehaviour {

	enum SHOW_STATE
	{
		ReadyState,
		LevelUpState,
		WaitState,
		EndState,
	}
	
	public AttributeUpAnimManager theAttributeUpAnimManager;

	public UILabel ML_Name;
	
	public UILabel ML_Level;
	public UILabel ML_LevelUp;
	public UILabel ML_Atk;
	public UILabel ML_Mig;
	public UILabel ML_Def;
	public UILabel ML_Agi;
	public UILabel ML_Com;
	public UILabel ML_Luck;
	
	public UISlider ML_Exp;

	public GameObject staminaFullFillAnimRoot;
	public Animation staminaFullFillAnim;
	
	private SHOW_STATE	mShowState;
	
	private C_PlayerInfo	mPlayerInfo;
	private MasterConfig.MASTER_INFO mMasterInfo;
	
	private int mOldLevel;
	private int mOldExp;
	private int mNewLevel;
	private int mNewExp;
	
	private int mCurLevel;
	private int mCurExp;
	
	/// <summary>
	/// Fractions of a level's required experience from MasterConfig, from 0 to 1.
	/// </summary>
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
		mCurLevel = mOldLevel;
		mCurExp = mOldExp;
		
		int maxExp = MasterConfig.MasterInfoDict[mCurLevel].Exp;
		
		mCurExpPos = mCurExp * 1.0f / maxExp; 
		
		maxExp = MasterConfig.MasterInfoDict[mNewLevel].Exp;
		
		mEndExpPos = mNewExp * 1.0f / maxExp;
		
		mAllWay = mNewLevel - mOldLevel + mEndExpPos - mCurExpPos;

		ML_Name.text = mPlayerInfo.Name;
		
		ML_LevelUp.text = mOldLevel + "->" + mNewLevel;
		
		SetExpBar(mCurExpPos);

		// Index 4 of the equipped IDs is passed to the model display as the weapon.
		int weapopnID = mPlayerInfo.Weapons.EquippedIDs[4];

		int head = mPlayerInfo.Weapons.EquippedIDs[0]; //头饰

		UIStage.instance.HMO_DisposeShowMasterModel(mPlayerInfo.ID, weapopnID, head, mPlayerInfo.IsMale);
		
		
		SetLevel(mCurLevel, true);
		// The stamina refill animation stays visible for the whole panel and is hidden again on
		// EndState.
		staminaFullFillAnimRoot.SetActive(true);
		staminaFullFillAnim.Play();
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
		// A fifth of the bar per second, so a full level takes five seconds. Going from old level
		// 2 at 0.6 to new level 3 at 0.2 takes 2 + 1 = 3 seconds.
		mCurExpPos += Time.deltaTime/5;
		if(mCurLevel < mNewLevel)
		{
			if(mCurExpPos >= 1.0f)
			{
				// Any overshoot past 1.0 is dropped when the bar wraps.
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
			// Closing also hides the refill animation, then returns to ReadyState so later frames
			// and clicks do nothing.
			staminaFullFillAnimRoot.SetActive(false);
			UIStage.instance.ML_CloseBtnResponse();
			ChangeShowState(SHOW_STATE.ReadyState);
			break;
		default:
			break;
		}
	}
	
	void SetLevel(int level, bool isInit)
	{
		ML_Level.text = level.ToString();

		// The player object is not changed here; stats are looked up from the config entry for the
		// given level.
		MasterConfig.MASTER_INFO masterConfig = MasterConfig.MasterInfoDict[level];

		if (isInit) {
			lastLevel = level;
			lastAttributeUpInfo = new AttributeUpAnimManager.AttributeUpInfo();
			lastAttributeUpInfo.atk = masterConfig.ATK;
			lastAttributeUpInfo.mig = masterConfig.MIG;
			lastAttributeUpInfo.def = masterConfig.DEF;
			lastAttributeUpInfo.agi = masterConfig.AGI;
			// The hp slot of the animation info carries COM, and luck is always 0.
			lastAttributeUpInfo.hp = masterConfig.COM;
			lastAttributeUpInfo.luc = 0;

			ML_Atk.text = masterConfig.ATK.ToString();
			ML_Mig.text = masterConfig.MIG.ToString();
			ML_Def.text = masterConfig.DEF.ToString();
			ML_Agi.text = masterConfig.AGI.ToString();
			
			ML_Com.text = masterConfig.COM.ToString();
			ML_Luck.text = "0";

			theAttributeUpAnimManager.ClearJumpUpAnimGO();
		} else {
			// Only a higher level starts the attribute animation from the previous level's config
			// values to this level's. SetEndLevelDirect after the loop has finished therefore does
			// not replay it.
			if ( level > lastLevel) {
				lastLevel = level;
				AttributeUpAnimManager.AttributeUpInfo target = new AttributeUpAnimManager.AttributeUpInfo();
				target.atk = masterConfig.ATK;
				target.mig = masterConfig.MIG;
				target.def = masterConfig.DEF;
				target.agi = masterConfig.AGI;
				target.hp = masterConfig.COM;
				target.luc = 0;
				theAttributeUpAnimManager.Init(lastAttributeUpInfo, target);
				lastAttributeUpInfo = target;
			}
		}

	}
	
	void SetExpBar(float expPct)
	{
		ML_Exp.sliderValue = expPct;
	}
	
	void SetEndLevelDirect()
	{
		SetLevel(mNewLevel, false);
		
		SetExpBar(mEndExpPos);
	}
	
	public void Enter(C_PlayerInfo playerInfo, C_MasterLevelUp levelup)
	{
		mPlayerInfo = playerInfo;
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
			// Skips to the final level and bar position, then waits five seconds or for another
			// click.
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
