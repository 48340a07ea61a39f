/*
 * Runs the activity screens of the main UI: a rank panel and the endless, scuffle, hegemony and
 * treasure panels. Each panel is three parts moved in or out by Begin calls, and AI_RightTopPart
 * is one of the three in every panel. Control passes between panels through shared fields. AP_Step
 * says whether the rank view is showing, being left for an activity, or closing. AP_DirectEnter
 * says an activity was opened without the rank panel first. AR_GoActivityType names the activity
 * to open once the rank parts have moved out. Each panel records In or Out when its move starts,
 * and its TweenInOutOver handler reads that to do the actual closing or switching.
 */
using UnityEngine;

public partial class UIMain : MonoBehaviour
{
    #region Activity direct methods
    /// <summary>
    /// Opens the current event's activity panel straight away, skipping the rank panel. This works
    /// only for endless and hegemony, or for scuffle and treasure when a stage option is stored in
    /// GameData. Any other event type, including Raidboss and Raidpvp, leaves canDirectEnter false
    /// and does nothing.
    /// </summary>
    private void EnterActivityPanelDirect()
    {
        bool canDirectEnter = false;
        C_EventBriefInfo eventBrief = GameData.instance.EventBriefInfo;
        switch (eventBrief.EventType)
        {
            case ACTIVITY_TYPE.Endless:
                canDirectEnter = true;
                break;
            case ACTIVITY_TYPE.Scuffle:
                // The stored scuffle option is read and then cleared. A second call without a new
                // option finds null and does not enter.
                C_ScuffleStageOption scuffleStage = GameData.instance.C_ScuffleOption;
                GameData.instance.C_ScuffleOption = null;
                if (scuffleStage != null)
                {
                    AS_StageOption = scuffleStage;
                    canDirectEnter = true;
                }
                break;
            case ACTIVITY_TYPE.Treasure:
                // Unlike the scuffle branch, the treasure option is read but left in GameData.
                C_TreasureStageOption treasureStage = GameData.instance.C_TreasureOption;
                if (treasureStage != null)
                {
                    AT_StageOption = treasureStage;
                    canDirectEnter = true;
                }
                break;
            case ACTIVITY_TYPE.Hegemony:
                canDirectEnter = true;
                break;
        }
        if (canDirectEnter)
        {
            // AP_DirectEnter makes the activity's return button ask the server for the top rank
            // list instead of moving back. After the activity moves out, it also makes the panel
            // open the rank view with EnterActivityRankPanel instead of AR_TemporaryReturn.
            AP_DirectEnter = true;
            UIFuncState = UI_FUNC_STATE.ActivityState;
            // ActivityStep routes a later rank list in AR_ReceiveRankList to closing this
            // activity. EnterActivityRankPanel then turns ActivityStep into RankStep.
            AP_Step = AP_STEP.ActivityStep;

            ActivityInfoInit();
            ShowHideMainPanel(false);
            switch (eventBrief.EventType)
            {
                case ACTIVITY_TYPE.Endless:
                    EnterActivityEndlessPanel();
                    break;
                case ACTIVITY_TYPE.Scuffle:
                    EnterActivityScufflePanel();
                    break;
                case ACTIVITY_TYPE.Hegemony:
                    EnterActivityHegemonyPanel();
                    break;
                case ACTIVITY_TYPE.Treasure:
                    EnterActivityTreasurePanel();
                    break;
            }
        }
    }
    #endregion
    #region Activity information methods
    private void ActivityInfoInit()
    {
        AI_ActivityInfo.SetInit();
    }
    /// <summary>
    /// These handlers only forward rank, score and reward changes to AI_ActivityInfo.
    /// </summary>
    private void AI_EventRankChange(int rank)
    {
        AI_ActivityInfo.Reflash_EventRank(rank);
    }
    private void AI_EventScoreRankChange(int rank, long score, int leftscore)
    {
        AI_ActivityInfo.Reflash_EventScoreRank(rank, score, leftscore);
    }
    private void AI_EventOtherRankChange(int rank)
    {
        AI_ActivityInfo.Reflash_EventOtherRank(rank);
    }
    private void AI_EventRewardChange(C_Reward reward,int leftScore)
    {
        AI_ActivityInfo.Reflash_EventReward(reward, leftScore);
    }
    private void AI_GetRewardBtnFunc()
    {
        // The request is sent only when no score is left before the next reward. For example, 0 or
        // -3 sends it, and 5 does nothing. The wait panel opened here is closed in
        // AI_Server_Event_Reward_Score.
        if (GameData.instance.EventBriefInfo.NextRewardScoreLeft <= 0)
        {
            EnterWaitServerPanel();
            NetSender.instance.SEND_EVENT_GET_SCORE_REWARD();
        }
    }
    private void AI_Server_Event_Reward_Score(C_EventScoreReward reward)
    {
        ExitWaitServerPanel();
        // The left score and next reward are refreshed before the award panel opens. Text 83 is
        // filled with the score just rewarded.
        AW_EventLeftScoreChange(reward.NextRewardScoreLeft);
        AI_EventRewardChange(reward.NextReward, reward.NextRewardScoreLeft);
        EnterReceiveAwardPanel(ScriptConfig.GetText(83, reward.RewardScore.ToString()), reward.ScoreReward, null);
    }
    #endregion
    #region Activity rank panel methord
    private void EnterActivityRankPanel()
    {
        // Season and week rank steps are kept so AR_ReceiveRankList and AR_DescBtnFunc still
        // choose the season or week path. Every other step, including ActivityStep after a direct
        // entry, becomes RankStep.
        if (AP_Step != AP_STEP.SeasonRankStep && AP_Step != AP_STEP.WeekRankStep)
        {
            AP_Step = AP_STEP.RankStep;
        }
        // AR_OpenPanel re-initializes the rank view from AR_RankList, so that field must hold the
        // wanted list before this call.
        AR_OpenPanel();
        AR_PanelInOut(true);
    }
    private void ExitActivityRankPanel()
    {
        // CloseStep tells AR_TweenInOutOver to close the rank panel fully and show the main panel
        // once the move-out ends.
        AP_Step = AP_STEP.CloseStep;
        AR_PanelInOut(false);
    }
    private void AR_OpenPanel()
    {
        AR_LeftTopPart.gameObject.SetActive(true);
        AI_RightTopPart.gameObject.SetActive(true);
        AR_CenterPart.gameObject.SetActive(true);

        AR_PanelInit();
    }
    private void AR_ClosePanel()
    {
        AR_LeftTopPart.gameObject.SetActive(false);
        AI_RightTopPart.gameObject.SetActive(false);
        AR_CenterPart.gameObject.SetActive(false);
        // AR_ActivityRank.Exit runs only on this full close. Leaving for an activity only hides
        // the parts, so their content survives AR_TemporaryReturn.
        AR_ActivityRank.Exit();
    }
    private void AR_PanelInit()
    {
        AR_ActivityRank.SetInit(AR_RankList);
    }
    /// <summary>
    /// Moving in gives each part a pair that starts away from the origin and ends at (0,0,0). The
    /// left part starts at x = -450, the right at x = 500 and the center at y = -700, all with 0.3
    /// as the third argument. Moving out swaps each pair. AR_InOutType records the direction for
    /// AR_TweenInOutOver. The activity panels below use the same numbers.
    /// </summary>
    private void AR_PanelInOut(bool isIn)
    {
        Vector3 LIPos;
        Vector3 LOPos;
        Vector3 RIPos;
        Vector3 ROPos;
        Vector3 CIPos;
        Vector3 COPos;
        if(isIn)
        {
           AR_InOutType = UI_INOUT_TYPE.In;
           LIPos = new Vector3(-450f,0f,0f);
           LOPos = new Vector3(0f,0f,0f);
           RIPos = new Vector3(500f,0f,0f);
           ROPos = new Vector3(0f,0f,0f);
           CIPos = new Vector3(0f,-700f,0f);
           COPos = new Vector3(0f,0f,0f);
        }else
        {
           AR_InOutType = UI_INOUT_TYPE.Out;
           LIPos = new Vector3(0f,0f,0f);
           LOPos = new Vector3(-450f,0f,0f);
           RIPos = new Vector3(0f,0f,0f);
           ROPos = new Vector3(500f,0f,0f);
           CIPos = new Vector3(0f,0f,0f);
           COPos = new Vector3(0f,-700f,0f);
        }
        AR_LeftTopPart.Begin(LIPos, LOPos, 0.3f);
        AI_RightTopPart.Begin(RIPos, ROPos, 0.3f);
        AR_CenterPart.Begin(CIPos, COPos, 0.3f);
    }
    /// <summary>
    /// Routes a received rank list by AP_Step. Season lists go to the season receiver, and week and
    /// plain rank steps share ReceiveRankList. CloseStep does nothing.
    /// </summary>
    private void AR_ReceiveRankList(C_RankList rankList)
    {
        switch (AP_Step)
        {
            case AP_STEP.SeasonRankStep:
                Debug.Log("AR_ReceiveRankList SeasonRankStep!!!!!!");
                AR_ActivityRank.ReceiveSeasonRankList(rankList);
                break;
            case AP_STEP.WeekRankStep:
                AR_ActivityRank.ReceiveRankList(rankList);
                break;
            case AP_STEP.RankStep:
                AR_ActivityRank.ReceiveRankList(rankList);
                break;
            case AP_STEP.ActivityStep:
                // In ActivityStep the list is only stored, and the open activity is asked to move
                // out. Its tween handler, with AP_DirectEnter set, then calls
                // EnterActivityRankPanel, which initializes the rank view from this stored list.
                AR_RankList = rankList;
                switch (AP_ActivityType)
                {
                    case ACTIVITY_TYPE.Endless:
                        ExitActivityEndlessPanel();
                        break;
                    case ACTIVITY_TYPE.Scuffle:
                        ExitActivityScufflePanel();
                        break;
                    case ACTIVITY_TYPE.Hegemony:
                        ExitActivityHegemonyPanel();
                        break;
                    case ACTIVITY_TYPE.Treasure:
                        ExitActivityTreasurePanel();
                        break;
                    // Raid events have no activity panel in this file, so their exit goes through
                    // the chapter select panel.
                    case ACTIVITY_TYPE.Raidboss:
                    case ACTIVITY_TYPE.Raidpvp:
                        ExitChapterSelectPanel();
                        break;
                }
                break;
        }
    }
    private void AR_TweenInOutOver()
    {
        switch(AR_InOutType)
        {
            // Moving in needs no follow-up, and all work happens after a move-out.
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                switch(AP_Step)
                {
                    // A full close: deactivate the parts, exit the rank view, restore the main
                    // panel and raise the panel-out event.
                    case AP_STEP.CloseStep:
                        AR_ClosePanel();
                        ShowHideMainPanel(true);
                        ReceivePanelOutEvent();
                        break;
                    case AP_STEP.ActivityStep:
                        // Leaving for an activity hides the rank parts without
                        // AR_ActivityRank.Exit. The activity opened is whatever AR_GoActivityType
                        // holds when this runs, so callers must set it before the move ends.
                        AR_LeftTopPart.gameObject.SetActive(false);
                        AI_RightTopPart.gameObject.SetActive(false);
                        AR_CenterPart.gameObject.SetActive(false);
                        switch (AR_GoActivityType)
                        {
                            case ACTIVITY_TYPE.Endless:
                                EnterActivityEndlessPanel();
                                break;
                            case ACTIVITY_TYPE.Scuffle:
                                EnterActivityScufflePanel();
                                break;
                            case ACTIVITY_TYPE.Hegemony:
                                EnterActivityHegemonyPanel();
                                break;
                            case ACTIVITY_TYPE.Treasure:
                                EnterActivityTreasurePanel();
                                break;
                            case ACTIVITY_TYPE.Raidboss:
                            case ACTIVITY_TYPE.Raidpvp:
                                // Raid events open the stage panel for an activity and switch
                                // UIFuncState to StageState instead of opening an activity panel.
                                EnterStagePanel(STAGE_OPEN_REASON.Activity);
                                UIFuncState = UI_FUNC_STATE.StageState;
                                break;
                        }
                        break;
                }
                break;
        }
    }
    /// <summary>
    /// Sets ActivityStep before moving out, so AR_TweenInOutOver switches to the activity in
    /// AR_GoActivityType instead of closing.
    /// </summary>
    private void AR_TemporaryLeave()
    {
        AP_Step = AP_STEP.ActivityStep;
        AR_PanelInOut(false);
    }
    /// <summary>
    /// Brings the rank parts back without calling AR_PanelInit, so the rank view keeps the list it
    /// showed before the activity was opened.
    /// </summary>
    private void AR_TemporaryReturn()
    {
        AP_Step = AP_STEP.RankStep;
        AR_LeftTopPart.gameObject.SetActive(true);
        AI_RightTopPart.gameObject.SetActive(true);
        AR_CenterPart.gameObject.SetActive(true);
        AR_PanelInOut(true);
    }
    private void AR_Server_Event_Rank_List(C_RankList rankList)
    {
        ExitWaitServerPanel();
        // If the activity UI is already up, the list is routed by AP_Step. Otherwise it is stored
        // for AR_PanelInit to use when the activity state is entered.
        if (UIFuncState == UI_FUNC_STATE.ActivityState)
        {
            AR_ReceiveRankList(rankList);
        }
        else
        {
            AR_RankList = rankList;
            EnterFuncUIPanel(UI_FUNC_STATE.ActivityState);
        }
    }
    private void AR_Server_Season_Rank_List(C_RankList rankList)
    {
        // Set before the shared handler, so EnterActivityRankPanel keeps SeasonRankStep and the
        // list reaches ReceiveSeasonRankList.
        AP_Step = AP_STEP.SeasonRankStep;
        AR_Server_Event_Rank_List(rankList);
    }
    private void AR_Server_Event_Endless_Difficulty_Rank_List(C_EndlessDifficultyRankList rankList)
    {
        // These rank-list replies close the wait panel and hand the list to AR_ActivityRank
        // without changing AP_Step.
        ExitWaitServerPanel();
        AR_ActivityRank.ReceiveEndlessDifficultyRankList(rankList);
    }
    private void AR_Server_Event_Scuffle_Contwin_Rank_List(C_ScuffleContWinRankList rankList)
    {
        ExitWaitServerPanel();
        AR_ActivityRank.ReceiveScuffleContWinRankList(rankList);
    }
    private void AR_Server_Event_Hegemony_Kingdom_Rank_List(C_HegemonyKingdomRankList rankList)
    {
        ExitWaitServerPanel();
        AR_ActivityRank.ReceiveHegemonyKingdomRankList(rankList);
    }
    private void AR_Server_Event_Raidboss_Kill_Rank_List(C_RaidbossKillRankList rankList)
    {
        ExitWaitServerPanel();
        AR_ActivityRank.ReceiveRaidbossKillRankList(rankList);
    }
    private void AR_Server_Event_Raidpvp_MaxContWin_Rank_List(C_RaidpvpMaxContWinRankList rankList)
    {
        ExitWaitServerPanel();
        AR_ActivityRank.ReceiveRaidpvpMaxContWinRankList(rankList);
    }
    private void AR_Server_Event_Treasure_Level_Rank_List(C_TreasureTotalLevelRankList rankList)
    {
        ExitWaitServerPanel();
        AR_ActivityRank.ReceiveTreasureLevelRankList(rankList);
    }
    private void AS_Server_Event_Scuffle_Stage_Options(C_ScuffleStageOption stageOption)
    {
        ExitWaitServerPanel();
        // The reply starts the rank panel's move-out and then names scuffle as the target. The
        // stored option is what AS_PanelInit shows.
        AR_TemporaryLeave();
        AR_GoActivityType = ACTIVITY_TYPE.Scuffle;
        AS_StageOption = stageOption;
    }

