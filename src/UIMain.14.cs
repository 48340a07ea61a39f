/*
 * Handles the store entry buttons, the RMB charge popup and the social screens: the friend list,
 * incoming friend requests, friend add and recommendations, and the opening of the comrade panel.
 * The friend, message and add panels share one cycle. Enter builds the panel and tweens its left
 * and right halves in. Exit tweens them out, and the tween-finished callback closes the panel,
 * destroys its generated item parent and calls ReceivePanelOutEvent only after an outward tween.
 * Server requests raise the wait panel first, and the Social_Friend_* handlers dismiss it, update
 * mRelationInfo and change rows only while the matching SF_State view is open. Rows sit 280 units
 * apart under a fresh parent whose BoxCollider is sized to span them for dragging.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public partial class UIMain : MonoBehaviour
{
	public void Store_TweenPosFunc()
    {
        Store_TweenPosInOutOver();
    }

    /// <summary>
    /// Raises the wait panel before sending the store card list request; it stays up until
    /// something calls ExitWaitServerPanel.
    /// </summary>
    public void Store_GetCardBagBtnFunc()
    {
        EnterWaitServerPanel();
        NetSender.instance.SEND_STORE_CARD_LIST();
    }

    public void Store_GetItemsBtnFunc()
    {
        EnterWaitServerPanel();
        NetSender.instance.SEND_STORE_ITEM_LIST();
    }

    /// <summary>
    /// Store_ItemBtnFunc and Store_ItemItemBtnFunc both open the same detail panel for the given
    /// item ID.
    /// </summary>
    public void Store_ItemBtnFunc(int itemID)
    {
        EnterStoreDetailPanel(itemID);
    }

    public void Store_ItemItemBtnFunc(int itemID)
    {
        EnterStoreDetailPanel(itemID);
    }

	private void EnterRMBStorePanel ()
	{
		theChargePanel.PopUp();
	}

    private void ExitRMBStorePanel()
    {
        theChargePanel.Close();
    }

    /// <summary>
    /// Nothing happens, not even the wait panel, when CheckShowPay returns false. RMB_ItemID is set
    /// before StartToPay, so the ID is already stored when payment starts; RMB_EndBuyFunc only
    /// dismisses the wait panel.
    /// </summary>
    private void RMB_BuyItemFunc(int ID)
    {
        if (GameMain.instance.CheckShowPay())
        {
            RMB_ItemID = ID;
            EnterWaitServerPanel();
            GameMain.instance.StartToPay(ID);
        }
    }

    private void RMB_EndBuyFunc()
    {
        ExitWaitServerPanel();
    }

    /// <summary>
    /// Parks the left and right roots at the screen edge positions and prepares every social right
    /// part. The recommend lists and the others' stall list get a 282 left offset, and the rest get
    /// 0. The mail read and write parts pass no list panel, so only their position and background
    /// scale are set. SI_RightPartOffset is 512 minus the screen's right-top x, so an x of 480
    /// gives 32.
    /// </summary>
    private void SocialPanel_ComponentInit()
    {
        SP_LeftPart.transform.localPosition = GameSysInfo.ScreenLeftPos;
        SP_RightPart.transform.localPosition = GameSysInfo.ScreenRightPos;

        SocialPanel_SetInit(SF_RightPart.gameObject, SF_FuncBg, SF_FriendListPanel, 0);
        SocialPanel_SetInit(SFA_RightPart.gameObject, SFA_FuncBg, SFA_RecommendListPanel, 282);
        SocialPanel_SetInit(SFM_RightPart.gameObject, SFM_FuncBg, SFM_MessageListPanel, 0);
        SocialPanel_SetInit(SC_RightPart.gameObject, SC_FuncBg, SC_ComradeListPanel, 0);
        SocialPanel_SetInit(SCA_RightPart.gameObject, SCA_FuncBg, SCA_RecommendListPanel, 282);
        SocialPanel_SetInit(SCM_RightPart.gameObject, SCM_FuncBg, SCM_MessageListPanel, 0);
        SocialPanel_SetInit(SM_RightPart.gameObject, SM_FuncBg, SM_MailListPanel, 0);
        SocialPanel_SetInit(SMR_RightPart.gameObject, SMR_FuncBg, null, 0);
        SocialPanel_SetInit(SMW_RightPart.gameObject, SMW_FuncBg, null, 0);

        SocialPanel_SetInit(ST_RightPart.gameObject, ST_FuncBg, ST_StallListPanel, 0);                    // market stall list
        SocialPanel_SetInit(STO_RightPart.gameObject, STO_FuncBg, STO_StallListPanel, 282);               // others' market stall
        SocialPanel_SetInit(STS_RightPart.gameObject, STS_FuncBg, STS_StallListPanel, 0);                 // my stall 
        SocialPanel_SetInit(ST_NewStallRightPart.gameObject, ST_NewStall_FuncBg, ST_NewStallListPanel, 0); // new stall list

        SI_RightPartOffset = 512 - (int)GameSysInfo.ScreenRTPos.x;
    }

    /// <summary>
    /// Places the part at x = 1100 + ScreenOffset, the same off-screen start the inward tweens use.
    /// It then stretches the background's x scale to the world width. For a list panel, the clip
    /// range is rebuilt with x and y reset to 0 and the old height (w) kept.
    /// </summary>
    private void SocialPanel_SetInit(GameObject PanelPart, GameObject FuncBg, UIPanel panel, int panelLeftOffset)
    {
        PanelPart.transform.localPosition = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);

        Vector3 scale = FuncBg.transform.localScale;
        scale.x = GameSysInfo.ScreenWorldWidth;
        FuncBg.transform.localScale = scale;

        if (panel != null)
        {
            // Centres the list in the space left of the offset. With ScreenOffset 0 and offset
            // 282, x = (-1024 + 282) / 2 = -371.
            panel.transform.localPosition = new Vector3((-1024 - GameSysInfo.ScreenOffset + panelLeftOffset) / 2, -65, -5);
            Vector4 v = panel.clipRange;
            v = new Vector4(0, 0, GameSysInfo.ScreenWorldWidth - panelLeftOffset - SEARCH_CARD_NUM_EACH_PAGE, v.w);
            panel.clipRange = v;
        }
    }

    private void SocialPanelInit()
    {

    }

    /// <summary>
    /// Operates on IDs 1 to 5, and any other value does nothing. The friend view opens at once with
    /// no server call. Comrade needs event brief info that is present and not Empty, or else text
    /// 324 is shown. Trade needs Lv &gt;= Max_Comrade_Num and sends no request when the trade state
    /// is already current. Mail asks for the list with argument 0.
    /// </summary>
    private void OpenSocialPanel(int operateID)
	{
		switch (operateID)
		{
			case 1:	 // friend
				EnterFuncUIPanel(UI_FUNC_STATE.SocialFriendState);			
				break;
			case 2:  // comrade		
                if (GameData.instance.EventBriefInfo != null && GameData.instance.EventBriefInfo.EventStatus != ACTIVITY_STATE.Empty)
                {
				    EnterWaitServerPanel();
				    NetSender.instance.SEND_SOCIAL_COMRADE_EVENT_INFOS();
                }
                else
                {
                    EnterGameAlert(ScriptConfig.GetText(324));
                }
				break;
			case 3:  // trade				
                // A player below the level bar sees script entry 96's description instead of a
                // request.
                if( mPlayerInfo.Lv >= Max_Comrade_Num )
                {
                    if (UIFuncState != UI_FUNC_STATE.SocialTradeState)
                    {
                        EnterWaitServerPanel();
                        NetSender.instance.SEND_MARKET_GET_STALLS();
                    }
                }
                else
                {
                    EnterGameAlert(ScriptConfig.ScriptDict[96].Description);
                }
				break;
			case 4:  // mail
				EnterWaitServerPanel();
				NetSender.instance.SEND_MAIL_GET_LIST(0);
				break;
			case 5:  // Invite
				EnterWaitServerPanel();
				NetSender.instance.SEND_INVITATION_GET_INFO();
				break;
		}
	}

	private void EnterSocialFriendPanel()
	{
		SF_OpenPanel();
		SF_PanelInOut(true);
		SF_State = SF_STATE.FriendView;
	}

	/// <summary>
	/// When the friend detail flow was heading for stall search, the step moves on to
	/// Enter_Stall_Find_Step and the others' trade panel is exited instead. The friend panel is not
	/// tweened out in that case.
	/// </summary>
	private void ExitSocialFriendPanel()
	{
        if (ST_Step == ST_STEP.Friend_Detail_Enter_Stall_Find)
        {
            ST_Step = ST_STEP.Enter_Stall_Find_Step;
            ExitSocialTradeOthersPanel();
        }
        else
        {
            SF_PanelInOut(false);
            return;
        }
	}

	private void SF_OpenPanel()
	{
		SF_LeftPart.gameObject.SetActive(true);
        SF_RightPart.gameObject.SetActive(true);
        SF_PanelInit();
        UpdateAlertFriendApply();
	}

	/// <summary>
	/// Destroying the item parent removes every friend row with it. SF_State goes to Null so
	/// Social_Friend_Added stops adding rows under the destroyed parent. The list is cleared but
	/// not nulled, so the online and offline handlers just loop over nothing.
	/// </summary>
	private void SF_ClosePanel()
	{
		SF_LeftPart.gameObject.SetActive(false);
        SF_RightPart.gameObject.SetActive(false);
        UnityEngine.Object.Destroy(SF_FriendItemParent);
		SF_State = SF_STATE.Null;
        SF_FriendList.Clear();
	}

	/// <summary>
	/// The left half moves between x -450 and 0, and the right half moves between 1100 +
	/// ScreenOffset and 0, with 0.35 passed to both Begin calls. SF_InOutType records the direction
	/// for SF_TweenPosInOutOver to read when the tween finishes.
	/// </summary>
	private void SF_PanelInOut(bool isIn)
	{
        Vector3 l_Begin,l_End,r_Begin,r_End;
        if(isIn)
        {
            SF_InOutType = UI_INOUT_TYPE.In;

            l_Begin = new Vector3(-450f,0,0);
            l_End = Vector3.zero; 

            r_Begin = new Vector3(1100 + GameSysInfo.ScreenOffset,0,0);
            r_End = Vector3.zero;
        }
        else
        {
            SF_InOutType = UI_INOUT_TYPE.Out;

            l_Begin = Vector3.zero;
            l_End = new Vector3(-450f,0,0);

            r_Begin = Vector3.zero;
            r_End = new Vector3(1100 + GameSysInfo.ScreenOffset,0,0);
        }

        SF_LeftPart.Begin(l_Begin,l_End,0.35f);
        SF_RightPart.Begin(r_Begin,r_End,0.35f);
	}

	/// <summary>
	/// Each open builds a new list and parent, and SF_ClosePanel later destroys them. Friend i sits
	/// at left + 280·i. The collider centre left + (n−1)·140 is the midpoint of the first and last
	/// rows, and its width n·280 covers every slot. For example, ScreenLeftPos.x -480 with 3
	/// friends gives left -316, rows at -316, -36 and 244, centre -36 and width 840.
	/// </summary>
	private void SF_PanelInit()
	{		
		SF_FriendList = new List<SF_ITEM>();
		SF_FriendItemParent = new GameObject("parent");
		SF_FriendItemParent.layer = SF_FriendListParent.layer;
		SF_FriendItemParent.transform.parent = SF_FriendListParent.transform;
		SF_FriendItemParent.transform.localPosition = Vector3.zero;
		SF_ParentCollider = SF_FriendItemParent.AddComponent<BoxCollider>();
		SF_FriendItemParent.AddComponent<UIDragPanelContents>();

		float left = GameSysInfo.ScreenLeftPos.x + 24f + 140f;
		SF_ITEM friend;
		C_BriefPlayer player;
		for (int index = 0; index < mRelationInfo.friends.players.Count; ++index)
		{
			player = mRelationInfo.friends.players[index];

			friend = new SF_ITEM();
			friend.FriendInfo = player;
			friend.go = HelperTools.NewUI("SP_Friend");
			friend.go.transform.parent = SF_FriendItemParent.transform;
			friend.go.transform.localPosition = new Vector3(left + 280 * index, 0, 0);
			friend.script = friend.go.GetComponent<M_SF_FriendBtnScript>() as M_SF_FriendBtnScript;
            friend.script.Init(player);
			SF_FriendList.Add(friend);
		}
        int friendCount = mRelationInfo.friends.players.Count;
        SF_ParentCollider.center = new Vector3(left + (friendCount - 1) * 140, 0, 0);
        SF_ParentCollider.size = new Vector3(friendCount * 280, 392f, 0);

        // The cap is the base friend limit plus the weapon ability bonus, so 12 friends with 50 +
        // 5 reads "12/55".
        SF_FriendNumLabel.text = mRelationInfo.friends.players.Count + "/" + (mRelationInfo.friendNumLimit + mPlayerInfo.Weapons.WeaponAbility.FriendLimit);
    }

    /// <summary>
    /// The badge is shown, with the count, only while pending requests exist. The social-level
    /// alert is refreshed afterwards in both cases.
    /// </summary>
    private void UpdateAlertFriendApply()
    {
        if (mRelationInfo.beFriendRequests.players.Count > 0)
        {
            SF_ApplyAlert.gameObject.SetActive(true);
            SF_ApplyNumLabel.text = mRelationInfo.beFriendRequests.players.Count.ToString();
        }
        else
        {
            SF_ApplyAlert.gameObject.SetActive(false);
        }
        
        UpdateAlertSocial();
    }

	/// <summary>
	/// An inward finish does nothing. An outward finish closes the panel and reports it. If the
	/// friend detail flow wants stall search, it then opens the others' stall panel, fills the
	/// search label with FD_Player's ID and sends a stall find for that text.
	/// </summary>
	private void SF_TweenPosInOutOver()
	{
		switch (SF_InOutType)
		{
			case UI_INOUT_TYPE.In:
                
				break;
			case UI_INOUT_TYPE.Out:
                SF_ClosePanel();
                ReceivePanelOutEvent();

                if (ST_Step == ST_STEP.Friend_Detail_Enter_Stall_Find)
                {
                    EnterSocialTradeOthersPanel();
                    STO_InputLabel.text = FD_Player.ID.ToString();
                    EnterWaitServerPanel();
                    NetSender.instance.SEND_MARKET_STALL_FIND_REQ(STO_InputLabel.text);
                }
				break;
		}
	}

	/// <summary>
	/// The function state switches to main before the friend panel starts tweening out.
	/// </summary>
	private void SF_BackReponse()
	{       
		EnterFuncUIPanel(UI_FUNC_STATE.MainState);
		ExitSocialFriendPanel();
	}

	private void SF_FriendResponse(int friendId)
	{
        EnterFriendDetailPanel(friendId, FD_TYPE.Friend);
	}

	/// <summary>
	/// The recommend list request is sent without the wait panel; Social_Friend_Recommend_List
	/// builds the rows when it arrives.
	/// </summary>
	private void SF_AddFriendResponse()
	{
        ExitSocialFriendPanel();
		EnterFuncUIPanel(UI_FUNC_STATE.SocialFriendAddState);
        NetSender.instance.SEND_SOCIAL_FRIEND_RECOMMEND_LIST();
	}

	private void SF_ApplyProcessResponse()
	{
        ExitSocialFriendPanel();
		EnterFuncUIPanel( UI_FUNC_STATE.SocialFriendMessageState);
	}

	private void SF_TweenPosFunc()
	{
		SF_TweenPosInOutOver();
	}

	private void SF_BackBtnFunc()
	{
		SF_BackReponse();
	}

	private void SF_FriendBtnFunc(int friendId)
	{
        SF_FriendResponse(friendId);
	}

	private void SF_AddFriendBtnFunc()
	{
		SF_AddFriendResponse();
	}

	private void SF_ApplyProcessBtnFunc()
	{
		SF_ApplyProcessResponse();
	}

	/// <summary>
	/// Adds a row only while the friend view is open. The player is expected to be in
	/// mRelationInfo.friends already, because the new row's index is count − 1. This path uses a
	/// fixed base of -360 and y -225. With 4 friends, the row x is -360 + 840 = 480, the collider
	/// centre is -360 + 4·140 = 200 and its width is 1120, at height 330.
	/// </summary>
	private void Social_Friend_Added(C_BriefPlayer player)
	{
		if (SF_State == SF_STATE.FriendView)
		{
			int num = mRelationInfo.friends.players.Count - 1;	
			SF_ITEM friend = new SF_ITEM();
			friend.FriendInfo = player;
			friend.go = HelperTools.NewUI("SP_Friend");
			friend.go.transform.parent = SF_FriendItemParent.transform;
			friend.go.transform.localPosition = new Vector3(-360 + 280 * num, -225f, 0);
			friend.script = friend.go.GetComponent<M_SF_FriendBtnScript>() as M_SF_FriendBtnScript;
            friend.script.Init(player);
            SF_FriendList.Add(friend);
            int friendCount = mRelationInfo.friends.players.Count;
            SF_ParentCollider.center = new Vector3(-360 + friendCount * 140, -225f, 0);
            SF_ParentCollider.size = new Vector3(friendCount * 280, 330f, 0);
		}
		
        // Both labels are refreshed even when the friend view is closed.
        SF_FriendNumLabel.text = mRelationInfo.friends.players.Count + "/" + (mRelationInfo.friendNumLimit + mPlayerInfo.Weapons.WeaponAbility.FriendLimit);
        SF_ApplyNumLabel.text = mRelationInfo.beFriendRequests.players.Count.ToString();
    }

	/// <summary>
	/// Only the visible row is marked online, and only the first match is changed. The relation
	/// data itself is not touched here.
	/// </summary>
	private void Social_Friend_Entered(int friendId)
	{
        if (SF_FriendList != null)
        {
		    for (int index = 0; index < SF_FriendList.Count; ++index)
		    {
			    SF_ITEM itemInfo = SF_FriendList[index];
			    if (itemInfo.FriendInfo.ID == friendId)
			    {                
                    itemInfo.script.SetOnline();
				    break;
			    }
		    }
        }
	}

	/// <summary>
	/// The stored friend is marked not in game, with the local millisecond clock as its leave time,
	/// before the row is updated. The row's offline display takes its leave time from its own
	/// FriendInfo.
	/// </summary>
	private void Social_Friend_Left(int friendId)
	{
        for (int index = 0; index < mRelationInfo.friends.players.Count; ++index)
        {
            if (mRelationInfo.friends.players[index].ID == friendId)
            {
                mRelationInfo.friends.players[index].InGame = false;
                mRelationInfo.friends.players[index].LeaveTime = GameTimeManager.instance.Local_MS;
                break;
            }
        }

        if (SF_FriendList != null)
        {
		    for (int index = 0; index < SF_FriendList.Count; ++index)
		    {
			    SF_ITEM itemInfo = SF_FriendList[index];
			    if (itemInfo.FriendInfo.ID == friendId)
			    {               
                    itemInfo.script.SetOffline(itemInfo.FriendInfo.LeaveTime);
				    break;
			    }
		    }
        }
    }

	/// <summary>
	/// The stored level is updated first. The row label then shows its FriendInfo.Level, and the
	/// first match ends each loop.
	/// </summary>
	private void Social_Friend_Level_Change(int friendId, int level)
	{
        for (int index = 0; index < mRelationInfo.friends.players.Count; ++index)
        {
            if (mRelationInfo.friends.players[index].ID == friendId)
            {
                mRelationInfo.friends.players[index].Level = level;
                break;
            }
        }

        if (SF_FriendList != null)
        {
            for (int index = 0; index < SF_FriendList.Count; ++index)
            {
                if (SF_FriendList[index].FriendInfo.ID == friendId)
                {
                    SF_FriendList[index].script.PlayerLevel.text = SF_FriendList[index].FriendInfo.Level + "";
                    break;
                }
            }
        }
    }

	/// <summary>
	/// Shares SF_State with the friend panel; FriendMessageView is what lets Social_Friend_Get_Req
	/// add rows live.
	/// </summary>
	private void EnterFriendMessagePanel()
	{
		SFM_OpenPanel();
		SFM_PanelInOut(true);
		SF_State = SF_STATE.FriendMessageView;
	}

	private void ExitFriendMessagePanel()
	{
		SFM_PanelInOut(false);
	}	

	private void SFM_OpenPanel()
	{
		SFM_LeftPart.gameObject.SetActive(true);
        SFM_RightPart.gameObject.SetActive(true);
        SFM_PanelInit();		
	}

	/// <summary>
	/// The null check lets this run even before SFM_PanelInit has ever created the list.
	/// </summary>
	private void SFM_ClosePanel()
	{
		SFM_LeftPart.gameObject.SetActive(false);
        SFM_RightPart.gameObject.SetActive(false);
        UnityEngine.Object.Destroy(SFM_FriendMessageItemParent);
        if (SFM_FriendMessageList != null)
        {
		    SFM_FriendMessageList.Clear();
        }
        SF_State = SF_STATE.Null;
	}

	private void SFM_PanelInOut(bool isIn)
	{
        Vector3 l_Begin,l_End,r_Begin,r_End;
        if(isIn)
        {
            SFM_InOutType = UI_INOUT_TYPE.In;

            l_Begin = new Vector3(-450f,0,0);
            l_End = Vector3.zero; 

            r_Begin = new Vector3(1100 + GameSysInfo.ScreenOffset,0,0);
            r_End = Vector3.zero;
        }
        else
        {
            SFM_InOutType = UI_INOUT_TYPE.Out;

            l_Begin = Vector3.zero;
            l_End = new Vector3(-450f,0,0);

            r_Begin = Vector3.zero;
            r_End = new Vector3(1100 + GameSysInfo.ScreenOffset,0,0);
        }

        SFM_LeftPart.Begin(l_Begin,l_End,0.35f);
        SFM_RightPart.Begin(r_Begin,r_End,0.35f);
	}

	/// <summary>
	/// Rows start at ScreenLeftPos.x + 160 and step by 280. The collider is reset inside the loop
	/// from the total count, so only the last pass counts. With no requests, the collider keeps its
	/// default shape. The label's cap is the fixed number 100.
	/// </summary>
	private void SFM_PanelInit()
	{		
		SFM_FriendMessageList = new List<SFM_ITEM>();
        SFM_MessageListDragPanel.repositionClipping = true;
		SFM_FriendMessageItemParent = new GameObject("parent");
		SFM_FriendMessageItemParent.layer = SFM_FriendMessageParent.layer;
		SFM_FriendMessageItemParent.transform.parent = SFM_FriendMessageParent.transform;
		SFM_FriendMessageItemParent.transform.localPosition = Vector3.zero;
		SFM_ParentCollider = SFM_FriendMessageItemParent.AddComponent<BoxCollider>();
		SFM_FriendMessageItemParent.AddComponent<UIDragPanelContents>();

		float left = GameSysInfo.ScreenLeftPos.x + 20f + 140f;
		SFM_ITEM friendMessage;
		C_BriefPlayer player;
		for (int index = 0; index < mRelationInfo.beFriendRequests.players.Count; ++index)
		{
			player = mRelationInfo.beFriendRequests.players[index];
			
			friendMessage = new SFM_ITEM();
			friendMessage.FriendMessageInfo = player;
			friendMessage.go = HelperTools.NewUI("SP_FriendMessage");
			friendMessage.go.transform.parent = SFM_FriendMessageItemParent.transform;
			friendMessage.go.transform.localPosition = new Vector3(left + 280 * index, 0, 0);
			friendMessage.script = friendMessage.go.GetComponent<M_SFM_FriendMessageBtnScript>() as M_SFM_FriendMessageBtnScript;
            friendMessage.script.Init(player);
			SFM_FriendMessageList.Add(friendMessage);
            int friendMessageCount = mRelationInfo.beFriendRequests.players.Count;
            SFM_ParentCollider.center = new Vector3(left + (friendMessageCount - 1) * 140, 0, 0);
            SFM_ParentCollider.size = new Vector3(friendMessageCount * 280, 392f, 0);
		}

		SFM_FriendMessageNumLabel.text = mRelationInfo.beFriendRequests.players.Count + "/" + 100;
	}

	private void SFM_TweenPosInOutOver()
	{
		switch(SFM_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
            SFM_ClosePanel();
            ReceivePanelOutEvent();
			break;
		}
	}

	private void SFM_BackReponse()
	{
		ExitFriendMessagePanel();
		EnterFuncUIPanel(UI_FUNC_STATE.SocialFriendState);
	}

	private void SFM_FriendResponse(int friendId)
	{
		
	}

	/// <summary>
	/// The outcome arrives in Social_Friend_Accept, which dismisses the wait panel.
	/// </summary>
	private void SFM_AcceptReqResponse(int requestId)
	{
        EnterWaitServerPanel();
        NetSender.instance.SEND_SOCIAL_FRIEND_ACCEPT(requestId);
	}

	private void SFM_RejectReqResponse(int requestId)
	{
        EnterWaitServerPanel();
        NetSender.instance.SEND_SOCIAL_FRIEND_REJECT(requestId);
	}

	private void SFM_RejectAllResponse()
	{
        EnterWaitServerPanel();
        NetSender.instance.SEND_SOCIAL_FRIEND_REJECT_ALL();
	}

	private void SFM_TweenPosFunc()
	{
		SFM_TweenPosInOutOver();
	}

	private void SFM_BackBtnFunc()
	{
		SFM_BackReponse();
	}

	private void SFM_FriendBtnFunc(int friendId)
	{
		SFM_FriendResponse(friendId);
	}

	private void SFM_AcceptReqBtnFunc(int requestId)
	{
		SFM_AcceptReqResponse(requestId);
	}

	private void SFM_RejectReqBtnFunc(int requestId)
	{
		SFM_RejectReqResponse(requestId);
	}

	private void SFM_RejectAllBtnFunc()
	{
		SFM_RejectAllResponse();
	}

	/// <summary>
	/// Result 1 finds the request row by ID. It destroys the row, drops the request from both the
	/// model and the row list, repacks the rows and refreshes the label and badge. Results 2 to 6
	/// each show their own alert text, and any other result only dismisses the wait panel.
	/// </summary>
	private void Social_Friend_Accept(int requestId , int result)
	{
        ExitWaitServerPanel();

        if (result == 1)
        {
            SFM_ITEM SFM_Item = null;
            int index = 0;
            for (int i = 0; i < SFM_FriendMessageList.Count; i++)
            {
                if (SFM_FriendMessageList[i].FriendMessageInfo.ID == requestId)
                {
                    SFM_Item = SFM_FriendMessageList[i];
                    index = i;
                    break;
                }
            }
            if (SFM_Item != null)
            {
                UnityEngine.Object.Destroy(SFM_Item.go);
                mRelationInfo.beFriendRequests.players.Remove(SFM_Item.FriendMessageInfo);
                SFM_FriendMessageList.Remove(SFM_Item);
                RepositeSFMItem();
                SFM_FriendMessageNumLabel.text = mRelationInfo.beFriendRequests.players.Count + "/" + 100;
                UpdateAlertFriendApply();
            }
        }
        else if (result == 2)
        {
            EnterGameAlert(ScriptConfig.GetText(325));
        }
        else if (result == 3)
        {
            EnterGameAlert(ScriptConfig.GetText(326));
        }
        else if (result == 4)
        {
            EnterGameAlert(ScriptConfig.GetText(327));
        }
        else if (result == 5)
        {
            EnterGameAlert(ScriptConfig.GetText(508));
        }
        else if (result == 6)
        {
            EnterGameAlert(ScriptConfig.GetText(109));
        }
    }

	/// <summary>
	/// Works like the accept handler on success, but also resets the drag panel. Non-1 results
	/// dismiss the wait panel silently.
	/// </summary>
	private void Social_Friend_Reject(int requestId , int result)
	{		
        ExitWaitServerPanel();

        if (result == 1)
        {
            SFM_ITEM SFM_Item = null;
            for (int i = 0; i < SFM_FriendMessageList.Count; i++)
            {
                if (SFM_FriendMessageList[i].FriendMessageInfo.ID == requestId)
                {
                    SFM_Item = SFM_FriendMessageList[i];
                    break;
                }
            }
            if (SFM_Item != null)
            {
                UnityEngine.Object.Destroy(SFM_Item.go);
                mRelationInfo.beFriendRequests.players.Remove(SFM_Item.FriendMessageInfo);
                SFM_FriendMessageList.Remove(SFM_Item);
                RepositeSFMItem();
                SFM_FriendMessageNumLabel.text = mRelationInfo.beFriendRequests.players.Count + "/" + 100;
                SFM_MessageListDragPanel.DragPanelReset();
                UpdateAlertFriendApply();
            }
        }
	}

	/// <summary>
	/// Repacks rows to x = -360 + 280·i, keeping each row's y. With 2 rows left, they sit at -360
	/// and -80, and the collider becomes centre -80 and width 560. Because the collider is set
	/// inside the loop, an empty list leaves it unchanged.
	/// </summary>
	private void RepositeSFMItem()
	{
		for (int index = 0; index < SFM_FriendMessageList.Count; ++index)
		{
			Vector3 pos = SFM_FriendMessageList[index].go.transform.localPosition;
			SFM_FriendMessageList[index].go.transform.localPosition = new Vector3(-360 + 280 * index, pos.y, 0);

            pos = SFM_ParentCollider.center;
            SFM_ParentCollider.center = new Vector3(-360 + SFM_FriendMessageList.Count * 140, pos.y, 0);
            pos = SFM_ParentCollider.size;
            SFM_ParentCollider.size = new Vector3(SFM_FriendMessageList.Count * 280, pos.y, 0);
		}
	}

	/// <summary>
	/// The request is always stored. Only the message view gets a new row, placed at left +
	/// 280·(count − 1) with collider height 330. The friend view only refreshes its badge, and
	/// other states see no UI change.
	/// </summary>
	private void Social_Friend_Get_Req(C_BriefPlayer player)
	{
        mRelationInfo.beFriendRequests.players.Add(player);

        if (SF_State == SF_STATE.FriendMessageView)
        {
            int num = mRelationInfo.beFriendRequests.players.Count - 1;
            SFM_ITEM friendMessage = new SFM_ITEM();
            friendMessage.FriendMessageInfo = player;
            friendMessage.go = HelperTools.NewUI("SP_FriendMessage");
            friendMessage.go.transform.parent = SFM_FriendMessageItemParent.transform;
            float left = GameSysInfo.ScreenLeftPos.x + 20f + 140f;
            friendMessage.go.transform.localPosition = new Vector3(left + 280 * num, 0, 0);
            friendMessage.script = friendMessage.go.GetComponent<M_SFM_FriendMessageBtnScript>() as M_SFM_FriendMessageBtnScript;
            friendMessage.script.Init(player);
            SFM_FriendMessageList.Add(friendMessage);
            int friendMessageCount = mRelationInfo.beFriendRequests.players.Count;
            SFM_ParentCollider.center = new Vector3(left + (friendMessageCount - 1) * 140, 0, 0);
            SFM_ParentCollider.size = new Vector3(friendMessageCount * 280, 330f, 0);
            SFM_FriendMessageNumLabel.text = mRelationInfo.beFriendRequests.players.Count + "/" + 100;
        }
		else if (SF_State == SF_STATE.FriendView)
		{
            UpdateAlertFriendApply();
		}
    }

	/// <summary>
	/// On result 1 the stored requests and the rows go, and the label and badge then show zero.
	/// Other results only dismiss the wait panel.
	/// </summary>
	private void Social_Friend_Reject_All(int result)
	{		
        ExitWaitServerPanel();

        if (result == 1)
        {
            mRelationInfo.beFriendRequests.players.Clear();
            // Only the request items are destroyed; the item parent stays for requests that
            // arrive while the message panel is open.
            for (int i = 0; i < SFM_FriendMessageList.Count; i++)
            {
                UnityEngine.Object.Destroy(SFM_FriendMessageList[i].go);
            }
            SFM_FriendMessageList.Clear();
            SFM_FriendMessageNumLabel.text = "0" + "/" + 100;
            UpdateAlertFriendApply();
        }
	}

	/// <summary>
	/// Setting FriendAddView tells the other handlers which social view is on screen.
	/// </summary>
	private void EnterFriendAddPanel()
	{
		SFA_OpenPanel();
		SFA_PanelInOut(true);
		SF_State = SF_STATE.FriendAddView;
	}

	private void ExitFriendAddPanel()
	{
		SFA_PanelInOut(false);
	}	

	private void SFA_OpenPanel()
	{
		SFA_LeftPart.gameObject.SetActive(true);
        SFA_RightPart.gameObject.SetActive(true);
        SFA_PanelInit();
	}

	/// <summary>
	/// Destroys the recommend rows. The Destroy call is handed the recommend parent even when no
	/// list has arrived yet to create one.
	/// </summary>
	private void SFA_ClosePanel()
	{
		SFA_LeftPart.gameObject.SetActive(false);
		SFA_RightPart.gameObject.SetActive(false);
        UnityEngine.Object.Destroy(SFA_FriendRecommendItemParent);
		SF_State = SF_STATE.Null;
	}

	private void SFA_PanelInOut(bool isIn)
	{
        Vector3 l_Begin,l_End,r_Begin,r_End;
        if(isIn)
        {
            SFA_InOutType = UI_INOUT_TYPE.In;

            l_Begin = new Vector3(-450f,0,0);
            l_End = Vector3.zero; 

            r_Begin = new Vector3(1100 + GameSysInfo.ScreenOffset,0,0);
            r_End = Vector3.zero;
        }
        else
        {
            SFA_InOutType = UI_INOUT_TYPE.Out;

            l_Begin = Vector3.zero;
            l_End = new Vector3(-450f,0,0);

            r_Begin = Vector3.zero;
            r_End = new Vector3(1100 + GameSysInfo.ScreenOffset,0,0);
        }

        SFA_LeftPart.Begin(l_Begin,l_End,0.35f);
        SFA_RightPart.Begin(r_Begin,r_End,0.35f);
	}

	/// <summary>
	/// The add input's x is truncated to an integer before use. With ScreenOffset 0 it is -884 plus
	/// SEARCH_CARD_NUM_EACH_PAGE. The label repeats the friend count over the base plus weapon
	/// limit.
	/// </summary>
	private void SFA_PanelInit()
	{
		float x = (int)(-1024 - GameSysInfo.ScreenOffset + 140 + SEARCH_CARD_NUM_EACH_PAGE );
		SFA_FriendAdd.gameObject.transform.localPosition = new Vector3(x, -65f,0);
        SFA_FriendNumLabel.text = mRelationInfo.friends.players.Count + "/" + (mRelationInfo.friendNumLimit + mPlayerInfo.Weapons.WeaponAbility.FriendLimit);
	}

	private void SFA_TweenPosInOutOver()
	{
		switch(SFA_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			SFA_ClosePanel();
            ReceivePanelOutEvent();
			break;
		}
	}

	private void SFA_BackReponse()
	{
		ExitFriendAddPanel();
		EnterFuncUIPanel(UI_FUNC_STATE.SocialFriendState);
	}

	private void SFA_RecommendResponse(int playerId)
	{		
	}

	private void SFA_SendReqResponse(int decideId)
	{
        EnterWaitServerPanel();
		NetSender.instance.SEND_SOCIAL_FRIEND_SEND_REQ(decideId);
	}

	/// <summary>
	/// Sends only when the trimmed input is at most 8 characters, yet sends the untrimmed text.
	/// Longer input does nothing and shows no alert, while an empty input still passes the check.
	/// </summary>
	private void SFA_SendIdName()
	{
        if (SFA_InputLabel.text.Trim().Length <= 8)
        {
            EnterWaitServerPanel();
		    NetSender.instance.SEND_SOCIAL_FRIEND_SEND_REQ(SFA_InputLabel.text);
        }
	}

	private void SFA_RefreshResponse()
	{
		NetSender.instance.SEND_SOCIAL_FRIEND_RECOMMEND_LIST();
	}

	private void SFA_TweenPosFunc()
	{
		SFA_TweenPosInOutOver();
	}

	private void SFA_BackBtnFunc()
	{
		SFA_BackReponse();
	}

	private void SFA_RecommendBtnFunc(int playerId)
	{
		SFA_RecommendResponse(playerId);
	}

	private void SFA_SendReqBtnFunc(int decideId)
	{
		SFA_SendReqResponse(decideId);
	}

	private void SFA_SendIdNameFunc()
	{
		SFA_SendIdName();
	}

	private void SFA_RefreshBtnFunc()
	{
		SFA_RefreshResponse();
	}

	/// <summary>
	/// The old parent is destroyed first, so a refresh replaces the rows rather than adding to
	/// them. A null list leaves no parent at all. Rows start at ScreenLeftPos.x + 305 and are not
	/// kept in any list. The collider is resized per row, so an empty list leaves it at its
	/// default.
	/// </summary>
	private void Social_Friend_Recommend_List(C_BriefPlayers recommendList)
	{		
        UnityEngine.Object.Destroy(SFA_FriendRecommendItemParent);

        if (recommendList != null)
        {
            SFA_FriendRecommendItemParent = new GameObject("parent");
            SFA_FriendRecommendItemParent.layer = SFA_FriendRecommendParent.layer;
            SFA_FriendRecommendItemParent.transform.parent = SFA_FriendRecommendParent.transform;
            SFA_FriendRecommendItemParent.transform.localPosition = Vector3.zero;
            SFA_ParentCollider = SFA_FriendRecommendItemParent.AddComponent<BoxCollider>();
            SFA_FriendRecommendItemParent.AddComponent<UIDragPanelContents>();

            float left = GameSysInfo.ScreenLeftPos.x + 165f + 140f;
            C_BriefPlayer player;
            for (int index = 0; index < recommendList.players.Count; ++index)
            {
                player = recommendList.players[index];

                GameObject go = HelperTools.NewUI("SP_FriendRecommend");
                go.transform.parent = SFA_FriendRecommendItemParent.transform;
                go.transform.localPosition = new Vector3(left + 280 * index, 0, 0);
                M_SFA_RecommendBtnScript script = go.GetComponent<M_SFA_RecommendBtnScript>() as M_SFA_RecommendBtnScript;
                script.Init(player);
                int recommendCount = recommendList.players.Count;
                SFA_ParentCollider.center = new Vector3(left + (recommendCount - 1) * 140, 0, 0);
                SFA_ParentCollider.size = new Vector3(recommendCount * 280, 392f, 0);
            }
        }
	}

    /// <summary>
    /// The result label is hidden every time. A success shows the converted text through the
    /// no-error alert, and every other result uses the error alert.
    /// </summary>
    private void Social_Friend_Send_Req(FRIEND_REQUEST_RESULT_TYPE result)
    {
        ExitWaitServerPanel();
        
        SFA_SendReqResultLabel.gameObject.SetActive(false);

        if (result == FRIEND_REQUEST_RESULT_TYPE.Success)
        {
            EnterGameAlertWithOutError(DataProcessing.ConvertFriendRequestResultType(result));
        }
        else
        {
            EnterGameAlert(DataProcessing.ConvertFriendRequestResultType(result));
        }           
    }

    private void Social_OtherPlayerDetailInfoResponse(C_PvPOpponent opponentInfo)
    {
		otherPlayerDetailPanel.PopUp(opponentInfo);
    }

	private void EnterSocialComradePanel()
	{
		SC_OpenPanel();
		SC_PanelInOut(true);
		SC_State = SC_STATE.ComradeView;
	}

	/// <summary>
	/// Unlike the friend panels, the comrade state is cleared here at once rather than when the
	/// close finishes.
	/// </summary>
	private void ExitSocialComradePanel()
	{
		SC_PanelInOut(false);
		SC_State = SC_STATE.Null;
	}
}
