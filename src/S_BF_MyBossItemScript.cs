/*
 * Card for the player's own boss in the list. Init either fills it from config and picks alive or
 * over from the deadline and HP, or shows the not-found layout when InstanceID is 0 or less.
 * ChangeBossState sets the state, the type sent to UIStage on click, the sign sprite and the
 * countdown. Update ticks the countdown only while alive and switches to over once the deadline
 * passes. A note of Type 4 also forces over.
 */
using UnityEngine;
using System.Collections.Generic;


public class S_BF_MyBossItemScript : UIBaseBtnScript
{
    public GameObject BF_FindPart;
    public GameObject BF_NotFindPart;
    public UILabel BF_BossHp;
    public UILabel BF_BossName;
    public UILabel BF_HeroName;
    public UILabel BF_LeftTime;

    public UISprite BF_BossIcon;
    public UISprite BF_Sign;
    public UISprite BF_ItemBg;

    public UISlider BF_BossHpBar;

    /// <summary>
    /// NotFound is 0 and is the default, so Update does nothing until a state is set.
    /// </summary>
    private enum BOSS_STATE
    {
        NotFound = 0,
        AliveState,
        OverState
    }
    /// <summary>
    /// Values start at 1: Fight 1, GetReward 2, Leave 3, NotFound 4. TriggerAction passes them to
    /// UIStage as ints.
    /// </summary>
    private enum BOSS_TYPE
    {
        FightType = 1,
        GetRewardType,
        LeaveType,
        NotFound
    }

    C_Boss mBoss;
    BOSS_STATE mBossState;
    BOSS_TYPE mBossType;
    HeroConfig.HERO mBossInfo;
    long mBossFullHp;
    /// <summary>
    /// -1 forces the first SetLeftTime(int) call to redraw, because computed seconds are never
    /// negative.
    /// </summary>
    int mLeftSecond = -1;

    #region 内部函数
    protected override void TriggerAction()
    {
        UIStage.instance.BF_MyBossItemResponse(mBoss, (int)mBossType);
    }

    void Update()
    {
        BossStateUpdate();
    }
    private void SetBossInfo(C_Boss bossInfo)
    {
        mBoss = bossInfo;
        // An InstanceID above zero means the player currently has a boss.
        if (mBoss.InstanceID > 0)
        {
            mBossInfo = HeroConfig.HeroDict[mBoss.BossID];
            mBossFullHp = DataProcessing.CalculateHeroHPNaked(mBossInfo, mBoss.Level, 0, 0);
            if (mBoss.BossType == 2)
            {
                // Type 2 bosses scale full HP by Level/10 + 1 using integer division, so level 25
                // gives ×3.
                mBossFullHp = mBossFullHp*(mBoss.Level/10 + 1);
            }

            BF_HeroName.text = ScriptConfig.GetText(467, mBoss.FindPlayerName);
            BF_BossName.text = mBossInfo.Name + "   Lv." + mBoss.Level ;
            BF_BossIcon.spriteName = mBossInfo.Icon;
            SetBossBlood(mBoss.CurHP, mBossFullHp);

            // A deadline exactly equal to now still counts as alive here. BossStateUpdate uses a
            // strict test, so it switches to over on the next frame.
            if (mBoss.LeaveTime >= GameTimeManager.instance.Local_MS && mBoss.CurHP > 0)
            {
                ChangeBossState(BOSS_STATE.AliveState);
            }
            else
            {
                ChangeBossState(BOSS_STATE.OverState);
            }
        }
        else
        {
            SetMyBossNotFound();
        }
    }

    private void SetMyBossNotFound()
    {
        ChangeBossState(BOSS_STATE.NotFound);
        // mBoss is left unchanged. Only the state, type, background and visible part switch.
        BF_ItemBg.spriteName = "minenotfoundbg";
        BF_FindPart.SetActive(false);
        BF_NotFindPart.SetActive(true);
    }