    private void AH_Server_Event_Hegemony_Event_Status()
    {
        ExitWaitServerPanel();
        // The hegemony reply carries no data, and AH_PanelInit reads the status from GameData.
        AR_TemporaryLeave();
        AR_GoActivityType = ACTIVITY_TYPE.Hegemony;
    }

    private void AT_Server_Event_Treasure_Stage_Options(C_TreasureStageOption stageOption)
    {
        ExitWaitServerPanel();
        AR_TemporaryLeave();
        AR_GoActivityType = ACTIVITY_TYPE.Treasure;
        AT_StageOption = stageOption;
    }

    /// <summary>
    /// The refresh reply re-applies the treasure option held in GameData to the already open
    /// treasure view.
    /// </summary>
    private void AT_Server_Event_Treasure_Stage_Options_Refresh(C_TreasureStageOption stageOption)
    {
        ExitWaitServerPanel();
        AT_ActivityTreasurePanel.ApplyInfo(GameData.instance.C_TreasureOption);
    }
    /// <summary>
    /// Forwards to AR_TweenInOutOver, the only place the rank panel acts on a finished move.
    /// </summary>
    private void AR_TweenPosFunc()
    {
        AR_TweenInOutOver();
    }
    private void AR_ReturnBtnFunc()
    {
        EnterFuncUIPanel(UI_FUNC_STATE.MainState);
    }
    private void AR_RankBtnFunc(int index)
    {
        AR_ActivityRank.SetRankBtnFunc(index);
    }
    private void AR_DescBtnFunc()
    {
        // The description button picks its notice by AP_Step. The season step uses the season
        // notice ID, the week step uses currentNoticeId, and any other step opens the current
        // event's notice through a different detail panel.
        if(AP_Step == AP_STEP.SeasonRankStep)
        {
            Debug.Log("response season noticeid" + GameData.instance.SeasonNotice.seasonNotice.ID);
            EnterSeasonNoticeDetailPanel(GameData.instance.SeasonNotice.seasonNotice.ID);
        }
        else if(AP_Step == AP_STEP.WeekRankStep)
        {
            Debug.Log("response event noticeid" + GameData.instance.currentNoticeId);
            EnterSeasonNoticeDetailPanel(GameData.instance.currentNoticeId);
        }
        else
        {
            Debug.Log("response EventBriefInfo" + GameData.instance.EventBriefInfo.NoticeID);
            EnterNoticeDetailPanel(GameData.instance.EventBriefInfo.NoticeID);
        }
    }

