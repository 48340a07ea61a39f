/*
 * Drives a player header panel. MI_Init copies name, icon, energy, stamina, experience and
 * currency from GameData's player info into labels, sliders and sprites. The public Set methods
 * let other code push later changes through the same private setters. Each frame, Update checks
 * whether energy or stamina is below its full value. If so, it shows a countdown built from the
 * last-use time plus a recovery period minus the current local milliseconds, and fades that
 * countdown label in or out. Update reads the cached player info, so Init must run before Update
 * is first called.
 */
using UnityEngine;
using System.Collections.Generic;

public class M_MI_MasterInfoScript : MonoBehaviour
{
    /// <summary>
    /// Fade states for a countdown label: ShowState raises alpha, HideState lowers it, and
    /// ReadyState leaves it unchanged once a fade has finished.
    /// </summary>
    private enum SHOW_STATE
    {
        ReadyState=0,    
        ShowState=1,     
        HideState=2,
    };

    public UILabel  MI_Name;
    public UILabel  MI_Level;
    public UILabel  MI_EnergyTime;
    public UILabel  MI_StaminaTime;
    public UILabel  MI_XpLabel;
    public UILabel  MI_SpLabel;
    public UISlider MI_XpBar;
    public UISlider MI_SpBar;
    public List<UISprite> MI_EnergyList;
    public UISprite MI_Icon;
    public UILabel  MI_GoldLabel;
    public UILabel  MI_CrystalLabel;
    public UILabel  MI_DiamondLabel;
    
    private SHOW_STATE mEnergyShowState;
    private SHOW_STATE mStaminaShowState;

