/*
 * Card for another player's boss in the list. Init fills it from config and picks alive or over
 * from the deadline and HP. While alive, Update ticks the countdown and switches to over when the
 * deadline passes, and a note of Type 4 also forces over. In the over state a dead boss is
 * claimable only if the player has a damage entry; otherwise it is ended. BossItemTween lets the
 * list animate the card's position.
 */
using UnityEngine;
using System.Collections.Generic;


public class S_BF_OtherBossItemScript : UIBaseBtnScript
{
    public UILabel BF_BossHp;
    public UILabel BF_BossName;
    public UILabel BF_HeroName;
    public UILabel BF_LeftTime;

    public UISprite BF_BossIcon;
    public UISprite BF_Sign;

    public UISlider BF_BossHpBar;

    /// <summary>
    /// Driven by S_BF_BossFightScript.BF_ReflashBossSort when cards move to new positions.
    /// </summary>
    public UIBaseTweenPos BossItemTween;

    /// <summary>
    /// AliveState is 0 and is the default, so Update reads mBoss as if alive, which means Init must
    /// run before the first frame.
    /// </summary>
    private enum BOSS_STATE
    {
        AliveState = 0,
        OverState
    }
    /// <summary>
    /// Values start at 1: Fight 1, GetReward 2, Leave 3, Over 4. TriggerAction passes them to
    /// UIStage as ints.
    /// </summary>
    private enum BOSS_TYPE
    {
        FightType = 1,
        GetRewardType,
        LeaveType,
        OverType
    }

    C_Boss mBoss;
    BOSS_STATE mBossState;
    BOSS_TYPE mBossType;
    HeroConfig.HERO mBossInfo;
    long mBossFullHp;
    /// <summary>
    /// -1 forces the first SetLeftTime(int) call to redraw.
    /// </summary>
    int mLeftSecond = -1;

    #region 内部函数
    protected override void TriggerAction()
    {
        UIStage.instance.BF_OtherBossItemResponse(mBoss, (int)mBossType);
    }

    void Update()
    {
        BossStateUpdate();
    }
    private void SetBossInfo(C_Boss bossInfo)
    {
        mBoss = bossInfo;
        mBossInfo = HeroConfig.HeroDict[mBoss.BossID];
        mBossFullHp = DataProcessing.CalculateHeroHPNaked(mBossInfo, mBoss.Level, 0, 0);
        if (mBoss.BossType == 2)
        {
            // Type 2 bosses scale full HP by Level/10 + 1 using integer division.
            mBossFullHp = mBossFullHp*(mBoss.Level/10 + 1);
        }

        BF_HeroName.text = ScriptConfig.GetText(467, mBoss.FindPlayerName);
        BF_BossName.text = mBossInfo.Name + "   Lv." + mBoss.Level ;
        BF_BossIcon.spriteName = mBossInfo.Icon;
        SetBossBlood(mBoss.CurHP, mBossFullHp);

        // A deadline equal to now counts as alive here. BossStateUpdate then switches to over on
        // the next frame because it uses a strict test.
        if (mBoss.LeaveTime >= GameTimeManager.instance.Local_MS && mBoss.CurHP > 0)
        {
            ChangeBossState(BOSS_STATE.AliveState);
        }
        else
        {
            ChangeBossState(BOSS_STATE.OverState);
        }
    }

    private void SetBossNote(C_BossNote bossNote)
    {
        // The note's HP goes only to the display. mBoss.CurHP, which ChangeBossState reads, is
        // left unchanged.
        SetBossBlood(bossNote.RemainHP, mBossFullHp);

        switch (bossNote.Type)
        {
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
            case BOSS_STATE.AliveState:
                mBossType = BOSS_TYPE.FightType;
                // Shows the attacked sign when the player has a damage entry, and the sprite named
                // "hyaline" otherwise.
                if (IsDamageListContainMe(mBoss.DamageList))
                {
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
                    // Alive but past the deadline means the boss has left.
                    mBossType = BOSS_TYPE.LeaveType;
                    BF_Sign.spriteName = "sign_leave";
                    SetLeftTime(0);
                }
                else
                {
                    // A dead boss is claimable only when the player has a damage entry; otherwise
                    // it is marked over.
                    if (IsDamageListContainMe(mBoss.DamageList))
                    {
                        BF_Sign.spriteName = "sign_award";
                        mBossType = BOSS_TYPE.GetRewardType;
                    }
                    else
                    {
                        BF_Sign.spriteName = "sign_over";
                        mBossType = BOSS_TYPE.OverType;
                    }
                    SetLeftTime(0);
                }
                break;
        }
    }
    void BossStateUpdate()
    {
        switch (mBossState)
        {
            case BOSS_STATE.AliveState:

                // Strict test. Once the deadline is reached, the card switches to over and ticking
                // stops.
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
                return true;
            }
        }
        return false;
    }

    private void SetBossBlood(long hp, long fullHp)
    {
        BF_BossHp.text = hp + "/" + fullHp;
        // Float division: 300/1200 gives 0.25.
        BF_BossHpBar.sliderValue = hp * 1.0f / fullHp;
    }

    private void SetLeftTime(long deadline)
    {
        var leftsec = 0;
        if (deadline > GameTimeManager.instance.Local_MS)
        {
            // Rounds up, so 1500 ms gives 2 seconds. Past deadlines give 0.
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
            // Formats as minutes:seconds: 125 gives "02:05".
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
    #endregion
}