    private void AR_HonourBtnFunc()
    {
        Debug.Log("AR_CenterDescription");
        AR_CenterDescription.SetActive(true);
    }
    
    /// <summary>
    /// Go button on the rank panel. When the event is on, it rejects empty lineups and then chooses
    /// how to enter by event type. When the event is not on, it shows a status message.
    /// </summary>
    private void AR_GoBtnFunc()
    {
        C_EventBriefInfo brief = GameData.instance.EventBriefInfo;
        if (brief.EventStatus == ACTIVITY_STATE.StatusOn)
        {
            // Fails early when no lineup has a hero, before any event-type branch runs.
            if (GameData.instance.IsAllLineupEmpty())
            {
                //活动队伍没有英雄
                string str = ScriptConfig.GetText(312);
                EnterGameAlert(str);
                return;
            }
            switch (brief.EventType)
            {
                case ACTIVITY_TYPE.Endless:
                    C_StageStateBrief stage = mPlayerInfo.StageState;
                    // A StageID above 0 means the player already has a stage. If that stage is of
                    // this event's type, the scene is loaded directly and the panels are skipped.
                    if(stage.StageID > 0)
                    {
                        if(stage.StageType == brief.EventType)
                        {
                            LoadingManager.instance.StartLoadStageScene(STAGE_TYPE.ExploreStage, stage.StageID, false);
                        }
                        else
                        {
                            // A stage of another type needs both CheckPlayerHeroLimit and a
                            // confirmation (text 313). AR_GoActivityType is set before the dialog
                            // so AR_TemporaryLeave, run on confirm, moves to the endless panel.
                            if(CheckPlayerHeroLimit())
                            {
                                string str = ScriptConfig.GetText(313);
                                AR_GoActivityType = ACTIVITY_TYPE.Endless;
                                EnterGameConfirm(str, AR_TemporaryLeave, null);
                            }
                        }
                    }
                    else
                    {
                        // With no stage, only the hero limit check stands between the button and
                        // leaving for the endless panel.
                        if(CheckPlayerHeroLimit())
                        {
                            AR_TemporaryLeave();
                            AR_GoActivityType = ACTIVITY_TYPE.Endless;
                        }
                    }
                    break;
                case ACTIVITY_TYPE.Scuffle:
                case ACTIVITY_TYPE.Treasure:
                    // Scuffle and treasure need stage options from the server first.
                    // AR_GetEventStageList sends the request, and the option replies above do the
                    // leave and set the target.
                    C_StageStateBrief activityStage = mPlayerInfo.StageState;
                    if (activityStage.StageID > 0)
                    {
                        if (activityStage.StageType == brief.EventType)
                        {
                            LoadingManager.instance.StartLoadStageScene(STAGE_TYPE.ExploreStage, activityStage.StageID, false);
                        }
                        else
                        {
                            if(CheckPlayerHeroLimit())
                            {
                                string str = ScriptConfig.GetText(313);
                                // As in the endless branch, a stage of another type asks for
                                // confirmation. Here the confirm action is the server request
                                // instead of an immediate leave.
                                EnterGameConfirm(str, AR_GetEventStageList, null);
                            }
                        }
                    }
                    else
                    {
                        if(CheckPlayerHeroLimit())
                        {
                            AR_GetEventStageList();
                        }
                    }
                    break;
                case ACTIVITY_TYPE.Hegemony:
                    C_HegemonyEventStatus hegemony = GameData.instance.C_HegemonyStatus;
                    // A RefreshTime earlier than the local millisecond clock means the opponent
                    // data is stale, so a refresh is requested instead of opening the panel.
                    // Otherwise the hegemony panel opens straight away.
                    if(hegemony.RefreshTime < GameTimeManager.instance.Local_MS)
                    {
                        EnterWaitServerPanel();
                        NetSender.instance.SEND_EVENT_HEGEMONY_REFRESH_NEIBOURS();
                    }
                    else
                    {
                        AR_TemporaryLeave();
                        AR_GoActivityType = ACTIVITY_TYPE.Hegemony;
                    }
                    break;
                case ACTIVITY_TYPE.Raidboss:
                case ACTIVITY_TYPE.Raidpvp:
                    // A player already in a stage is loaded back into it using the StageID from
                    // StageState.
                    if (GameData.instance.IsPlayerInStage())
                    {
                        LoadingManager.instance.StartLoadStageScene(STAGE_TYPE.ExploreStage, mPlayerInfo.StageState.StageID, false);
                    }
                    else
                    {
                        if(CheckPlayerHeroLimit())
                        {
                            // Here the target is set before AR_TemporaryLeave; AR_TweenInOutOver
                            // sends both raid types to EnterStagePanel.
                            AR_GoActivityType = brief.EventType;
                            AR_TemporaryLeave();
                        }
                    }
                    break;
            }
        }
        else
        {
            // Only the waiting, ended and reward-sent statuses have texts (314 and 315). Any other
            // status shows the empty string in the alert.
            string str = string.Empty;
            switch (brief.EventStatus)
            {
                case ACTIVITY_STATE.StatusWait:
                    str = ScriptConfig.GetText(314);
                    break;
                case ACTIVITY_STATE.StatusEnd:
                case ACTIVITY_STATE.StatusRewardSent:
                    str = ScriptConfig.GetText(315);
                    break;
            }
            EnterGameAlert(str);
        }
    }
    private void AR_GetEventStageList()
    {
        // The wait panel opened here is closed by AS_Server_Event_Scuffle_Stage_Options or
        // AT_Server_Event_Treasure_Stage_Options.
        EnterWaitServerPanel();
        NetSender.instance.SEND_EVENT_STAGE_LIST();
    }
    #endregion
    #region Activity endless panel methord
    private void EnterActivityEndlessPanel()
    {
        // AP_ActivityType tells AR_ReceiveRankList which panel to exit when a rank list arrives in
        // ActivityStep.
        AP_ActivityType = ACTIVITY_TYPE.Endless;
        AE_OpenPanel();
        AE_PanelInOut(true);
    }
    private void ExitActivityEndlessPanel()
    {
        AE_PanelInOut(false);
    }
    private void AE_OpenPanel()
    {
        AE_LeftTopPart.gameObject.SetActive(true);
        AI_RightTopPart.gameObject.SetActive(true);
        AE_CenterPart.gameObject.SetActive(true);

        AE_PanelInit();
    }
    private void AE_ClosePanel()
    {
        AE_LeftTopPart.gameObject.SetActive(false);
        AI_RightTopPart.gameObject.SetActive(false);
        AE_CenterPart.gameObject.SetActive(false);
    }
    private void AE_PanelInit()
    {
        // The endless view is filled from the option held in GameData, not from a field of this
        // class.
        AE_ActivityEndless.SetInit(GameData.instance.C_EndlessOption);
    }
    private void AE_PanelInOut(bool isIn)
    {
        Vector3 LIPos;
        Vector3 LOPos;
        Vector3 RIPos;
        Vector3 ROPos;
        Vector3 CIPos;
        Vector3 COPos;
        if(isIn)
        {
           AE_InOutType = UI_INOUT_TYPE.In;        
           LIPos = new Vector3(-450f,0f,0f);
           LOPos = new Vector3(0f,0f,0f);
           RIPos = new Vector3(500f,0f,0f);
           ROPos = new Vector3(0f,0f,0f);
           CIPos = new Vector3(0f,-700f,0f);
           COPos = new Vector3(0f,0f,0f);
        }else
        {
           AE_InOutType = UI_INOUT_TYPE.Out;        
           LIPos = new Vector3(0f,0f,0f);
           LOPos = new Vector3(-450f,0f,0f);
           RIPos = new Vector3(0f,0f,0f);
           ROPos = new Vector3(500f,0f,0f);
           CIPos = new Vector3(0f,0f,0f);
           COPos = new Vector3(0f,-700f,0f);
        }
        AE_LeftTopPart.Begin(LIPos, LOPos, 0.3f);
        AI_RightTopPart.Begin(RIPos, ROPos, 0.3f);
        AE_CenterPart.Begin(CIPos, COPos, 0.3f);
    }

