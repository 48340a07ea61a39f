/*
 * Shows one boss's detail panel: the name, an HP bar, a countdown, a seven-row damage ranking and
 * either the attack buttons or a finish button. Enter stores the boss and runs Init, which fills
 * every widget and then opens CanReceiveMsg. Update redraws the countdown from BD_Boss.LeaveTime,
 * a millisecond deadline compared with GameTimeManager Local_MS. Each attack button checks HP,
 * time and Energy, then either sends SEND_BOSS_ATTACK or opens the horn panel. The horn panel
 * calls back into BD_UseHornAction, which reads the attack type saved in BD_AttackType.
 * ReceiveServerBossNote only redraws HP, and only between Init and Exit.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class S_BD_BossDetailScript : MonoBehaviour
{
    public UILabel BD_BossHp;
    public UILabel BD_BossName;
    public UILabel BD_PlayerName;
    public UILabel BD_LeftTime;
    public UISlider BD_BossHpBar;

    public UITexture BD_Model;
    public List<RECORD_ITEM> BD_RecordList;

    public GameObject BD_FinishBtn;
    public GameObject BD_ForceBtn;
    public GameObject BD_NormalBtn;

    public UILabel BD_FinishLabel;

    private C_PlayerInfo mPlayerInfo;
    /// <summary>
    /// Set true as the last step of Init and false by Exit, so server notes are ignored until every
    /// widget is filled.
    /// </summary>
    private bool CanReceiveMsg;

    private C_Boss BD_Boss;
    /// <summary>
    /// Computed once in Init and reused as the denominator when later server notes report a
    /// remaining HP.
    /// </summary>
    private long BD_BossFullHp;
    /// <summary>
    /// Seconds currently shown on BD_LeftTime. Init resets it to -1, and because computed seconds
    /// are never negative, the first BD_SetBossTime call always redraws the label.
    /// </summary>
    private int BD_LeftSecond;

    /// <summary>
    /// 1 for normal and 2 for force attack. It is stored just before the horn panel opens so that
    /// BD_UseHornAction sends the same kind of attack.
    /// </summary>
    private int BD_AttackType;

    void Start()
    {

    }

    private void Init()
    {
        mPlayerInfo = GameData.instance.PlayerInfo;
        BD_LeftSecond = -1;

        var bossConifg = HeroConfig.HeroDict[BD_Boss.BossID];
        BD_BossName.text = bossConifg.Name + "      Lv." + BD_Boss.Level;
        BD_PlayerName.text = ScriptConfig.GetText(467, BD_Boss.FindPlayerName);
        // Bosses of type 2 get their HP multiplied by Level/10 + 1 using integer division: level
        // 25 gives 25/10 + 1 = 3, so triple HP, while levels 0 to 9 keep a multiplier of 1.
        BD_BossFullHp = DataProcessing.CalculateHeroHPNaked(bossConifg, BD_Boss.Level, 0, 0);
        if (BD_Boss.BossType == 2)
        {
            BD_BossFullHp = BD_BossFullHp*(BD_Boss.Level/10 + 1);
        }

        BD_SetBossHp(BD_Boss.CurHP, BD_BossFullHp);
        BD_SetBossTime(BD_Boss.LeaveTime);

        //排序
        BD_Boss.DamageList.Sort(BD_SortDown);
        //判断情况
        //1我最后一名，2我在前7，3我在7名之后
        int infoType = 0;

        //判断自己的
        int myID = mPlayerInfo.ID;
        // Declared outside the loop so that it keeps the player's index in the sorted list after
        // the loop. If the player is not listed, it ends equal to Count.
        int my = 0;
        // Stays null when the player has no entry. Only case 3 reads it, and case 3 is reached
        // only when the entry was found.
        C_Damage selfInfo = null;
        for (; my < BD_Boss.DamageList.Count; my++)
        {
            C_Damage info = BD_Boss.DamageList[my];
            if (info.PlayerID == myID)
            {
                selfInfo = info;
                break;
            }
        }

        // Picks the layout from the player's index. Not listed gives 1, index 0 to 6 gives 2, and
        // index 7 or more gives 3. For example, with ten entries and the player at index 8, the
        // result is 3.
        if (my >= BD_Boss.DamageList.Count)
        {
            infoType = 1;
        }
        else if (my < 7)
        {
            infoType = 2;
        }
        else
        {
            infoType = 3;
        }

        switch (infoType)
        {
            case 1://自己最后一名，取1-7名

                // Rows 0 to 2 show the NoGo object and rows 3 to 6 show NoLabel, both only for
                // rows that have data. The loop also stops at the list length, so short lists do
                // not index past the end.
                int iLast = 0;
                for (; iLast < 7 && iLast < BD_Boss.DamageList.Count; ++iLast)
                {
                    //取数据
                    C_Damage info = BD_Boss.DamageList[iLast];
                    //处理显示
                    RECORD_ITEM item = BD_RecordList[iLast];

                    item.Name.text = info.PlayerName;
                    item.Damage.text = info.Damage.ToString();

                    item.Name.color = Color.white;
                    item.Damage.color = Color.white;
                    if (iLast < 3)
                    {
                        item.NoGo.SetActive(true);
                    }
                    else
                    {
                        item.NoLabel.gameObject.SetActive(true);
                        item.NoLabel.color = Color.white;
                    }
                }
                //剩余置空
                for (; iLast < 7; ++iLast)
                {
                    // iLast continues from the loop above, so only rows without data are blanked
                    // and their markers hidden. With four entries, rows 4 to 6 are cleared.
                    RECORD_ITEM item = BD_RecordList[iLast];
                    item.Name.text = string.Empty;
                    item.Damage.text = string.Empty;
                    if (iLast < 3)
                    {
                        item.NoGo.SetActive(false);
                    }
                    else
                    {
                        item.NoLabel.gameObject.SetActive(false);
                    }
                }

                break;
            case 2://自己在前7，我和前6个名
                Color tempColor2 = new Color();
                int i2;
                for (i2 = 0; i2 < 7 && i2 < BD_Boss.DamageList.Count; ++i2)
                {
                    //取数据
                    C_Damage info = BD_Boss.DamageList[i2];
                    //处理显示
                    RECORD_ITEM item = BD_RecordList[i2];
                    var isme = info.PlayerID == myID;
                    // The player's own row is tinted with the same highlight colour used in case
                    // 3. All other rows are white.
                    tempColor2 = isme ? new Color(1f, 0.89f, 0.56f) : Color.white;
                    item.Name.text = info.PlayerName;
                    item.Damage.text = info.Damage.ToString();
                    item.Name.color = tempColor2;
                    item.Damage.color = tempColor2;
                    if (i2 < 3)
                    {
                        item.NoGo.SetActive(true);
                    }
                    else
                    {
                        item.NoLabel.gameObject.SetActive(true);
                        item.NoLabel.color = tempColor2;
                    }
                }
                //剩余置空
                for (; i2 < 7; ++i2)
                {
                    RECORD_ITEM item = BD_RecordList[i2];
                    item.Name.text = string.Empty;
                    item.Damage.text = string.Empty;
                    if (i2 < 3)
                    {
                        item.NoGo.SetActive(false);
                    }
                    else
                    {
                        item.NoLabel.gameObject.SetActive(false);
                    }
                }
                break;

            case 3://自己在7名之后，取1-6名和自己
                // Reads indices 0 to 5 without a bounds check. This holds because the player's
                // index is 7 or more here, which means the list has at least eight entries.
                for (int i3 = 0; i3 < 6; ++i3)
                {
                    //取数据
                    C_Damage info = BD_Boss.DamageList[i3];
                    //处理显示
                    RECORD_ITEM item = BD_RecordList[i3];

                    item.Name.text = info.PlayerName;
                    item.Damage.text = info.Damage.ToString();
                    item.Name.color = Color.white;
                    item.Damage.color = Color.white;
                    if (i3 < 3)
                    {
                        item.NoGo.SetActive(true);
                    }
                    else
                    {
                        item.NoLabel.gameObject.SetActive(true);
                        item.NoLabel.color = Color.white;
                    }
                }

                //自己
                RECORD_ITEM item2 = BD_RecordList[6];
                // The seventh row always shows the player's own entry and damage in the highlight
                // colour, whatever their actual rank. NoLabel is shown, but its text is not set
                // here.
                item2.Name.text = selfInfo.PlayerName;
                item2.Damage.text = selfInfo.Damage.ToString();
                item2.Name.color = new Color(1f, 0.89f, 0.56f);
                item2.Damage.color = new Color(1f, 0.89f, 0.56f);
                item2.NoLabel.gameObject.SetActive(true);
                item2.NoLabel.color = new Color(1f, 0.89f, 0.56f);
                break;
        }

        UIStage.instance.HMO_DisposeShowHeroModel(BD_Boss.BossID, BD_Boss.InstanceID);

        //按钮
        //活着，按钮有效
        if (BD_Boss.LeaveTime >= GameTimeManager.instance.Local_MS && BD_Boss.CurHP > 0)
        {
            // Attackable means the deadline has not passed, where being exactly equal still
            // counts, and HP is above zero. SelectForceAttack and BD_UseHornAction use a strict
            // greater-than for time.
            BD_ForceBtn.SetActive(true);
            BD_NormalBtn.SetActive(true);
            BD_FinishBtn.SetActive(false);
        }
        else
        {
            //死亡或离开，显示结束或领取奖励
            BD_ForceBtn.SetActive(false);
            BD_NormalBtn.SetActive(false);
            BD_FinishBtn.SetActive(true);
            // The reward text 468 appears only when the boss is dead and the player has a damage
            // entry. Timeouts, and kills without the player, show text 469.
            if (BD_Boss.CurHP <= 0 && IsDamageListContainMe(BD_Boss.DamageList))
            {
                BD_FinishLabel.text = ScriptConfig.GetText(468);
            }
            else
            {
                BD_FinishLabel.text = ScriptConfig.GetText(469);
            }
        }

        CanReceiveMsg = true;
    }

    void Update()
    {
        // Runs every frame. The int overload redraws the label only when the whole-second value
        // changes.
        BD_SetBossTime(BD_Boss.LeaveTime);
    }

    private void BD_SetBossHp(long hp, long fullHp)
    {
        BD_BossHp.text = hp + "/" + fullHp;
        // Multiplying by 1.0f forces float division, so 750 and 1000 give 0.75 instead of 0.
        BD_BossHpBar.sliderValue = hp * 1.0f / fullHp;
    }

    /// <summary>
    /// Turns a millisecond deadline into whole seconds left, rounded up. A deadline 1500 ms away
    /// shows 2, and any deadline already reached shows 0.
    /// </summary>
    private void BD_SetBossTime(long deadline)
    {
        var leftsec = 0;
        if (deadline > GameTimeManager.instance.Local_MS)
        {
            leftsec = Mathf.CeilToInt((deadline - GameTimeManager.instance.Local_MS) / 1000.0f);
        }

        BD_SetBossTime(leftsec);
    }

    /// <summary>
    /// Overload taking seconds, not a deadline. A literal int argument binds here rather than to
    /// the long overload.
    /// </summary>
    private void BD_SetBossTime(int leftsec)
    {
        if (BD_LeftSecond != leftsec)
        {
            BD_LeftSecond = leftsec;
            var min = BD_LeftSecond / 60;
            var sec = BD_LeftSecond % 60;
            // Splits the seconds into minutes and seconds, padded to two digits: 125 gives "02"
            // and "05" as the two arguments to text 470.
            BD_LeftTime.text = ScriptConfig.GetText(470, new List<string> { min.ToString("D2"), sec.ToString("D2") });
        }
    }

    /// <summary>
    /// Horn panel callback. It checks the deadline again before sending, and passes the chosen
    /// itemID along with the attack type saved earlier.
    /// </summary>
    public void BD_UseHornAction(int itemID)
    {
        if (BD_Boss.LeaveTime > GameTimeManager.instance.Local_MS)
        {
            int formationID = GameData.instance.PlayerInfo.StageState.FormationID;
            NetSender.instance.SEND_BOSS_ATTACK(1, BD_AttackType, BD_Boss.InstanceID, formationID, itemID);
            UIStage.instance.EnterWaitServerPanel();
        }
        else
        {
            String str = ScriptConfig.GetText(471);
            UIStage.instance.EnterNoticeConfirmPanel(str);
        }
    }

    private static int BD_SortDown(C_Damage a, C_Damage b)
    {
        // Compares b to a, so the list sorts by damage in descending order and the top damage
        // lands at index 0.
        return b.Damage.CompareTo(a.Damage);
    }

    private bool IsDamageListContainMe(List<C_Damage> damageList)
    {
        // Returns true at the first entry whose PlayerID matches the player. Repeated entries make
        // no difference, and an empty list returns false.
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
    #region 对外函数
    public void Exit()
    {
        // Only blocks further server notes. The boss, the rows and the buttons keep their current
        // contents.
        CanReceiveMsg = false;
    }

    public void Enter(C_Boss boss)
    {
        // The boss must be stored before Init runs, because Init reads BD_Boss throughout.
        BD_Boss = boss;
        Init();
    }

    public void SelectForceAttack()
    {
        // The checks run in order: HP, then time, then Energy, and each failure shows its own
        // notice text. Force attack needs 3 Energy. When Energy is short, the horn panel asks for
        // the missing amount, for example 2 when Energy is 1.
        if (BD_Boss.CurHP > 0)
        {
            if (BD_Boss.LeaveTime > GameTimeManager.instance.Local_MS)
            {
                if (mPlayerInfo.Energy >= 3)
                {
                    int formationID = GameData.instance.PlayerInfo.StageState.FormationID;
                    // Attack type 2 with itemID 0 means no horn item is used. The wait panel then
                    // covers the screen until the server answers.
                    NetSender.instance.SEND_BOSS_ATTACK(1, 2, BD_Boss.InstanceID, formationID, 0);
                    UIStage.instance.EnterWaitServerPanel();
                }
                else
                {
                    BD_AttackType = 2;
                    UIStage.instance.EnterUseHornPanel(BD_UseHornAction, 3 - mPlayerInfo.Energy);
                }
            }
            else
            {
                String str = ScriptConfig.GetText(365);
                UIStage.instance.EnterNoticeConfirmPanel(str);
            }
        }
        else
        {
            String str = ScriptConfig.GetText(364);
            UIStage.instance.EnterNoticeConfirmPanel(str);
        }
    }

    public void SelectNormalAttack()
    {
        // Unlike force attack, this path does not check the deadline. It needs 1 Energy, and when
        // Energy is 0 it asks the horn panel for exactly 1.
        if (BD_Boss.CurHP > 0)
        {
            if (mPlayerInfo.Energy >= 1)
            {
                int formationID = GameData.instance.PlayerInfo.StageState.FormationID;
                NetSender.instance.SEND_BOSS_ATTACK(1, 1, BD_Boss.InstanceID, formationID, 0);
                UIStage.instance.EnterWaitServerPanel();
            }
            else
            {
                BD_AttackType = 1;
                UIStage.instance.EnterUseHornPanel(BD_UseHornAction, 1);
            }
        }
        else
        {
            String str = ScriptConfig.GetText(364);
            UIStage.instance.EnterNoticeConfirmPanel(str);
        }
    }

    public void ReceiveServerBossNote(C_BossNote bossNote)
    {
        // Notes are skipped when they come from the player's own ID or belong to a different boss
        // instance. HP is drawn against the full HP computed in Init.
        if (CanReceiveMsg && mPlayerInfo.ID != bossNote.PlayerID && BD_Boss.InstanceID == bossNote.InstanceID)
        {
            BD_SetBossHp(bossNote.RemainHP, BD_BossFullHp);
        }
    }
    #endregion
    #region 自定义类
    [System.Serializable]
    public class RECORD_ITEM
    {
        /// <summary>
        /// Rank marker for rows 0 to 2. NoLabel is the rank marker for rows 3 to 6.
        /// </summary>
        public GameObject NoGo;
        public UILabel NoLabel;
        public UILabel Name;
        public UILabel Damage;
    }
    #endregion
}