	private C_PlayerInfo mPlayerInfo;
    /// <summary>
    /// Number of energy slots currently drawn as filled. The setter repaints only the slots between
    /// this value and the new one, so it starts at 3, the top of the accepted range.
    /// </summary>
    private int mCurEnergy = 3;
    private bool mIsEnergyUpdate=false;
    private bool mIsStaminaUpdate=false;
    /// <summary>
    /// Last seconds value written to each countdown label; -1 makes the first call always write
    /// text.
    /// </summary>
    private int mLeftEnergySec = -1;
    private int mLeftStaminaTime = -1;
    /// <summary>
    /// Both colours start with zero alpha, so the countdown labels stay invisible until a ShowState
    /// fade raises it.
    /// </summary>
    private Color mEnergyColor = new Color(1.0f,0.8901961f,0.5568628f,0.0f);
    private Color mStaminaColor = new Color(1.0f,0.8901961f,0.5568628f,0.0f);
	void Start () {

	}
    private void MI_Init()
    {
		mPlayerInfo = GameData.instance.PlayerInfo;
        MI_SetPlayerName(mPlayerInfo.Name);
        MI_SetPlayerIcon(mPlayerInfo.IsMale);
		MI_SetPlayerEnergy(mPlayerInfo.Energy);
		MI_SetPlayerSp(mPlayerInfo.Stamina);
		MI_SetPlayerXP(mPlayerInfo.Exp,mPlayerInfo.Lv);
		MI_SetPlayerGold(mPlayerInfo.Gold);
		MI_SetPlayerCrystal(mPlayerInfo.Crystal);
		MI_SetPlayerDiamond(mPlayerInfo.Diamond);
        // Turns on the per-frame Update that runs the countdowns and fades.
        enabled = true;
    }
    void Update()
    {
        //checking Energy revovery
        if(mIsEnergyUpdate){
			int lastEnergySec = 0;
            if(mPlayerInfo.Energy < GameDefine.FULL_ENERGY)
            {
				// Milliseconds left until the next recovery. For example, 61,500 ms becomes 61.5
				// s, rounds up to 62 and shows as 1:02.
				long rideSec = mPlayerInfo.LastEnergyUseTime + GameDefine.ENERGY_TIME - GameTimeManager.instance.Local_MS;
				lastEnergySec = Mathf.CeilToInt(rideSec/1000.0f);
                MI_SetEnergyTime(lastEnergySec);
            }
            else
            {
                // Once full, the label shows 0:00 and fades out, and the countdown stays off until
                // the value drops below full again.
                MI_SetEnergyTime(0);
                mIsEnergyUpdate=false;
                mEnergyShowState=SHOW_STATE.HideState; 
            }
        }
		else if(mPlayerInfo.Energy < GameDefine.FULL_ENERGY){
            // The first frame below full only starts the fade-in; the countdown text is written
            // from the next frame on.
            mIsEnergyUpdate=true;         
            mEnergyShowState=SHOW_STATE.ShowState;
        }  

        //checking Stamina recovery    
        if(mIsStaminaUpdate){
			int lastStaminaSec = 0;
            if(mPlayerInfo.Stamina < GameDefine.FULL_STAMINA)
            {
				float rideSec = mPlayerInfo.LastStaminaUseTime + GameDefine.STAMINA_TIME - GameTimeManager.instance.Local_MS;
				lastStaminaSec = Mathf.CeilToInt(rideSec/1000.0f);
                MI_SetStaminaTime( lastStaminaSec );
            }
            else
            {
                MI_SetStaminaTime(0);
                mIsStaminaUpdate=false;
                mStaminaShowState=SHOW_STATE.HideState;
            }
        }
        else if(mPlayerInfo.Stamina < GameDefine.FULL_STAMINA){
            mIsStaminaUpdate=true;
            mStaminaShowState=SHOW_STATE.ShowState;
        }

        switch(mEnergyShowState)
        {
            case SHOW_STATE.ReadyState:
                break;
            case SHOW_STATE.ShowState:
                // Alpha rises by twice the frame time, so a fade from 0 to 1 takes about half a
                // second.
                mEnergyColor.a+=Time.deltaTime*2;      
                if(mEnergyColor.a >= 1.0f){
                    mEnergyColor.a=1.0f;        
                    mEnergyShowState=SHOW_STATE.ReadyState;                
                }
                MI_EnergyTime.color=mEnergyColor;           
                break;
            case SHOW_STATE.HideState:
                mEnergyColor.a-=Time.deltaTime*2;      
                if(mEnergyColor.a <= 0.0f){
                    mEnergyColor.a=0.0f;
                    mEnergyShowState=SHOW_STATE.ReadyState;                
                }
                MI_EnergyTime.color=mEnergyColor;          
                break;
        } 

        switch(mStaminaShowState)
        {
            case SHOW_STATE.ReadyState:
                break;
            case SHOW_STATE.ShowState:
                mStaminaColor.a+=Time.deltaTime*2;      
                if(mStaminaColor.a >= 1.0f){
                    mStaminaColor.a=1.0f;      
                    mStaminaShowState=SHOW_STATE.ReadyState;                     
                }
                MI_StaminaTime.color=mStaminaColor;
                break;
            case SHOW_STATE.HideState:
                mStaminaColor.a-=Time.deltaTime*2;      
                if(mStaminaColor.a <= 0.0f){
                    mStaminaColor.a=0.0f;
                    mStaminaShowState=SHOW_STATE.ReadyState;                
                }
                MI_StaminaTime.color=mStaminaColor;          
                break;
        } 

    }
    private void MI_SetPlayerName(string name)
    {
        MI_Name.text=name;
    }
    private void MI_SetPlayerIcon(bool isMale)
    {
        MI_Icon.spriteName=(isMale)?"male_icon":"female_icon";
    }
    /// <summary>
    /// Logs and clamps the value to 0..3, then repaints only the slots between the old and new
    /// count. Going from 3 to 1 clears slots 1 and 2; going from 1 to 3 fills them again.
    /// MI_EnergyList needs at least three entries.
    /// </summary>
    private void MI_SetPlayerEnergy(int value)
    {  
        if(value>3 || value<0)
        {
            Debug.LogError("MI_SetPlayerEnergy called inputValue is out of range value = " + value);
            value= Mathf.Min(value,3);
            value= Mathf.Max(value,0);
        }
        if(value==mCurEnergy)
        {
            return;
        }   
        if(value < mCurEnergy)
        {
            for(int i=value;i<mCurEnergy;i++)
            {
                MI_EnergyList[i].spriteName="hyaline";
            }
        }
        else
        {
            for(int i=mCurEnergy;i<value;i++)
            {
                MI_EnergyList[i].spriteName="energy";
            }
        }
        mCurEnergy=value;
    }
    private void MI_SetPlayerGold(long value)
    {
        MI_GoldLabel.text=value.ToString();
    }
    private void MI_SetPlayerCrystal(int value)
    {
        MI_CrystalLabel.text=value.ToString();
    }
    private void MI_SetPlayerDiamond(int value)
    {
        MI_DiamondLabel.text=value.ToString(); 
    }
    private void MI_SetPlayerSp(int value)
    {
        // Multiplying by 1.0f forces float division, so a partly filled bar is not truncated to 0.
        MI_SpBar.sliderValue=value*1.0f/GameDefine.FULL_STAMINA;
        MI_SpLabel.text=value+"/"+GameDefine.FULL_STAMINA; 
    }
    private void MI_SetPlayerXP(int exp,int level)
    {
        // The config entry for this level supplies the experience total for the bar: exp 150
        // against 300 gives 0.5 and the text "150/300".
        MasterConfig.MASTER_INFO masterData = MasterConfig.MasterInfoDict[level];
        MI_XpBar.sliderValue=exp*1.0f/masterData.Exp;
        MI_XpLabel.text=exp+"/"+masterData.Exp;
        MI_Level.text=level.ToString();
    }

    /// <summary>
    /// Rebuilds the label text only when the whole-second value changes, not on every frame.
    /// </summary>
    private void MI_SetEnergyTime(int leftSec)
    {
        if(mLeftEnergySec != leftSec)
        {
            mLeftEnergySec = leftSec;
            MI_EnergyTime.text = GetTimeString(leftSec);
        }
    }

    private void MI_SetStaminaTime( int leftSec)
    {
        if(mLeftStaminaTime != leftSec)
        {
            mLeftStaminaTime = leftSec;
            MI_StaminaTime.text = GetTimeString(leftSec);
        }
    }

    private string GetTimeString( int sec)
    {
        // Minutes, then two-digit seconds: 125 gives 2:05.
        return sec / 60 +":"+ (sec % 60).ToString("D2");
    }

    /// <summary>
    /// Public entry points; each only forwards to its private setter.
    /// </summary>
    public void Init()
    {
        MI_Init();
    }
    public void SetPlayerEnergy(int value)
    {
        MI_SetPlayerEnergy(value);
    }
    public void SetPlayerStamina(int value)
    {
        MI_SetPlayerSp(value);
    }
    public void SetPlayerExpLv(int exp,int level)
    {
        MI_SetPlayerXP(exp,level);
    }
    public void SetPlayerGold(long value)
    {
        MI_SetPlayerGold(value);
    }
    public void SetPlayerCrystal(int value)
    {
        MI_SetPlayerCrystal(value);
    }
    public void SetPlayerDiamond(int value)
    {
        MI_SetPlayerDiamond(value);
    }
}