    private void AE_BackResponse()
    {
        AE_ActivityEndless.DifficultyBack();
    }

    private void AE_ItemResponse(int index)
    {
        AE_ActivityEndless.OptionItemClick(index);
    }

    private void AE_LineupResponse(int index)
    {
        AE_ActivityEndless.LineupItemClick(index);
    }

    /// <summary>
    /// After a move-out the endless parts are hidden. A direct entry goes on to the rank view
    /// through EnterActivityRankPanel. Otherwise the rank panel, still holding its content, comes
    /// back through AR_TemporaryReturn.
    /// </summary>
    private void AE_TweenInOutOver()
    {
        switch (AE_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                AE_ClosePanel();
                if (AP_DirectEnter)
                {
                    EnterActivityRankPanel();
                }
                else
                {
                    AR_TemporaryReturn();
                }
                break;
        }
    }

    private void AE_Server_Receive_LevelDown(C_EndlessDifficultyLevelChange change)
    {
        ExitWaitServerPanel();
        AE_ActivityEndless.ReceiveLevelDown(change);
    }

    private void AE_TweenPosFunc()
    {
        AE_TweenInOutOver();
    }
    private void AE_ReturnBtnFunc()
    {
        // With a direct entry there is no rank panel to return to yet. The top rank list is
        // requested, and its arrival in ActivityStep closes this panel through AR_ReceiveRankList.
        if (AP_DirectEnter)
        {
            EnterWaitServerPanel();
            NetSender.instance.SEND_EVENT_RANK_LIST_TOP();
        }
        else
        {
            AE_PanelInOut(false);
        }
    }
    /// <summary>
    /// The back, item and lineup buttons forward to AE_ActivityEndless through the AE_*Response
    /// methods.
    /// </summary>
    private void AE_BackBtnFunc()
    {
        AE_BackResponse();
    }
    private void AE_ItemBtnFunc(int index)
    {
        AE_ItemResponse(index);
    }
    private void AE_LineupBtnFunc(int index)
    {
        AE_LineupResponse(index);
    }
    #endregion

