/*
 * Drives three screens of the main UI: the panel shown after a card-draw animation, the hero
 * detail panel, and the hero-freedom panel. Each screen follows the same pattern. An open method
 * activates its parts and fills them, a PanelInOut method slides the parts in or out over 0.35
 * seconds through Begin, and a close method deactivates them and releases what they created. The
 * hero detail panel shares HD_OpenReason, HD_ID, HD_Actor and HD_InOutType across its methods, and
 * the reason and id must be set before opening, because the fill step dispatches on them. When the
 * detail panel's slide-out finishes, HD_TweenPosInOutOver reads the reason and the current step to
 * decide where control returns.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using UnityEngine;
using Debug = UnityEngine.Debug;


public partial class UIMain : MonoBehaviour {
    #region Inst

    #region InCardDrawedAnim
    /// <summary>
    /// Sets the finished flag and shows the four panel parts, then configures the two repeat-draw
    /// buttons from the store bag whose id equals SD_ItemID. The loop does not break, so if two
    /// bags share that id, the last one decides the buttons. If no bag matches, both buttons keep
    /// whatever state they had before.
    /// </summary>
    private void SCD_OpenPanel() {
        Debug.LogWarning("cardDrawedAnimationFinished = true");
        cardDrawedAnimationFinished = true;

        LineUpPosiParent.SetActive(false);

        SCD_TopLeftPart.gameObject.SetActive(true);
        SCD_BottomLeftPart.gameObject.SetActive(true);
        SCD_RightPart.gameObject.SetActive(true);
        SCD_bottomPart.gameObject.SetActive(true);
        for (int i = 0; i < CurrentStore.CardBags.Count; i++) {
            if (CurrentStore.CardBags[i].CardBagID == SD_ItemID) {
                var cardBag = CurrentStore.CardBags[i];
                // A positive ConsumeItemID means the bag is paid for with an item. The buttons are
                // then gated on how many of that item the player holds, and the second ApplyInfo
                // argument is false.
                if (cardBag.ConsumeItemID > 0) {
                    if (cardBag.MultiDrawNum > 1) {
                        // The multi button needs more than one item, so a count of 1 shows only
                        // the single button. This line does not check BuyNumLeft, while the single
                        // button needs both at least one item and a BuyNumLeft other than zero.
                        SCD_AnotherDrawBtnHigh.SetActive(GetItemNum(cardBag.ConsumeItemID) > 1);
                        SCD_AnotherDrawBtnLow.SetActive(GetItemNum(cardBag.ConsumeItemID) >= 1 && cardBag.BuyNumLeft != 0);

                        M_SD_BuyBtnScript script = SCD_AnotherDrawBtnHigh.GetComponent<M_SD_BuyBtnScript>();
                        script.type = 1;
                        script.Id = cardBag.CardBagID;
                        script.isMultiBuy = true;
                        SCD_AnotherDrawBtnHigh.GetComponent<M_SCD_AnotherDrawBtnScript>().ApplyInfo(cardBag, false, true);

                        script = SCD_AnotherDrawBtnLow.GetComponent<M_SD_BuyBtnScript>();
                        script.type = 1;
                        script.Id = cardBag.CardBagID;
                        script.isMultiBuy = false;
                        SCD_AnotherDrawBtnLow.GetComponent<M_SCD_AnotherDrawBtnScript>().ApplyInfo(cardBag, false, false);
                    } else {
                        SCD_AnotherDrawBtnHigh.SetActive(false);
                        SCD_AnotherDrawBtnLow.SetActive(GetItemNum(cardBag.ConsumeItemID) >= 1 && cardBag.BuyNumLeft != 0);

                        M_SD_BuyBtnScript script = SCD_AnotherDrawBtnLow.GetComponent<M_SD_BuyBtnScript>();
                        script.type = 1;
                        script.Id = cardBag.CardBagID;
                        script.isMultiBuy = false;
                        SCD_AnotherDrawBtnLow.GetComponent<M_SCD_AnotherDrawBtnScript>().ApplyInfo(cardBag, false, false);
                    }
                } else {
                    // Bags with no consume item show both buttons whenever BuyNumLeft is non-zero,
                    // and a negative value counts as non-zero. The second ApplyInfo argument is
                    // true on this path.
                    SCD_AnotherDrawBtnHigh.SetActive(cardBag.BuyNumLeft != 0);
                    SCD_AnotherDrawBtnLow.SetActive(cardBag.BuyNumLeft != 0);

                    M_SD_BuyBtnScript script = SCD_AnotherDrawBtnHigh.GetComponent<M_SD_BuyBtnScript>();
                    script.type = 1;
                    script.Id = cardBag.CardBagID;
                    script.isMultiBuy = true;
                    SCD_AnotherDrawBtnHigh.GetComponent<M_SCD_AnotherDrawBtnScript>().ApplyInfo(cardBag, true, true);

                    script = SCD_AnotherDrawBtnLow.GetComponent<M_SD_BuyBtnScript>();
                    script.type = 1;
                    script.Id = cardBag.CardBagID;
                    script.isMultiBuy = false;
                    SCD_AnotherDrawBtnLow.GetComponent<M_SCD_AnotherDrawBtnScript>().ApplyInfo(cardBag, true, false);
                }
            }
        }
    }
    private void SCD_ClosePanel() {
        // Hides the parts at once rather than waiting for a slide. The game input is closed and
        // the drawn-card display is cleared through theCardDrawedAnimManager.
        SCD_TopLeftPart.gameObject.SetActive(false);
        SCD_BottomLeftPart.gameObject.SetActive(false);
        SCD_RightPart.gameObject.SetActive(false);
        SCD_bottomPart.gameObject.SetActive(false);
        MainInputManager.instance.CloseGameInput();

        theCardDrawedAnimManager.ClearCardDrawedDisplay();
    }

    public void SCD_PanelInOut(bool isIn) {
        // recentHCDPanelIsIn makes repeated calls in the same direction do nothing, so a second
        // "in" cannot restart the slide from its off-screen start.
        if (recentHCDPanelIsIn == isIn) {
            return;
        } else {
            recentHCDPanelIsIn = isIn;
        }

        //setting
        float leftSS = GameSysInfo.ScreenLeftPos.x;
        float rightSS = GameSysInfo.ScreenRightPos.x;
        // This is the world y of the bottom screen edge. For example, a ScreenWorldHeight of 640
        // gives -320, so the bottom part slides between -820 and -320.
        float bottomSS = -GameSysInfo.ScreenWorldHeight / 2;
        Vector3 topLeftStart, topLeftEnd_inv;
        Vector3 rightStart, rightEnd_inv;
        Vector3 bottomLeftStart, bottomLeftEnd_inv;
        Vector3 bottomStart, bottomEnd_inv;
        if (isIn) {
            // The method writes HD_InOutType, the same field the hero detail slide-finish handler
            // reads. This call therefore also changes what that handler sees.
            HD_InOutType = UI_INOUT_TYPE.In;

            // The top-left part moves 200 units vertically. The right and bottom-left parts move
            // 500 units sideways past their screen edge, and the bottom part moves 500 units below
            // the bottom edge.
            topLeftStart = new Vector3(leftSS, 200.0f, 0.0f);
            topLeftEnd_inv = new Vector3(leftSS, 0.0f, 0.0f);
            rightStart = new Vector3(rightSS + 500.0f, 0.0f, 0.0f);
            rightEnd_inv = new Vector3(rightSS, 0.0f, 0.0f);
            bottomLeftStart = new Vector3(leftSS - 500.0f, 0.0f, 0.0f);
            bottomLeftEnd_inv = new Vector3(leftSS, 0.0f, 0.0f);
            bottomStart = new Vector3(0.0f, bottomSS - 500.0f, 0.0f);
            bottomEnd_inv = new Vector3(0.0f, bottomSS, 0.0f);
        } else {
            HD_InOutType = UI_INOUT_TYPE.Out;

            // The "out" start and end points are the "in" points swapped, so each part retraces
            // its own path.
            topLeftStart = new Vector3(leftSS, 0.0f, 0.0f);
            topLeftEnd_inv = new Vector3(leftSS, 200.0f, 0.0f);
            rightStart = new Vector3(rightSS, 0.0f, 0.0f);
            rightEnd_inv = new Vector3(rightSS + 500.0f, 0.0f, 0.0f);
            bottomLeftStart = new Vector3(leftSS, 0.0f, 0.0f);
            bottomLeftEnd_inv = new Vector3(leftSS - 500.0f, 0.0f, 0.0f);
            bottomStart = new Vector3(0.0f, bottomSS, 0.0f);
            bottomEnd_inv = new Vector3(0.0f, bottomSS - 500.0f, 0.0f);
        }

        //setting
        SCD_TopLeftPart.Begin(topLeftStart, topLeftEnd_inv, 0.35f);
        SCD_RightPart.Begin(rightStart, rightEnd_inv, 0.35f);
        SCD_BottomLeftPart.Begin(bottomLeftStart, bottomLeftEnd_inv, 0.35f);
        SCD_bottomPart.Begin(bottomStart, bottomEnd_inv, 0.35f);
    }
    /// <summary>
    /// Slides only the bottom part in from 500 units below the screen edge. It does not touch
    /// recentHCDPanelIsIn, so a later SCD_PanelInOut call still sees the previous state.
    /// </summary>
    public void SCD_BottomPanelIn() {

        SCD_bottomPart.gameObject.SetActive(true);

        //setting
        float bottomSS = -GameSysInfo.ScreenWorldHeight / 2;
        Vector3 bottomStart, bottomEnd_inv;

        bottomStart = new Vector3(0.0f, bottomSS - 500.0f, 0.0f);
        bottomEnd_inv = new Vector3(0.0f, bottomSS, 0.0f);

        SCD_bottomPart.Begin(bottomStart, bottomEnd_inv, 0.35f);
    }
    public void SCD_BottomPanelOut() {
        // The part is hidden only when no tween is running. A call made mid-slide has no effect,
        // and nothing animates the part out.
        if (!SCD_bottomPart.InTween) {
            SCD_bottomPart.gameObject.SetActive(false);
        }
    }
    #endregion

    #region HeroDetail
    private void EnterHeroDetailPanel(HD_OPEN_REASON reason, int id) {
        // Reason and id must be stored before HD_OpenPanel, because HD_PanelInit reads both to
        // choose how to fill the panel.
        HD_OpenReason = reason;
        HD_ID = id;
        HD_OpenPanel();
        HD_PanelInOut(true);
        MainCameraManager.instance.ChangeToSingle();
        MainInputManager.instance.ChangeToView();
    }

    private void ExitHeroDetailPanel() {
        // Only starts the slide-out. Closing and returning happen later in HD_TweenPosInOutOver,
        // once the tween ends with HD_InOutType set to Out.
        HD_PanelInOut(false);
    }

    private void HD_OpenPanel() {
        HD_LeftPart.gameObject.SetActive(true);
        HD_RightPart.gameObject.SetActive(true);
        HD_PanelInit();
    }

    private void HD_ClosePanel() {
        HD_LeftPart.gameObject.SetActive(false);
        HD_RightPart.gameObject.SetActive(false);
        // Destroys the hero model made by HD_ShowHeroModel and clears the reference, so
        // HD_InputViewStateResponse stops rotating it.
        if (HD_Actor != null) {
            Destroy(HD_Actor.Self_Go);
        }

        HD_Actor = null;
        MainInputManager.instance.CloseGameInput();
    }

    private void HD_PanelInOut(bool isIn) {
        Vector3 leftStart, leftEnd_inv;
        Vector3 rightStart, rightEnd_inv;
        if (isIn) {
            HD_InOutType = UI_INOUT_TYPE.In;

            // The left part slides from 450 units left of its rest position. The right part slides
            // from 1100 units plus GameSysInfo.ScreenOffset to the right. Both rest at local zero.
            leftStart = new Vector3(-450.0f, 0.0f, 0.0f);
            leftEnd_inv = Vector3.zero;
            rightStart = new Vector3(1100.0f + GameSysInfo.ScreenOffset, 0.0f, 0.0f);
            rightEnd_inv = Vector3.zero;
        } else {
            HD_InOutType = UI_INOUT_TYPE.Out;

            leftStart = Vector3.zero;
            leftEnd_inv = new Vector3(-450.0f, 0.0f, 0.0f);
            rightStart = Vector3.zero;
            rightEnd_inv = new Vector3(1100.0f + GameSysInfo.ScreenOffset, 0.0f, 0.0f);
        }

        HD_LeftPart.Begin(leftStart, leftEnd_inv, 0.35f);
        HD_RightPart.Begin(rightStart, rightEnd_inv, 0.35f);
    }

    private void HD_PanelInit() {
        // Only HeroView and HeroIllustrated fill the panel. Any other reason leaves the labels as
        // they were.
        switch (HD_OpenReason) {
            case HD_OPEN_REASON.HeroView:
                HD_SetHeroViewInfo(HD_ID);
                break;
            case HD_OPEN_REASON.HeroIllustrated:
                // Illustrated mode always opens at the base, non-preview state. HD_PreviewResponse
                // toggles the flag from there.
                HD_IsPreview = false;
                HD_SetHeroIllustratedInfo(HD_ID, HD_IsPreview);
                break;
        }
    }

    public string buildAttributeString(long baseValue, long finalValue) {
        // Adds the bonus after the bracketed tag only when the final value is higher. For example,
        // base 100 and final 130 give "100[18FF00] +30", and a final of 100 or less gives "100".
        if (finalValue > baseValue) {
            return baseValue.ToString() + "[18FF00] +" + (finalValue - baseValue).ToString();
        } else {
            return baseValue.ToString();
        }
    }

    private void HD_SetHeroViewInfo(int instanceID) {
        // The card is looked up by HD_ID, the instance id stored by EnterHeroDetailPanel. The
        // hero's static data then comes from the card's ItemID.
        var card = GetCardByInstanceID(HD_ID);
        var hero = HeroConfig.HeroDict[card.ItemID];

        HD_NameLabel.text = hero.Name;
        HD_AwakeTimes.text = card.AwakeTime + "/" + HeroConfig.HeroStarDict[hero.Star].WakeTimes;
        HD_LevelLabel.text = card.Level + "/" + DataProcessing.CalculateHeroMaxLevel(hero, card);
        // The bar is the card's exp over the exp entry for its current level. For example, 50 of
        // 200 gives 0.25.
        var maxExp = HeroConfig.HeroExpDist[card.Level].Exp;
        HD_ExpLabel.text = card.Exp + "/" + maxExp;
        HD_ExpBar.sliderValue = card.Exp * 1.0f / maxExp;

        PROPERTY_VALUE heroPro_train = DataProcessing.CalculateHeroPropertyNakedWithoutTrain(card);
        PROPERTY_VALUE heroPro = DataProcessing.GetFinalHeroProperty(card, GameData.instance.MasterProperty);
        // Each attribute widget gets three values: the base value without training, the card's
        // training amount for that stat, and the matching master property.
        HD_AtkAttributeScript.SetAttributeValue(heroPro_train.ATK, card.ATKTrain, GameData.instance.MasterProperty.ATK);
        HD_MigAttributeScript.SetAttributeValue(heroPro_train.MIG, card.MIGTrain, GameData.instance.MasterProperty.MIG);
        HD_HpAttributeScript.SetAttributeValue(heroPro_train.HPCOM, card.HPTrain, GameData.instance.MasterProperty.HPCOM);
        HD_DefAttributeScript.SetAttributeValue(heroPro_train.DEF, card.DEFTrain, GameData.instance.MasterProperty.DEF);
        HD_AgiAttributeScript.SetAttributeValue(heroPro_train.AGI, card.AGITrain, GameData.instance.MasterProperty.AGI);
        HD_LuckLabel.text = heroPro.LUCK.ToString();
        for (int i = 0; i < HD_StarList.Count; i++) {
            if (i < hero.Star) {
                HD_StarList[i].spriteName = "star";
                var pos = HD_StarList[i].transform.localPosition;
                // Lit stars are laid out 40 units apart, starting at -20 times the star count plus
                // SEARCH_CARD_NUM_EACH_PAGE. For example, 3 stars sit at -60, -20 and 20 plus that
                // constant. Unlit stars keep their positions and only change sprite.
                HD_StarList[i].transform.localPosition = new Vector3(-20 * hero.Star + 40 * i + SEARCH_CARD_NUM_EACH_PAGE, pos.y, pos.z);
            } else {
                HD_StarList[i].spriteName = "hyaline";
            }
        }

        HD_ShowHeroModel(card.ItemID, card.InstanceID, hero.S_Offset);

        // The active skill depends on the awake count. The second line joins the race and career
        // passive names with a middle dot.
        var skillId = DataProcessing.GetHeroActiveSkill(hero, card.AwakeTime);
        HD_SkillName1.text = SkillConfig.SkillDict[skillId].Name;
        HD_SkillName2.text = PassiveConfig.PassiveDescDict[hero.Race].Name + " · " + PassiveConfig.PassiveDescDict[hero.Career].Name;
        // A Title of zero or less means no title passive, so script text 32 is shown with an empty
        // brief.
        if (hero.Title > 0) {
            HD_SkillName4.text = PassiveConfig.PassiveDescDict[hero.Title].Name;
            HD_SkillName4_BriefDescription.text = PassiveConfig.PassiveDescDict[hero.Title].BriefDescription;
        } else {
            HD_SkillName4.text = ScriptConfig.ScriptDict[32].Description;
            HD_SkillName4_BriefDescription.text = "";
        }
        HD_SkillName5.text = PassiveConfig.PassiveDescDict[(int)hero.Element].Name;
        elementSprite.spriteName = DataProcessing.GetCardElementName(hero);

        HD_Trade.gameObject.SetActive(true);
        // A lock end time already in the past means the card is tradeable. long.MaxValue is tested
        // next as the permanently locked case. Anything else is a lock still running, shown with
        // its remaining time and script text 14.
        if (card.LockEndTime < GameTimeManager.instance.Local_MS) {
            HD_Trade.spriteName = "TradeGreen";
            HD_TradeYesLabel.gameObject.SetActive(true);
            HD_TradeNoLabel.gameObject.SetActive(false);
            HD_TradeWaitLabel.gameObject.SetActive(false);
            HD_TradeWaitTimeLabel.gameObject.SetActive(false);
        } else if (card.LockEndTime == long.MaxValue) {
            HD_Trade.spriteName = "TradeRed";
            HD_TradeYesLabel.gameObject.SetActive(false);
            HD_TradeNoLabel.gameObject.SetActive(true);
            HD_TradeWaitLabel.gameObject.SetActive(false);
            HD_TradeWaitTimeLabel.gameObject.SetActive(false);
        } else {
            HD_Trade.spriteName = "TradeYellow";
            HD_TradeYesLabel.gameObject.SetActive(false);
            HD_TradeNoLabel.gameObject.SetActive(false);
            HD_TradeWaitLabel.gameObject.SetActive(true);
            HD_TradeWaitTimeLabel.gameObject.SetActive(true);
            HD_TradeWaitTimeLabel.text = GetTradeWaitTime(card.LockEndTime) + ScriptConfig.ScriptDict[14].Description;
        }

        // The name sits at x -351 in view mode and at x -256 in illustrated mode, and the property
        // collider is enabled only in view mode.
        HD_NameLabel.gameObject.transform.localPosition = new Vector3(-351.0f, 179.0f, -5.0f);
        HD_NameBg.gameObject.transform.localPosition = new Vector3(-351.0f, 182.0f, 0.0f);

        HD_PropertyCollider.gameObject.SetActive(true);
    }

    /// <summary>
    /// isFinalAwake chooses between the hero's full awakening and its starting state. Full
    /// awakening uses the star's maximum awake count, the maximum level for that count, and that
    /// level's full exp entry. The starting state uses level 1, 0 exp and no awakening.
    /// </summary>
    private void HD_SetHeroIllustratedInfo(int itemID, bool isFinalAwake) {
        var hero = HeroConfig.HeroDict[itemID];
        int level, awakeTime, exp;
        if (isFinalAwake) {
            awakeTime = HeroConfig.HeroStarDict[hero.Star].WakeTimes;
            level = DataProcessing.CalculateHeroMaxLevel(hero, awakeTime);
            exp = HeroConfig.HeroExpDist[level].Exp;
        } else {
            awakeTime = 0;
            level = 1;
            exp = 0;
        }
        HD_NameLabel.text = hero.Name;
        HD_AwakeTimes.text = awakeTime + "/" + HeroConfig.HeroStarDict[hero.Star].WakeTimes;
        HD_LevelLabel.text = level + "/" + DataProcessing.CalculateHeroMaxLevel(hero, awakeTime);
        var maxExp = HeroConfig.HeroExpDist[level].Exp;
        HD_ExpLabel.text = exp + "/" + maxExp;
        HD_ExpBar.sliderValue = exp * 1.0f / maxExp;

        // Training is passed as 0, because an illustrated hero has no card and therefore no
        // training.
        HD_AtkLabel.text = DataProcessing.CalculateHeroATKNaked(hero, level, 0, awakeTime).ToString();
        HD_DefLabel.text = DataProcessing.CalculateHeroDEFNaked(hero, level, 0, awakeTime).ToString();
        HD_AgiLabel.text = DataProcessing.CalculateHeroAGINaked(hero, level, 0, awakeTime).ToString();
        HD_MigLabel.text = DataProcessing.CalculateHeroMIGNaked(hero, level, 0, awakeTime).ToString();
        HD_HpLabel.text = DataProcessing.CalculateHeroHPNaked(hero, level, 0, awakeTime).ToString();
        HD_LuckLabel.text = DataProcessing.CalculateHeroLUCKNaked(hero).ToString();
        for (int i = 0; i < HD_StarList.Count; i++) {
            if (i < hero.Star) {
                HD_StarList[i].spriteName = "star";
                var pos = HD_StarList[i].transform.localPosition;
                HD_StarList[i].transform.localPosition = new Vector3(-20 * hero.Star + 40 * i + SEARCH_CARD_NUM_EACH_PAGE, pos.y, pos.z);
            } else {
                HD_StarList[i].spriteName = "hyaline";
            }
        }

        // Instance id 0 is passed because there is no owned card behind an illustrated hero.
        HD_ShowHeroModel(itemID, 0, hero.S_Offset);

        // Trade status belongs only to owned cards, so the badge and all its labels are hidden
        // here.
        HD_Trade.gameObject.SetActive(false);
        HD_TradeYesLabel.gameObject.SetActive(false);
        HD_TradeNoLabel.gameObject.SetActive(false);
        HD_TradeWaitLabel.gameObject.SetActive(false);
        HD_TradeWaitTimeLabel.gameObject.SetActive(false);

        HD_NameLabel.gameObject.transform.localPosition = new Vector3(-256.0f, 179.0f, -5.0f);
        HD_NameBg.gameObject.transform.localPosition = new Vector3(-256.0f, 182.0f, 0.0f);

        HD_PropertyCollider.gameObject.SetActive(false);

        var skillId = DataProcessing.GetHeroActiveSkill(hero, awakeTime);
        HD_SkillName1.text = SkillConfig.SkillDict[skillId].Name;
        HD_SkillName2.text = PassiveConfig.PassiveDescDict[hero.Race].Name + " · " + PassiveConfig.PassiveDescDict[hero.Career].Name;
        if (hero.Title > 0) {
            HD_SkillName4.text = PassiveConfig.PassiveDescDict[hero.Title].Name;
            HD_SkillName4_BriefDescription.text = PassiveConfig.PassiveDescDict[hero.Title].BriefDescription;
        } else {
            HD_SkillName4.text = ScriptConfig.GetText(32);
            HD_SkillName4_BriefDescription.text = "";
        }
        HD_SkillName5.text = PassiveConfig.PassiveDescDict[(int)hero.Element].Name;
        elementSprite.spriteName = DataProcessing.GetCardElementName(hero);
    }

    private void SCD_BackResponse(bool enterInToStore) {
        if (enterInToStore) {
            // When returning to the store, the store is opened only after the camera animation
            // ends, through SCD_BackResponseAfterCameraEnd. Otherwise the main panel is shown at
            // once.
            MainCameraManager.instance.SetAnimationEnd(SCD_BackResponseAfterCameraEnd);
        } else {
            instance.MainPanel.SetActive(true);
        }
        // The slide-out starts and the parts are then deactivated immediately by SCD_ClosePanel,
        // before EnterMainPanel runs.
        SCD_PanelInOut(false);
        SCD_ClosePanel();
        EnterMainPanel();
    }

    private void SCD_BackResponseAfterCameraEnd() {
        instance.MainPanel.SetActive(true);
        // Clears the draw-animation flag only now, after the camera has finished, and then runs
        // the store button logic.
        inCardDrawedAnimation = false;
        FO_StoreBtnFunc();
    }

    private void HD_BackResponse() {
        switch (HD_OpenReason) {
            case HD_OPEN_REASON.HeroView:
                // The step must be set before the slide-out starts, because HD_TweenPosInOutOver
                // reads it when the tween ends to choose the return path.
                HV_Step = HV_STEP.ViewAll_Step;
                ExitHeroDetailPanel();
                break;
            case HD_OPEN_REASON.HeroIllustrated:
                HI_Step = HI_STEP.Illustrated_Step;
                ExitHeroDetailPanel();
                break;
        }
    }

    private void HD_PreviewResponse() {
        // The current model must be destroyed before refilling, because HD_SetHeroIllustratedInfo
        // always creates a new one. The method assumes HD_Actor is set.
        Destroy(HD_Actor.Self_Go);
        HD_IsPreview = !HD_IsPreview;
        HD_SetHeroIllustratedInfo(HD_ID, HD_IsPreview);
    }

    private void HD_TweenPosInOutOver() {
        switch (HD_InOutType) {
            // A finished slide-in needs no action.
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                switch (HD_OpenReason) {
                    case HD_OPEN_REASON.HeroView:
                        switch (HV_Step) {
                            // Close_Step closes the panel and reports the panel-out event. The
                            // list steps close the panel and return to their list. ViewOne_Step
                            // and Detail_Step leave the panel as it is.
                            case HV_STEP.Close_Step:
                                HD_ClosePanel();
                                ReceivePanelOutEvent();
                                break;
                            case HV_STEP.ViewAll_Step:
                                HD_ClosePanel();
                                HS_TemporaryReturn();
                                break;
                            case HV_STEP.ViewOne_Step:
                                break;
                        }
                        break;
                    case HD_OPEN_REASON.HeroIllustrated:
                        switch (HI_Step) {
                            case HI_STEP.Close_Step:
                                HD_ClosePanel();
                                ReceivePanelOutEvent();
                                break;
                            case HI_STEP.Illustrated_Step:
                                HD_ClosePanel();
                                HI_TemporaryReturn();
                                break;
                            case HI_STEP.Detail_Step:
                                break;
                        }
                        break;
                }
                break;
        }
    }

    private void HD_ShowHeroModel(int itemID, int ID, Vector3 pos) {
        // Creates a new hero actor on every call and parents it under SinglePosi. It is placed at
        // the hero's own offset with zero rotation.
        HD_Actor = GameMain.instance.NewHero(itemID, ID, ACTOR_STATUS.Normal, 3);
        HD_Actor.transform.parent = SinglePosi.transform;
        HD_Actor.transform.localPosition = pos;
        HD_Actor.transform.localEulerAngles = Vector3.zero;
    }

    private void HD_AttributeResponse(int attribute) {
        EnterAttributeTipHero(HD_ID, attribute);
    }

    /// <summary>
    /// The skill tip takes an instance id only for the hero-view reason. In that case it reads the
    /// card's awake time. The other reasons pass HD_ID as an item id.
    /// </summary>
    private void HD_SkillResponse(int index) {
        // HeroInCardDrawed is handled like HeroIllustrated, passing HD_ID straight through. Any
        // other reason opens no tip.
        if (HD_OpenReason == HD_OPEN_REASON.HeroView) {
            C_Card card = GetCardByInstanceID(HD_ID);
            EnterSkillTipHero(card.ItemID, index, card.AwakeTime);
        } else if (HD_OpenReason == HD_OPEN_REASON.HeroIllustrated) {
            EnterSkillTipHero(HD_ID, index);
        } else if (HD_OpenReason == HD_OPEN_REASON.HeroInCardDrawed) {
            EnterSkillTipHero(HD_ID, index);
        }
    }

    private void SCD_BackBtnFunc(bool enterIntoStore) {
        SCD_BackResponse(enterIntoStore);
    }

    private void HD_BackBtnFunc() {
        HD_BackResponse();
    }

    private void HD_PreviewBtnFunc() {
        HD_PreviewResponse();
    }

    private void HD_TweenPosFunc() {
        HD_TweenPosInOutOver();
    }

    private void HD_InputViewStateResponse(float axis) {
        if (HD_Actor != null) {
            // Turns the model about its vertical axis by the negated input amount. The null check
            // covers input that arrives after HD_ClosePanel has cleared the actor.
            HD_Actor.Self_Tf.Rotate(0f, -axis, 0f);
        }
    }

    private void HD_AttributeBtnFunc(int attribute) {
        HD_AttributeResponse(attribute);
    }

    private void HD_SkillBtnFunc(int index) {
        HD_SkillResponse(index);
    }
    #endregion

    #region HeroFreedom
    private void EnterHeroFreedomPanel() {
        // Runs guide check 17 before the panel opens.
        GuideManager.instance.CheckGuide(17, true);

        HF_OpenPanel();
        HF_PanelInOut(true);
    }

    private void ExitHeroFreedomPanel() {
        HF_PanelInOut(false);
    }

    private void HF_OpenPanel() {
        HF_LeftPart.gameObject.SetActive(true);
        HF_RightPart.gameObject.SetActive(true);
        // Perfect mode must be off before HF_HeroDataInit, because that method filters the lists
        // by HF_InPerfectMode. HF_HeroDataInit resets HF_SortType to 0, so the sort below runs
        // with 0.
        HF_SetInPerfectMode(false);
        HF_HeroDataInit();
        HF_PanelInit();
        HF_SetHeroListUpDown(HF_IsListDown);
        HF_SetHeroListNewSort(HF_SortType);
        HF_ReflashHeroSort(true);

        // Must run after HF_HeroDataInit, which recomputes canPerfectFreeHeroNum.
        UpdateHFPerfectFreeAlert();
    }

    private void HF_ClosePanel() {
        HF_LeftPart.gameObject.SetActive(false);
        HF_RightPart.gameObject.SetActive(false);

        // The item parent is destroyed together with its children, and the four lists that
        // referenced them are emptied so no stale entries remain.
        Destroy(HF_HeroItemParent);

        HF_FightItemList.Clear();
        HF_LineUpItemList.Clear();
        HF_BagItemList.Clear();
        HF_FreedomList.Clear();
    }

    private void HF_PanelInOut(bool isIn) {
        Vector3 leftStart, leftEnd_inv;
        Vector3 rightStart, rightEnd_inv;
        if (isIn) {
            HF_InOutType = UI_INOUT_TYPE.In;

            leftStart = new Vector3(-450.0f, 0.0f, 0.0f);
            leftEnd_inv = Vector3.zero;
            rightStart = new Vector3(1100.0f + GameSysInfo.ScreenOffset, 0.0f, 0.0f);
            rightEnd_inv = Vector3.zero;
        } else {
            HF_InOutType = UI_INOUT_TYPE.Out;

            leftStart = Vector3.zero;
            leftEnd_inv = new Vector3(-450.0f, 0.0f, 0.0f);
            rightStart = Vector3.zero;
            rightEnd_inv = new Vector3(1100.0f + GameSysInfo.ScreenOffset, 0.0f, 0.0f);
        }

        // Uses the same 450-unit and 1100-plus-ScreenOffset offsets as the hero detail panel.
        HF_LeftPart.Begin(leftStart, leftEnd_inv, 0.35f);
        HF_RightPart.Begin(rightStart, rightEnd_inv, 0.35f);


        //setting
        var pt = HF_NotAnyAvailableInfoInPerfectMode.transform.parent.transform.localPosition;
        pt.x = -HF_RightPart.transform.parent.localPosition.x;
        HF_NotAnyAvailableInfoInPerfectMode.transform.localPosition = pt;
    }

    private void UpdateHFPerfectFreeAlert() {
        Debug.Log("UpdateHFPerfectFreeAlert called canPerfectFreeHeroNum = " + canPerfectFreeHeroNum);
        // The alert shows only outside perfect mode and only when at least one bag hero is fully
        // awakened.
        HF_AlertOnPerfectFree.SetActive(canPerfectFreeHeroNum > 0 && (!HF_InPerfectMode));
        // Counts above 9 show "N" in place of a multi-digit number. For example, 12 shows "N" and
        // 7 shows "7".
        if (canPerfectFreeHeroNum > 9) {
            HF_AlertOnPerfectFreeNumLabel.text = "N";
        } else {
            HF_AlertOnPerfectFreeNumLabel.text = canPerfectFreeHeroNum.ToString();
        }
    }

    private void HF_HeroDataInit() {
        // Collects the instance id of every hero already placed, so the later passes skip them.
        List<int> cardId = new List<int>();

        HF_FightItemList.Clear();
        HF_LineUpItemList.Clear();
        HF_BagItemList.Clear();

        var formations = mPlayerInfo.Formations;

        // Reset here and counted only in the bag pass below. Formation heroes never add to it, in
        // either mode.
        canPerfectFreeHeroNum = 0;

        // Outside a stage no fight list is built, and every formation hero falls to the line-up
        // pass.
        if (GameData.instance.IsPlayerInStage()) {
            for (int i = 0; i < formations.Formations.Count; i++) {
                var formation = formations.Formations[i];
                // Only the first formation whose id matches the stage's formation is used, and the
                // break ends the search there.
                if (formation.FormationID == mPlayerInfo.StageState.FormationID) {
                    for (int j = 0; j < formation.SlotCards.Count; j++) {
                        var slotCard = formation.SlotCards[j];
                        // Each slot's Value is treated as a card instance id.
                        int itemId = (int)slotCard.Value;
                        var item = new HF_SORTITEM();
                        item.HeroInfo = GetCardByInstanceID(itemId);
                        item.Hero = HeroConfig.HeroDict[item.HeroInfo.ItemID];
                        var heroStarInfo = HeroConfig.HeroStarDict[item.Hero.Star];
                        // Perfect mode lists only heroes whose awake count equals the star's
                        // maximum. Normal mode lists only the others. The id is recorded either
                        // way.
                        if (HF_InPerfectMode) {
                            if (item.HeroInfo.AwakeTime == heroStarInfo.WakeTimes) {
                                HF_FightItemList.Add(item);
                            }
                        } else {
                            if (item.HeroInfo.AwakeTime != heroStarInfo.WakeTimes) {
                                HF_FightItemList.Add(item);
                            }
                        }
                        cardId.Add(itemId);
                    }
                    break;
                }
            }
        }
        // Covers every formation, including the one in use on the stage. cardId already holds the
        // heroes of the stage's formation, and it collects each formation hero here, listed in
        // this mode or not. So a hero sitting in several formations is listed only once, never in
        // both the fight and line-up lists, and never in the bag.
        for (int i = 0; i < formations.Formations.Count; i++) {
            var formation = formations.Formations[i];
            for (int j = 0; j < formation.SlotCards.Count; j++) {
                var slotCard = formation.SlotCards[j];
                int itemId = (int)slotCard.Value;
                if (!cardId.Contains(itemId)) {
                    var item = new HF_SORTITEM();
                    item.HeroInfo = GetCardByInstanceID(itemId);
                    item.Hero = HeroConfig.HeroDict[item.HeroInfo.ItemID];
                    var heroStarInfo = HeroConfig.HeroStarDict[item.Hero.Star];
                    if (HF_InPerfectMode) {
                        if (item.HeroInfo.AwakeTime == heroStarInfo.WakeTimes) {
                            HF_LineUpItemList.Add(item);
                        }
                    } else {
                        if (item.HeroInfo.AwakeTime != heroStarInfo.WakeTimes) {
                            HF_LineUpItemList.Add(item);
                        }
                    }
                    cardId.Add(itemId);
                }
            }
        }

        // Every remaining owned card goes to the bag list under the same mode filter. Fully
        // awakened bag cards are counted whatever the mode.
        for (int i = 0; i < mPlayerInfo.Cards.Cards.Count; i++) {
            var card = mPlayerInfo.Cards.Cards[i];
            if (!cardId.Contains(card.InstanceID)) {
                var item = new HF_SORTITEM();
                item.HeroInfo = card;
                item.Hero = HeroConfig.HeroDict[item.HeroInfo.ItemID];
                var heroStarInfo = HeroConfig.HeroStarDict[item.Hero.Star];
                if (item.HeroInfo.AwakeTime == heroStarInfo.WakeTimes) {
                    canPerfectFreeHeroNum++;
                }
                if (HF_InPerfectMode) {
                    if (item.HeroInfo.AwakeTime == heroStarInfo.WakeTimes) {
                        HF_BagItemList.Add(item);
                    }
                } else {
                    if (item.HeroInfo.AwakeTime != heroStarInfo.WakeTimes) {
                        HF_BagItemList.Add(item);
                    }
                }
            }
        }

        // The sort type resets to 0 on each data load, and the button is updated without raising
        // its event.
        HF_SortType = 0;
        HF_SetSortBtn.SetItemWithOutEvent(HF_SortType);

        // The info object shows when all three lists are empty. That happens in either mode,
        // despite its name.
        if ((HF_FightItemList.Count + HF_LineUpItemList.Count + HF_BagItemList.Count) == 0) {
            HF_NotAnyAvailableInfoInPerfectMode.SetActive(true);
        } else {
            HF_NotAnyAvailableInfoInPerfectMode.SetActive(false);
        }
    }


    #endregion

    #endregion
}