    private void SetBossNote(C_BossNote bossNote)
    {
        // Only the bar and label take the note's RemainHP. mBoss.CurHP, which the over state
        // reads, is not updated here.
        SetBossBlood(bossNote.RemainHP, mBossFullHp);

        switch (bossNote.Type)
        {
            // Type 4 marks the fight as finished. Other note types only update HP.
            case 4:
                //用来判断战斗是否结束的
                ChangeBossState(BOSS_STATE.OverState);
                break;
        }
    }

    private void ChangeBossState(BOSS_STATE targetState)
    {
        mBossState = targetState;
        switch (targetState)
        {
            case BOSS_STATE.NotFound:
                mBossType = BOSS_TYPE.NotFound;
                break;
            case BOSS_STATE.AliveState:
                mBossType = BOSS_TYPE.FightType;
                if (IsDamageListContainMe(mBoss.DamageList))
                {
                    // The attacked sign appears when the player has a damage entry for this boss.
                    BF_Sign.spriteName = "sign_attacked";
                }
                else
                {
                    BF_Sign.spriteName = "hyaline";
                }
                SetLeftTime(mBoss.LeaveTime);
                break;
            case BOSS_STATE.OverState:

                //血>0,兽逃跑,
                if (mBoss.CurHP > 0)
                {
                    // For the player's own boss, a dead boss always becomes claimable. No
                    // damage-list check is made, unlike the other-boss card.
                    mBossType = BOSS_TYPE.LeaveType;
                    BF_Sign.spriteName = "sign_leave";
                }
                //血<=0,可领奖
                else
                {
                    mBossType = BOSS_TYPE.GetRewardType;
                    BF_Sign.spriteName = "sign_award";
                }
                // The int overload, so the countdown shows "00:00".
                SetLeftTime(0);
                break;
        }
    }
    void BossStateUpdate()
    {
        switch (mBossState)
        {
            case BOSS_STATE.AliveState:

                // When the deadline is no longer ahead, the card switches to over, and later
                // frames stop ticking.
                if (mBoss.LeaveTime > GameTimeManager.instance.Local_MS)
                {
                    SetLeftTime(mBoss.LeaveTime);
                }
                else
                {
                    ChangeBossState(BOSS_STATE.OverState);
                }
                break;
        }
    }

    private bool IsDamageListContainMe(List<C_Damage> damageList)
    {
        int myID = GameData.instance.PlayerInfo.ID;
        for (int my = 0; my < damageList.Count; my++)
        {
            C_Damage info = damageList[my];
            if (info.PlayerID == myID)
            {
                // Returns on the first matching entry, and an empty list gives false.
                return true;
            }
        }
        return false;
    }

    private void SetBossBlood(long hp, long fullHp)
    {
        BF_BossHp.text = hp + "/" + fullHp;
        // Float division: 300/1200 gives 0.25 on the slider.
        BF_BossHpBar.sliderValue = hp * 1.0f / fullHp;
    }

    private void SetLeftTime(long deadline)
    {
        var leftsec = 0;
        if (deadline > GameTimeManager.instance.Local_MS)
        {
            // Rounds up, so 1500 ms left shows 2 seconds. Deadlines already reached show 0.
            leftsec = Mathf.CeilToInt((deadline - GameTimeManager.instance.Local_MS) / 1000.0f);
        }

        SetLeftTime(leftsec);
    }

    private void SetLeftTime(int leftsec)
    {
        if (mLeftSecond != leftsec)
        {
            mLeftSecond = leftsec;
            var min = mLeftSecond / 60;
            var sec = mLeftSecond % 60;
            // Formats as minutes:seconds: 125 gives "02:05". D2 pads to at least two digits but
            // does not cap minutes, so 6000 gives "100:00".
            BF_LeftTime.text = min.ToString("D2") + ":" + sec.ToString("D2");
        }
    }
    #endregion

    #region 对外函数
    public void Init(C_Boss bossInfo)
    {
        SetBossInfo(bossInfo);
    }
    public void ReceiveBossNote(C_BossNote bossNote)
    {
        SetBossNote(bossNote);
    }

    /// <summary>
    /// Switches to the not-found layout and type. The UIStage response then receives NotFound.
    /// </summary>
    public void ClearMyBoss()
    {
        SetMyBossNotFound();
    }

    #endregion
}
