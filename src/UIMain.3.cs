/*
 * Main-menu controller for the UI: it builds the menu, routes server replies for time-limited
 * activities, keeps the badge counters current and switches between function panels. Awake caches
 * GameData references and wires components; Start then builds the main menu or the
 * character-creation screen. Panel changes go through EnterFuncUIPanel. Leaving a non-main panel
 * closes it first, parks the requested panel in UITargetFuncState, and opens it after a short
 * coroutine delay. Battle power is shown in two places, each remembering its last value in
 * GameData so a change can be animated from old to new. The Android back key checks each open
 * layer in a fixed order before going back to the main state.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using LitJson;

public partial class UIMain : MonoBehaviour
{
    #region Time Limited Activity
/// <summary>
/// Handles the server's reply to an exchange request. The waiting panel is always closed first.
/// Code 1 shows the reward under text 573 and lets the activity panel run the step it held back
/// until confirmation. Codes 2 to 5 each show one alert text. Any other code closes the wait panel
/// and shows nothing.
/// </summary>
public void Handle_TLA_Exchange_Exchange_Result(C_ActivityExchangeExchangeResult result)
    {
        ExitWaitServerPanel();
        // Only on success is TriggerActionAfterServerConfirm called, so the activity panel's
        // pending step never runs after a refusal.
        if (result.result == 1){
            EnterReceiveAwardPanel(ScriptConfig.GetText(573),result.reward);
            theTimeLimitActivityPanel.TriggerActionAfterServerConfirm();
        }else if (result.result == 2){//ActivityNotStart--活动未开始
            EnterGameAlert(ScriptConfig.GetText(517));
        }else if (result.result == 3){//ActivityAlreadyEnded--活动已经结束
            EnterGameAlert(ScriptConfig.GetText(518));
        }else if (result.result == 4){//NoSuchGoods--不存在的商品
            EnterGameAlert(ScriptConfig.GetText(519));
        }else if (result.result == 5){//NotEnoughCrystal--没有足够的水晶
            EnterGameAlert(ScriptConfig.GetText(520));
        }
    }
    
    /// <summary>
    /// Handles the reply to claiming a recharge reward, in the same pattern as the exchange
    /// handler: 1 shows the reward and confirms to the panel, 2 to 5 map to alert texts, and
    /// unlisted codes only close the wait panel.
    /// </summary>
    public void Handle_TLA_RechargeResult(C_ActivityRechargeGetRewardResult rechargeResult)
    {
        ExitWaitServerPanel();
        if (rechargeResult.result == 1){
            EnterReceiveAwardPanel(ScriptConfig.GetText(573),rechargeResult.reward);
            theTimeLimitActivityPanel.TriggerActionAfterServerConfirm();
        }else if (rechargeResult.result == 2){//ActivityNotStart--活动未开始
            EnterGameAlert(ScriptConfig.GetText(521));
        }else if (rechargeResult.result == 3){////AlreadyGot--已经领取过
            EnterGameAlert(ScriptConfig.GetText(522));
        }else if (rechargeResult.result == 4){////ActivityAlreadyEnded--活动已经结束
            EnterGameAlert(ScriptConfig.GetText(520));
        }else if (rechargeResult.result == 5){////NotMeetRequirement--不符合条件
            EnterGameAlert(ScriptConfig.GetText(523));
        }
    }
    
    /// <summary>
    /// Handles the reply to a sec-kill purchase. Success shows the reward and confirms to the
    /// activity panel. Codes 2 to 6 each show one alert text, and unlisted codes leave only the
    /// wait panel closed.
    /// </summary>
    public void Handle_TLA_SecKillResult(C_SecKillBuyResult buyResult)
    {
        ExitWaitServerPanel();
        if (buyResult.result == 1){
            EnterReceiveAwardPanel(ScriptConfig.GetText(573),buyResult.reward);
            theTimeLimitActivityPanel.TriggerActionAfterServerConfirm();
        }else if (buyResult.result == 2){//ActivityNotStart--活动未开始
            EnterGameAlert(ScriptConfig.GetText(524));
        }else if (buyResult.result == 3){////ActivityAlreadyEnded--活动已经结束
            EnterGameAlert(ScriptConfig.GetText(525));
        }else if (buyResult.result == 4){////ActivityNotOnline--活动商品已经下线
            EnterGameAlert(ScriptConfig.GetText(526));
        }else if (buyResult.result == 5){////NotEnoughStock--库存不足
            EnterGameAlert(ScriptConfig.GetText(527));
        }else if (buyResult.result == 6){////NotEnoughCrystal--没有足够的水晶
            EnterGameAlert(ScriptConfig.GetText(520));
        }
    }
    
    /// <summary>
    /// Passes a pushed stock-count change straight to the activity panel; this code does no checks
    /// or UI work of its own.
    /// </summary>
    public void Handle_TLA_SecKillNumChange(C_SecKillNumChange secKillNumChange)
    {
        theTimeLimitActivityPanel.ApplySecKillNumChange(secKillNumChange);
    }
    
    /// <summary>
    /// Mirrors GameData.instance.tlaStatus onto the three activity buttons and their badges, shows
    /// or hides the share button, and recomputes the combined arrow badge. Buttons are packed left
    /// to right from x = -500 in steps of 100, skipping hidden ones.
    /// </summary>
    public void Apply_TLA_Status()
    {
        C_TLA_Status tlaStatus = GameData.instance.tlaStatus;
        
        MP_Etc_TLA_ExchangeBtn.SetActive(tlaStatus.exchangeIcon);
        MP_Etc_TLA_ExchangeAlert.SetActive(tlaStatus.exchangeAlert);
        
        MP_Etc_TLA_RechargeBtn.SetActive(tlaStatus.rechargeIcon);
        MP_Etc_TLA_RechargeAlert.SetActive(tlaStatus.rechargeAlert);
        
        MP_Etc_TLA_SecKillBtn.SetActive(tlaStatus.secKillIcon);
        MP_Etc_TLA_SecKillAlert.SetActive(tlaStatus.secKillAlert);
        
        
        // The share button needs both the global share check and the player's FBShared flag to be
        // true.
        bool canShow = GameMain.instance.CheckShowShare() && GameData.instance.PlayerExtraInfo.FBShared;

        MP_Etc_FBShareBtnRoot.SetActive(canShow);
        
        // Exchange and sec-kill badges only count toward the arrow badge when their button is also
        // shown; the recharge badge counts on its own flag.
        exchangeAlertIsOn = tlaStatus.exchangeIcon && tlaStatus.exchangeAlert;
        rechargeAlertIsOn = tlaStatus.rechargeAlert;
        secKillAlertIsOn = tlaStatus.secKillIcon && tlaStatus.secKillAlert;
        
        // Worked example: exchange and recharge shown, sec-kill hidden gives exchange -500,
        // recharge -400, sec-kill -300 (hidden) and share -300, so share takes the slot sec-kill
        // would have used.
        MP_Etc_TLA_ExchangeBtn.transform.localPosition = new Vector3(-500f,110f,0f);
        MP_Etc_TLA_RechargeBtn.transform.localPosition = new Vector3(-500f + 100*(tlaStatus.exchangeIcon?1:0),110f,0f);
        MP_Etc_TLA_SecKillBtn.transform.localPosition = new Vector3(-500f + 100*((tlaStatus.exchangeIcon?1:0)+(tlaStatus.rechargeIcon?1:0)),110f,0f);
        MP_Etc_FBShareBtnRoot.transform.localPosition = new Vector3(-500f + 100*((tlaStatus.exchangeIcon?1:0)+(tlaStatus.rechargeIcon?1:0)+(tlaStatus.secKillIcon?1:0)),110f,0f);
        
        // The arrow badge depends on the three flags set above, so it must be refreshed after
        // them.
        UpdateArrowAlert();
    }
    
    #endregion Time Limited Activity
    #region General
    /// <summary>
    /// Runs before Start, so ComponentInit has positioned the widgets and the GameData references
    /// are cached before any Init method in Start uses them.
    /// </summary>
    private void Awake()
    {
        // Stores this component as the shared instance; later code such as DisposeAndroidReturn
        // calls through `instance`.
        sInstance = this;
        ComponentInit();
        mPlayerInfo = GameData.instance.PlayerInfo;
        mRelationInfo = GameData.instance.RelationInfo;
        mMailNumInfo = GameData.instance.MailNumInfo;
        mInvitationNumInfo = GameData.instance.InvitationNumInfo;
    }

    /// <summary>
    /// Normal logins build the full main menu; a new character (CreateChar) goes to character
    /// creation instead.
    /// </summary>
    private void Start()
    {
        if(GameMain.instance.LoginType == LOGIN_TYPE.Login)
        {
            MainPanelInit();
            HeroPanelInit();
            LeaderPanelInit();
            EquipPanelInit();
            StagePanelInit();
            MainDisplayInit();
            SocialPanelInit();
            AlertInfoInit();
            StartPlayBroadcast();
            MainCameraManager.instance.ChangeToMainDirect();
            UpdateExploreBtnSprite();
            // InitBattlePowerCache reads ContinueOptionType, so it must run before UIBehivourInit,
            // which resets that value to 0.
            InitBattlePowerCache();
            UIBehivourInit();
        }
        else
        {
            CreateCharUIInit();
            EnterCreateCharUI();
            MainCameraManager.instance.ChangeToCreateChar();
        }
    }

    /// <summary>
    /// Per-section component setup called once from Awake, for both login types. Start then fills
    /// the sections with data only on a normal login.
    /// </summary>
    private void ComponentInit()
    {
        MainPanel_ComponentInit();
        SubFuncPanel_ComponentInit();

        HeroPanel_ComponentInit();
        LeaderPanel_ComponentInit();
        EquipPanel_ComponentInit();
        StagePanel_ComponentInit();
        ActivityPanel_ComponentInit();
        SocialPanel_ComponentInit();
        StorelPanel_ComponentInit();
        HeroModelInit();
    }

    /// <summary>
    /// Shows the "continue" explore sprite while the player is still inside a stage. If the sprite
    /// reference is null, nothing changes.
    /// </summary>
    private void UpdateExploreBtnSprite()
    {
        if(exploreBtnSprite!=null)
        {
            if(GameData.instance.IsPlayerInStage())
            {
                exploreBtnSprite.spriteName = "explorebtn_Continue";
            }
            else
            {
                exploreBtnSprite.spriteName = "explorebtn";
            }
        }
    }

    /// <summary>
    /// Opens the panel named by GameData.instance.ContinueOptionType, the screen to resume after
    /// returning to the menu. 0 checks queued achievements, 1 to 8 open a specific panel, and any
    /// other value opens nothing. The guide check always runs afterwards.
    /// </summary>
    private void UIBehivourInit()
    {
        switch(GameData.instance.ContinueOptionType)
        {
            case 0:
                CheckAchievement();
                break;
            case 1:
                UIFuncState = UI_FUNC_STATE.StageState;
                EnterStagePanelDirect();
                break;
            case 2:
                // The activity panel is only reopened while the event is still on; otherwise the
                // main menu stays as is.
                if(GameData.instance.EventBriefInfo.EventStatus == ACTIVITY_STATE.StatusOn)
                {
                    EnterActivityPanelDirect();
                }
                break;
            case 3:
                AW_ActivityBtnFunc();
                break;
            case 4:
                EnterDailyStagePanelDirect();
                break;
            case 5:
                EnterFuncUIPanel(UI_FUNC_STATE.EquipTrainState);
                break;
            case 6:
                FO_StoreBtnFunc();
                break;
            case 7:
                EnterFuncUIPanel(UI_FUNC_STATE.HeroTrainState);
                break;
            case 8:
                EnterFuncUIPanel(UI_FUNC_STATE.HeroAwakeState);
                break;
        }

        // Reset so the next return to the main menu uses the default path unless something sets
        // the value again.
        GameData.instance.ContinueOptionType = 0;

        // Deferred by a coroutine so the guide and notice checks run after the menu opened above
        // has started showing.
        StartCoroutine(WaitCheckGuide());
    }

    /// <summary>
    /// Sets every badge once at start-up from the current GameData.
    /// </summary>
    private void AlertInfoInit()
    {
        UpdateAlertContSign();
        UpdateAlertFirstCharge();
        UpdateAlertSocial();
        UpdateAlertStore();
        UpdateAlertDailyMission();
        UpdateAlertOption();
        // Apply_TLA_Status ends by refreshing the arrow badge, so it also folds in the sign-in and
        // first-charge flags set just before.
        Apply_TLA_Status();
    }
    /// <summary>
    /// Shows the sign-in badge when today's day number is greater than the last day the player
    /// signed. The flag and badge are left unchanged when the player info or its ContSign is null.
    /// </summary>
    private void UpdateAlertContSign()
    {
        if(mPlayerInfo!=null && mPlayerInfo.ContSign!=null)
        {
            // Integer division turns the shifted time into a whole day count. If the sum is 2.5 ×
            // One_Day this gives 2: LastSignDay 1 lights the badge, LastSignDay 2 clears it.
            long sign_ms = (GameTimeManager.instance.Local_MS + GameTimeManager.Jetlag) / GameTimeManager.One_Day;
            if(sign_ms>mPlayerInfo.ContSign.LastSignDay)
            {
                MP_EtcContSignAlert.gameObject.SetActive(true);
                contSignAlertIsOn = true;
            }
            else
            {
                MP_EtcContSignAlert.gameObject.SetActive(false);
                contSignAlertIsOn = false;
            }
        }

        UpdateArrowAlert();
    }
    /// <summary>
    /// Clears the first-charge badge, then lights it if any tier in the list is below totalRecharge
    /// and has no entry in rechargeRecordsList. It returns at the first such tier.
    /// </summary>
    public void UpdateAlertFirstCharge()
    {
        MP_EtcFirstChargeAlert.gameObject.SetActive(false);
        firstChargeAlertIsOn = false;
        // Tiers are compared in list order; the list is built again on each call.
        List<int> firstChargeRMBList = new List<int>(){1,300,500,CARD_STRENGTHEN_NORMAL_CRYSTAL_COST,2000,5000,10000,30000,50000,100000,200000,500000};
        for(int i=0;i<firstChargeRMBList.Count;i++)
        {
            // The comparison is strict, so with totalRecharge exactly 300 the tier 300 does not
            // count, but tier 1 counts if it is not recorded.
            if(firstChargeRMBList[i]<GameData.instance.PlayerInfo.totalRecharge && 
                !GameData.instance.PlayerInfo.rechargeRecordsList.Contains(firstChargeRMBList[i]))
            {
                MP_EtcFirstChargeAlert.gameObject.SetActive(true);
                firstChargeAlertIsOn = true;
                return;
            }
        }

        UpdateArrowAlert();
    }

    /// <summary>
    /// The arrow badge is on when any of the five tracked flags is on. Each flag is set by its own
    /// update method, which should call this method afterwards.
    /// </summary>
    private void UpdateArrowAlert()
    {
        if(contSignAlertIsOn || firstChargeAlertIsOn|| exchangeAlertIsOn || rechargeAlertIsOn|| secKillAlertIsOn)
        {
            MP_EtcArrowAlert.gameObject.SetActive(true);
        }
        else
        {
            MP_EtcArrowAlert.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Social badge: adds friend requests, comrade requests, unread mail and invitations. Nothing
    /// happens when mRelationInfo is null. Unlike the other badges there is no "more than 9" icon;
    /// the full number is always written.
    /// </summary>
    private void UpdateAlertSocial()
    {
        if(mRelationInfo!=null)
        {
            if( mRelationInfo.beFriendRequests.players.Count > 0 || 
                mRelationInfo.beComradeRequests.players.Count > 0 || 
                mMailNumInfo.UnreadNum > 0 || 
                mInvitationNumInfo > 0)
            {
                MP_SocialAlert.gameObject.SetActive(true);
                int num = mRelationInfo.beFriendRequests.players.Count + 
                            mRelationInfo.beComradeRequests.players.Count + 
                            mMailNumInfo.UnreadNum +
                            mInvitationNumInfo;
                // The icon child is always hidden here, so the numeric label is the only
                // indicator.
                MP_SocialAlertIcon.gameObject.SetActive(false);
                MP_SocialAlertLabel.text = num.ToString();
            }
            else
            {
                MP_SocialAlert.gameObject.SetActive(false);
            }
        }
    }


    /// <summary>
    /// Store badge: totals the held count of the items whose ids are passed below. A total of 0
    /// hides the root, 1 to 9 show the number, and more than 9 show the icon instead.
    /// </summary>
    private void UpdateAlertStore()
    {
        int num = 0;
        num += GetItemNum(9);
        num += GetItemNum(Max_Comrade_Num);
        num += GetItemNum(12);
        num += GetItemNum(13);
        num += GetItemNum(14);
        // With 0 the root is hidden, but the label still gets "0" in the else branch.
        MP_StoreAlertRoot.SetActive(num>0);
        // Example: a total of 12 shows the icon; a total of 3 hides the icon and shows "3".
        if(num>9)
        {
            MP_StoreAlertIcon.SetActive(true);
            MP_StoreAlertLabel.gameObject.SetActive(false);
        }
        else
        {
            MP_StoreAlertIcon.SetActive(false);
            MP_StoreAlertLabel.gameObject.SetActive(true);
            MP_StoreAlertLabel.text = num.ToString();
        }
    }

    /// <summary>
    /// Daily badge: adds LeftNum for each daily entry whose unlocking stage is open. Entries 0 to 3
    /// depend on stages 6, 7, 9 and 14. Any entry from index 4 on stays closed and adds nothing.
    /// </summary>
    private void UpdateAlertDailyMission()
    {
        int num = 0;
        for(int i=0;i<mPlayerInfo.Stages.DailyStageInfo.DailyStageList.Count;++i)
        {
            bool entryIsOpen = false;
            if(i==0)
            {
                entryIsOpen = GameData.instance.PlayerInfo.Stages.OpenedStageList.Contains(6);
            }
            else if(i==1)
            {
                entryIsOpen = GameData.instance.PlayerInfo.Stages.OpenedStageList.Contains(7);
            }
            else if(i==2)
            {
                entryIsOpen = GameData.instance.PlayerInfo.Stages.OpenedStageList.Contains(9);
            }
            else if(i==3)
            {
                entryIsOpen = GameData.instance.PlayerInfo.Stages.OpenedStageList.Contains(14);
            }
            // Example: stages 6 and 9 open, LeftNum 2, 1 and 3 for entries 0 to 2 gives 2 + 3 = 5;
            // entry 1 is skipped.
            if(entryIsOpen){
                num += mPlayerInfo.Stages.DailyStageInfo.DailyStageList[i].LeftNum;
            }
        }

        // Same display rule as the store badge: hidden at 0, a number up to 9, the icon above 9.
        DailyAlertRoot.SetActive(num>0);
        if(num>9)
        {
            DailyAlertIcon.SetActive(true);
            DailyAlertNumLabel.gameObject.SetActive(false);
        }
        else
        {
            DailyAlertIcon.SetActive(false);
            DailyAlertNumLabel.gameObject.SetActive(true);
            DailyAlertNumLabel.text = num.ToString();
        }
    }

    /// <summary>
    /// Achievement badge on the option button, fed by GameData.instance.AchievementAlertNum, with
    /// the same hide/number/icon thresholds.
    /// </summary>
    private void UpdateAlertOption()
    {
        int num = GameData.instance.AchievementAlertNum;
        OptionAlertRoot.SetActive(num>0);
        if(num>9)
        {
            OptionAlertIcon.SetActive(true);
            OptionAlertLabel.gameObject.SetActive(false);
        }
        else
        {
            OptionAlertIcon.SetActive(false);
            OptionAlertLabel.gameObject.SetActive(true);
            OptionAlertLabel.text = num.ToString();
        }
    }

    /// <summary>
    /// After a 0.3-second pause, runs guide 1. If no guide takes over and the notice has not been
    /// shown yet, opens the fold-out menu and then the notice board.
    /// </summary>
    private IEnumerator WaitCheckGuide()
    {
        yield return new WaitForSeconds(0.3f);

        // A true result from CheckGuide stops the notice from opening on this pass; the flag is
        // left unset, so a later entry can still open it.
        if(!GuideManager.instance.CheckGuide(1,true))
        {
            if(!GameData.instance.everTriggeredNoticePopUp)
            {
                // The flag is set before the panels open, so the automatic notice happens only
                // once while GameData keeps the flag. CheckAchievement also returns false until
                // this flag is set.
                GameData.instance.everTriggeredNoticePopUp = true;
                MP_ArrowBtnFunc();
                // The second pause lets the fold-out opened by MP_ArrowBtnFunc start before the
                // notice panel is entered.
                yield return new WaitForSeconds(0.3f);
                MP_NoticeBtnFunc();
            }
        }
    }


    /// <summary>
    /// Sets the main-menu battle power on entry. A negative cache means no previous value, so the
    /// label is set directly. Otherwise the label animates from the cached value, but only on a
    /// plain return (ContinueOptionType 0). Both caches are then set to the new value.
    /// </summary>
    private void InitBattlePowerCache()
    {
        int newBattlePower = DataProcessing.CalculateBattlePower();
        if(GameData.instance.mainMenuBattlePowerCache < 0)
        {
            mainUIBattlePowerAnimationManager.SetLabel(newBattlePower);
            GameData.instance.mainMenuBattlePowerCache = newBattlePower;
            GameData.instance.recentUIBattlePowerCache = newBattlePower;
        }
        else
        {
            // When the menu jumps straight to another panel, the animation would be hidden, so the
            // label is just set.
            if(GameData.instance.ContinueOptionType == 0)
            {
                mainUIBattlePowerAnimationManager.PlayAnimation(GameData.instance.mainMenuBattlePowerCache,newBattlePower);
            }
            else
            {
                mainUIBattlePowerAnimationManager.SetLabel(newBattlePower);
            }
            GameData.instance.mainMenuBattlePowerCache = newBattlePower;
            GameData.instance.recentUIBattlePowerCache = newBattlePower;
        }
    }

    /// <summary>
    /// Refreshes the main-menu battle power while the main panel is active and in MainState. It
    /// animates from the cached value when the value changed and the cache is positive, otherwise
    /// it sets the label. Only the main cache is updated here.
    /// </summary>
    public void UpdateMainSceneBattlePower()
    {
        if(MainPanel.activeSelf)
        {
            if(UIFuncState == UI_FUNC_STATE.MainState)
            {
                mainUIbattlePowerRoot.SetActive(true);
                int newBattlePower = DataProcessing.CalculateBattlePower();
                // Example: cache 1200, new 1350 animates 1200 → 1350; cache 0 or an unchanged
                // value only sets the label.
                if(newBattlePower != GameData.instance.mainMenuBattlePowerCache && GameData.instance.mainMenuBattlePowerCache > 0)
                {
                    mainUIBattlePowerAnimationManager.PlayAnimation(GameData.instance.mainMenuBattlePowerCache,newBattlePower);
                }
                else
                {
                    mainUIBattlePowerAnimationManager.SetLabel(newBattlePower);
                }
                GameData.instance.mainMenuBattlePowerCache = newBattlePower;
            }
        }
        else
        {
            Debug.Log("!MainPanel.activeSelf skip UpdateMainSceneBattlePower");
        }
    }

    /// <summary>
    /// Shows queued achievements, but only after the notice pop-up has fired. It moves everything
    /// waiting into the showing queue, then pops the first entry. Returns whether a pop-up was
    /// opened.
    /// </summary>
    public bool CheckAchievement()
    {
        if(!GameData.instance.everTriggeredNoticePopUp)
        {
            return false;
        }

        // The count is read once before the loop, so entries added to the waiting queue during the
        // transfer are not moved.
        int count = GameData.instance.achievementReachedWaitingToShowQueue.Count;
        for(int i=0;i<count;i++)
        {
            GameData.instance.achievementReachedAlreadyShowingQueue.Enqueue(GameData.instance.achievementReachedWaitingToShowQueue.Dequeue());
        }
        GameData.instance.achievementReachedWaitingToShowQueue.Clear();


        return CheckAchievementImple();
    }

    /// <summary>
    /// Opens a pop-up for the next queued achievement, removing it from the queue; returns false
    /// when the queue is empty.
    /// </summary>
    public bool CheckAchievementImple()
    {
        if(GameData.instance.achievementReachedAlreadyShowingQueue.Count>0)
        {
            theAchievementPopUp.PopUp(GameData.instance.achievementReachedAlreadyShowingQueue.Dequeue());
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Called when a pop-up closes, so queued achievements show one after another until the queue
    /// is empty.
    /// </summary>
    public void OnAchievementPopUpClosed()
    {
        CheckAchievementImple();
    }

    /// <summary>
    /// Closes the current pop-up and drops every queued achievement, so none of them come back
    /// after closing.
    /// </summary>
    public void HideAchievementPopUp()
    {
        theAchievementPopUp.Close();
        GameData.instance.achievementReachedAlreadyShowingQueue.Clear();
    }

    private void HideBattlePowerRoot()
    {
        mainUIbattlePowerRoot.SetActive(false);
    }

    /// <summary>
    /// Starts the panel's battle-power readout from the main-menu value, so the first change inside
    /// the panel animates from what the menu last showed.
    /// </summary>
    private void InitSpecificBattlePower()
    {
        GameData.instance.recentUIBattlePowerCache = GameData.instance.mainMenuBattlePowerCache;
    }

    /// <summary>
    /// Shows the battle-power readout for hero and equipment panels. It animates from
    /// recentUIBattlePowerCache when the value changed, otherwise sets the label, then stores the
    /// new value. The root hides 3 seconds after the last call.
    /// </summary>
    private void UpdateTopRightBattlePower(bool needToCheckBattlePowerAndSendAchievement)
    {
        Debug.Log("UpdateTopRightBattlePower called");
        // Stopping by name only works because the coroutine is started by name below. Restarting
        // it makes the 3-second hide timer count from the latest update, not the first one.
        StopCoroutine("DelayedHideSpecificBattlePowerRoot");
        // The flag is passed to CalculateBattlePower; what it does with it is decided there.
        int newBattlePower = DataProcessing.CalculateBattlePower(needToCheckBattlePowerAndSendAchievement);
        if(newBattlePower != GameData.instance.recentUIBattlePowerCache)
        {
            specificBattlePowerRoot.SetActive(true);
            specificUIBattlePowerAnimationManager.PlayAnimation(GameData.instance.recentUIBattlePowerCache,newBattlePower);
        }
        else
        {
            specificUIBattlePowerAnimationManager.SetLabel(newBattlePower);
        }
        GameData.instance.recentUIBattlePowerCache = newBattlePower;

        // The root is only activated when the value changed, so with no change an already hidden
        // root stays hidden.
        StartCoroutine("DelayedHideSpecificBattlePowerRoot");
    }

    IEnumerator DelayedHideSpecificBattlePowerRoot()
    {
        yield return new WaitForSeconds(3f);
        specificBattlePowerRoot.SetActive(false);
    }

    /// <summary>
    /// StartPlayBroadcast runs every frame here as well as once from Start on a normal login.
    /// </summary>
    private void Update()
    {
        StartPlayBroadcast();
    }

    /// <summary>
    /// The only panel switch in this code. From MainState the target opens at once. From any other
    /// state the current panel is closed, the state returns to MainState, and the target is parked
    /// in UITargetFuncState until ReceivePanelOutEvent opens it.
    /// </summary>
    private void EnterFuncUIPanel(UI_FUNC_STATE uiState)
    {
        if(UIFuncState == UI_FUNC_STATE.MainState)
        {
            OpenFuncUIPanel(uiState);
            UIFuncState = uiState;
        }
        else
        {
            // Example: in HeroTrainState, asking for EquipTrainState closes the hero train panel,
            // sets MainState and parks EquipTrainState. If MainState itself is asked for,
            // MainState is parked, and its later reopen calls EnterMainPanel.
            CloseFuncUIPanel(UIFuncState);
            UIFuncState = UI_FUNC_STATE.MainState;
            UITargetFuncState = uiState;
        }
    }

    /// <summary>
    /// Enters the panel for the given state, then applies shared side effects. The fold-out menu
    /// closes for most states. The main battle-power root and achievement pop-ups hide outside
    /// MainState. The panel readout is seeded for the five hero and equipment training states.
    /// </summary>
    private void OpenFuncUIPanel(UI_FUNC_STATE uiState)
    {
        switch(uiState)
        {
            case UI_FUNC_STATE.EmptyState:
                break;
            case UI_FUNC_STATE.MainState:
                EnterMainPanel();
                break;
            case UI_FUNC_STATE.HeroAwakeState:
                EnterHeroAwakePanel();
                break;
            case UI_FUNC_STATE.HeroFreedomState:
                EnterHeroFreedomPanel();
                break;
            case UI_FUNC_STATE.HeroIllustratedState:
                EnterHeroIllustratedPanel(HI_OPEN_REASON.HeroIllustrated);
                break;
            case UI_FUNC_STATE.HeroLineUpState:
                EnterHeroLineUpPanel();
                break;
            case UI_FUNC_STATE.HeroTrainState:
                EnterHeroTrainPanel();
                break;
            case UI_FUNC_STATE.HeroViewState:
                EnterHeroViewPanel();
                break;
            case UI_FUNC_STATE.LeaderDetailState:
                EnterLeaderDetailPanel();
                break;
            case UI_FUNC_STATE.EquipViewState:
                EnterEquipViewPanel();
                break;
            case UI_FUNC_STATE.EquipTrainState:
                EnterEquipTrainPanel();
                break;
            case UI_FUNC_STATE.EquipIllustratedState:
                EnterEquipIllustratedPanel();
                break;
            case UI_FUNC_STATE.StageState:
                EnterStagePanel();
                break;
            case UI_FUNC_STATE.DailyState:
                EnterDailyStagePanel();
                break;
            case UI_FUNC_STATE.ActivityState:
                EnterActivityPanel();
                break;
            case UI_FUNC_STATE.SocialFriendState:
                EnterSocialFriendPanel();
                break;
            case UI_FUNC_STATE.SocialFriendAddState:
                EnterFriendAddPanel();
                break;
            case UI_FUNC_STATE.SocialFriendMessageState:
                EnterFriendMessagePanel();
                break;
            case UI_FUNC_STATE.SocialComradeState:
                EnterSocialComradePanel();
                break;
            case UI_FUNC_STATE.SocialComradeAddState:
                EnterComradeAddPanel();
                break;
            case UI_FUNC_STATE.SocialComradeMessageState:
                EnterComradeMessagePanel();
                break;
            case UI_FUNC_STATE.SocialMailState:
                EnterSocialMailPanel();
                break;
            case UI_FUNC_STATE.SocialMailReadState:
                EnterMailReadPanel();
                break;
            case UI_FUNC_STATE.SocialMailWriteState:
                EnterMailWritePanel();
                break;
            case UI_FUNC_STATE.SocialTradeState:
                EnterSocialTradePanel();
                break;
            case UI_FUNC_STATE.SocialInvitationState:
                EnterSocialInvitationPanel();
                break;
            case UI_FUNC_STATE.OptionItemBag:
                EnterItemPanel();
                break;
            case UI_FUNC_STATE.OptionSetting:
                EnterSettingPanel();
                break;
            case UI_FUNC_STATE.OptionAchievement:
                EnterAchievementPanel();
                break;
            case UI_FUNC_STATE.OptionSeason:
                EnterSeasonPanel();
                break;
            case UI_FUNC_STATE.TopLeftCoupon:
                EnterCouponPanel();
                break;
            case UI_FUNC_STATE.TopLeftContSign:
                EnterContSignPanel();
                break;
            case UI_FUNC_STATE.TopLeftNotice:
                EnterNoticePanel();
                break;
            case UI_FUNC_STATE.TopLeftFirstCharge:
                EnterFirstChargePanel();
                break;
            case UI_FUNC_STATE.RechargeState:
                EnterRMBStorePanel();
                break;
            case UI_FUNC_STATE.SecretShop:
                EnterSecretShopPanel();
                break;
            case UI_FUNC_STATE.Vitality:
                EnterVitalityPanel();
                break;
            case UI_FUNC_STATE.TimeLimitActivityExchange:
                EnterTimeLimitPanelExchange();
                break;
            case UI_FUNC_STATE.TimeLimitActivityRecharge:
                EnterTimeLimitPanelRecharge();
                break;
            case UI_FUNC_STATE.TimeLimitActivitySecKill:
                EnterTimeLimitPanelSecKill();
                break;
        }

        // Coupon, sign-in, notice, first-charge, empty and main leave the fold-out menu as it is;
        // every other state closes it if it is open.
        if( uiState != UI_FUNC_STATE.TopLeftCoupon &&
            uiState != UI_FUNC_STATE.TopLeftContSign && 
            uiState != UI_FUNC_STATE.TopLeftNotice && 
            uiState != UI_FUNC_STATE.TopLeftFirstCharge && 
            uiState != UI_FUNC_STATE.EmptyState && 
            uiState != UI_FUNC_STATE.MainState)
        {
            if(MP_EtcOpened)
            {
                MP_ArrowBtnFunc();
            }
        }

        // Leaving the main state drops queued achievement pop-ups through HideAchievementPopUp,
        // not just the visible one.
        if(uiState != UI_FUNC_STATE.MainState)
        {
            HideBattlePowerRoot();
            HideAchievementPopUp();
        }

        // Only these states show a battle power that can change inside the panel; everywhere else
        // the readout root is hidden.
        if(    uiState == UI_FUNC_STATE.HeroAwakeState || 
               uiState == UI_FUNC_STATE.HeroLineUpState || 
               uiState == UI_FUNC_STATE.HeroTrainState || 
               uiState == UI_FUNC_STATE.EquipViewState || 
               uiState == UI_FUNC_STATE.EquipTrainState)
        {
            InitSpecificBattlePower();
        }
        else
        {
            specificBattlePowerRoot.SetActive(false);
        }
    }

    /// <summary>
    /// Leaves the panel for the given state. Only the cases that also start
    /// DelayedReceivePanelOutEvent open the parked target panel from here. The other cases only
    /// exit, and MainState does nothing.
    /// </summary>
    private void CloseFuncUIPanel(UI_FUNC_STATE uiState)
    {
        switch(uiState)
        {
            case UI_FUNC_STATE.MainState:
                break;
            case UI_FUNC_STATE.HeroAwakeState:
                ExitHeroAwakePanel();
                break;
            case UI_FUNC_STATE.HeroFreedomState:
                ExitHeroFreedomPanel();
                break;
            case UI_FUNC_STATE.HeroIllustratedState:
                ExitHeroIllustratedPanel();
                break;
            case UI_FUNC_STATE.HeroLineUpState:
                ExitHeroLineUpPanel();
                break;
            case UI_FUNC_STATE.HeroTrainState:
                ExitHeroTrainPanel();
                break;
            case UI_FUNC_STATE.HeroViewState:
                ExitHeroViewPanel();
                break;
            case UI_FUNC_STATE.LeaderDetailState:
                ExitLeaderDetailPanel();
                break;
            case UI_FUNC_STATE.EquipViewState:
                ExitEquipViewPanel();
                break;
            case UI_FUNC_STATE.EquipTrainState:
                ExitEquipTrainPanel();
                break;
            case UI_FUNC_STATE.EquipIllustratedState:
                ExitEquipIllustratedPanel();
                break;
            case UI_FUNC_STATE.StageState:
                ExitStagePanel();
                break;
            case UI_FUNC_STATE.DailyState:
                ExitDailyStagePanel();
                break;
            case UI_FUNC_STATE.ActivityState:
                ExitActivityRankPanel();
                // The 0.1-second delayed handler opens any parked target after this exit.
                StartCoroutine(DelayedReceivePanelOutEvent());
                break;

            case UI_FUNC_STATE.SocialFriendState:
                ExitSocialFriendPanel();
                break;
            case UI_FUNC_STATE.SocialFriendAddState:
                ExitFriendAddPanel();
                break;
            case UI_FUNC_STATE.SocialFriendMessageState:
                ExitFriendMessagePanel();
                break;
            case UI_FUNC_STATE.SocialComradeState:
                ExitSocialComradePanel();
                break;
            case UI_FUNC_STATE.SocialComradeAddState:
                ExitComradeAddPanel();
                break;
            case UI_FUNC_STATE.SocialComradeMessageState:
                ExitComradeMessagePanel();
                break;
            case UI_FUNC_STATE.SocialMailState:
                ExitSocialMailPanel();
                break;
            case UI_FUNC_STATE.SocialMailReadState:
                ExitMailReadPanel();
                break;
            case UI_FUNC_STATE.SocialMailWriteState:
                ExitMailWritePanel();
                break;
            case UI_FUNC_STATE.SocialTradeState:
                ExitSocialTradePanel();
                break;
            case UI_FUNC_STATE.SocialInvitationState:
                ExitSocialInvitationPanel();
                break;
            case UI_FUNC_STATE.OptionItemBag:
                ExitItemPanel();
                StartCoroutine(DelayedReceivePanelOutEvent());
                break;
            case UI_FUNC_STATE.OptionSetting:
                ExitSettingPanel();
                StartCoroutine(DelayedReceivePanelOutEvent());
                break;
            case UI_FUNC_STATE.OptionAchievement:
                ExitAchievementPanel();
                StartCoroutine(DelayedReceivePanelOutEvent());
                break;
            case UI_FUNC_STATE.OptionSeason:
                ExitSeasonPanel();
                StartCoroutine(DelayedReceivePanelOutEvent());
                break;
            case UI_FUNC_STATE.TopLeftCoupon:
                ExitCouponPanel();
                StartCoroutine(DelayedReceivePanelOutEvent());
                break;
            case UI_FUNC_STATE.TopLeftContSign:
                ExitContSignPanel();
                StartCoroutine(DelayedReceivePanelOutEvent());
                break;
            case UI_FUNC_STATE.TopLeftNotice:
                ExitNoticePanel();
                StartCoroutine(DelayedReceivePanelOutEvent());
                break;
            case UI_FUNC_STATE.TopLeftFirstCharge:
                ExitFirstChargePanel();
                StartCoroutine(DelayedReceivePanelOutEvent());
                break;
            case UI_FUNC_STATE.RechargeState:
                ExitRMBStorePanel();
                StartCoroutine(DelayedReceivePanelOutEvent());
                break;
            case UI_FUNC_STATE.SecretShop:
                ExitSecretShopPanel();
                StartCoroutine(DelayedReceivePanelOutEvent());
                break;
            case UI_FUNC_STATE.Vitality:
                ExitVitalityPanel();
                StartCoroutine(DelayedReceivePanelOutEvent());
                break;
            // The three activity tabs share a single panel, so all three states exit through the
            // same call.
            case UI_FUNC_STATE.TimeLimitActivityExchange:
            case UI_FUNC_STATE.TimeLimitActivityRecharge:
            case UI_FUNC_STATE.TimeLimitActivitySecKill:
                ExitTimeLimitPanel();
                StartCoroutine(DelayedReceivePanelOutEvent());
                break;
        }

    }

    /// <summary>
    /// Waits 0.1 seconds before handling the parked target so the exit just started can begin
    /// first.
    /// </summary>
    private IEnumerator DelayedReceivePanelOutEvent()
    {
        yield return new WaitForSeconds(0.1f);
        ReceivePanelOutEvent();
    }

    /// <summary>
    /// Opens the panel parked by EnterFuncUIPanel, if any, and clears the slot. Since the state is
    /// MainState at this point, the target opens directly.
    /// </summary>
    private void ReceivePanelOutEvent()
    {
        if(UITargetFuncState != UI_FUNC_STATE.EmptyState)
        {
            EnterFuncUIPanel(UITargetFuncState);
            UITargetFuncState = UI_FUNC_STATE.EmptyState;
        }
    }


    /// <summary>
    /// Pushes an action that takes priority over every other back-key handling in
    /// DisposeAndroidReturn.
    /// </summary>
    public void PushFirstOfAllReturnBtnAction(System.Action inputAction)
    {
        Debug.LogWarning("PushFirstOfAllReturnBtnAction called");
        returnBtnActionStack.Push(inputAction);
    }

    /// <summary>
    /// Runs the top action but leaves it on the stack, so the same action runs on every back press
    /// until PopFirstOfAllReturnBtnActionAndNotExecute removes it. Returns false when the stack is
    /// empty.
    /// </summary>
    public bool PeekFirstOfAllReturnBtnAction()
    {
        if(returnBtnActionStack.Count>0)
        {
            Debug.LogWarning("PeekFirstOfAllReturnBtnAction And Execute");
            returnBtnActionStack.Peek().Invoke();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Removes the top action without running it; does nothing on an empty stack.
    /// </summary>
    public void PopFirstOfAllReturnBtnActionAndNotExecute()
    {
        if(returnBtnActionStack.Count>0)
        {
            returnBtnActionStack.Pop();
        }
    }

    /// <summary>
    /// Callback for the exit confirmation that DisposeAndroidReturn shows; returns to the start
    /// scene.
    /// </summary>
    public void DisposeExitAccount()
    {
        GameMain.instance.BackToStartScene();
    }

    /// <summary>
    /// Back-key handling in priority order: card-draw animation, wait screen, stacked return
    /// actions, store panel, then the function state. In MainState it asks whether to exit; in any
    /// other state it goes back to MainState.
    /// </summary>
    public void DisposeAndroidReturn()
    {
        // While the card-draw animation plays the key is swallowed, and once it has finished it
        // acts like the return button.
        if(inCardDrawedAnimation)
        {
            if(cardDrawedAnimationFinished)
            {
                instance.Store_CardDrawedReturnBtnResponse(true);
            }
            return;
        }
        // Back presses are ignored while the waiting screen is up.
        if(GameWait.InGameWait())
        {
            return;
        }
        if(PeekFirstOfAllReturnBtnAction())
        {
            return;
        }
        if(Store_PanelOpened)
        {
            ExitStorePanel();
            return;
        }
        // In MainState the key only asks (text 512) and leaves the account only through
        // DisposeExitAccount on confirmation.
        if(UIFuncState == UI_FUNC_STATE.MainState)
        {
            string askExitText = ScriptConfig.GetText(512);
            GameMain.instance.StartToAlert(askExitText,DisposeExitAccount);      
        }
        else
        {
            EnterFuncUIPanel(UI_FUNC_STATE.MainState);
        }
    }

    #endregion General
    #region MainPanel
    /// <summary>
    /// Pins the four corner anchors to the screen corner positions from GameSysInfo, so corner
    /// widgets follow the screen size.
    /// </summary>
    private void MainPanel_ComponentInit()
    {
        MP_RightTop.transform.localPosition = GameSysInfo.ScreenRTPos;
        MP_RightBottom.transform.localPosition = GameSysInfo.ScreenRBPos;
        MP_LeftBottom.transform.localPosition = GameSysInfo.ScreenLBPos;
        MP_LeftTop.transform.localPosition = GameSysInfo.ScreenLTPos;
    }

    /// <summary>
    /// Sets the starting state to MainState before the other Init methods called from Start run.
    /// </summary>
    private void MainPanelInit()
    {
        UIFuncState = UI_FUNC_STATE.MainState;
        MI_MasterInfo.Init();
        AcitivtyWarInit();
    }

    /// <summary>
    /// Refreshes store buttons whose coin icon matches the changed item's icon, showing the new
    /// held count. It animates the button when the count is above 0 and stops it at 0, then
    /// refreshes the store badge. The num argument is not read; the count comes from GetItemNum.
    /// </summary>
    private void MP_SetPlayerItemChange(int itemId,int num)
    {
        if(StoreItemObjects!=null)
        {
            for(int i=0;i<StoreItemObjects.Count;i++)
            {
                M_Store_ItemBtnScript itemBtn = StoreItemObjects[i].GetComponent<M_Store_ItemBtnScript>();
                if(itemBtn!=null)
                {
                    // Buttons are matched by sprite name, so every button using the same icon as
                    // this item is updated.
                    if(itemBtn.CoinIcon1.spriteName.Equals(ItemConfig.ItemDict[itemId].Icon))
                    {
                        int totalNum = GetItemNum(itemId);
                        itemBtn.CoinNumLabel.text = ScriptConfig.GetText(300,totalNum.ToString());
                        if(totalNum>0)
                        {
                            itemBtn.StartAnimation();
                        }
                        else
                        {
                            itemBtn.StopAnimation();
                        }
                    }
                }
            }
        }
        // Runs even when StoreItemObjects is null, so the badge reflects the change without the
        // store being built.
        UpdateAlertStore();
    }
    #endregion MainPanel
}