    #region Activity scuffle panel methord
    private void EnterActivityScufflePanel()
    {
        // The scuffle, hegemony and treasure panels follow the same enter, open, init and move
        // pattern as the endless panel.
        AP_ActivityType = ACTIVITY_TYPE.Scuffle;
        AS_OpenPanel();
        AS_PanelInOut(true);
    }

    private void ExitActivityScufflePanel()
    {
        AS_PanelInOut(false);
    }
    private void AS_OpenPanel()
    {
        AS_LeftTopPart.gameObject.SetActive(true);
        AI_RightTopPart.gameObject.SetActive(true);
        AS_CenterPart.gameObject.SetActive(true);

        AS_PanelInit();
    }
    private void AS_ClosePanel()
    {
        AS_LeftTopPart.gameObject.SetActive(false);
        AI_RightTopPart.gameObject.SetActive(false);
        AS_CenterPart.gameObject.SetActive(false);
    }
    private void AS_PanelInit()
    {
        // AS_StageOption is set either by EnterActivityPanelDirect or by the scuffle stage options
        // reply. It must be non-null here, because AS_SetScuffleStageOptions reads its fields
        // directly.
        AS_SetScuffleStageOptions(AS_StageOption);
    }
    private void AS_SetScuffleStageOptions(C_ScuffleStageOption stageOption)
    {
        // The sprite name is built from the group number, so GroupID 3 gives "group3".
        AS_GroupBg.spriteName = "group" + stageOption.GroupID;
        // A positive count is written before script text 92, so 5 gives "5" followed by that text.
        // A count of 0 or below shows text 93 alone.
        if (stageOption.ContWinNum > 0)
        {
            AS_ContwinLabel.text = stageOption.ContWinNum.ToString() + ScriptConfig.ScriptDict[92].Description;
        }
        else
        {
            AS_ContwinLabel.text = ScriptConfig.ScriptDict[93].Description;
        }

        if (stageOption.MaxContWinNum > 0)
        {
            // The best streak is placed between texts 94 and 95. A count of 0 or below puts text
            // 93 after text 94.
            AS_MaxContwinLabel.text = ScriptConfig.ScriptDict[94].Description + stageOption.MaxContWinNum.ToString() + ScriptConfig.ScriptDict[95].Description;
        }
        else
        {
            AS_MaxContwinLabel.text = ScriptConfig.ScriptDict[94].Description + ScriptConfig.ScriptDict[93].Description;
        }
    }
    private void AS_PanelInOut(bool isIn)
    {
        Vector3 LIPos;
        Vector3 LOPos;
        Vector3 RIPos;
        Vector3 ROPos;
        Vector3 CIPos;
        Vector3 COPos;
        if(isIn)
        {         
           AS_InOutType = UI_INOUT_TYPE.In;
           LIPos = new Vector3(-450f,0f,0f);
           LOPos = new Vector3(0f,0f,0f);
           RIPos = new Vector3(500f,0f,0f);
           ROPos = new Vector3(0f,0f,0f);
           CIPos = new Vector3(0f,-700f,0f);
           COPos = new Vector3(0f,0f,0f);
        }else
        {
           AS_InOutType = UI_INOUT_TYPE.Out;      
           LIPos = new Vector3(0f,0f,0f);
           LOPos = new Vector3(-450f,0f,0f);
           RIPos = new Vector3(0f,0f,0f);
           ROPos = new Vector3(500f,0f,0f);
           CIPos = new Vector3(0f,0f,0f);
           COPos = new Vector3(0f,-700f,0f);
        }
        AS_LeftTopPart.Begin(LIPos, LOPos, 0.3f);
        AI_RightTopPart.Begin(RIPos, ROPos, 0.3f);
        AS_CenterPart.Begin(CIPos, COPos, 0.3f);
    }
    /// <summary>
    /// Same close-then-return rule as AE_TweenInOutOver, chosen by AP_DirectEnter.
    /// </summary>
    private void AS_TweenInOutOver()
    {
        switch (AS_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                AS_ClosePanel();
                if (AP_DirectEnter)
                {
                    EnterActivityRankPanel();
                }
                else
                {
                    AR_TemporaryReturn();
                }
                break;
        }
    }
    public void AS_TweenPosFunc()
    {
        AS_TweenInOutOver();
    }
    public void AS_ReturnBtnFunc()
    {
        // Same as the endless return: with a direct entry, the server request replaces the
        // move-out.
        if (AP_DirectEnter)
        {
            EnterWaitServerPanel();
            NetSender.instance.SEND_EVENT_RANK_LIST_TOP();
        }
        else
        {
            AS_PanelInOut(false);
        }
    }
    #endregion

