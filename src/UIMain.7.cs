/*
 * Runs three hero screens that share one hero-select sub-panel: the formation (line-up) editor,
 * hero awakening and hero training. Each screen keeps a step value (HL_Step, HA_Step, HT_Step)
 * that is set before a panel slides out. The tween-finished callbacks then read that step to
 * decide what opens next, so the step must be assigned before the slide starts. Formation edits
 * change HL_CurFormation.SlotCards locally and then send the whole formation to the server.
 * Awakening checks its conditions, sends the request, and redraws the panel with animations when
 * the server result arrives.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public partial class UIMain : MonoBehaviour
{
    #region 编制

    #region 私有方法

    /// <summary>
    /// Scans the current formation's slot list for the entry whose ID equals the slot position and
    /// returns its Value as an instance ID. If two entries share a position, the first one wins. A
    /// position with no entry gives 0, which callers read as an empty slot.
    /// </summary>
    private int HL_GetLineUpHeroInstanceID(int pos)
    {
        for (int i = 0; i < HL_CurFormation.SlotCards.Count; i++)
        {
            C_KeyPair item = HL_CurFormation.SlotCards[i];
            if (item.ID == pos)
            {
                return (int) item.Value;
            }
        }
        return 0;
    }

    /// <summary>
    /// Keeps SlotCards to at most one entry per position. A positive instance ID overwrites the
    /// Value of the matching entry, or appends a new pair if none matches. Zero or a negative ID
    /// removes the first matching entry, and does nothing if the slot is already empty. Example:
    /// with {(2,101)}, calling (2,-1) leaves the list empty, while (4,300) appends (4,300).
    /// </summary>
    private void HL_ChangeLineUpData(int posi, int instanceID)
    {
        if (instanceID > 0)
        {
            for (int i = 0; i < HL_CurFormation.SlotCards.Count; i++)
            {
                C_KeyPair item = HL_CurFormation.SlotCards[i];
                if (item.ID == posi)
                {
                    item.Value = instanceID;
                    return;
                }
            }
            HL_CurFormation.SlotCards.Add(new C_KeyPair(posi, instanceID));
        }
        else
        {
            for (int i = 0; i < HL_CurFormation.SlotCards.Count; i++)
            {
                C_KeyPair item = HL_CurFormation.SlotCards[i];
                if (item.ID == posi)
                {
                    HL_CurFormation.SlotCards.RemoveAt(i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Called when the shared hero-select panel finishes a tween. Only slide-out matters here:
    /// Close_Step ends the whole formation screen and notifies the panel owner, and LineUp_Step
    /// returns to the line-up with the selection applied.
    /// </summary>
    private void HL_HS_TweenPosInOutOver(UI_INOUT_TYPE type)
    {
        switch (type)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                switch (HL_Step)
                {
                    case HL_STEP.Close_Step:
                        HS_ClosePanel();
                        ReceivePanelOutEvent();
                        break;
                    case HL_STEP.LineUp_Step:
                        HS_ClosePanel();
                        HL_TemporaryReturn();
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Only hides the two halves, so state and models stay in place for HL_TemporaryReturn to show
    /// again.
    /// </summary>
    private void HL_TemporaryLeave()
    {
        HL_LeftPart.gameObject.SetActive(false);
        HL_RightPart.gameObject.SetActive(false);
    }

    /// <summary>
    /// Restores the line-up view and input mode, then applies the hero picked in the select panel
    /// to HL_SelectedPos.
    /// </summary>
    private void HL_TemporaryReturn()
    {
        HL_LeftPart.gameObject.SetActive(true);
        HL_RightPart.gameObject.SetActive(true);

        MainInputManager.instance.ChangeToLineUp();
        HL_PanelInOut(true);

        // -2 means nothing was picked and the formation stays as it is. -1 means the slot should
        // be emptied, and any other value is a hero instance ID.
        if (HS_SelectedID != -2)
        {
            int instanceID = HL_GetLineUpHeroInstanceID(HL_SelectedPos);
            if (HS_SelectedID == -1)
            {
                // Emptying only matters if the slot holds a hero. -1 is passed on, so
                // HL_ChangeLineUpData takes its removal branch.
                if (instanceID > 0)
                {
                    HL_SetLineUpSet(HL_SelectedPos, HS_SelectedID);
                    HL_ChangeLineUpData(HL_SelectedPos, HS_SelectedID);

                    //change on server
                    UpdateTopRightBattlePower(false);
                    // The full formation object is sent, not just the changed slot.
                    NetSender.instance.SEND_CARD_CHANGE_FORMATION_REQUEST(HL_CurFormation);
                }
            }
            else if (HS_SelectedID != instanceID)
            {
                //判断存不存在已经上阵的卡
                int existPos = -1;
                // The loop does not break, so if the hero appears in more than one slot, existPos
                // ends as the last match. Example: slots {(1,101),(3,205)}, selected position 1
                // and hero 205 give existPos 3, so slots 1 and 3 are swapped.
                for (int i = 0; i < HL_CurFormation.SlotCards.Count; i++)
                {
                    C_KeyPair item = HL_CurFormation.SlotCards[i];
                    if (item.Value == HS_SelectedID)
                    {
                        existPos = item.ID;
                    }
                }

                if (existPos != -1)
                {
                    //已经上过阵，then 交换位置
                    HL_ExchangeLineUpPos(HL_SelectedPos, existPos);
                }
                else
                {
                    HL_SetLineUpSet(HL_SelectedPos, HS_SelectedID);
                    HL_ChangeLineUpData(HL_SelectedPos, HS_SelectedID);

                    //change on server
                    UpdateTopRightBattlePower(false);
                    NetSender.instance.SEND_CARD_CHANGE_FORMATION_REQUEST(HL_CurFormation);
                }
            }
        }
    }

    #endregion

    #region 界面按钮事件

    /// <summary>
    /// The button and callback handlers below forward straight to their response methods with no
    /// extra logic.
    /// </summary>
    private void HL_BackBtnFunc()
    {
        HL_BackResponse();
    }

    private void HL_ResetBtnFunc()
    {
        HL_ResetResponse();
    }

    private void HL_SetLineUpBtnFunc(int index)
    {
        HL_SetLineUpResponse(index);
    }

    #endregion

    #region CallBack方法

    private void HL_TweenPosFunc()
    {
        HL_TweenPosInOutOver();
    }

    private bool HL_IsNullFunc(int pos)
    {
        return HL_IsNull(pos);
    }

    private void HL_ExchangePosFunc(int startPos, int endPos)
    {
        HL_ExchangeLineUpPos(startPos, endPos);
    }

    private void HL_ChangeHeroFunc(int pos)
    {
        HL_ChangeHero(pos);
    }

    private void HL_SetSelectHeroFunc(int selectPos)
    {
        HL_SetSelectHeroPos(selectPos);
    }

    private void HL_HeroMoveFunc(Vector3 pos)
    {
        HL_HeroMove(pos);
    }

    private void HL_GiveUpMoveFunc()
    {
        HL_GiveUpMove();
    }

    #endregion
    #endregion

    #region 英雄觉醒

    #region 进入/退出觉醒面板

    /// <summary>
    /// The step is set before the select panel opens, so its slide-out callback
    /// (HA_HS_SATweenPosInOutOver) can tell this flow apart from closing.
    /// </summary>
    private void EnterHeroAwakePanel()
    {
        HA_Step = HA_STEP.SelectAwake_Step;
        EnterHASelectAwakePanel();
    }

    private void ExitHeroAwakePanel()
    {
        // Each branch sets Close_Step before starting the slide-out, so the tween-end callbacks
        // close the panel and call ReceivePanelOutEvent.
        switch (HA_Step)
        {
            case HA_STEP.SelectAwake_Step:
                HA_Step = HA_STEP.Close_Step;
                ExitHASelectAwakePanel();
                break;
            case HA_STEP.Awaken_Step:
                HA_Step = HA_STEP.Close_Step;
                ExitHAAwakePanel();
                break;
            // While the sacrifice picker is open, the awake panel is only hidden and its hero
            // model still exists. HA_ClosePanel is therefore called here to destroy the model,
            // because the picker's Close_Step path only closes the select panel.
            case HA_STEP.SelectOblation_Step:
                HA_Step = HA_STEP.Close_Step;
                HA_ClosePanel();
                ExitHASelectOblationPanel();
                break;
        }
    }

    #endregion

    #region 进入/退出觉醒选择英雄觉醒子面板

    private void EnterHASelectAwakePanel()
    {
        EnterHeroSelectPanel(HS_OPEN_RESASON.HeroAwake);
    }

    private void ExitHASelectAwakePanel()
    {
        ExitHeroSelectPanel();
    }

    #endregion

    #region 进入/退出觉醒英雄面板

    /// <summary>
    /// Tween-end handler for the select panel during hero selection. On slide-out with Awaken_Step,
    /// the select panel is closed and the awake panel opens for HS_SelectedID. Close_Step closes
    /// everything, and the other steps leave things untouched.
    /// </summary>
    private void HA_HS_SATweenPosInOutOver(UI_INOUT_TYPE type)
    {
        switch (type)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                switch (HA_Step)
                {
                    case HA_STEP.Close_Step:
                        HS_ClosePanel();
                        ReceivePanelOutEvent();
                        break;
                    case HA_STEP.SelectAwake_Step:
                        break;
                    case HA_STEP.Awaken_Step:
                        HS_ClosePanel();
                        EnterHAAwakePanel(HS_SelectedID);
                        break;
                    case HA_STEP.SelectOblation_Step:
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// HA_HeroID must be set before HA_OpenPanel, because HA_PanelInit reads it to fill the panel.
    /// After the slide-in, the camera and input switch to the single-model view, which lets the
    /// model be rotated.
    /// </summary>
    private void EnterHAAwakePanel(int id)
    {
        HA_HeroID = id;
        HA_OpenPanel();
        HA_PanelInOut(true);
        MainCameraManager.instance.ChangeToSingle();
        MainInputManager.instance.ChangeToView();
    }

    /// <summary>
    /// Only starts the slide-out. The actual hide or teardown happens in HA_TweenPosInOutOver,
    /// depending on HA_Step.
    /// </summary>
    private void ExitHAAwakePanel()
    {
        HA_PanelInOut(false);
    }

    #endregion

    #region 英雄觉醒面板布置

    private void HA_OpenPanel()
    {
        HA_LeftPart.gameObject.SetActive(true);
        HA_RightPart.gameObject.SetActive(true);
        HA_PanelInit();
    }

    /// <summary>
    /// Turns off game input, hides both halves and destroys the preview model. HA_Actor is cleared
    /// so HA_InputViewStateResponse stops rotating it and the next HA_ShowHeroModel starts fresh.
    /// </summary>
    private void HA_ClosePanel()
    {
        MainInputManager.instance.CloseGameInput();

        HA_LeftPart.gameObject.SetActive(false);
        HA_RightPart.gameObject.SetActive(false);
        if (HA_Actor != null)
        {
            Destroy(HA_Actor.Self_Go);
        }
        HA_Actor = null;
    }

    /// <summary>
    /// The left half slides between x=-450 and 0, and the right half between x=1100+ScreenOffset
    /// and 0, each over 0.35 s. Sliding out reverses the same paths. For example, a ScreenOffset of
    /// 100 starts the right half at 1200. HA_InOutType records the direction so the tween-end
    /// callback knows which case it handles.
    /// </summary>
    private void HA_PanelInOut(bool isIn)
    {
        Vector3 begin1;
        Vector3 begin2;
        Vector3 end1;
        Vector3 end2;
        if (isIn)
        {
            HA_InOutType = UI_INOUT_TYPE.In;
            begin1 = new Vector3(-450f, 0, 0);
            end1 = Vector3.zero;
            begin2 = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
            end2 = Vector3.zero;
        }
        else
        {
            HA_InOutType = UI_INOUT_TYPE.Out;
            begin1 = Vector3.zero;
            end1 = new Vector3(-450f, 0, 0);
            begin2 = Vector3.zero;
            end2 = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
        }
        HA_LeftPart.Begin(begin1, end1, 0.35f);
        HA_RightPart.Begin(begin2, end2, 0.35f);
    }

    /// <summary>
    /// Each opening starts with no sacrifice chosen; -1 makes HA_SetOblationHero show the add
    /// button.
    /// </summary>
    private void HA_PanelInit()
    {
        HA_OblationID = -1;
        HA_SetAwakeHero(HA_HeroID);
        HA_SetOblationHero(HA_OblationID);
    }

    /// <summary>
    /// Fills the right-hand details for one card, combining the card's own state with its hero and
    /// star config. The dictionary lookups throw if the card's item or star has no entry.
    /// </summary>
    private void HA_SetAwakeHero(int instanceID)
    {
        HD_ID = instanceID;
        C_Card card = GetCardByInstanceID(instanceID);
        HeroConfig.HERO heroCfg = HeroConfig.HeroDict[card.ItemID];
        HeroConfig.HERO_STAR heroStarCfg = HeroConfig.HeroStarDict[heroCfg.Star];

        HA_NameLabel.text = heroCfg.Name;
        int skillId = DataProcessing.GetHeroActiveSkill(heroCfg, card.AwakeTime);
        HA_SkillNameLabel.text = SkillConfig.SkillDict[skillId].Name;
        HA_CostGoldLabel.text = heroStarCfg.Gold.ToString();
        // Red gold cost means the player cannot currently pay it; HA_AwakeResponse makes the same
        // comparison.
        HA_CostGoldLabel.color = mPlayerInfo.Gold >= heroStarCfg.Gold ? Color.white : Color.red;

        HA_AwakeTimes.text = card.AwakeTime + "/" + heroStarCfg.WakeTimes;
        HA_LevelLabel.text = card.Level + "/" + DataProcessing.CalculateHeroMaxLevel(heroCfg, card);

        int upExp = HeroConfig.HeroExpDist[card.Level].Exp;
        HA_ExpLabel.text = card.Exp + "/" + upExp;
        // The bar is the ratio of current experience to the amount needed at this level. For
        // example, Exp 30 with 120 needed gives 0.25.
        HA_ExpBar.sliderValue = card.Exp * 1f / (float)upExp;

        HA_AtkLabel.text = DataProcessing.CalculateHeroATKNaked(heroCfg, card).ToString();
        HA_DefLabel.text = DataProcessing.CalculateHeroDEFNaked(heroCfg, card).ToString();
        HA_AgiLabel.text = DataProcessing.CalculateHeroAGINaked(heroCfg, card).ToString();
        HA_MigLabel.text = DataProcessing.CalculateHeroMIGNaked(heroCfg, card).ToString();
        HA_HpLabel.text = DataProcessing.CalculateHeroHPNaked(heroCfg, card).ToString();
        HA_LuckLabel.text = DataProcessing.CalculateHeroLUCKNaked(heroCfg).ToString();

        // Seven star sprites are used: the first Star entries are lit and the rest use the
        // "hyaline" sprite. For example, Star 4 lights indexes 0 to 3 and blanks indexes 4 to 6.
        for (int i = 0; i < heroCfg.Star; i++)
        {
            HA_StarList[i].spriteName = "star";
        }
        for (int i = heroCfg.Star; i < 7; i++)
        {
            HA_StarList[i].spriteName = "hyaline";
        }

        // Creates a new model each time this is called. HA_ClosePanel is what destroys the
        // previous one.
        HA_ShowHeroModel(card.ItemID, card.InstanceID, heroCfg.S_Offset);

        //时间绑定
        if (card.LockEndTime < GameTimeManager.instance.Local_MS)
        {
            HA_Trade.spriteName = "TradeGreen";
            HA_TradeYesLabel.gameObject.SetActive(true);
            HA_TradeNoLabel.gameObject.SetActive(false);
            HA_TradeWaitLabel.gameObject.SetActive(false);
            HA_TradeWaitTimeLabel.gameObject.SetActive(false);
        }
        else if (card.LockEndTime == long.MaxValue)
        {
            HA_Trade.spriteName = "TradeRed";
            HA_TradeYesLabel.gameObject.SetActive(false);
            HA_TradeNoLabel.gameObject.SetActive(true);
            HA_TradeWaitLabel.gameObject.SetActive(false);
            HA_TradeWaitTimeLabel.gameObject.SetActive(false);
        }
        else
        {
            HA_Trade.spriteName = "TradeYellow";
            HA_TradeYesLabel.gameObject.SetActive(false);
            HA_TradeNoLabel.gameObject.SetActive(false);
            HA_TradeWaitLabel.gameObject.SetActive(true);
            HA_TradeWaitTimeLabel.gameObject.SetActive(true);
            // Text 14 is appended as a suffix after the formatted remaining time.
            HA_TradeWaitTimeLabel.text = GetTradeWaitTime(card.LockEndTime) + ScriptConfig.GetText(14);
        }
    }

    /// <summary>
    /// A negative ID shows only the add placeholder. Otherwise the card's border, icon, awake count
    /// and level cap are shown for the chosen sacrifice.
    /// </summary>
    private void HA_SetOblationHero(int instanceID)
    {
        if (instanceID < 0)
        {
            HA_OblationAdd.gameObject.SetActive(true);
            HA_OblationStar.gameObject.SetActive(false);
            HA_OblationHero.gameObject.SetActive(false);
            HA_OblationInfo.gameObject.SetActive(false);
        }
        else
        {
            HA_OblationAdd.gameObject.SetActive(false);
            HA_OblationStar.gameObject.SetActive(true);
            HA_OblationHero.gameObject.SetActive(true);
            HA_OblationInfo.gameObject.SetActive(true);
            C_Card card = GetCardByInstanceID(instanceID);
            HeroConfig.HERO heroCfg = HeroConfig.HeroDict[card.ItemID];
            HA_OblationStar.spriteName = DataProcessing.GetCardBorderName(heroCfg);
            HA_OblationHero.spriteName = DataProcessing.GetCardIcon(heroCfg);
            HA_OblationAwake.text = card.AwakeTime + "/" + HeroConfig.HeroStarDict[heroCfg.Star].WakeTimes;
            HA_OblationLevel.text = card.Level + "/" + DataProcessing.CalculateHeroMaxLevel(heroCfg, card);
        }
    }

    #endregion

    #region 英雄觉醒动画

    /// <summary>
    /// Runs after the server confirms an awakening and re-reads the card, so the card must already
    /// hold the new awake count and level. The stat labels animate to their new values instead of
    /// being set directly.
    /// </summary>
    private void HA_FinishAwake()
    {
        C_Card card = GetCardByInstanceID(HA_HeroID);
        HeroConfig.HERO heroCfg = HeroConfig.HeroDict[card.ItemID];
        HeroConfig.HERO_STAR heroStarCfg = HeroConfig.HeroStarDict[heroCfg.Star];

        // The effect depends on whether the awake count has reached the star's limit. With
        // WakeTimes 3, reaching 3 plays "Hero_awaken", while 1 or 2 play "Hero_breakthrough". Both
        // effects are placed at the model and destroyed after 1.5 s.
        if (card.AwakeTime == heroStarCfg.WakeTimes)
        {
            //觉醒特效
            GameObject go = HelperTools.NewSceneObj("Hero_awaken");
            go.transform.position = HA_Actor.gameObject.transform.position;
            Destroy(go, 1.5f);
        }
        else
        {
            //突破特效
            GameObject go = HelperTools.NewSceneObj("Hero_breakthrough");
            go.transform.position = HA_Actor.gameObject.transform.position;
            Destroy(go, 1.5f);
        }

        //技能升级特效
        GameObject go1 = HelperTools.NewUIParticle("Skill_levelup");
        go1.transform.parent = HA_SkillNameLabel.transform.parent;
        Vector3 labelPos = HA_SkillNameLabel.transform.localPosition;
        // The particle takes the label's x and y under the same parent, with z fixed at -5, and is
        // destroyed after 2 s.
        go1.transform.localPosition = new Vector3(labelPos.x, labelPos.y, -5f);
        Destroy(go1, 2f);

        int skillId = DataProcessing.GetHeroActiveSkill(heroCfg, card.AwakeTime);
        HA_SkillNameLabel.text = SkillConfig.SkillDict[skillId].Name;
        HA_LevelLabel.text = card.Level + "/" + DataProcessing.CalculateHeroMaxLevel(heroCfg, card);
        HA_AwakeTimes.text = card.AwakeTime + "/" + heroStarCfg.WakeTimes;
        HA_AtkLabel.GetComponent<UISelfControlAttributeUp>().InitAnim(DataProcessing.CalculateHeroATKNaked(heroCfg, card));
        HA_DefLabel.GetComponent<UISelfControlAttributeUp>().InitAnim(DataProcessing.CalculateHeroDEFNaked(heroCfg, card));
        HA_AgiLabel.GetComponent<UISelfControlAttributeUp>().InitAnim(DataProcessing.CalculateHeroAGINaked(heroCfg, card));
        HA_MigLabel.GetComponent<UISelfControlAttributeUp>().InitAnim(DataProcessing.CalculateHeroMIGNaked(heroCfg, card));
        HA_HpLabel.GetComponent<UISelfControlAttributeUp>().InitAnim(DataProcessing.CalculateHeroHPNaked(heroCfg, card));
        HA_LuckLabel.GetComponent<UISelfControlAttributeUp>().InitAnim(DataProcessing.CalculateHeroLUCKNaked(heroCfg));

        //时间绑定
        if (card.LockEndTime < GameTimeManager.instance.Local_MS)
        {
            HA_Trade.spriteName = "TradeGreen";
            HA_TradeYesLabel.gameObject.SetActive(true);
            HA_TradeNoLabel.gameObject.SetActive(false);
            HA_TradeWaitLabel.gameObject.SetActive(false);
            HA_TradeWaitTimeLabel.gameObject.SetActive(false);
        }
        else if (card.LockEndTime == long.MaxValue)
        {
            HA_Trade.spriteName = "TradeRed";
            HA_TradeYesLabel.gameObject.SetActive(false);
            HA_TradeNoLabel.gameObject.SetActive(true);
            HA_TradeWaitLabel.gameObject.SetActive(false);
            HA_TradeWaitTimeLabel.gameObject.SetActive(false);
        }
        else
        {
            HA_Trade.spriteName = "TradeYellow";
            HA_TradeYesLabel.gameObject.SetActive(false);
            HA_TradeNoLabel.gameObject.SetActive(false);
            HA_TradeWaitLabel.gameObject.SetActive(true);
            HA_TradeWaitTimeLabel.gameObject.SetActive(true);
            // Same trade-state logic as HA_SetAwakeHero. Here text 14 is read through ScriptDict
            // instead of GetText.
            HA_TradeWaitTimeLabel.text = GetTradeWaitTime(card.LockEndTime) + ScriptConfig.ScriptDict[14].Description;
        }

        HA_CostGoldLabel.text = heroStarCfg.Gold.ToString();
        HA_CostGoldLabel.color = mPlayerInfo.Gold >= heroStarCfg.Gold ? Color.white : Color.red;

        // The sacrifice slot goes back to the add placeholder after the awakening, and the battle
        // power display is refreshed.
        HA_OblationID = -1;
        HA_SetOblationHero(HA_OblationID);
        UpdateTopRightBattlePower(true);
    }

    #endregion

    #region 界面按钮事件

    private void HA_BackResponse()
    {
        HA_Step = HA_STEP.SelectAwake_Step;
        ExitHAAwakePanel();
    }

    /// <summary>
    /// Checks run in order: a sacrifice must be chosen, the hero must be below its star's awake
    /// limit, and the player must have enough gold. Only the first failure shows an alert.
    /// </summary>
    private void HA_AwakeResponse()
    {
        if (HA_OblationID < 0)
        {
            EnterGameAlert(ScriptConfig.ScriptDict[15].Description);
            return;
        }
        //检查觉醒条件
        C_Card heroCard = GetCardByInstanceID(HA_HeroID);
        HeroConfig.HERO heroCfg = HeroConfig.HeroDict[heroCard.ItemID];
        HeroConfig.HERO_STAR heroStarCfg = HeroConfig.HeroStarDict[heroCfg.Star];
        if (heroCard.AwakeTime < heroStarCfg.WakeTimes)
        {
            if (mPlayerInfo.Gold >= heroStarCfg.Gold)
            {
                C_Card obaltionHero = GetCardByInstanceID(HA_OblationID);
                // Only the first matching warning is shown: the sacrifice has awakenings, then has
                // training, then is above level 1. Confirming any of them continues to
                // CheckTradeLock, and a plain level-1 sacrifice goes there directly.
                if (obaltionHero.AwakeTime > 0)
                {
                    EnterGameConfirm(ScriptConfig.ScriptDict[16].Description, CheckTradeLock);
                }
                else if (obaltionHero.HPTrain > 0 || obaltionHero.ATKTrain > 0 || obaltionHero.DEFTrain > 0 || obaltionHero.MIGTrain > 0 || obaltionHero.AGITrain > 0)
                {
                    EnterGameConfirm(ScriptConfig.ScriptDict[17].Description, CheckTradeLock);
                }
                else if (obaltionHero.Level > 1)
                {
                    EnterGameConfirm(ScriptConfig.ScriptDict[215].Description, CheckTradeLock);
                }
                else
                {
                    CheckTradeLock();
                }
            }
            else
            {
                EnterGameAlert(ScriptConfig.ScriptDict[18].Description);
            }
        }
        else
        {
            EnterGameAlert(ScriptConfig.ScriptDict[19].Description);
        }
    }

    /// <summary>
    /// Automatically picks a sacrifice. It first collects, without duplicates, every instance ID
    /// placed in any of the player's formations.
    /// </summary>
    private void HA_QuickSelectResponse()
    {
        C_Card card = GetCardByInstanceID(HA_HeroID);
        List<int> formationHero = new List<int>();
        C_Formations formations = mPlayerInfo.Formations;
        for (int i = 0; i < formations.Formations.Count; i++)
        {
            C_Formation formation = formations.Formations[i];
            for (int j = 0; j < formation.SlotCards.Count; j++)
            {
                C_KeyPair item = formation.SlotCards[j];
                int tmpInstanceId = (int)item.Value;
                if (!formationHero.Contains(tmpInstanceId))
                {
                    formationHero.Add(tmpInstanceId);
                }
            }
        }

        bool formationWarning = false;
        for (int i = 0; i < mPlayerInfo.Cards.Cards.Count; i++)
        {
            C_Card card2 = mPlayerInfo.Cards.Cards[i];
            // A candidate must be another copy of the same hero (same ItemID, different instance)
            // that is in no formation.
            if (!formationHero.Contains(card2.InstanceID)
                 && card2.ItemID == card.ItemID
                 && card2.InstanceID != card.InstanceID)
            {
                // The first candidate with no training, no awakenings and level 1 is chosen at
                // once. Candidates that fail this only set formationWarning. Example: two free
                // copies, one level 5 and one untouched level 1, selects the level-1 copy whatever
                // their order.
                if (card2.AGITrain + card2.ATKTrain + card2.DEFTrain + card2.HPTrain + card2.MIGTrain == 0
                    && card2.AwakeTime == 0 && card2.Level == 1)
                {
                    HA_OblationID = card2.InstanceID;
                    HA_SetOblationHero(card2.InstanceID);
                    return;
                }
                else
                {
                    formationWarning = true;
                }
            }
        }
        // Text 309 is shown when same-hero copies existed but none were untouched, and text 308
        // when no free copy existed at all.
        if (formationWarning)
        {
            EnterGameAlert(ScriptConfig.GetText(309));
        }
        else
        {
            EnterGameAlert(ScriptConfig.GetText(308));
        }
    }

    /// <summary>
    /// If the main hero does not carry the long.MaxValue lock but the sacrifice does, a
    /// confirmation (text 20) is shown first. Otherwise the awakening starts right away.
    /// </summary>
    private void CheckTradeLock()
    {
        C_Card card = GetCardByInstanceID(HA_HeroID);
        C_Card oCard = GetCardByInstanceID(HA_OblationID);
        if (card.LockEndTime != long.MaxValue && oCard.LockEndTime == long.MaxValue)
        {
            EnterGameConfirm(ScriptConfig.GetText(20), HA_StartHeroAwaken);
        }
        else
        {
            HA_StartHeroAwaken();
        }
    }

    /// <summary>
    /// The wait panel is opened before the request is sent. HA_Server_Card_Awake closes it when the
    /// result arrives.
    /// </summary>
    private void HA_StartHeroAwaken()
    {
        EnterWaitServerPanel();
        NetSender.instance.SEND_CARD_AWAKE(HA_HeroID, HA_OblationID);
    }

    /// <summary>
    /// The step is set before the slide-out, so HA_TweenPosInOutOver opens the sacrifice picker and
    /// does not close the panel.
    /// </summary>
    private void HA_SelectOblationResponse()
    {
        HA_Step = HA_STEP.SelectOblation_Step;
        HA_PanelInOut(false);
    }

    #endregion

    #region CallBack方法

    /// <summary>
    /// Acts only on slide-out. Close_Step tears down and notifies the owner, SelectAwake_Step tears
    /// down and reopens hero selection, and SelectOblation_Step only hides the panel so the model
    /// survives while the picker is open.
    /// </summary>
    private void HA_TweenPosInOutOver()
    {
        switch (HA_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                switch (HA_Step)
                {
                    case  HA_STEP.Close_Step:
                        HA_ClosePanel();
                        ReceivePanelOutEvent();
                        break;
                    case  HA_STEP.SelectAwake_Step:
                        HA_ClosePanel();
                        EnterHASelectAwakePanel();
                        break;
                    case  HA_STEP.SelectOblation_Step:
                        HA_TemporaryLeave();
                        EnterHASelectOblationPanel();
                        break;
                }
                break;
        }
    }

    private void HA_TemporaryLeave()
    {
        HA_LeftPart.gameObject.SetActive(false);
        HA_RightPart.gameObject.SetActive(false);
        MainInputManager.instance.CloseGameInput();
    }

    /// <summary>
    /// HS_SelectedID of -2 keeps the current sacrifice. Otherwise the picked ID becomes the
    /// sacrifice before the panel slides back in.
    /// </summary>
    private void HA_TemporaryReturn()
    {
        HA_LeftPart.gameObject.SetActive(true);
        HA_RightPart.gameObject.SetActive(true);

        if (HS_SelectedID != -2)
        {
            HA_OblationID = HS_SelectedID;
            HA_SetOblationHero(HA_OblationID);
        }
        HA_PanelInOut(true);

        MainInputManager.instance.ChangeToView();
    }

    /// <summary>
    /// The model is parented to SinglePosi, placed at the hero config's offset and reset to zero
    /// rotation. The returned actor is kept in HA_Actor for rotation and later destruction.
    /// </summary>
    private void HA_ShowHeroModel(int itemID, int ID, Vector3 pos)
    {
        HA_Actor = GameMain.instance.NewHero(itemID, ID, ACTOR_STATUS.Normal, 3);
        HA_Actor.transform.parent = SinglePosi.transform;
        HA_Actor.transform.localPosition = pos;
        HA_Actor.transform.localEulerAngles = Vector3.zero;
    }

    private void HA_TweenPosFunc()
    {
        HA_TweenPosInOutOver();
    }

    private void HA_BackBtnFunc()
    {
        HA_BackResponse();
    }

    private void HA_AwakeBtnFunc()
    {
        HA_AwakeResponse();
    }

    private void HA_SelectOblationBtnFunc()
    {
        HA_SelectOblationResponse();
    }

    /// <summary>
    /// Each input event turns the model about its Y axis by the negated axis value, so a positive
    /// axis turns it the other way. With no model this does nothing.
    /// </summary>
    private void HA_InputViewStateResponse(float axis)
    {
        if (HA_Actor != null)
        {
            HA_Actor.Self_Tf.Rotate(0, -axis, 0);
        }
    }

    #endregion

    #region 英雄献祭/觉醒选择英雄子面板

    /// <summary>
    /// Passes HA_HeroID along with the open reason for the select panel to use.
    /// </summary>
    private void EnterHASelectOblationPanel()
    {
        EnterHeroSelectPanel(HS_OPEN_RESASON.HeroAwakeOblation, HA_HeroID);
    }

    private void ExitHASelectOblationPanel()
    {
        ExitHeroSelectPanel();
    }
    #endregion

    #region 英雄献祭/觉醒子面板

    //子面板使用父面板的component
    private void HA_HS_SOATweenPosInOutOver(UI_INOUT_TYPE type)
    {
        switch (type)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                switch (HA_Step)
                {
                    case HA_STEP.Close_Step:
                        HS_ClosePanel();
                        ReceivePanelOutEvent();
                        break;
                    case HA_STEP.Awaken_Step:
                        HA_OblationID = HS_SelectedID;
                        HS_ClosePanel();
                        HA_TemporaryReturn();
                        break;
                    case HA_STEP.SelectOblation_Step:
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Closes the wait panel, plays the success sound, then redraws the awake panel from the
    /// updated card.
    /// </summary>
    private void HA_Server_Card_Awake(C_CardAwakeResult result)
    {
        ExitWaitServerPanel();

        NGUITools.PlaySound(successAudioClip);
        HA_FinishAwake();
    }
    #endregion
    #endregion

    #region 英雄训练

    #region 进入/退出训练面板

    /// <summary>
    /// The training screen follows the awakening pattern: the step is set first, and hero selection
    /// opens through the shared select panel.
    /// </summary>
    private void EnterHeroTrainPanel()
    {
        HT_Step = HT_STEP.Select_Step;
        EnterHTSelectPanel();
    }

    /// <summary>
    /// Close_Step is set before each exit, so the tween-end callback closes the panel and notifies
    /// the owner.
    /// </summary>
    private void ExitHeroTrainPanel()
    {
        switch (HT_Step)
        {
            case HT_STEP.Select_Step:
                HT_Step = HT_STEP.Close_Step;
                ExitHTSelectPanel();
                break;
            case HT_STEP.Train_Step:
                HT_Step = HT_STEP.Close_Step;
                ExitHTTrainPanel();
                break;
        }
    }

    #endregion

    #region 进入/退出训练选择英雄觉醒子面板

    private void EnterHTSelectPanel()
    {
        EnterHeroSelectPanel(HS_OPEN_RESASON.HeroTrain);
    }

    private void ExitHTSelectPanel()
    {
        ExitHeroSelectPanel();
    }

    #endregion

    #region 进入/退出训练英雄面板

    /// <summary>
    /// On slide-out with Train_Step, the select panel is closed and the training panel opens for
    /// HS_SelectedID. Close_Step ends the screen, and Select_Step leaves things as they are.
    /// </summary>
    private void HT_HS_TweenPosInOutOver(UI_INOUT_TYPE type)
    {
        switch (type)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                switch (HT_Step)
                {
                    case HT_STEP.Close_Step:
                        HS_ClosePanel();
                        ReceivePanelOutEvent();
                        break;
                    case HT_STEP.Select_Step:
                        break;
                    case HT_STEP.Train_Step:
                        HS_ClosePanel();
                        EnterHTTrainPanel(HS_SelectedID);
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// HT_HeroID is set before HT_OpenPanel because HT_PanelInit runs inside it. Camera and input
    /// then switch to the single-model view.
    /// </summary>
    private void EnterHTTrainPanel(int id)
    {
        HT_HeroID = id;
        HT_OpenPanel();
        HT_PanelInOut(true);
        MainCameraManager.instance.ChangeToSingle();
        MainInputManager.instance.ChangeToView();
    }

    private void ExitHTTrainPanel()
    {
        HT_PanelInOut(false);
    }

    #endregion

    #region 英雄训练面板布置

    private void HT_OpenPanel()
    {
        HT_LeftPart.gameObject.SetActive(true);
        HT_RightPart.gameObject.SetActive(true);
        HT_PanelInit();
    }

    /// <summary>
    /// Hides both halves, destroys the training model if there is one, clears HT_Actor, and turns
    /// off game input.
    /// </summary>
    private void HT_ClosePanel()
    {
        HT_LeftPart.gameObject.SetActive(false);
        HT_RightPart.gameObject.SetActive(false);
        if (HT_Actor != null)
        {
            Destroy(HT_Actor.Self_Go);
        }
        HT_Actor = null;
        MainInputManager.instance.CloseGameInput();
    }

    /// <summary>
    /// Uses the same slide paths and 0.35 s duration as HA_PanelInOut: the left half between -450
    /// and 0, and the right between 1100+ScreenOffset and 0. HT_InOutType records the direction.
    /// </summary>
    private void HT_PanelInOut(bool isIn)
    {
        Vector3 begin1;
        Vector3 begin2;
        Vector3 end1;
        Vector3 end2;
        if (isIn)
        {
            HT_InOutType = UI_INOUT_TYPE.In;
            begin1 = new Vector3(-450f, 0, 0);
            end1 = Vector3.zero;
            begin2 = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
            end2 = Vector3.zero;
        }
        else
        {
            HT_InOutType = UI_INOUT_TYPE.Out;
            begin1 = Vector3.zero;
            end1 = new Vector3(-450f, 0, 0);
            begin2 = Vector3.zero;
            end2 = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
        }
        HT_LeftPart.Begin(begin1, end1, 0.35f);
        HT_RightPart.Begin(begin2, end2, 0.35f);
    }
    #endregion
    #endregion

}
