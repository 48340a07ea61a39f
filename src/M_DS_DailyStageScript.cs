/*
 * Runs a daily-stage panel. SetInit loads the activity's config and the player's matching
 * daily-stage record, fills the labels, marks which of three formations and four difficulties are
 * usable, and selects defaults. Choosing a formation or difficulty repaints the highlight
 * backgrounds and refills six own-hero and six enemy preview icons. While mIsUpdateTime is set,
 * Update counts down to the next allowed attack and switches the start button between grey and
 * active sprites. StartActivityAttack sends a normal attack or goes to a cooldown-removal prompt,
 * and Receive_Stage_Daily_Attack stores the result and loads the battle for the selected
 * difficulty.
 */
using UnityEngine;
using System.Collections.Generic;




public class M_DS_DailyStageScript : MonoBehaviour
{

    /// <summary>
    /// One formation button. LineupInit sets isEffective when the formation has at least one
    /// slotted card, and that flag controls both the collider and whether SetSelectedLineup
    /// repaints the background.
    /// </summary>
    [System.Serializable]
    public class LINEUP
    {
        [HideInInspector]
        public bool isEffective;
        public Collider Collider;
        public UISprite Lineup;
        public UISprite LineupBg;
    }
    /// <summary>
    /// One difficulty button. isEffective is true when its list index is below the record's
    /// OpenedDifficulty.
    /// </summary>
    [System.Serializable]
    public class STAGE_LEVEL
    {
        [HideInInspector]
        public bool isEffective;
        public Collider Collider;
        public UISprite level;
        public UISprite levelBg;
    }


    public UILabel Title;
    public UILabel AttackTimes;
    public UILabel Tips;
    public UILabel StartTips;

    public UISprite DailyIcon;
    public UISprite StartBtn;


    /// <summary>
    /// Indexed by formation ID minus one, so entry 0 is formation 1. LineupInit touches entries 0
    /// to 2 only.
    /// </summary>
    public List<LINEUP> LineUpList;
    /// <summary>
    /// Indexed by difficulty minus one. GetLevelIconName names sprites for indices 0 to 3 only.
    /// </summary>
    public List<STAGE_LEVEL> LevelList;


    /// <summary>
    /// Six slots are expected. SetSelectedLineup fills them in slot order and blanks the rest up to
    /// index 5.
    /// </summary>
    public List<M_DS_HeroIconScript> MyHeroIconList;
    public List<M_DS_HeroIconScript> EnemyHeroIconList;


    C_PlayerInfo mPlayerInfo;
    StageConfig.DAILY_INFO mDailyInfo;
    C_DailyStage mDailyStage;


    /// <summary>
    /// LineupInit and LevelInit set these to -1 first, so the following Set call never returns
    /// early on an equal value.
    /// </summary>
    int mSelectedFormationID;   //1号阵型，2号阵型，3号阵型。0表示，未选中
    int mSelectedLevel; //1，2，3，4。0表示，未选中


    /// <summary>
    /// mIsUpdateTime is true only while a cooldown is running. mNextAttackTime is compared with
    /// GameTimeManager Local_MS. mNextAttackLeftTime caches the last whole-second count shown, so
    /// the label is rewritten only when that count changes.
    /// </summary>
    bool mIsUpdateTime;
    long mNextAttackTime;
    int mNextAttackLeftTime;


    /// <summary>
    /// Attack type codes, passed as the fourth argument of SEND_STAGE_DAILY_ATTACK. Only NORMAL and
    /// REMOVE_COOLDOWN are sent from this class.
    /// </summary>
    public static int STAGE_DAILY_ATTACK_TYPE_NORMAL = 1;
    public static int STAGE_DAILY_ATTACK_TYPE_REMOVE_COOLDOWN = 2;
    public static int STAGE_DAILY_ATTACK_TYPE_COST_DIAMOND = 3;

    void Start()
    {

    }

