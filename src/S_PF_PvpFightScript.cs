/*
 * Runs the PVP fight panel. Enter reads player and PVP data from GameData and shows one of two
 * views: the current opponent, formation and countdown, or a no-PVP view with the win streak.
 * PVP_STATE decides whether the countdown runs. TIME_STATE turns the label green above ten
 * minutes, a fixed tint above one minute, then blinking red until the deadline, after which the
 * over text appears. The attack, formation and opponent selectors work on the cached PF_PvpInfo
 * and indexes. They send attacks through NetSender, or open a horn-item panel when energy is
 * short.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_PF_PvpFightScript : MonoBehaviour
{
    private enum PVP_STATE
    {
        NoneState,
        FightState,
        OverState,
    }

    private enum TIME_STATE
    {
        ReadyState,
        Time1State,
        Time2State,
        Time3State,
        EndState,
    }

    public UILabel PF_Title;
    public GameObject PF_HasPvp;
    public GameObject PF_NoPvp;
    /// <summary>
    /// One icon slot per opponent defence card, filled by matching index.
    /// </summary>
    public List<UIHeroIconRoot> PF_HeroItemList;
    public UILabel PF_LeftTime;
    public UILabel PF_PlayerLevel;
    public UILabel PF_PlayerName;
    public UILabel PF_Score;
    public UILabel PF_ContinueWin1;
    public UILabel PF_LineUp;
    public UILabel PF_ContinueWin2;
    public GameObject scoreXRoot;
    public UILabel scoreXLabel;
    public UILabel PF_battlePowerLabel;

    private PVP_STATE mPvpState;
    private TIME_STATE mTimeState;
    private C_PlayerInfo mPlayerInfo;
    private C_PvPBrief PF_PvpInfo;
    /// <summary>
    /// Position of PF_FormationID in the player's formation list; SelectNextLineup cycles onward
    /// from here.
    /// </summary>
    private int PF_FormationIndex;
    private int PF_FormationID;
    /// <summary>
    /// Index of the shown opponent; Init resets it to zero.
    /// </summary>
    private int PF_Index;
    /// <summary>
    /// Attack type kept for PF_UseHornAction after the horn panel opens for lack of energy.
    /// </summary>
    private int PF_AttackType;
    /// <summary>
    /// Last whole second drawn; -1 forces the next PF_SetPvpTime call to redraw.
    /// </summary>
    private int PF_LeftSecond;
    private bool PF_IsUpdate;
    private Color mColor;

    /// <summary>
    /// Countdown thresholds in seconds: above TIME_1 is Time1State, above TIME_2 is Time2State, and
    /// below that the label blinks.
    /// </summary>
    private int TIME_1 = 600;
    private int TIME_2 = 60;

    void Start()
    {

    }

    void Init()
    {
        mPlayerInfo = GameData.instance.PlayerInfo;

        PF_PvpInfo = GameData.instance.GetPvpInfo();

        PF_LeftSecond = -1;

        if (PF_PvpInfo.InstanceID > 0)
        {
            PF_HasPvp.SetActive(true);
            PF_NoPvp.SetActive(false);

            PF_Title.text = "PVP  " + PF_PvpInfo.CurrentIndex + "/3";
            PF_ContinueWin1.text = "段位: " + PF_PvpInfo.groupLevel.ToString() + "\n" + ScriptConfig.GetText(478, PF_PvpInfo.PvPContNum);

            PF_Index = 0;

            PF_SetPvpOpponentInfo(PF_PvpInfo.Opponents[PF_Index]);

            PF_FormationID = mPlayerInfo.StageState.FormationID;

            // If no formation matches, PF_FormationIndex keeps whatever value it already held.
            for(int i = 0; i < mPlayerInfo.Formations.Formations.Count; i++)
            {
                C_Formation form = mPlayerInfo.Formations.Formations[i];

                if(form.FormationID == PF_FormationID)
                {
                    PF_FormationIndex = i;
                    break;
                }
            }

            PF_SetFormationID(PF_FormationID);

            ChangePvpState(PVP_STATE.FightState);
        }
        else
        {
            PF_NoPvp.SetActive(true);
            PF_HasPvp.SetActive(false);

            PF_Title.text = "PVP";

            PF_ContinueWin2.text = PF_PvpInfo.PvPContNum.ToString();

            ChangePvpState(PVP_STATE.NoneState);
        }

        C_EventBriefInfo eventData = GameData.instance.EventBriefInfo;

        // The score multiplier badge appears only during the Raidpvp event, and only for a
        // multiplier above 1.
        if (eventData != null && eventData.EventType == ACTIVITY_TYPE.Raidpvp)
        {
            scoreXRoot.SetActive(eventData.ScoreX > 1);
            scoreXLabel.text = eventData.ScoreX.ToString();
        }
        else
        {
            scoreXRoot.SetActive(false);
        }
    }

    void Update()
    {
        // Only FightState advances the countdown; in the other states the label keeps its last
        // text.
        if (mPvpState == PVP_STATE.FightState)
        {
            int leftSecond = PF_GetRemainPvpTime(PF_PvpInfo.FinishTime);

            PF_SetPvpTime(leftSecond);

            switch (mTimeState)
            {
                // Time states only move forward, at most one step per frame: Time1 to Time2 at 600
                // s, then Time2 to Time3 at 60 s.
                case TIME_STATE.Time1State:

                    if (leftSecond <= TIME_1)
                    {
                        ChangeTimeState(TIME_STATE.Time2State);
                    }

                    break;
                case TIME_STATE.Time2State:

                    if (leftSecond <= TIME_2)
                    {
                        ChangeTimeState(TIME_STATE.Time3State);
                    }

                    break;
                case TIME_STATE.Time3State:

                    // Time3 compares raw milliseconds rather than rounded-up seconds, so the final
                    // partial second still blinks.
                    if (PF_PvpInfo.FinishTime <= GameTimeManager.instance.Local_MS)
                    {
                        ChangeTimeState(TIME_STATE.EndState);
                    }
                    else
                    {
                        // Alpha forms a V over each second's millisecond remainder, lowest at 500
                        // ms: e.g. 750 ms gives 0.9, 500 ms gives 0.4 and 250 ms gives 0.9.
                        int milliSec = (int)((PF_PvpInfo.FinishTime - GameTimeManager.instance.Local_MS) % 1000);

                        float alpha = 0f;

                        if (milliSec >= 500)
                        {
                            alpha = (milliSec - 300) / 500f;
                        }
                        else
                        {
                            alpha = (700 - milliSec) / 500f;
                        }

                        // mColor became red on entering Time3State, so only its alpha changes
                        // here.
                        mColor.a = alpha;
                        PF_LeftTime.color = mColor;
                    }

                    break;
            }
        }
    }

    private void ChangePvpState(PVP_STATE targetState)
    {
        mPvpState = targetState;

        switch (targetState)
        {
            case PVP_STATE.NoneState:

                


                break;
            case PVP_STATE.FightState:

                int leftSecond = PF_GetRemainPvpTime(PF_PvpInfo.FinishTime);

                PF_SetPvpTime(leftSecond);

                // Chooses the starting time state from the remaining time, e.g. 90 s left enters
                // Time2 directly; a deadline already passed goes through EndState to Over.
                if (leftSecond > TIME_1)
                {
                    ChangeTimeState(TIME_STATE.Time1State);
                }
                else if (leftSecond > TIME_2)
                {
                    ChangeTimeState(TIME_STATE.Time2State);
                }
                else if (PF_PvpInfo.FinishTime > GameTimeManager.instance.Local_MS)
                {
                    ChangeTimeState(TIME_STATE.Time3State);
                }
                else
                {
                    ChangeTimeState(TIME_STATE.EndState);
                }

                break;
            case PVP_STATE.OverState:

                // Over replaces the countdown with a fixed red message.
                PF_LeftTime.color = Color.red;
                PF_LeftTime.text = ScriptConfig.GetText(363);
                break;
        }
    }

    private void ChangeTimeState(TIME_STATE targetState)
    {
        mTimeState = targetState;

        switch (mTimeState)
        {
            case TIME_STATE.ReadyState:

                


                break;
            case TIME_STATE.Time1State:

                PF_LeftTime.color = Color.green;
                break;
            case TIME_STATE.Time2State:

                PF_LeftTime.color = new Color(1, 1.0088888f, 0.6311111f, 1);
                break;
            case TIME_STATE.Time3State:

                mColor = Color.red;
                PF_LeftTime.color = mColor;
                break;
            case TIME_STATE.EndState:

                // Chains into OverState in the same call; because the PVP state is no longer
                // FightState, Update stops ticking.
                ChangePvpState(PVP_STATE.OverState);

                break;
        }
    }

    private void PF_SetPvpOpponentInfo(C_PvPOpponentBrief brief)
    {
        PF_PlayerLevel.text = brief.Level.ToString();
        PF_PlayerName.text = brief.Name;

        if (GameData.instance.GetActivityType() == ACTIVITY_TYPE.Raidpvp)
        {
            PF_Score.text = ScriptConfig.GetText(479, brief.Score);
        }
        else
        {
            PF_Score.text = string.Empty;
        }

        // Icons are written only for this opponent's cards, so the list needs at least as many
        // slots as cards.
        for (int i = 0, cnt = brief.DefenceCards.Count; i < cnt; ++i)
        {
            C_BoolPair pair = brief.DefenceCards[i];
            PF_HeroItemList[i].ApplyInfo(pair.ID);
        }

        int armourID = 0;
        int weaponID = 0;

        // Picks the armour and second weapon to dress the opponent model; ID 0 marks an empty
        // slot, and a later match of the same type overwrites an earlier one.
        for(int i = 0; i < brief.EquippedWeaponIDs.Count; ++i)
        {
            int equipID = brief.EquippedWeaponIDs[i];

            if(equipID != 0)
            {
                EquipConfig.EQUIP equipInfo = EquipConfig.EquipDict[equipID];

                if(equipInfo.Type == EQUIP_TYPE.Armour)
                {
                    armourID = equipID;
                }
                else if(equipInfo.Type == EQUIP_TYPE.SecondWeapon)
                {
                    weaponID = equipID;
                }
            }
        }

        UIStage.instance.HMO_DisposeShowMasterModel(brief.ID, armourID, weaponID, brief.IsMale);

        PF_battlePowerLabel.text = brief.power.ToString();
    }

    private int PF_GetRemainPvpTime(long deadline)
    {
        int re = 0;

        // Rounds up to whole seconds, e.g. 1,200 ms left gives 2; a past deadline gives 0.
        if (deadline > GameTimeManager.instance.Local_MS)
            re = Mathf.CeilToInt((deadline - GameTimeManager.instance.Local_MS) / 1000f);

        return re;
    }

    private void PF_SetPvpTime(int leftsec)
    {
        // Redraws only when the whole second changes; minutes and seconds are passed as two-digit
        // strings, e.g. 125 s gives 02 and 05.
        if(PF_LeftSecond != leftsec)
        {
            PF_LeftSecond = leftsec;

            int min = PF_LeftSecond / 60;
            int sec = PF_LeftSecond % 60;

            PF_LeftTime.text = ScriptConfig.GetText(470, new List<string>{ min.ToString("D2"), sec.ToString("D2") });
        }
    }

    private void PF_SetFormationID(int formationID)
    {
        PF_LineUp.text = ScriptConfig.GetText(480, formationID);
    }

    /// <summary>
    /// Callback from the horn panel: sends the attack kept in PF_AttackType together with the
    /// chosen item, if the deadline is still ahead.
    /// </summary>
    public void PF_UseHornAction(int itemID)
    {
        if(PF_PvpInfo.FinishTime > GameTimeManager.instance.Local_MS)
        {
            C_PvPOpponentBrief brief = PF_PvpInfo.Opponents[PF_Index];

            NetSender.instance.SEND_PVP_ATTACK(1, PF_AttackType, brief.ID, PF_FormationID, itemID);

            UIStage.instance.EnterWaitServerPanel();
        }
        else
        {
            UIStage.instance.EnterNoticeConfirmPanel(ScriptConfig.GetText(363));
        }
    }

    public void Exit()
    {
        
    }

    public void Enter()
    {
        Init();
    }

    public void SelectForceAttack()
    {
        if(PF_PvpInfo.FinishTime > GameTimeManager.instance.Local_MS)
        {
            C_PvPOpponentBrief brief = PF_PvpInfo.Opponents[PF_Index];

            // A force attack needs 3 energy; when short, the horn panel is asked to cover the gap,
            // e.g. 1 energy requests 2.
            if (mPlayerInfo.Energy >= 3)
            {
                NetSender.instance.SEND_PVP_ATTACK(1, (int)ATTACK_TYPE.Force, brief.ID, PF_FormationID, 0);
                UIStage.instance.EnterWaitServerPanel();
            }
            else
            {
                PF_AttackType = (int)ATTACK_TYPE.Force;

                UIStage.instance.EnterUseHornPanel(PF_UseHornAction, 3 - mPlayerInfo.Energy);
            }
        }
        else
        {
            UIStage.instance.EnterNoticeConfirmPanel(ScriptConfig.GetText(363));
        }
    }

    public void SelectNormalAttack()
    {
        if(PF_PvpInfo.FinishTime > GameTimeManager.instance.Local_MS)
        {
            C_PvPOpponentBrief brief = PF_PvpInfo.Opponents[PF_Index];

            // A normal attack needs 1 energy; with none, the horn panel is asked for exactly 1.
            if (mPlayerInfo.Energy >= 1)
            {
                NetSender.instance.SEND_PVP_ATTACK(1, (int)ATTACK_TYPE.Normal, brief.ID, PF_FormationID, 0);
                UIStage.instance.EnterWaitServerPanel();
            }
            else
            {
                PF_AttackType = (int)ATTACK_TYPE.Normal;

                UIStage.instance.EnterUseHornPanel(PF_UseHornAction, 1);
            }
        }
        else
        {
            UIStage.instance.EnterNoticeConfirmPanel(ScriptConfig.GetText(363));
        }
    }

    public void SelectNextLineup()
    {
        List<C_Formation> formList = mPlayerInfo.Formations.Formations;
        // Searches forward with wraparound for the next formation that has slot cards; if no other
        // one qualifies, the loop returns to the start and the selection stays the same.
        int tmpIndex = (PF_FormationIndex + 1) % formList.Count;

        while (tmpIndex != PF_FormationIndex)
        {
            C_Formation form = mPlayerInfo.Formations.Formations[tmpIndex];

            if (form.SlotCards.Count > 0)
            {
                PF_FormationIndex = tmpIndex;

                PF_FormationID = form.FormationID;

                PF_SetFormationID(PF_FormationID);
                
                break;
            }

            tmpIndex = (tmpIndex + 1) % formList.Count;
        }
    }

    public void SelectNextOpponent()
    {
        C_PvPBrief pvpData = GameData.instance.PvpBrief;

        // Advances with wraparound and redraws, e.g. with 3 opponents index 2 becomes 0.
        PF_Index++;

        PF_Index %= pvpData.Opponents.Count;

        PF_SetPvpOpponentInfo(pvpData.Opponents[PF_Index]);
    }
}
