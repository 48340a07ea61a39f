/*
 * Routes player input and server replies to the rest of the UIMain partial class. Public methods
 * ending in Response mostly forward to a same-named Func method, though a few call GameMain, the
 * card-draw animation manager or NetSender themselves. Handle_ methods take parsed server results
 * and either forward them, or close the wait panel, cache the data, then open a panel or show an
 * alert chosen by the result code. State shared across calls includes AP_Step, which the notice
 * handlers set and the hegemony opponent-list handler reads, and the market search paging fields.
 * Requests are preceded by EnterWaitServerPanel, and the matching handler calls
 * ExitWaitServerPanel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class UIMain : MonoBehaviour
{
    //活动排行
    public void AR_GoBtnResponse()
    {
        // Forwards with no checks of its own, so any rule about when the go button may act lives
        // in AR_GoBtnFunc.
        AR_GoBtnFunc();
    }
    public void AR_HonourBtnResponse()
    {
        AR_HonourBtnFunc();
    }

    //无尽活动
    public void AE_ReturnBtnResponse()
    {
        AE_ReturnBtnFunc();
    }
    public void AE_BackBtnResponse()
    {
        AE_BackBtnFunc();
    }
    /// <summary>
    /// The index is passed through unchanged and is not range-checked here.
    /// </summary>
    public void AE_ItemBtnResponse(int index)
    {
        AE_ItemBtnFunc(index);
    }
    public void AE_LineupBtnResponse(int index)
    {
        // Same pass-through as the item button; the lineup index reaches AE_LineupBtnFunc as
        // given.
        AE_LineupBtnFunc(index);
    }

    //乱斗活动
    public void AS_ReturnBtnResponse()
    {
        AS_ReturnBtnFunc();
    }

    //争霸活动
    public void AH_ReturnBtnResponse()
    {
        AH_ReturnBtnFunc();
    }
    public void AH_TaxBtnResponse()
    {
        AH_TaxBtnFunc();
    }
    public void AH_RefreshBtnRespnse()
    {
        AH_RefreshBtnFunc();
    }
    public void AH_HistroyBtnResponse()
    {
        AH_HistroyBtnFunc();
    }
    public void AH_OptionBtnResponse(int index)
    {
        // Option and lineup indices for the hegemony activity pass straight through, like the
        // endless activity ones.
        AH_OptionBtnFunc(index);
    }
    public void AH_LineupBtnResponse(int index)
    {
        AH_LineupBtnFunc(index);
    }

    //寻宝活动
    public void AT_RefreshBtnResponse()
    {
        AT_RefreshBtnFunc();
    }
    public void AT_ReturnBtnResponse()
    {
        AT_ReturnBtnFunc();
    }
    public void AT_ItemBtnResponse(int index)
    {
        // The treasure item index is passed on unchanged.
        AT_ItemBtnFunc(index);
    }

    //争霸攻击
    public void HEA_TweenScaleResponse()
    {
        // The HEA, HER and HES groups each pair a tween-scale callback with close, attack, lineup
        // or collider callbacks, and each one forwards without extra logic.
        HEA_TweenScaleFunc();
    }
    public void HEA_CloseBtnResponse()
    {
        HEA_CloseBtnFunc();
    }
    public void HEA_AttackBtnResponse(int attackType)
    {
        HEA_AttackBtnFunc(attackType);
    }
    public void HEA_LineupBtnResponse(int index)
    {
        HEA_LineupBtnFunc(index);
    }
    public void HER_TweenScaleResponse()
    {
        HER_TweenScaleFunc();
    }
    public void HER_CloseBtnResponse()
    {
        HER_CloseBtnFunc();
    }
    public void HES_TweenScaleResponse()
    {
        HES_TweenScaleFunc();
    }
    public void HES_ColliderBtnResponse()
    {
        // The target here is HES_ColliderFunc, without the Btn that the other forwarders carry, so
        // search for that name when tracing this button.
        HES_ColliderFunc();
    }

    //商店
    public void Store_CardDrawedSkipAnimationBtnResponse()
    {
        // Calls the animation manager directly instead of a Store_ Func, so
        // theCardDrawedAnimManager must be assigned before this button can fire, or a
        // NullReferenceException is thrown.
        theCardDrawedAnimManager.SkipAnimation();
    }
    public void Store_CardDrawedReturnBtnResponse(bool enterIntoStore)
    {
        // Forwards to an SCD_ method rather than a Store_ one; the bool decides the destination
        // after leaving the card-draw result and is passed through untouched.
        SCD_BackBtnFunc(enterIntoStore);
    }
    public void Store_CardDrawedAnotherDrawBtnResponse(int index)
    {
        // The index chooses which draw to repeat and is forwarded unchanged.
        Store_AnotherDrawBtnFunc(index);
    }
    public void Store_ReturnBtnResponse()
    {
        Store_ReturnBtnFunc();
    }
    public void Store_GetCardBagBtnResponse()
    {
        Store_GetCardBagBtnFunc();
    }
    public void Store_GetItemsBtnResponse()
    {
        Store_GetItemsBtnFunc();
    }
    public void Store_ItemBtnResponse(int itemID)
    {
        // itemID is forwarded as given; the two item callbacks go to different Func methods and
        // must not be swapped.
        Store_ItemBtnFunc(itemID);
    }
    public void Store_ItemItemBtnResponse(int itemID)
    {
        Store_ItemItemBtnFunc(itemID);
    }
    public void Store_TweenPosResponse()
    {
        Store_TweenPosFunc();
    }

    //好友
    public void SF_TweenPosResponse()
    {
        SF_TweenPosFunc();
    }
    public void SF_BackBtnResponse()
    {
        SF_BackBtnFunc();
    }
    public void SF_FriendBtnResponse(int friendId)
    {
        // Friend, request and player ids in the friend panels are plain ints passed through
        // without lookup here.
        SF_FriendBtnFunc(friendId);
    }
    public void SF_AddFriendBtnResponse()
    {
        SF_AddFriendBtnFunc();
    }
    public void SF_ApplyProcessBtnResponse()
    {
        SF_ApplyProcessBtnFunc();
    }
    public void SFM_FriendBtnResponse(int friendId)
    {
        SFM_FriendBtnFunc(friendId);
    }
    public void SFM_TweenPosResponse()
    {
        SFM_TweenPosFunc();
    }
    public void SFM_AcceptReqBtnResponse(int requestId)
    {
        SFM_AcceptReqBtnFunc(requestId);
    }
    public void SFM_RejectReqBtnResponse(int requestId)
    {
        SFM_RejectReqBtnFunc(requestId);
    }
    public void SFM_RejectAllBtnResponse()
    {
        SFM_RejectAllBtnFunc();
    }
    public void SFM_BackBtnResponse()
    {
        SFM_BackBtnFunc();
    }
    public void SFA_TweenPosResponse()
    {
        SFA_TweenPosFunc();
    }
    public void SFA_BackBtnResponse()
    {
        SFA_BackBtnFunc();
    }
    public void SFA_RecommendBtnResponse(int playerId)
    {
        SFA_RecommendBtnFunc(playerId);
    }
    public void SFA_SendReqBtnResponse(int decideId)
    {
        // decideId is forwarded as given to SFA_SendReqBtnFunc.
        SFA_SendReqBtnFunc(decideId);
    }
    public void SFA_SendIdNameResponse()
    {
        SFA_SendIdNameFunc();
    }
    public void SFA_RefreshBtnResponse()
    {
        SFA_RefreshBtnFunc();
    }

    //战友
    public void SC_TweenPosResponse()
    {
        SC_TweenPosFunc();
    }
    public void SC_BackBtnResponse()
    {
        SC_BackBtnFunc();
    }
    public void SC_ComradeBtnResponse(int comradeId)
    {
        // The comrade panels mirror the friend panels method for method, with SC, SCM and SCA in
        // place of SF, SFM and SFA.
        SC_ComradeBtnFunc(comradeId);
    }
    public void SC_AddComradeBtnResponse()
    {
        SC_AddComradeBtnFunc();
    }
    public void SC_ApplyProcessBtnResponse()
    {
        SC_ApplyProcessBtnFunc();
    }
    public void SCM_ComradeBtnResponse(int comradeId)
    {
        SCM_ComradeBtnFunc(comradeId);
    }
    public void SCM_TweenPosResponse()
    {
        SCM_TweenPosFunc();
    }
    public void SCM_AcceptReqBtnResponse(int requestId)
    {
        SCM_AcceptReqBtnFunc(requestId);
    }
    public void SCM_RejectReqBtnResponse(int requestId)
    {
        SCM_RejectReqBtnFunc(requestId);
    }
    public void SCM_RejectAllBtnResponse()
    {
        SCM_RejectAllBtnFunc();
    }
    public void SCM_BackBtnResponse()
    {
        SCM_BackBtnFunc();
    }
    public void SCA_TweenPosResponse()
    {
        SCA_TweenPosFunc();
    }
    public void SCA_BackBtnResponse()
    {
        SCA_BackBtnFunc();
    }
    public void SCA_RecommendBtnResponse(int playerId)
    {
        SCA_RecommendBtnFunc(playerId);
    }
    public void SCA_SendReqBtnResponse(int decideId)
    {
        SCA_SendReqBtnFunc(decideId);
    }
    public void SCA_SendIdNameResponse()
    {
        SCA_SendIdNameFunc();
    }
    public void SCA_RefreshBtnResponse()
    {
        SCA_RefreshBtnFunc();
    }

    //邮件
    public void SM_TweenPosResponse()
    {
        SM_TweenPosFunc();
    }
    public void SM_BackBtnResponse()
    {
        SM_BackBtnFunc();
    }
    public void SM_MailBtnResponse(long mailId)
    {
        // Mail ids are long here, unlike the int ids used by the social panels.
        SM_MailBtnFunc(mailId);
    }
    public void SM_DeleteBtnResponse(long mailId)
    {
        SM_DeleteBtnFunc(mailId);
    }
    public void SM_UserMailBtnResponse()
    {
        SM_UserMailBtnFunc();
    }
    public void SM_SystemMailBtnResponse()
    {
        SM_SystemMailBtnFunc();
    }
    public void SM_RemoveAllReadedBtnResponse()
    {
        SM_RemoveAllReadedBtnFunc();
    }
    public void SMR_BackBtnResponse()
    {
        SMR_BackBtnFunc();
    }
    public void SMR_GetRewardBtnResponse()
    {
        SMR_GetRewardBtnFunc();
    }
    public void SMR_ReplyBtnResponse(int playerId)
    {
        // The reply target is a player id, not a mail id.
        SMR_ReplyBtnFunc(playerId);
    }
    public void SMR_TweenPosResponse()
    {
        SMR_TweenPosFunc();
    }
    public void SMW_TweenPosResponse()
    {
        SMW_TweenPosFunc();
    }
    public void SMW_BackBtnResponse()
    {
        SMW_BackBtnFunc();
    }
    public void SMW_EmptyBtnResponse()
    {
        SMW_EmptyBtnFunc();
    }
    public void SMW_SendBtnResponse()
    {
        SMW_SendBtnFunc();
    }

    //交易所
    public void ST_BackBtnResponse()
    {
        // Stall, order and search callbacks for the market forward unchanged, except the page
        // buttons and stall search further down.
        ST_BackBtnFunc();
    }
    public void ST_TweenPosResponse()
    {
        ST_TweenPosFunc();
    }
    public void ST_StallBtnResponse(int stallId)
    {
        ST_StallBtnFunc(stallId);
    }
    public void ST_StallBtnClosedResponse(int stallId)
    {
        ST_StallBtnClosedFunc(stallId);
    }
    public void ST_DelBtnResponse(int stallId)
    {
        ST_DelBtnFunc(stallId);
    }
    public void ST_MyStallBtnResponse()
    {
        ST_MyStallBtnFunc();
    }
    public void ST_SearchCardBtnResponse()
    {
        ST_SearchCardBtnFunc();
    }
    public void ST_SearchStallBtnResponse()
    {
        ST_SearchStallBtnFunc();
    }
    public void ST_SearchStallNewBtnResponse()
    {
        ST_SearchStallNewBtnFunc();
    }
    public void ST_FirstStorePageBtnResponse()
    {
        EnterWaitServerPanel();
        // Always asks for page 1 with the current STS_Search_CardId and the fixed page size;
        // unlike the next and previous buttons it does not change STS_Search_Card_RecentPageID
        // itself.
        NetSender.instance.SEND_MARKET_CARD_SEARCH(1, STS_Search_CardId, 1, SEARCH_CARD_NUM_EACH_PAGE);
    }
    public void ST_NextStorePageBtnResponse()
    {
        // Keeps the page within the total: with RecentPageID 3 and TotalPageNum 3 nothing happens,
        // and with 2 the counter becomes 3 and page 3 is requested. The wait panel opens only
        // inside the guard, so a refused click does not leave the UI blocked with no reply coming.
        if (STS_Search_Card_RecentPageID < STS_Search_Card_TotalPageNum)
        {
            EnterWaitServerPanel();
            // The counter is advanced before the send so the request carries the new page, which
            // means it moves before the server has answered.
            STS_Search_Card_RecentPageID++;
            NetSender.instance.SEND_MARKET_CARD_SEARCH(1, STS_Search_CardId, STS_Search_Card_RecentPageID, SEARCH_CARD_NUM_EACH_PAGE);
        }
    }
    public void ST_PreviousStorePageBtnResponse()
    {
        // Page 1 is the lower bound: at page 1 the click does nothing, and at page 2 the counter
        // drops to 1 and page 1 is requested.
        if (STS_Search_Card_RecentPageID > 1)
        {
            EnterWaitServerPanel();
            STS_Search_Card_RecentPageID--;
            NetSender.instance.SEND_MARKET_CARD_SEARCH(1, STS_Search_CardId, STS_Search_Card_RecentPageID, SEARCH_CARD_NUM_EACH_PAGE);
        }
    }
    public void STO_TweenPosResponse()
    {
        STO_TweenPosFunc();
    }
    public void STO_SendIdNameResponse()
    {
        STO_SendIdNameFunc();
    }
    public void STO_BackBtnResponse()
    {
        STO_BackBtnFunc();
    }
    public void STO_StallOthersBtnResponse(long orderId)
    {
        STO_StallOthersBtnFunc(orderId);
    }
    public void STS_TweenPosResponse()
    {
        STS_TweenPosFunc();
    }
    public void STS_BackBtnResponse()
    {
        STS_BackBtnFunc();
    }
    public void STS_StallSearchBtnResponse(long orderId, string inputStallName)
    {
        // The typed stall name is stored in a field before the Func runs, so
        // STS_StallSearchBtnFunc and anything it triggers can read it; swapping these two lines
        // would let them see the previous name.
        STS_StallSearchBtnResponseStallNameCache = inputStallName;
        STS_StallSearchBtnFunc(orderId);
    }

    //邀请
    public void SI_TweenPosResponse()
    {
        SI_TweenPosFunc();
    }
    public void SI_BackBtnResponse()
    {
        SI_BackBtnFunc();
    }
    public bool SI_InviteBtnResponse(int seriesId)
    {
        // The only Response method that returns a value; the bool from SI_InviteBtnFunc is handed
        // back to the caller unchanged.
        return SI_InviteBtnFunc(seriesId);
    }
    public void SI_AddRefereeBtnResponse()
    {
        SI_AddRefereeBtnFunc();
    }
    public void SI_FaceBookBtnResponse()
    {
        // Goes through the GameMain singleton instead of an SI_ method, so no wait panel or server
        // request is involved here.
        GameMain.instance.StartToShare();
    }

    //公告
    public void OPN_NoticeSeasonRankResponse()
    {
        // AP_Step is set before the branch, so both paths leave the step at SeasonRankStep.
        AP_Step = AP_STEP.SeasonRankStep;
        if (GameData.instance.SeasonBegin)
        {
            // When the season has begun, the detail panel opens from locally held notice data with
            // no server round trip; this reads through SeasonNotice.seasonNotice, so neither may
            // be null at that point.
            EnterSeasonNoticeDetailPanel(GameData.instance.SeasonNotice.seasonNotice.ID);
        }
        else
        {
            // Before the season begins, the top ranks are requested from the server instead,
            // behind the wait panel.
            EnterWaitServerPanel();
            NetSender.instance.Send_SeasonRankTopRequest();
        }
    }
    public void OPN_NoticeWeekRankResponse(int noticeID)
    {
        EnterWaitServerPanel();
        // AP_Step is assigned before the request is sent, so it already reads WeekRankStep while
        // the reply is awaited.
        AP_Step = AP_STEP.WeekRankStep;
        NetSender.instance.Send_EventRankTopRequest(noticeID);
    }
    public void OPN_NoticeWeekResponse(int noticeID)
    {
        // Opens the detail panel directly; unlike the two rank notices it neither changes AP_Step
        // nor contacts the server.
        EnterSeasonNoticeDetailPanel(noticeID);
    }
    public void OPN_NoticeBtnResponse(int noticeID)
    {
        OPN_NoticeBtnFunc(noticeID);
    }
    public void OPN_CloseBtnResponse()
    {
        OPN_CloseBtnFunc();
    }
    public void OPC_CloseBtnResponse()
    {
        OPC_CloseBtnFunc();
    }
    public void OPC_ConfirmBtnResponse()
    {
        OPC_ConfirmBtnFunc();
    }
    public void OPI_CloseBtnResponse()
    {
        OPI_CloseBtnFunc();
    }
    public void OPS_CloseBtnResponse()
    {
        OPS_CloseBtnFunc();
    }

    //首充、体力、成就面板关闭后回到主界面
    public void FC_CloseBtnResponse()
    {
        // All three close buttons return to MainState through the same call and do no
        // panel-specific cleanup here.
        EnterFuncUIPanel(UI_FUNC_STATE.MainState);
    }
    public void VitalityPanel_CloseBtnResponse()
    {
        EnterFuncUIPanel(UI_FUNC_STATE.MainState);
    }
    public void AchievementPanel_CloseBtnResponse()
    {
        EnterFuncUIPanel(UI_FUNC_STATE.MainState);
    }

    //充值
    public void RMB_BuyItemResponse(int id)
    {
        RMB_BuyItemFunc(id);
    }
    public void RMB_EndBuy()
    {
        RMB_EndBuyFunc();
    }

    //连续签到
    public void ContSign_CloseBtnResponse()
    {
        ContSign_CloseBtnFunc();
    }
    public void ContSign_RewardBtnResponse()
    {
        ContSign_RewardBtnFunc();
    }

    //服务器消息处理
    public void Handle_Card_Awake(C_CardAwakeResult result)
    {
        // Server handlers named by feature forward the parsed result to a method carrying the
        // feature's prefix, such as HA_, HT_ or HF_.
        HA_Server_Card_Awake(result);
    }
    public void Handle_Card_One_Button_Awake(List<int> removeCardInstIDList, int awakeTimesChangedNum)
    {
        // Destroying the parent removes the old hero item objects; Unity completes the destruction
        // at the end of the frame, not immediately.
        Destroy(HS_HeroItemParent);
        // The three item lists are cleared so they hold no references to the destroyed items
        // before HS_HeroDataInit and HS_PanelInit rebuild them.
        HS_FightItemList.Clear();
        HS_LineUpItemList.Clear();
        HS_BagItemList.Clear();
        HS_HeroDataInit();
        HS_PanelInit();
        // Lists opened for HeroAwakeOblation get false and every other open reason gets true, so
        // the list direction depends on why the panel was opened.
        if (HS_OpenReason == HS_OPEN_RESASON.HeroAwakeOblation)
        {
            HS_SetHeroListUpDown(false);
        }
        else
        {
            HS_SetHeroListUpDown(true);
        }
        // The stored HS_SortType is reapplied after the rebuild so the player's chosen order
        // survives the refresh.
        HS_SetHeroListNewSort(HS_SortType);
        HS_ReflashHeroSort(true);
        // The wait panel closes only after the list is rebuilt, so the player cannot act on a
        // half-built list.
        ExitWaitServerPanel();
        // The first number is awakeTimesChangedNum and the second is the count of removed card
        // ids, so 2 and a list of 5 ids report 2 awakened and 5 consumed; a null list would throw
        // here.
        string message = string.Format("已將{0}个英靈覺醒，消耗{1}個英靈", awakeTimesChangedNum, removeCardInstIDList.Count);
        EnterGameAlertWithOutError(message);
    }
    public void Handle_Card_Train(C_CardStrengthenResult result)
    {
        HT_Server_Card_Train(result);
    }
    public void Handle_Card_Freedom(C_CardSoldResult result)
    {
        HF_Server_Card_Freedom(result);
    }
    public void Handle_Weapon_Strengthen(C_WeaponLevelExperience result)
    {
        ET_Server_Weapon_Strengthen(result);
    }
    public void Handle_Stage_Explore_Reward(C_StageExploreReward reward)
    {
        SA_Server_Stage_Explore_Reward(reward);
    }
    public void Handle_Stage_Daily_Attack(C_DailyStageAttackResult result)
    {
        DS_Stage_Daily_Attack(result);
    }
    public void Handle_Invalid_Operation(int errorcode)
    {
        // Closing the wait panel is the whole response, which unblocks the UI after a rejected
        // request without showing an alert.
        ExitWaitServerPanel();
    }
    public void Handle_Event_Reward_Score(C_EventScoreReward reward)
    {
        AI_Server_Event_Reward_Score(reward);
    }
    public void Handle_Event_Brief_Info()
    {
        // Takes no payload and rebuilds the activity view through AcitivtyWarInit.
        AcitivtyWarInit();
    }
    public void Handle_Event_Rank_List(C_RankList result)
    {
        AR_Server_Event_Rank_List(result);
    }
    public void Handle_Season_Rank_List(C_RankList result)
    {
        AR_Server_Season_Rank_List(result);
    }
    public void Handle_Event_Endless_Difficulty_Rank_List(C_EndlessDifficultyRankList result)
    {
        AR_Server_Event_Endless_Difficulty_Rank_List(result);
    }
    public void Handle_Event_Scuffle_Contwin_Rank_List(C_ScuffleContWinRankList result)
    {
        AR_Server_Event_Scuffle_Contwin_Rank_List(result);
    }
    public void Handle_Event_Hegemony_Kingdom_Rank_List(C_HegemonyKingdomRankList result)
    {
        AR_Server_Event_Hegemony_Kingdom_Rank_List(result);
    }
    public void Handle_Event_Scuffle_Stage_Options(C_ScuffleStageOption result)
    {
        AS_Server_Event_Scuffle_Stage_Options(result);
    }
    public void Handle_Event_Treasure_Stage_Options(C_TreasureStageOption result)
    {
        AT_Server_Event_Treasure_Stage_Options(result);
    }
    public void Handle_Event_Treasure_Stage_Options_Refresh(C_TreasureStageOption result)
    {
        AT_Server_Event_Treasure_Stage_Options_Refresh(result);
    }
    public void Handle_Event_Hegemony_Opponent_List()
    {
        // AP_Step picks what this reply means: RankStep refreshes the event status and
        // ActivityStep refreshes the opponent list. Any other step, such as SeasonRankStep or
        // WeekRankStep set by the notice buttons, makes this reply do nothing.
        if (AP_Step == AP_STEP.RankStep)
        {
            AH_Server_Event_Hegemony_Event_Status();
        }
        else if (AP_Step == AP_STEP.ActivityStep)
        {
            AH_Server_Event_Hegemony_Opponent_List();
        }
    }
    public void Handle_Event_Hegemony_Attack_Histroy(C_HegemonyAttackHistory history)
    {
        AH_Server_Event_Hegemony_Attack_Histroy(history);
    }
    public void Handle_Event_Hegemony_Get_Tax(int tax, long nextGetTaxTime)
    {
        // Tax amount and next collection time are passed together so the handler can update both
        // from one reply.
        AH_Server_Event_Hegemony_Get_Tax(tax, nextGetTaxTime);
    }
    public void Handle_Event_Hegemony_Change_Defend_Formation(int formationID)
    {
        AH_Server_Event_Hegemony_Change_Defend_Formation(formationID);
    }
    public void Handle_Event_Hegemony_ProtectTime_Change(long protectTime)
    {
        AH_Server_Event_Hegemony_ProtectTime_Change(protectTime);
    }
    public void Handle_Event_Hegemony_Attack(C_PvPAttackResult result)
    {
        HEA_Server_Event_Hegemony_Attack(result);
    }
    public void Handle_Event_Hegemony_Add_Score_Statistic(C_HegemonyScoreStatistic statistic)
    {
        AH_Server_Event_Hegemony_Add_Score_Statistic(statistic);
    }
    public void Handle_Event_Raidboss_Kill_Rank_List(C_RaidbossKillRankList result)
    {
        AR_Server_Event_Raidboss_Kill_Rank_List(result);
    }
    public void Handle_Event_Raidpvp_MaxContWin_Rank_List(C_RaidpvpMaxContWinRankList result)
    {
        AR_Server_Event_Raidpvp_MaxContWin_Rank_List(result);
    }
    public void Handle_Event_Treasure_Level_Rank_List(C_TreasureTotalLevelRankList rankList)
    {
        AR_Server_Event_Treasure_Level_Rank_List(rankList);
    }
    public void Handle_Event_Endless_Level_Down(C_EndlessDifficultyLevelChange change)
    {
        AE_Server_Receive_LevelDown(change);
    }
    public void Handle_Store_Cardbag(C_Store store)
    {
        Store_Server_Store_Cardbag(store);
    }
    public void Handle_Store_Item(C_Store store)
    {
        Store_Server_Store_Item(store);
    }
    public void Handle_Store_CardBagDrawed(C_BuyCardBagResult result)
    {
        Store_Server_Store_CardDrawed(result);
    }
    public void Handle_Store_Buy_Item(C_BuyItemResult result)
    {
        Store_Server_Buy_Item(result);
    }
    public void Handle_Other_Player_Detail(C_PvPOpponent opponentInfo)
    {
        // The wait panel closes before the detail is shown, unlike most forwarders here, which
        // leave that to their target.
        ExitWaitServerPanel();
        Social_OtherPlayerDetailInfoResponse(opponentInfo);
    }
    public void Handle_Social_Friend_Recommend_List(C_BriefPlayers recommendList)
    {
        Social_Friend_Recommend_List(recommendList);
    }
    public void Handle_Social_Friend_Send_Req(FRIEND_REQUEST_RESULT_TYPE result)
    {
        // The friend request result arrives as FRIEND_REQUEST_RESULT_TYPE, while the comrade
        // request result below is a plain int.
        Social_Friend_Send_Req(result);
    }
    public void Handle_Social_Friend_Remove(int removeId, int result)
    {
        Social_Friend_Remove(removeId, result);
    }
    public void Handle_Social_Friend_Accept(int requestId, int result)
    {
        Social_Friend_Accept(requestId, result);
    }
    public void Handle_Social_Friend_Reject(int requestId, int result)
    {
        Social_Friend_Reject(requestId, result);
    }
    public void Handle_Social_Friend_Added(C_BriefPlayer player)
    {
        Social_Friend_Added(player);
    }
    public void Handle_Social_Friend_Entered(int friendId)
    {
        // Entered, left and level-change events carry only ids and values, so the target must
        // match them against friend data it already holds.
        Social_Friend_Entered(friendId);
    }
    public void Handle_Social_Friend_Left(int friendId)
    {
        Social_Friend_Left(friendId);
    }
    public void Handle_Social_Friend_Level_Change(int friendId, int level)
    {
        Social_Friend_Level_Change(friendId, level);
    }
    public void Handle_Social_Friend_Get_Req(C_BriefPlayer player)
    {
        Social_Friend_Get_Req(player);
    }
    public void Handle_Social_Friend_Reject_All(int result)
    {
        Social_Friend_Reject_All(result);
    }
    public void Handle_Social_Comrade_Recommend_List(C_BriefPlayers recommendList)
    {
        Social_Comrade_Recommend_List(recommendList);
    }
    public void Handle_Social_Comrade_Send_Req(int result)
    {
        Social_Comrade_Send_Req(result);
    }
    public void Handle_Social_Comrade_Remove(int removeId, int result)
    {
        Social_Comrade_Remove(removeId, result);
    }
    public void Handle_Social_Comrade_Accept(int requestId, int result)
    {
        Social_Comrade_Accept(requestId, result);
    }
    public void Handle_Social_Comrade_Reject(int requestId, int result)
    {
        Social_Comrade_Reject(requestId, result);
    }
    public void Handle_Social_Comrade_Added(C_BriefPlayer player)
    {
        Social_Comrade_Added(player);
    }
    public void Handle_Social_Comrade_Entered(int comradeId)
    {
        Social_Comrade_Entered(comradeId);
    }
    public void Handle_Social_Comrade_Left(int comradeId)
    {
        Social_Comrade_Left(comradeId);
    }
    public void Handle_Social_Comrade_Level_Change(int comradeId, int level)
    {
        Social_Comrade_Level_Change(comradeId, level);
    }
    public void Handle_Social_Comrade_Event_Infos(C_BriefPlayerEventInfos eventInfos)
    {
        Social_Comrade_Event_Infos(eventInfos);
    }
    public void Handle_Social_Comrade_Get_Req(C_BriefPlayer player)
    {
        Social_Comrade_Get_Req(player);
    }
    public void Handle_Social_Comrade_Reject_All(int result)
    {
        Social_Comrade_Reject_All(result);
    }
    public void Handle_Social_Comrade_Reset_Event_Info(int availableComradeDeleteTimes)
    {
        // Passes the remaining comrade delete count from the server straight through.
        Social_Comrade_Reset_Event_Info(availableComradeDeleteTimes);
    }
    public void Handle_Mail_List(C_MailList mailList)
    {
        Mail_List(mailList);
    }
    public void Handle_Mail_Num_Change(C_MailNum mailNum)
    {
        Mail_Num_Change(mailNum);
    }
    public void Handle_Mail_Info(C_Mail mailInfo)
    {
        Mail_Info(mailInfo);
    }
    public void Handle_Mail_Gotten(C_MailGottenResult mailGottenResult)
    {
        Mail_Gotten(mailGottenResult);
    }
    public void Handle_Mail_Send(int result)
    {
        Mail_Send(result);
    }
    public void Handle_Mail_Remove(int typeGroup, long mailId)
    {
        // typeGroup is forwarded with the id, so removal is resolved per mail group rather than by
        // id alone.
        Mail_Remove(typeGroup, mailId);
    }
    public void Handle_Mail_Remove_All_Readed(int typeGroup, int result)
    {
        Mail_Remove_All_Readed(typeGroup, result);
    }
    public void Handle_Market_Stall_List(C_Stalls stalls)
    {
        Market_Stall_List(stalls);
    }
    public void Handle_Market_Stall_Add(int result, int cardInstId)
    {
        Market_Stall_Add(result, cardInstId);
    }
    public void Handle_Market_Stall_Remove(int result)
    {
        Market_Stall_Remove(result);
    }
    public void Handle_Market_Others_Stall_List(C_Stalls stalls)
    {
        Market_Others_Stall_List(stalls);
    }
    public void Handle_Market_Search_Card_Result(C_SearchCardResult searchCardResult)
    {
        Market_Search_Card_Result(searchCardResult);
    }
    public void Handle_Market_Accept_Order(int result, long orderId)
    {
        Market_Accept_Order(result, orderId);
    }
    public void Handle_Market_Search_Stall_New_Result(C_SearchCardResult searchCardResult)
    {
        // Forwards to Market_Search_NewStall_Result, whose word order differs from this handler's
        // name.
        Market_Search_NewStall_Result(searchCardResult);
    }
    public void Handle_Invitation(C_Invitation invitation)
    {
        Invitation_Info(invitation);
    }
    public void Handle_Invitation_Set_Referee(C_InvitationSetRefreeResult setRefreeResult)
    {
        Invitation_Set_Referee(setRefreeResult);
    }
    public void Handle_Invitation_Reward(C_Reward reward)
    {
        Invitation_Reward(reward);
    }
    public void Handle_Invitation_Num_Change(int rewardNum)
    {
        Invitation_Num_Change(rewardNum);
    }
    public void Handle_Coupon_Reward(C_CouponReward reward)
    {
        // The wait panel closes first so that both the award panel and the alert appear over an
        // unblocked UI.
        ExitWaitServerPanel();
        if (reward.Result == 1)
        {
            // Result 1 shows the reward and returns early, skipping the alert below.
            EnterReceiveAwardPanel(ScriptConfig.GetText(534), reward.Reward, null);
            return;
        }
        string message;
        switch (reward.Result)
        {
            case 2:
                message = ScriptConfig.GetText(342);
                break;
            case 3:
                message = ScriptConfig.GetText(535);
                break;
            case 4:
                message = ScriptConfig.GetText(536);
                break;
            case 5:
                message = ScriptConfig.GetText(537);
                break;
            case 6:
                message = ScriptConfig.GetText(538);
                break;
            default:
                // Codes outside 1 to 6 fall here and are passed as an argument to text 539, so a
                // result of 7 calls GetText(539, 7).
                message = ScriptConfig.GetText(539, reward.Result);
                break;
        }
        EnterGameAlert(message);
    }
    public void Handle_RECHARGE_STATIC(C_RechargeStaticInfo rechargeStaticInfo)
    {
        ExitWaitServerPanel();
        // The cache is set before EnterFuncUIPanel, so anything the first-charge state reads from
        // rechargeStaticInfoCache sees this reply.
        rechargeStaticInfoCache = rechargeStaticInfo;
        EnterFuncUIPanel(UI_FUNC_STATE.TopLeftFirstCharge);
    }
    public void Handle_RECHARGE_REWARD(C_RechargeReward rechargeReward)
    {
        ExitWaitServerPanel();
        switch (rechargeReward.result)
        {
            case 1:
                // The record is added before UpdateUI and UpdateAlertFirstCharge so both see it;
                // List.Add does not check for duplicates, so a repeated reply adds the same amount
                // twice.
                GameData.instance.PlayerInfo.rechargeRecordsList.Add(rechargeReward.requireRechargeNum);
                theFirstChargePanel.UpdateUI(rechargeReward.requireRechargeNum);
                EnterReceiveAwardPanel(ScriptConfig.GetText(540), rechargeReward.reward, null);
                UpdateAlertFirstCharge();
                break;
            case 2:
                EnterGameAlert(ScriptConfig.GetText(541));
                break;
            case 3:
                EnterGameAlert(ScriptConfig.GetText(542));
                break;
            default:
                // Unknown result codes are shown through text 543 with the code as its argument.
                EnterGameAlert(ScriptConfig.GetText(543, rechargeReward.result));
                break;
        }
    }
    public void Handle_ContSign(C_ContSign contSign)
    {
        ContSign(contSign);
    }
    public void Handle_ContSign_Sign(C_Reward reward)
    {
        ContSign_Sign(reward);
    }
    public void Handle_CreateCharError()
    {
        Server_CreateCharError();
    }
    public void Handle_CreateCharFinish()
    {
        Server_CreateCharFinish();
    }
    public void Handle_Store_Exchange()
    {
        UD_Server_StoreExchange();
    }

    //神秘商店
    public void Handle_Mystery_Info(C_MysteryStore store)
    {
        ExitWaitServerPanel();
        // Same pattern as the recharge info: cache first, then enter the panel state that uses it.
        secretStoreCache = store;
        EnterFuncUIPanel(UI_FUNC_STATE.SecretShop);
    }
    public void Handle_Mystery_Buy_Result(C_MysteryStoreBuyResult buyResult)
    {
        ExitWaitServerPanel();
        switch (buyResult.result)
        {
            case 1:
                // The single bought item is wrapped in a new C_Reward so the shared award panel,
                // which takes a reward, can display it.
                C_Reward reward = new C_Reward();
                reward.Items.Add(buyResult.rewardItem);
                EnterReceiveAwardPanel(ScriptConfig.GetText(1), reward, null);
                // The shop panel is told about the purchase only on result 1.
                theSecretShopPanel.BuySeccess();
                break;
            case 2:
                EnterGameAlert(ScriptConfig.GetText(18));
                break;
            case 3:
                // Result 3 opens a confirm dialog with EnterChargePanel as one callback and null
                // as the other, instead of a plain alert.
                EnterGameConfirm(ScriptConfig.GetText(216), ScriptConfig.GetText(217), ScriptConfig.GetText(218), EnterChargePanel, null);
                break;
            case 4:
                EnterGameAlert(ScriptConfig.GetText(561));
                break;
            case 5:
                EnterGameAlert(ScriptConfig.GetText(562));
                break;
            case 6:
                EnterGameAlert(ScriptConfig.GetText(563));
                // There is no default branch, so a result outside 1 to 6 closes the wait panel and
                // shows nothing.
                break;
        }
    }
    public void Handle_Mystery_Refresh_Result(C_MysteryStoreRefreshResult refreshResult)
    {
        ExitWaitServerPanel();
        // Any result other than 1 shows text 568 and returns, so the shop contents change only on
        // success.
        if (refreshResult.result != 1)
        {
            EnterGameAlert(ScriptConfig.GetText(568));
            return;
        }
        theSecretShopPanel.RefreshShop(refreshResult);
    }

    //体力
    public void Handle_Vitality_Info(C_VitalityInfo vitalityInfo)
    {
        ExitWaitServerPanel();
        vitalityInfoCache = vitalityInfo;
        EnterFuncUIPanel(UI_FUNC_STATE.Vitality);
    }
    public void Handle_Vitality_Reward(C_VitalityGetReward vitalityGetReward)
    {
        ExitWaitServerPanel();
        // Same guard as the shop refresh: a failed claim alerts and stops before the panel update
        // runs.
        if (vitalityGetReward.result != 1)
        {
            EnterGameAlert(ScriptConfig.GetText(569));
            return;
        }
        EnterReceiveAwardPanel(ScriptConfig.GetText(220), vitalityGetReward.reward, null);
        // The vitality panel is updated after the award panel is requested, only for a successful
        // claim.
        theVitalityPanel.UpdateUIAfterClaimReward();
    }

    //成就
    public void Handle_Achievement_Alert_Num()
    {
        // Takes no payload and only refreshes the option alert indicator.
        UpdateAlertOption();
    }
    public void Handle_Achievement_Info(C_AchievementInfo achievementInfo)
    {
        Debug.Log("Handle_Achievement_Info");
        ExitWaitServerPanel();
        // The cache is assigned before entering OptionAchievement so the achievement panel can
        // read this reply.
        achievementInfoCache = achievementInfo;
        EnterFuncUIPanel(UI_FUNC_STATE.OptionAchievement);
    }
    public void Handle_Achievment_Get_Reward(C_AchievementGetReward achievementGetReward)
    {
        ExitWaitServerPanel();
        switch (achievementGetReward.result)
        {
            case 1:
                // Result 1 shows the award and then updates the achievement panel.
                EnterReceiveAwardPanel(ScriptConfig.GetText(570), achievementGetReward.reward, null);
                theAchievementPanel.UpdateUIAfterRewardReceived();
                break;
            case 2:
                EnterGameAlert(ScriptConfig.GetText(571));
                break;
            case 3:
                EnterGameAlert(ScriptConfig.GetText(572));
                break;
            default:
                // Unknown codes reuse text 569, the same text the vitality claim failure shows.
                EnterGameAlert(ScriptConfig.GetText(569));
                break;
        }
    }

    //限时活动
    public void Handle_TLA_Exchange_Info(C_TLActivityExchangeInfo exchangeInfo)
    {
        // The three time-limited activity handlers follow one order: close the wait panel, store
        // the reply in its own field, then enter the matching function state.
        ExitWaitServerPanel();
        TLAExchangeInfo = exchangeInfo;
        EnterFuncUIPanel(UI_FUNC_STATE.TimeLimitActivityExchange);
    }
    public void Handle_TLA_Recharge_Info(C_TLActivityRechargeInfo rechargeInfo)
    {
        ExitWaitServerPanel();
        TLARechargeInfo = rechargeInfo;
        EnterFuncUIPanel(UI_FUNC_STATE.TimeLimitActivityRecharge);
    }
    public void Handle_TLA_SecKill_Info(C_TLSecKillInfo secKillInfo)
    {
        ExitWaitServerPanel();
        TLASecKillInfo = secKillInfo;
        EnterFuncUIPanel(UI_FUNC_STATE.TimeLimitActivitySecKill);
    }
}