    void Init(int activityID)
    {
        mPlayerInfo = GameData.instance.PlayerInfo;
        mDailyInfo = StageConfig.DailyDict[activityID];

        // Linear search for the player's record with this activity ID. The first match wins.
        List<C_DailyStage> dailyList = mPlayerInfo.Stages.DailyStageInfo.DailyStageList;
        for (int i = 0; i < dailyList.Count; i++)
        {
            C_DailyStage dailyStage = dailyList[i];
            if (dailyStage.ActivityID == activityID)
			{
				mDailyStage = dailyStage;
                break;
            }
        }

        Title.text = mDailyInfo.Name;
        DailyIcon.spriteName = mDailyInfo.Icon;
        // Shows the remaining count over the maximum, for example "<text 434>  2/5".
        AttackTimes.text = ScriptConfig.GetText(434) + "  " + mDailyStage.LeftNum + "/" + mDailyStage.MaxNum;
        Tips.text = mDailyInfo.Description;

        StartTips.text = string.Empty;
        //初始挑战时间，为了避免所有时间，都显示出来，优化布局，所以采取每次刷新界面，就重新获取服务器时间，并在updata中检测，是否到时间，如果到时间，则开启挑战按钮，并隐藏时间文本；反之，关闭挑战按钮，显示文本。
        if (mDailyStage.LeftNum > 0)
            RefreshNextAttackTime();
        else
        {
            // With no attempts left, the countdown stays off and the button stays grey whatever
            // the cooldown.
            mIsUpdateTime = false;
            StartBtn.spriteName = "dailybtngrey";
            StartTips.text = ScriptConfig.GetText(435);
        }

        LineupInit();
        LevelInit();
    }
    void LineupInit()
    {
        mSelectedFormationID = 0;
        C_Formations formationInfo = mPlayerInfo.Formations;
        // Starts from the last used formation. The loop below clears it to 0 if that formation has
        // no heroes.
        int useFormationId = formationInfo.LastUsedFormationId;

        //服务器传过来的阵型信息，并没有包括那些没有英雄的阵型，默认的服务器上的阵型，就是1，2，3这几个，客户端都需要显示
        for (int i = 1; i <= 3; i++)
        {
            // Formations missing from the server list are skipped, so their LINEUP entries keep
            // their previous flag and sprites.
            for (int j = 0; j < formationInfo.Formations.Count; j++)
            {
                C_Formation formation = formationInfo.Formations[j];
                if (formation.FormationID == i)
                {
                    LINEUP lineup = LineUpList[i - 1];

                    lineup.isEffective = formation.SlotCards.Count > 0;

                    //这个阵型有上阵的英雄。则开启碰撞盒，并将图标调亮
                    if (lineup.isEffective)
                    {
                        lineup.Collider.enabled = true;
                        lineup.Lineup.spriteName = "lineup_1";
                        lineup.LineupBg.spriteName = "select_1";
                    }
                    else    //这个阵型没有上阵的英雄。则关闭碰撞盒，并将图标调灰
                    {
                        lineup.Collider.enabled = false;
                        lineup.Lineup.spriteName = "lineup_2";
                        lineup.LineupBg.spriteName = "select_3";
                    }

                    if (!lineup.isEffective && useFormationId == i)
                        useFormationId = 0;
                }
            }
        }

        //如果没有记录上次使用的阵型
        if (useFormationId == 0)
        {
            //查找出第一个存在的阵型，并记录下存在的
            for (int i = 0; i < LineUpList.Count; i++)
            {
                // The fallback picks the lowest usable formation. For example, if formation 1 is
                // empty and formation 2 has heroes, useFormationId becomes 2.
                if (LineUpList[i].isEffective)
                {
                    useFormationId = i + 1;
                    break;
                }

            }

            //如果没有存在的阵型，则记录第一个阵型
            if (useFormationId == 0)
                useFormationId = 1;
        }

        // The -1 forces SetSelectedLineup past its early return, so highlights and hero icons are
        // always refreshed here.
        mSelectedFormationID = -1;
        SetSelectedLineup(useFormationId);
    }
    /// <summary>
    /// For example, with OpenedDifficulty 2, indices 0 and 1 are usable and 2 and 3 are greyed,
    /// then SetSelectedLevel(2) selects the second. With 0, every level is grey and the clamp
    /// selects level 1.
    /// </summary>
    void LevelInit()
    {
        for (int i = 0; i < LevelList.Count; i++)
        {
            STAGE_LEVEL level = LevelList[i];

            level.isEffective = i < mDailyStage.OpenedDifficulty;

            level.level.spriteName = GetLevelIconName(i, level.isEffective);
            if (level.isEffective)
            {
                level.levelBg.spriteName = "select_1";
                level.Collider.enabled = true;
            }
            else
            {
                level.levelBg.spriteName = "select_3";
                level.Collider.enabled = false;
            }
        }

        mSelectedLevel = -1;
        SetSelectedLevel(mDailyStage.OpenedDifficulty);
    }


    void Update()
    {
        if (mIsUpdateTime)
        {
            if (mNextAttackTime > GameTimeManager.instance.Local_MS)
                SetNextAttackTime();
            else
                FinishNextAttackTime();
        }
    }