    #region Activity hegemony panel methord
    private void EnterActivityHegemonyPanel()
    {
        AP_ActivityType = ACTIVITY_TYPE.Hegemony;
        AH_OpenPanel();
        AH_PanelInOut(true);
    }
    private void ExitActivityHegemonyPanel()
    {
        AH_PanelInOut(false);
    }
    private void AH_OpenPanel()
    {
        AH_LeftTopPart.gameObject.SetActive(true);
        AI_RightTopPart.gameObject.SetActive(true);
        AH_CenterPart.gameObject.SetActive(true);

        AH_PanelInit();
    }
    private void AH_ClosePanel()
    {
        AH_LeftTopPart.gameObject.SetActive(false);
        AI_RightTopPart.gameObject.SetActive(false);
        AH_CenterPart.gameObject.SetActive(false);
    }
    private void AH_PanelInit()
    {
        // Hegemony status is read from GameData at init, the same store AR_GoBtnFunc checks
        // RefreshTime on.
        AH_ActivityHegemoney.SetInit(GameData.instance.C_HegemonyStatus);
    }
    private void AH_PanelInOut(bool isIn)
    {
        Vector3 LIPos;
        Vector3 LOPos;
        Vector3 RIPos;
        Vector3 ROPos;
        Vector3 CIPos;
        Vector3 COPos;
        if(isIn)
        {
           AH_InOutType = UI_INOUT_TYPE.In;
           LIPos = new Vector3(-450f,0f,0f);
           LOPos = new Vector3(0f,0f,0f);
           RIPos = new Vector3(500f,0f,0f);
           ROPos = new Vector3(0f,0f,0f);
           CIPos = new Vector3(0f,-700f,0f);
           COPos = new Vector3(0f,0f,0f);
        }else
        {
           AH_InOutType = UI_INOUT_TYPE.Out;
           LIPos = new Vector3(0f,0f,0f);
           LOPos = new Vector3(-450f,0f,0f);
           RIPos = new Vector3(0f,0f,0f);
           ROPos = new Vector3(500f,0f,0f);
           CIPos = new Vector3(0f,0f,0f);
           COPos = new Vector3(0f,-700f,0f);
        }
        AH_LeftTopPart.Begin(LIPos, LOPos, 0.3f);
        AI_RightTopPart.Begin(RIPos, ROPos, 0.3f);
        AH_CenterPart.Begin(CIPos, COPos, 0.3f);
    }
    /// <summary>
    /// Same close-then-return rule as the other activity panels, chosen by AP_DirectEnter.
    /// </summary>
    private void AH_TweenInOutOver()
    {
        switch (AH_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                AH_ClosePanel();
                if (AP_DirectEnter)
                {
                    EnterActivityRankPanel();
                }
                else
                {
                    AR_TemporaryReturn();
                }
                break;
        }
    }
    /// <summary>
    /// These handlers push level, tax and land changes into AH_ActivityHegemoney without touching
    /// the wait panel.
    /// </summary>
    private void AH_EventHegemonyLevelUp(C_HegemonyNobilityLevelUp levelup)
    {
        AH_ActivityHegemoney.SetLevelUp(levelup);
    }
    private void AH_EventHegemonyTaxChange(int newTax)
    {
        AH_ActivityHegemoney.SetTaxChange(newTax);
    }
    private void AH_EventHegemonyLandChange(int newLand)
    {
        AH_ActivityHegemoney.SetLandChange(newLand);
    }
    private void AH_Server_Event_Hegemony_Opponent_List()
    {
        ExitWaitServerPanel();
        AH_ActivityHegemoney.ReceiveOpponentList();
    }
    private void AH_Server_Event_Hegemony_Attack_Histroy(C_HegemonyAttackHistory history)
    {
        ExitWaitServerPanel();
        EnterHegemonyRecordPanel(history);
    }
    /// <summary>
    /// This reply and the protect-time change below do not call ExitWaitServerPanel, unlike the
    /// other hegemony replies here.
    /// </summary>
    private void AH_Server_Event_Hegemony_Get_Tax(int tax, long nextGetTaxTime)
    {
        AH_ActivityHegemoney.ReceiveGetTax(tax, nextGetTaxTime);
    }
    private void AH_Server_Event_Hegemony_Change_Defend_Formation(int formationID)
    {
        ExitWaitServerPanel();
        AH_ActivityHegemoney.SetDefendFormationChange(formationID);
    }
    private void AH_Server_Event_Hegemony_ProtectTime_Change(long protectTime)
    {
        AH_ActivityHegemoney.ReceiveProtectTimeChange(protectTime);
    }
    private void AH_Server_Event_Hegemony_Add_Score_Statistic(C_HegemonyScoreStatistic statistic)
    {
        ExitWaitServerPanel();
        EnterHegemonyScorePanel(statistic);
    }
    private void AH_TweenPosFunc()
    {
        AH_TweenInOutOver();
    }
    private void AH_ReturnBtnFunc()
    {
        if (AP_DirectEnter)
        {
            EnterWaitServerPanel();
            NetSender.instance.SEND_EVENT_RANK_LIST_TOP();
        }
        else
        {
            AH_PanelInOut(false);
        }
    }
    private void AH_TaxBtnFunc()
    {
        AH_ActivityHegemoney.TaxBtnFunc();
    }
    private void AH_RefreshBtnFunc()
    {
        AH_ActivityHegemoney.RefreshBtnFunc();
    }
    private void AH_HistroyBtnFunc()
    {
        EnterWaitServerPanel();
        NetSender.instance.SEND_EVENT_HEGEMONY_GET_HISTORY();
    }
    private void AH_OptionBtnFunc(int index)
    {
        // AH_Index is stored so AH_OpponentAction, passed as a callback, can find the chosen
        // opponent later. The index must still be inside OpponentList when that callback runs.
        AH_Index = index;
        AH_ActivityHegemoney.OptionBtnFunc(index,AH_OpponentAction);
    }
    public void AH_OpponentAction()
    {
        C_HegemonyOpponent opponent = GameData.instance.C_HegemonyStatus.OpponentList[AH_Index];
        EnterHegemonyAttackPanel(opponent);
    }

