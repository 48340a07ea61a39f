/*
 * Shows the player's header: name, gender icon, up to three energy pips, stamina bar, experience
 * bar with level, and countdowns to the next energy and stamina point. Init reads the player info
 * from GameData and enables Update. Each frame, Update checks whether energy or stamina is below
 * full, refreshes that countdown while it is, and fades the countdown label in or out when this
 * changes. The public setters let other code push new values without a full Init.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_MI_MasterInfoScript : MonoBehaviour {


	//关于Ui组件信息部分
	public UILabel MI_Name;
	public UILabel MI_Level;

	public UILabel MI_EnergyTime;
	public UILabel MI_StaminaTime;

	public UILabel MI_XpLabel;
	public UILabel MI_SpLabel;

	public UISlider MI_XpBar;
	public UISlider MI_SpBar;


	public List<UISprite> MI_EnergyList;

	public UISprite MI_Icon;

	//显示状态机
	enum SHOW_STATE
	{
		ReadyState,
		ShowState,
		HideState,
	}

	/// <summary>
	/// These states only drive label fading; ReadyState means no fade is in progress.
	/// </summary>
	private SHOW_STATE mEnergyShowState = SHOW_STATE.ReadyState;
	private SHOW_STATE mStaminaShowState = SHOW_STATE.ReadyState;

	//保存从GameData得到的信息
	private C_PlayerInfo mPlayerInfo;

	//保存Ui组件显示的信息
	private int mCurEnergy = 3;
	/// <summary>
	/// Last countdown written to each label; a label is rewritten only when the new value differs
	/// from this.
	/// </summary>
	private int mLeftEnergySec = -1;
	private int mLeftStaminaTime = -1;

	/// <summary>
	/// Both countdown colours start fully transparent, and Update changes only their alpha.
	/// </summary>
	private Color mEnergyColor = new Color(255f/255f,227f/255f,142f/255f,0);
	private Color mStaminaColor = new Color(255f/255f,227f/255f,142f/255f,0);

	//时间Ui组件是否需要时刻更新
	bool mIsEnergyUpdate = false;
	bool mIsStaminaUpdate = false;
	void Start () {
	
	}

	void MI_Init()
	{
		mPlayerInfo = GameData.instance.PlayerInfo;
		MI_SetPlayerName(mPlayerInfo.Name);
		MI_SetPlayerIcon(mPlayerInfo.IsMale);
		MI_SetPlayerEnergy(mPlayerInfo.Energy);
		MI_SetPlayerSp(mPlayerInfo.Stamina);
		MI_SetPlayerXP(mPlayerInfo.Exp, mPlayerInfo.Lv);

		//调用每一帧的Update函数;
		enabled = true;
	}

	void Update () {
		//精力每一帧计算
		if(mIsEnergyUpdate)
		{
			int leftSec = 0;
			if(mPlayerInfo.Energy < GameDefine.FULL_ENERGY)
			{
				//MS
				long diff = mPlayerInfo.LastEnergyUseTime + GameDefine.ENERGY_TIME - GameTimeManager.instance.Local_MS;

				// diff is in milliseconds and is rounded up to whole seconds, so 61,500 ms shows
				// as 62 seconds, or 1:02.
				leftSec = Mathf.CeilToInt(diff/1000.0f);

				MI_SetEnergyTime(leftSec);
			}
			else
			{
				// Once the value is full, the label is set to zero, per-frame counting stops and
				// the label fades out. Counting starts again when the value drops below full.
				MI_SetEnergyTime(0);
				mIsEnergyUpdate = false;
				mEnergyShowState = SHOW_STATE.HideState;
			}
		}
		else
		{
			//如果精力未满，需要在此处启动精力Ui控件的每一帧更新;
			if(mPlayerInfo.Energy < GameDefine.FULL_ENERGY)
			{
				mIsEnergyUpdate = true;
				mEnergyShowState = SHOW_STATE.ShowState;
			}


		}

		//体力每一帧计算
		if(mIsStaminaUpdate)
		{

			int leftSec = 0;
			if(mPlayerInfo.Stamina < GameDefine.FULL_STAMINA)
			{
				//MS

				float diff = mPlayerInfo.LastStaminaUseTime + GameDefine.STAMINA_TIME - GameTimeManager.instance.Local_MS;

				leftSec = Mathf.CeilToInt(diff/1000.0f);

				MI_SetStaminaTime(leftSec);
			}
			else
			{
				MI_SetStaminaTime(0);
				mIsStaminaUpdate = false;
				mStaminaShowState = SHOW_STATE.HideState;
			}
		}
		else
		{
			//如果体力未满，需要在此处启动体力Ui控件的每一帧更新;
			if(mPlayerInfo.Stamina < GameDefine.FULL_STAMINA)
			{
				mIsStaminaUpdate = true;
				mStaminaShowState = SHOW_STATE.ShowState;
			}
			
			
		}



		switch(mEnergyShowState)
		{
		case SHOW_STATE.ReadyState:
			break;
		case SHOW_STATE.ShowState:
			// Alpha rises by 2 per second, so a fade from 0 to 1 takes half a second.
			mEnergyColor.a += Time.deltaTime * 2;

			if(mEnergyColor.a >= 1)
			{
				mEnergyColor.a = 1;
				mEnergyShowState = SHOW_STATE.ReadyState;
			}
			MI_EnergyTime.color = mEnergyColor;
			break;
		case SHOW_STATE.HideState:
			mEnergyColor.a -= Time.deltaTime * 2;
			
			if(mEnergyColor.a <= 0)
			{
				mEnergyColor.a = 0;
				mEnergyShowState = SHOW_STATE.ReadyState;
			}
			MI_EnergyTime.color = mEnergyColor;
			break;
		default:
			break;
		}


		switch(mStaminaShowState)
		{
		case SHOW_STATE.ReadyState:
			break;
		case SHOW_STATE.ShowState:
			mStaminaColor.a += Time.deltaTime * 2;
			
			if(mStaminaColor.a >= 1)
			{
				mStaminaColor.a = 1;
				mStaminaShowState = SHOW_STATE.ReadyState;
			}
			MI_StaminaTime.color = mStaminaColor;
			break;
		case SHOW_STATE.HideState:
			mStaminaColor.a -= Time.deltaTime * 2;
			
			if(mStaminaColor.a <= 0)
			{
				mStaminaColor.a = 0;
				mStaminaShowState = SHOW_STATE.ReadyState;
			}
			MI_StaminaTime.color = mStaminaColor;
			break;
		default:
			break;
		}
	}

	//设置玩家名称;
	void MI_SetPlayerName(string name)
	{
		MI_Name.text = name;
	}

	//设置玩家头像;
	void MI_SetPlayerIcon(bool isMale)
	{
		MI_Icon.spriteName = isMale ? "male_icon" : "female_icon";
	}

	//设置玩家精力
	void MI_SetPlayerEnergy(int value)
	{
		// Values outside 0 to 3 are logged and clamped: 5 becomes 3 and -1 becomes 0.
		if(value > 3 || value < 0)
		{
			Debug.LogError("MI_SetPlayerEnergy called inputValue is out of range value = " + value);
			//For error control
			value = Mathf.Min(value, 3);
			value = Mathf.Max(value, 0);

		}

		// Only pips between the old and new count are repainted, so going from 3 to 1 clears
		// indices 1 and 2. mCurEnergy starts at 3, and MI_EnergyList must hold at least three
		// sprites.
		if(value == mCurEnergy)
		{
			return;
		}
		else if(value < mCurEnergy)
		{
			for(int i = value; i < mCurEnergy; i++)
			{
				MI_EnergyList[i].spriteName = "hyaline";
			}
		}
		else
		{
			for(int i = mCurEnergy; i < value; i++)
			{
				MI_EnergyList[i].spriteName = "energy";
			}
		}

		mCurEnergy = value;
	}

	//设置玩家体力
	void MI_SetPlayerSp(int value)
	{
		// Fraction of the full stamina value; for example, 30 against a full value of 60 fills
		// half the bar.
		MI_SpBar.sliderValue = value * 1f / GameDefine.FULL_STAMINA;

		MI_SpLabel.text = value + "/" + GameDefine.FULL_STAMINA;
	}

	//设置玩家经验和等级;
	void MI_SetPlayerXP(int exp, int level)
	{
		// The bar's maximum is the experience required by the MasterConfig entry for the current
		// level.
		MasterConfig.MASTER_INFO masterConfig = MasterConfig.MasterInfoDict[level];

		MI_XpBar.sliderValue = exp * 1f/ masterConfig.Exp;

		MI_XpLabel.text = exp + "/" + masterConfig.Exp;

		MI_Level.text = level.ToString();
	}

	//设置精力时间
	void MI_SetEnergyTime(int leftSec)
	{
		if(mLeftEnergySec != leftSec)
		{
			mLeftEnergySec = leftSec;

			MI_EnergyTime.text = GetTimeString(leftSec);
		}

	}

	//设置体力时间
	void MI_SetStaminaTime(int leftSec)
	{
		if(mLeftStaminaTime != leftSec)
		{
			mLeftStaminaTime = leftSec;
			
			MI_StaminaTime.text = GetTimeString(leftSec);
		}
	}

	string GetTimeString(int sec)
	{
		// Minutes are unpadded and seconds use two digits, so 125 becomes "2:05".
		return sec/60 + ":" + (sec%60).ToString("D2");
	}
	/// <summary>
	/// These public entry points delegate to the MI_ methods.
	/// </summary>
	public void Init()
	{
		MI_Init(); 
	}

	public void SetPlayerEnergy(int value)
	{
		MI_SetPlayerEnergy(value);
	}

	public void SetPlayerSp(int value)
	{
		MI_SetPlayerSp(value);
	}
	
	public void SetPlayerExpLv(int exp, int level)
	{
		MI_SetPlayerXP(exp, level);
	}
}