    //---------------------------------------------------------我上阵的英雄
    void SetSelectedLineup(int formationID)
    {
        // Tapping the formation that is already selected does nothing.
        if (mSelectedFormationID == formationID)
            return;

        mSelectedFormationID = formationID;


        int selectedIndex = formationID - 1;
        for (int i = 0; i < LineUpList.Count; i++)
        {
            LINEUP lineup = LineUpList[i];

            // Unusable entries keep their grey "select_3" background.
            if (lineup.isEffective)
            {
                if (i == selectedIndex)
                    lineup.LineupBg.spriteName = "select_2";
                else
                    lineup.LineupBg.spriteName = "select_1";
            }
        }


        List<C_Card> myHeroList = mPlayerInfo.Cards.Cards;
        List<C_Formation> formationList = mPlayerInfo.Formations.Formations;
        // If no formation has this ID, the hero icons keep whatever they last showed.
        for (int i = 0; i < formationList.Count; i++)
        {
            C_Formation formation = formationList[i];
            if (formation.FormationID == formationID)
            {
                List<C_KeyPair> slotList = formation.SlotCards;

                //有阵型记录，显示对应阵型的英雄
                for (int j = 0; j < slotList.Count; j++)
                {
                    C_KeyPair slot = slotList[j];
                    // The slot value is matched against card instance IDs. Icon index j follows
                    // the order of the slot list, not the slot key.
                    int instanceID = (int)slot.Value;

                    for (int k = 0; k < myHeroList.Count; k++)
                    {
                        C_Card card = myHeroList[k];
                        if (card.InstanceID == instanceID)
                        {
                            MyHeroIconList[j].Init(card.ItemID, instanceID, true);
                        }
                    }
                }

                //没有英雄的话，将所有的置空
                for (int j = slotList.Count; j < 6; j++)
                    MyHeroIconList[j].Init(0, 0, true);

                // Stops at the first formation with a matching ID.
                break;
            }
        }
    }
    void SetSelectedLevel(int level)
    {
        // The value is clamped to 1..4 before the equality check, so 0 becomes 1 and 7 becomes 4,
        // which keeps the DifficlutyList index at 0..3.
        if (level < 1)
            level = 1;
        else if (level > 4)
            level = 4;


        if (mSelectedLevel == level)
            return;

        mSelectedLevel = level;

        for (int i = 0; i < LevelList.Count; i++)
        {
            STAGE_LEVEL lv = LevelList[i];
            if (lv.isEffective)
            {
                if ((i + 1) == level)
                    lv.levelBg.spriteName = "select_2";
                else
                    lv.levelBg.spriteName = "select_1";
            }
        }

        //（对敌查看）刷新显示关卡对应的英雄预览
        Debug.Log(level);
        // Preview hero IDs fill the enemy icons in order, and the following loop blanks the rest
        // up to index 5.
        StageConfig.DAILY_DIFFICULTY_INFO difficultyInfo = mDailyInfo.DifficlutyList[level - 1];
        for (int i = 0; i < difficultyInfo.PreviewIconList.Count; i++)
        {
            int heroID = difficultyInfo.PreviewIconList[i];
            EnemyHeroIconList[i].Init(heroID, 0, false);
        }
        for (int i = difficultyInfo.PreviewIconList.Count; i < 6; i++)
            EnemyHeroIconList[i].Init(0, 0, false);
    }



    /// <summary>
    /// Maps index 0 to 3 to a sprite prefix, with suffix _1 when usable and _2 when greyed. Any
    /// other index gives an empty name.
    /// </summary>
    string GetLevelIconName(int index, bool isEffective)
    {
        switch (index)
        {
            case 0: return isEffective ? "normal_1" : "normal_2";
            case 1: return isEffective ? "hard_1" : "hard_2";
            case 2: return isEffective ? "nightmare_1" : "nightmare_2";
            case 3: return isEffective ? "hell_1" : "hell_2";
            default: return string.Empty;
        }
    }


    void RefreshNextAttackTime()
    {
        // A stored attack time that is not in the future ends the cooldown at once through
        // FinishNextAttackTime.
        mIsUpdateTime = mDailyStage.NextAttackTime > GameTimeManager.instance.Local_MS;
        if (mIsUpdateTime)
        {
            mNextAttackTime = mDailyStage.NextAttackTime;
            SetNextAttackTime();
        }
        else
            FinishNextAttackTime();

        StartBtn.spriteName = mIsUpdateTime ? "dailybtngrey" : "dailybtn";
    }
    /// <summary>
    /// Replaces the countdown with text 436 and activates the button. It is reached from
    /// RefreshNextAttackTime when no cooldown remains, and from Update when the cooldown expires.
    /// </summary>
    void FinishNextAttackTime()
    {
        StartTips.text = ScriptConfig.GetText(436);
        StartBtn.spriteName = "dailybtn";
        mIsUpdateTime = false;
    }
    void SetNextAttackTime()
    {
        // Rounds up to whole seconds. For example, 61500 ms left gives 61.5, then 62, and the
        // label shows "01:02".
        int leftSec = Mathf.CeilToInt((mNextAttackTime - GameTimeManager.instance.Local_MS) / 1000f);
        if (mNextAttackLeftTime != leftSec)
        {
            mNextAttackLeftTime = leftSec;
            StartTips.text = GetMinSec(leftSec);
        }
    }
    /// <summary>
    /// Formats as two-digit minutes and seconds without wrapping into hours, so 3725 s gives
    /// "62:05".
    /// </summary>
    string GetMinSec(int leftSec)
    {
        int min = leftSec / 60;
        int sec = leftSec % 60;
        return min.ToString("D2") + ":" + sec.ToString("D2");
    }