    private void AH_LineupBtnFunc(int index)
    {
        AH_ActivityHegemoney.LineupBtnFunc(index);
    }
    #endregion

    #region Activity treasure panel methord
    private void EnterActivityTreasurePanel()
    {
        // Treasure uses AT_StageOption from either the direct entry or the treasure stage options
        // reply, and passes it to ApplyInfo in AT_PanelInit.
        AP_ActivityType = ACTIVITY_TYPE.Treasure;
        AT_OpenPanel();
        AT_PanelInOut(true);
    }

    private void ExitActivityTreasurePanel()
    {
        AT_PanelInOut(false);
    }
    private void AT_OpenPanel()
    {
        AT_LeftTopPart.gameObject.SetActive(true);
        AI_RightTopPart.gameObject.SetActive(true);
        AT_CenterPart.gameObject.SetActive(true);

        AT_PanelInit();
    }
    private void AT_ClosePanel()
    {
        AT_LeftTopPart.gameObject.SetActive(false);
        AI_RightTopPart.gameObject.SetActive(false);
        AT_CenterPart.gameObject.SetActive(false);
    }
    private void AT_PanelInit()
    {
        AT_ActivityTreasurePanel.ApplyInfo(AT_StageOption);
    }
    /// <summary>
    /// Same layout and numbers as the other panels; AT_InOutType records the direction.
    /// </summary>
    private void AT_PanelInOut(bool isIn)
    {
        Vector3 LIPos;
        Vector3 LOPos;
        Vector3 RIPos;
        Vector3 ROPos;
        Vector3 CIPos;
        Vector3 COPos;
        if(isIn)
        {         
           AT_InOutType = UI_INOUT_TYPE.In;
           LIPos = new Vector3(-450f,0f,0f);
           LOPos = new Vector3(0f,0f,0f);
           RIPos = new Vector3(500f,0f,0f);
           ROPos = new Vector3(0f,0f,0f);
           CIPos = new Vector3(0f,-700f,0f);
           COPos = new Vector3(0f,0f,0f);
        }else
        {
           AT_InOutType = UI_INOUT_TYPE.Out;
           LIPos = new Vector3(0f,0f,0f);
           LOPos = new Vector3(-450f,0f,0f);
           RIPos = new Vector3(0f,0f,0f);
           ROPos = new Vector3(500f,0f,0f);
           CIPos = new Vector3(0f,0f,0f);
           COPos = new Vector3(0f,-700f,0f);
        }
        AT_LeftTopPart.Begin(LIPos, LOPos, 0.3f);
        AI_RightTopPart.Begin(RIPos, ROPos, 0.3f);
        AT_CenterPart.Begin(CIPos, COPos, 0.3f);
    }
    #endregion
}