    //------------------------------------------------------------------外部调用

    public void SetInit(int activityID)
    {
        // Entry point. It must run before the selection and attack methods, which read the fields
        // it sets.
        Init(activityID);
    }



    public void SelectLineup(int formationID)
    {
        SetSelectedLineup(formationID);
    }

    public void SelectLevel(int level)
    {
        SetSelectedLevel(level);
    }


    public void StartActivityAttack()
    {
        // Indexes by mSelectedFormationID minus one, so a formation must already be selected by
        // Init. With attempts left and no cooldown, a NORMAL attack with item 0 is sent behind the
        // wait panel. During a cooldown the stamina prompt is shown, and with no attempts left the
        // diamond method is called.
        if (LineUpList[mSelectedFormationID - 1].isEffective)
        {
            //发送挑战消息
            if (mDailyStage.LeftNum > 0)
            {
                if (!mIsUpdateTime)
                {
                    UIMain.instance.EnterWaitServerPanel();
                    NetSender.instance.SEND_STAGE_DAILY_ATTACK(mDailyStage.ActivityID, mSelectedLevel, mSelectedFormationID, STAGE_DAILY_ATTACK_TYPE_NORMAL, 0);
                }
                else
                {
                    //尝试使用体力解除冷却时间
                    TryToUseStaminaToRefresh();
                }
            }
            else
            {
                //尝试使用钻石解除次数限制
                TryToUseDiamondToRefresh();
            }
        }
        else
        {
            
            // Shows alert text 59 when the selected formation has no heroes.
            UIMain.instance.EnterGameAlert(ScriptConfig.GetText(59));
        }
    }


    public void Receive_Stage_Daily_Attack(C_DailyStageAttackResult result)
    {
        // Reads mSelectedLevel when the reply arrives, not the level value that was sent.
        StageConfig.DAILY_DIFFICULTY_INFO info = mDailyInfo.DifficlutyList[mSelectedLevel - 1];


        GameData.instance.DailyAttackResult = result;

        //进入战斗类型和stageID
        GameData.instance.StageBattleType = 2;
        // StageBattleType is set to 2 just before the battle scene for this difficulty's StageID
        // is loaded.
        LoadingManager.instance.StartLoadStageScene(STAGE_TYPE.BattleStage, info.StageID, false);
    }


    //尝试使用体力解除冷却时间
    void TryToUseStaminaToRefresh()
    {
        // The prompt shows the current stamina. At 10 or more, confirming sends a REMOVE_COOLDOWN
        // attack. Below 10, confirming opens the item panel instead.
        string txt = ScriptConfig.GetText(574, GameData.instance.PlayerInfo.Stamina);
        if (GameData.instance.PlayerInfo.Stamina >= 10)
            UIMain.instance.EnterGameConfirm(txt, UseStaminaToRefreshImple, null);
        else
            UIMain.instance.EnterGameConfirm(txt, PopUpUseItemImple, null);
    }
    void UseStaminaToRefreshImple()
    {
        UIMain.instance.EnterWaitServerPanel();
        // A stamina-based cooldown removal sends item ID 0.
        NetSender.instance.SEND_STAGE_DAILY_ATTACK(mDailyStage.ActivityID, mSelectedLevel, mSelectedFormationID, STAGE_DAILY_ATTACK_TYPE_REMOVE_COOLDOWN, 0);
    }
    void PopUpUseItemImple()
    {
        // UseGrassAction is passed as the callback, so the item the player picks is sent with the
        // REMOVE_COOLDOWN request.
        UIMain.instance.EnterUseGrassPanel(UseGrassAction);
    }
    public void UseGrassAction(int itemID)
    {
        UIMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_STAGE_DAILY_ATTACK(mDailyStage.ActivityID, mSelectedLevel, mSelectedFormationID, STAGE_DAILY_ATTACK_TYPE_REMOVE_COOLDOWN, itemID);
    }

    //尝试使用钻石解除次数限制
    void TryToUseDiamondToRefresh()
    {

    }

}
