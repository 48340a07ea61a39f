/*
 * Runs a group of secondary menu panels and the shared pop-ups used throughout the main UI:
 * referee invitations, the item bag, the notice list, coupons, settings, daily sign-in, seasons,
 * character creation, confirm and alert dialogs, buying with diamonds, and the reward pop-up. Most
 * actions follow one round trip: a button handler validates input, shows the wait spinner and
 * sends a request through NetSender, and a matching server handler hides the spinner and updates
 * the cached data and the UI. List panels are rebuilt from scratch each time by destroying a
 * runtime "parent" object and laying out new children on a grid, then sizing a BoxCollider so NGUI
 * can drag the list. Modal dialogs share GC_Collider to block input underneath and push an exit
 * action onto the return-button stack, which their exit methods pop again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;


public partial class UIMain : MonoBehaviour
{

    #region SI SocialInvitationPanel

    /// <summary>
    /// A referee can be set only while mInvitationInfo.RefreeName is still empty, and the trimmed
    /// input must be at most 8 characters. Empty input gets its own alert (341), while an
    /// already-set referee or an over-long ID gets alert 109. The length limit is measured on the
    /// trimmed text, but the empty check and the value that is sent both use the raw label text.
    /// </summary>
    private void SI_AddRefereeResponse()
    {
        if (mInvitationInfo.RefreeName == string.Empty && SI_InputLabel.text.Trim().Length <= 8)
        {
                       if (SI_InputLabel.text.Length > 0)
    			{
            EnterWaitServerPanel();
            // The reply comes back in Invitation_Set_Referee, which hides the wait spinner again.
            NetSender.instance.SEND_INVITATION_SET_REFEREE(SI_InputLabel.text);
            }else{
            	EnterGameAlert(ScriptConfig.GetText(341));
            }
        }
        else
        {
            EnterGameAlert(ScriptConfig.GetText(109));
        }
    }

    /// <summary>
    /// These small handlers are the UI hooks for the panel; each one forwards to its Response
    /// method without changing anything.
    /// </summary>
    private void SI_TweenPosFunc()
    {
        SI_TweenPosInOutOver();
    }

    private void SI_BackBtnFunc()
    {
        SI_BackResponse();
    }

    private bool SI_InviteBtnFunc( int seriesId)
    {
        return SI_InviteResponse(seriesId);
    }

    private void SI_AddRefereeBtnFunc()
    {
        SI_AddRefereeResponse();
    }

    #endregion

    #region Invitation

    /// <summary>
    /// Handles the server reply with invitation data. It caches the reply, counts the status
    /// entries equal to 2 and sends that count to Invitation_Num_Change for the social badge. For
    /// example, statuses [2, 1, 2] give a count of 2. It then opens the social panel if it is
    /// closed, or refreshes the panel in place if it is already open.
    /// </summary>
    private void Invitation_Info(C_Invitation invitationInfo)
    {
        mInvitationInfo = invitationInfo;
        int count = 0;
        for (int i = 0; i < mInvitationInfo.Status.Count; i++)
        {
            if (mInvitationInfo.Status[i].Status == 2)
            {
                count++;
            }
        }

        Invitation_Num_Change(count);

        // The spinner is hidden before any panel change, so a reply to SI_AddRefereeResponse or
        // Invitation_Reward ends its wait state.
        ExitWaitServerPanel();


        if (!SI_PanelOpened)
        {
            EnterFuncUIPanel(UI_FUNC_STATE.SocialInvitationState);
        }
        else
        {
            ChangeInvitationInfo();
        }
    }



    /// <summary>
    /// Result 1 means success. Results 2, 3 and 4 each show a different alert text, and any other
    /// value only hides the spinner.
    /// </summary>
    private void Invitation_Set_Referee(C_InvitationSetRefreeResult setRefreeResult)
    {
        int result = setRefreeResult.result;
        string refereeID = setRefreeResult.refereeID;
        ExitWaitServerPanel();


        if (result == 1)
        {
            // Writing the name into the cache makes SI_AddRefereeResponse reject any later
            // attempt.
            mInvitationInfo.RefreeName = refereeID;
            SI_Info.text = ScriptConfig.ScriptDict[211].Description;
            SI_InputLabel.text = refereeID;
            // Removes the collider on the ID input object so NGUI no longer sends it touches,
            // which locks the field after success.
            BoxCollider bc = SI_IDNameInput.GetComponent<BoxCollider>();
            if (bc != null)
            {
                Destroy(bc.collider);
            }
            // Hides the add-referee button by turning off the parent of its background sprite.
            SI_AddRefereeBtnBg.transform.parent.gameObject.SetActive(false);
            SI_AddRefereeBtnBg.spriteName = "GreyBtnBg";
            
            // Stored in a field because AfterRewardPanelPopUpGameAlert has no parameters. That
            // method is handed to the reward panel as its follow-up action and needs the name.
            refereeNameCache = refereeID;
            
            EnterReceiveAwardPanel(setRefreeResult.reward, AfterRewardPanelPopUpGameAlert);
            
        }
        else if (result == 2)
        {
            EnterGameAlert(ScriptConfig.GetText(110));
        }
        else if (result == 3)
        {
            EnterGameAlert(ScriptConfig.GetText(209));
        }
        else if (result == 4)
        {
        	EnterGameAlert(ScriptConfig.GetText(504));
        }
    }

	/// <summary>
	/// Puts the cached referee name into text 210 and shows it with the alert variant that plays no
	/// error sound.
	/// </summary>
	private void AfterRewardPanelPopUpGameAlert(){
		    EnterGameAlertWithOutError(string.Format(ScriptConfig.ScriptDict[210].Description, refereeNameCache));
	}

    /// <summary>
    /// After a reward is claimed, this requests the invitation info again so Invitation_Info
    /// recounts the badge, then shows the reward pop-up and refreshes the alert sub-buttons.
    /// </summary>
    private void Invitation_Reward(C_Reward reward)
    {
        ExitWaitServerPanel();

        NetSender.instance.SEND_INVITATION_GET_INFO();
        EnterReceiveAwardPanel(reward, null);
        AlertSubBtnInit();
    }

    /// <summary>
    /// Caches the count in mInvitationNumInfo and redraws the social alert from it.
    /// </summary>
    private void Invitation_Num_Change(int rewardNum)
    {
        mInvitationNumInfo = rewardNum;
        UpdateAlertSocial();
    }

    #endregion

    #region Other Panel

    /// <summary>
    /// Operation IDs 1 to 5 map to panels. Only 3 (achievements) needs a server round trip first,
    /// and any other ID does nothing.
    /// </summary>
    private void OpenOtherPanel(int operateID)
    {
        switch (operateID)
        {
            case 1:
                EnterFuncUIPanel(UI_FUNC_STATE.OptionItemBag);
                break;
            case 2:
                EnterFuncUIPanel(UI_FUNC_STATE.OptionSetting);
                break;
            case 3:
                EnterWaitServerPanel();
                NetSender.instance.SEND_ACHIEVEMENT_GET_INFO();
                break;
            case 4:
                EnterFuncUIPanel(UI_FUNC_STATE.OptionSeason);
                break;
            case 5:
                GameMain.instance.OpenSDKCenter();
                break;
        }
    }

    #endregion

    #region Item

    /// <summary>
    /// OPI_PanelInOut has an empty body, so entering and leaving come down to OPI_OpenPanel and
    /// OPI_ClosePanel.
    /// </summary>
    private void EnterItemPanel()
    {
        OPI_OpenPanel();
        OPI_PanelInOut(true);
    }

    private void ExitItemPanel()
    {
        OPI_PanelInOut(false);
        OPI_ClosePanel();
    }

    private void OPI_OpenPanel()
    {
        OPI_CenterPart.gameObject.SetActive(true);
        OPI_PanelInit();
    }

    private void OPI_ClosePanel()
    {
        OPI_CenterPart.gameObject.SetActive(false);
        // Destroys the runtime list root so the next opening builds the list again from player
        // data.
        Destroy(OPI_ItemItemParent);
    }

    private void OPI_PanelInOut(bool isIn)
    {
    }

    private void OPI_PanelInit()
    {
        ChangeItemList();
    }

    /// <summary>
    /// Rebuilds the item grid from mPlayerInfo.Items. Only items with Num &gt; 0 get a slot, so
    /// skipped items leave no gaps. Slots fill two columns at x = -190 and x = 190, with rows 150
    /// apart starting at y = 160. For example, slot 0 goes to (-190, 160), slot 1 to (190, 160) and
    /// slot 2 to (-190, 10). An item whose ID is missing from ItemConfig.ItemDict still takes a
    /// slot but keeps the prefab's default labels.
    /// </summary>
    private void ChangeItemList()
    {
        // Unity's Destroy waits until the end of the frame. The new root is a separate object, so
        // old and new entries are never parented together.
        Destroy(OPI_ItemItemParent);

        OPI_ItemItemParent = new GameObject("parent");
        // The new root copies the list parent's layer so the UI camera renders its children and
        // casts touches against them.
        OPI_ItemItemParent.layer = OPI_ItemListParent.layer;
        OPI_ItemItemParent.transform.parent = OPI_ItemListParent.transform;
        OPI_ItemItemParent.transform.localPosition = Vector3.zero;
        // The BoxCollider together with UIDragPanelContents lets a drag anywhere over the list
        // scroll the drag panel.
        OPI_ParentCollider = OPI_ItemItemParent.AddComponent<BoxCollider>();
        OPI_ItemItemParent.AddComponent<UIDragPanelContents>();

        int ctrTmp = 0;
        for (int i = 0; i < mPlayerInfo.Items.Items.Count; i++)
        {
            C_Item itemTmp = mPlayerInfo.Items.Items[i];

            if (itemTmp.Num > 0)
            {
               
                GameObject itemObj = HelperTools.NewUI("OPI_Item");
                itemObj.transform.parent = OPI_ItemItemParent.transform;
                int xPos = (ctrTmp % 2 == 0 ? -190 : 190);
                int yCounter = ctrTmp / 2;
                itemObj.transform.localPosition = new Vector3(xPos, -150 * yCounter + 160, 0);
                M_OPI_ItemScript ItemManager = itemObj.GetComponent<M_OPI_ItemScript>();

                if (ItemConfig.ItemDict.ContainsKey(itemTmp.ItemID))
                {
                    ItemConfig.ITEM itemXml = ItemConfig.ItemDict[itemTmp.ItemID];
                    ItemManager.ItemName.text = itemXml.Name;
                    ItemManager.ItemDesc.text = itemXml.Description;
                    ItemManager.ItemIcon.spriteName = itemXml.Icon;
                    ItemManager.ItemNum.text = itemTmp.Num.ToString();
                }
                ctrTmp++;
            }
        }

        // The collider covers ctrTmp / 2 + 1 rows. For 3 items that gives rows = 2, center y =
        // -140 + 160 = 20 and height 2 * 140 + 140 = 420. An even count adds one extra row, so 4
        // items also give rows = 3.
        int rows = ctrTmp / 2 + 1;
        OPI_ParentCollider.center = new Vector3(0,-rows*70 + 160,0);
        OPI_ParentCollider.size = new Vector3(760,rows*140+140,0);
        // Resetting after the collider is resized starts the scroll again from the top of the new
        // content.
        OPI_ItemListPanel.DragPanelReset();
    }

    public void OPI_CloseBtnFunc()
    {
        EnterFuncUIPanel(UI_FUNC_STATE.MainState);
    }

    #endregion

    #region OP Notice

    private void EnterNoticePanel()
    {
        OPN_OpenPanel();
        OPN_PanelInOut(true);
    }

    private void ExitNoticePanel()
    {
        OPN_PanelInOut(false);
        OPN_ClosePanel();
    }

    private void OPN_OpenPanel()
    {
        OPN_CenterPart.gameObject.SetActive(true);
        OPN_PanelInit();
    }

    private void OPN_ClosePanel()
    {
        OPN_CenterPart.gameObject.SetActive(false);
        Destroy(OPN_NoticeItemParent);
    }

    private void OPN_PanelInOut(bool isIn)
    {
    }

    private void OPN_PanelInit()
    {
        ChangeNoticeList();
    }

    /// <summary>
    /// Rebuilds the notice list from GameData.instance.WorldNotice as a single column, with notice
    /// i at y = 250 - 140 * i. For 3 notices the rows sit at 250, 110 and -30, and the collider
    /// gets center 250 - 210 = 40 and height 3 * 140 + 140 = 560.
    /// </summary>
    private void ChangeNoticeList()
    {
        Destroy(OPN_NoticeItemParent);

        OPN_NoticeItemParent = new GameObject("parent");
        OPN_NoticeItemParent.layer = OPN_NoticeListParent.layer;
        OPN_NoticeItemParent.transform.parent = OPN_NoticeListParent.transform;
        OPN_NoticeItemParent.transform.localPosition = Vector3.zero;
        OPN_ParentCollider = OPN_NoticeItemParent.AddComponent<BoxCollider>();
        OPN_NoticeItemParent.AddComponent<UIDragPanelContents>();

        for (int i = 0; i < GameData.instance.WorldNotice.Notices.Count; i++)
        {
            C_Notice noticeTmp = GameData.instance.WorldNotice.Notices[i];
            GameObject noticeObj = HelperTools.NewUI("OPN_Notice");
            noticeObj.transform.parent = OPN_NoticeItemParent.transform;
            noticeObj.transform.localPosition = new Vector3(0, -(float)140 * i + 250, 0);
            M_OPN_ItemPanelScript ComManager = noticeObj.GetComponent<M_OPN_ItemPanelScript>();
            ComManager.ApplyInfo(noticeTmp);
        }

		int rows = GameData.instance.WorldNotice.Notices.Count ;
		OPN_ParentCollider.center = new Vector3(0,-rows*70 + 250,0);
		OPN_ParentCollider.size = new Vector3( 800,rows*140+140,0);
        
        OPN_NoticeListPanel.DragPanelReset();
    }

    private void OPN_NoticeResponse(int noticeID)
    {
        EnterNoticeDetailPanel(noticeID);
    }

    public void OPN_CloseBtnFunc()
    {
        EnterFuncUIPanel(UI_FUNC_STATE.MainState);
    }

    #endregion

    #region OP Announcement

    public void OPA_CloseBtnResponse()
    {
        OPA_CloseBtnFunc();
    }
    
    /// <summary>
    /// Only hides the description overlay; the UI state does not change, unlike OPA_CloseBtnFunc.
    /// </summary>
    public void ARDES_CloseBtnResponse()
    {
        ARDES_CloseBtnFunc();
    }

    public void OPA_CloseBtnFunc()
    {
        EnterFuncUIPanel(UI_FUNC_STATE.MainState);
    }
    
    public void ARDES_CloseBtnFunc()
    {
        AR_CenterDescription.SetActive(false);
    }
    #endregion

    #region OP Notice

    /// <summary>
    /// Notice buttons call this with their ID, which goes through OPN_NoticeResponse to the detail
    /// panel.
    /// </summary>
    public void OPN_NoticeBtnFunc(int noticeID)
    {
        OPN_NoticeResponse(noticeID);
    }

    #endregion

    #region OP Coupon

    /// <summary>
    /// Scales the coupon panel from 0.9 to full size over 0.15 s after turning it on.
    /// </summary>
    private void EnterCouponPanel()
    {
        OPC_CenterPart.gameObject.SetActive(true);
        OPC_CenterPart.Begin(new Vector3(0.9f, 0.9f, 1f), new Vector3(1, 1, 1), 0.15f);
    }

    private void ExitCouponPanel()
    {
        // Hands CouponPanelAfterTweenOut to the tween as its finish action before the shrink
        // starts, so the panel is turned off after the shrink and does not disappear at once.
        OPC_CenterPart.triggerActionWhenFinished = CouponPanelAfterTweenOut;
        OPC_CenterPart.Begin(new Vector3(1, 1, 1), new Vector3(0.95f, 0.95f, 1f), 0.15f);
    }
    
    private void CouponPanelAfterTweenOut()
    {
    	OPC_CenterPart.gameObject.SetActive(false);
    }

    /// <summary>
    /// Throttles redeem attempts with GameTimeManager.Local_MS. A new request needs more than 5000
    /// ms since the last one that was sent. For example, with lastCouponMS = 10000, a press at
    /// 15000 is rejected and one at 15001 passes. Codes shorter than 8 characters are refused
    /// without restarting the cooldown, because lastCouponMS is only updated when a request
    /// actually goes out.
    /// </summary>
    private void OPC_ConfirmResponse()
    {
        if (GameTimeManager.instance.Local_MS > lastCouponMS + 5000)
        {
            if (OPC_InputLabel.text.Length >= 8)
            {
            	lastCouponMS = GameTimeManager.instance.Local_MS;
                EnterWaitServerPanel();
                NetSender.instance.SEND_COUPON_GET_REWARD(OPC_InputLabel.text);
            }
            else
            {
                EnterGameAlert(ScriptConfig.GetText(342));
            }
        }
        else
        {
            EnterGameAlert(ScriptConfig.GetText(343));
        }
    }

    private void OPC_CloseBtnFunc()
    {
        EnterFuncUIPanel(UI_FUNC_STATE.MainState);
    }

    private void OPC_ConfirmBtnFunc()
    {
        OPC_ConfirmResponse();
    }

    #endregion

    #region First Charge & Limit Discount

    /// <summary>
    /// Each of these pop-up panels is opened with the cache field that belongs to it, and closing
    /// is left to the panel object.
    /// </summary>
    private void EnterFirstChargePanel()
    {
        theFirstChargePanel.PopUp(rechargeStaticInfoCache);
    }

    private void ExitFirstChargePanel()
    {
        theFirstChargePanel.Close();
    }

    #endregion

    #region Secret Shop

    private void EnterSecretShopPanel()
    {
        theSecretShopPanel.PopUp(secretStoreCache);
    }

    private void ExitSecretShopPanel()
    {
        theSecretShopPanel.Close();
    }

    #endregion

    #region Vitality

    private void EnterVitalityPanel()
    {
        theVitalityPanel.PopUp(vitalityInfoCache);
    }

    private void ExitVitalityPanel()
    {
        theVitalityPanel.Close();
    }

    #endregion

    #region Time Limited Activity

    /// <summary>
    /// The three entry points share one panel object and differ only in the info they pass to
    /// PopUp.
    /// </summary>
    private void EnterTimeLimitPanelExchange()
    {
        theTimeLimitActivityPanel.PopUp(TLAExchangeInfo);
    }

    private void EnterTimeLimitPanelRecharge()
    {
        theTimeLimitActivityPanel.PopUp(TLARechargeInfo);
    }

    private void EnterTimeLimitPanelSecKill()
    {
        theTimeLimitActivityPanel.PopUp(TLASecKillInfo);
    }

    private void ExitTimeLimitPanel()
    {
        theTimeLimitActivityPanel.Close();
    }

    #endregion

    #region OP Setting

    private void EnterSettingPanel()
    {
        OPS_CenterPart.gameObject.SetActive(true);
        OPS_CenterPart.Begin(new Vector3(0.9f, 0.9f, 1f), new Vector3(1, 1, 1), 0.15f);
    }

    private void ExitSettingPanel()
    {
        OPS_CenterPart.triggerActionWhenFinished = SettingPanelAfterTweenOut;
        OPS_CenterPart.Begin(new Vector3(1, 1, 1), new Vector3(0.95f, 0.95f, 1f), 0.15f);
    }

    private void SettingPanelAfterTweenOut()
    {
        OPS_CenterPart.gameObject.SetActive(false);
    }

    /// <summary>
    /// The checkbox values are applied only when the panel closes. Music mute follows its checkbox
    /// directly, and sound volume becomes 0 when the SE checkbox is checked and 1 otherwise.
    /// </summary>
    private void OPS_CloseBtnFunc()
    {
    	MusicManager.instance.BG_Audio.mute = musicIsMuteCheckBox.isChecked;
    	NGUITools.soundVolume = SEIsMuteCheckBox.isChecked? 0: 1;
        EnterFuncUIPanel(UI_FUNC_STATE.MainState);
    }

    #endregion

    #region Achievement

    private void EnterAchievementPanel()
    {
        theAchievementPanel.PopUp(achievementInfoCache);
    }

    private void ExitAchievementPanel()
    {
        theAchievementPanel.Close();
    }

    #endregion

    #region Season

    /// <summary>
    /// The season panel is not shown here; Handle_SeasonNotice opens it once the server reply has
    /// filled GameData.instance.SeasonNotice.
    /// </summary>
    private void EnterSeasonPanel()
    {
    	EnterWaitServerPanel();
        NetSender.instance.Send_SeasonNoticeRequest();
    }
    
    public void Handle_SeasonNotice(){
    	
    	ExitWaitServerPanel();
    	
    	// An ID of -1 sends the UI back to MainState with alert 566 instead of opening the panel.
    	if(GameData.instance.SeasonNotice.seasonNotice.ID == -1)
    	{
    		EnterFuncUIPanel(UI_FUNC_STATE.MainState);
    		EnterGameAlert(ScriptConfig.GetText(566));
            return;
    	}else{
    		theSeasonPanel.PopUp();
    	}
    }

    private void ExitSeasonPanel()
    {
        theSeasonPanel.Close();
    }

    #endregion

    #region ContSign

    private void ContSign_ComponentInit()
    {
    }

    private void EnterContSignPanel()
    {
        ContSign_OpenPanel();
    }

    private void ExitContSignPanel()
    {
        ContSign_ClosePanel();
    }

    private void ContSign_OpenPanel()
    {
        ContSign_CenterPart.gameObject.SetActive(true);
        ContSign_PanelInit();
    }

    private void ContSign_ClosePanel()
    {
        ContSign_CenterPart.gameObject.SetActive(false);
    }

    private void ContSign_PanelInit()
    {
        ChangeRewardList();
    }

    /// <summary>
    /// Rebuilds the sign-in reward grid: five columns 147 apart starting at x = -294, and rows 147
    /// apart going down from y = 140. Reward i = 7, for example, lands in column 2 and row 1, at
    /// (0, -7). Card rewards show the hero border and icon. Every other type shows the item icon,
    /// and gold and crystal are given the fixed item IDs 6 and 7 with the Item type.
    /// </summary>
    private void ChangeRewardList()
    {
        Destroy(ContSign_RewardItemParent);

        ContSign_DescLabel.text = String.Format( ScriptConfig.ScriptDict[111].Description, mPlayerInfo.ContSign.SignNum);
        
        ContSign_RewardItemParent = new GameObject("parent");
        ContSign_RewardItemParent.layer = ContSign_RewardListParent.layer;
        ContSign_RewardItemParent.transform.parent = ContSign_RewardListParent.transform;
        ContSign_RewardItemParent.transform.localPosition = Vector3.zero;
        ContSign_RewardParentCollider = ContSign_RewardItemParent.AddComponent<BoxCollider>();
        ContSign_RewardItemParent.AddComponent<UIDragPanelContents>();

        for (int i = 0; i < mPlayerInfo.ContSign.Rewards.Count; i++)
        {
            C_RewardItem itemTmp = mPlayerInfo.ContSign.Rewards[i];
            GameObject rewardObj = HelperTools.NewUI("ContSign_Reward");
            rewardObj.transform.parent = ContSign_RewardItemParent.transform;
            rewardObj.transform.localPosition = new Vector3(-294 + (i % 5) * 147, 140 - (i / 5) * 147, 0);
            M_ContSign_RewardBtnScript ComManager = rewardObj.GetComponent<M_ContSign_RewardBtnScript>();
            if (itemTmp.Type == REWARD_ITEM_TYPE.Card)
            {
                ComManager.RewardHeroBorder.gameObject.SetActive(true);
                ComManager.RewardHeroIcon.gameObject.SetActive(true);
                ComManager.RewardItemBorder.gameObject.SetActive(false);
                ComManager.RewardItemIcon.gameObject.SetActive(false);
                ComManager.RewardHeroBorder.spriteName = DataProcessing.GetCardBorderName(itemTmp.ID);
                ComManager.RewardHeroIcon.spriteName =  DataProcessing.GetCardIcon(itemTmp.ID);
                ComManager.RewardItemNumLabel.text = itemTmp.Num.ToString();
                ComManager.itemID = itemTmp.ID;
                ComManager.type = UIGeneralItem.UIGeneralItemType.Card;
            }
            else
            {
                ComManager.RewardHeroBorder.gameObject.SetActive(false);
                ComManager.RewardHeroIcon.gameObject.SetActive(false);
                ComManager.RewardItemBorder.gameObject.SetActive(true);
                ComManager.RewardItemIcon.gameObject.SetActive(true);
                ComManager.RewardItemNumLabel.text = itemTmp.Num.ToString();

                if (itemTmp.Type == REWARD_ITEM_TYPE.Item)
                {
                    ComManager.RewardItemIcon.spriteName = ItemConfig.ItemDict[itemTmp.ID].Icon;
                    ComManager.itemID = itemTmp.ID;
                    ComManager.type = UIGeneralItem.UIGeneralItemType.Item;
                }
                else if (itemTmp.Type == REWARD_ITEM_TYPE.Gold)
                {
                    ComManager.RewardItemIcon.spriteName = "gold";
                    ComManager.itemID = 6;
                    ComManager.type = UIGeneralItem.UIGeneralItemType.Item;
                }
                else if (itemTmp.Type == REWARD_ITEM_TYPE.Crystal)
                {
                    ComManager.RewardItemIcon.spriteName = "crystal";
                    ComManager.itemID = 7;
                    ComManager.type = UIGeneralItem.UIGeneralItemType.Item;
                }
                else if (itemTmp.Type == REWARD_ITEM_TYPE.Diamond)
                {
                    ComManager.RewardItemIcon.spriteName = "diamond";
                }
            }

            // Slots with an index below SignNum show the gotten mark. The slot equal to SignNum is
            // the next one to claim. Later slots show neither mark.
            if (mPlayerInfo.ContSign.SignNum > i)
            {
                ComManager.RewardGotten.gameObject.SetActive(true);
                ComManager.RewardSelected.gameObject.SetActive(false);
            }
            else if (mPlayerInfo.ContSign.SignNum == i)
            {
                ComManager.RewardGotten.gameObject.SetActive(false);
                ComManager.RewardSelected.gameObject.SetActive(false);
                // Today's number is (Local_MS + Jetlag) divided by One_Day using integer division.
                // Two times within the same One_Day window give the same number, so signing opens
                // again only after that window boundary is crossed.
                int nowDay = (int) ((GameTimeManager.instance.Local_MS + GameTimeManager.Jetlag)/(GameTimeManager.One_Day));
                if (nowDay > mPlayerInfo.ContSign.LastSignDay)
                {
                    ComManager.RewardSelected.gameObject.SetActive(true);
                    // The main-panel sign-in alert and arrow are only touched when some slot index
                    // equals SignNum. Once every reward is signed, they keep their previous state.
                    MP_EtcContSignAlert.gameObject.SetActive(true);
                    MP_EtcArrowAlert.gameObject.SetActive(true);
                }
                else
                {
                    MP_EtcContSignAlert.gameObject.SetActive(false);
                    MP_EtcArrowAlert.gameObject.SetActive(false);
                }
            }
            else
            {
                ComManager.RewardGotten.gameObject.SetActive(false);
                ComManager.RewardSelected.gameObject.SetActive(false);
            }
        }

        // Row count uses integer division by 5. For 10 rewards, row = 2, center y = 140 - 73 = 67
        // and height 294; for 7 rewards, row = 1.
        int row = mPlayerInfo.ContSign.Rewards.Count / 5;
        ContSign_RewardParentCollider.center = new Vector3(0, 140 - (row - 1) * 73, 0);
        ContSign_RewardParentCollider.size = new Vector3(720, row * 147, 0);
    }

    /// <summary>
    /// Sends the sign request only when today's number is greater than LastSignDay; otherwise the
    /// press does nothing.
    /// </summary>
    private void ContSign_RewardResponse()
    {
        int nowDay = (int)((GameTimeManager.instance.Local_MS + GameTimeManager.Jetlag) / (GameTimeManager.One_Day));
        if (nowDay > mPlayerInfo.ContSign.LastSignDay)
        {
            EnterWaitServerPanel();
            NetSender.instance.SEND_CONTSIGN_SIGN();
        }
    }
    
    /// <summary>
    /// Applies the same day test as ContSign_RewardResponse without sending anything, so other code
    /// can ask whether a claim is available.
    /// </summary>
    public bool CheckContSignCanClaimRewardInAdvance()
    {
        int nowDay = (int)((GameTimeManager.instance.Local_MS + GameTimeManager.Jetlag) / (GameTimeManager.One_Day));
        if (nowDay > mPlayerInfo.ContSign.LastSignDay)
        {
           return true;
        }
        return false;
    }

    /// <summary>
    /// Receives fresh sign-in data, replaces the cached copy, refreshes the alert and rebuilds the
    /// grid. It does not hide the spinner; ContSign_Sign does that when the reward reply arrives.
    /// </summary>
    private void ContSign(C_ContSign contSign)
    {
        mPlayerInfo.ContSign = contSign;
        UpdateAlertContSign();
        ContSign_PanelInit();
    }

    private void ContSign_Sign(C_Reward reward)
    {
        ExitWaitServerPanel();

        EnterReceiveAwardPanel(reward, null);
    }
    #endregion

    #region ContSign Func

    public void ContSign_CloseBtnFunc()
    {
        EnterFuncUIPanel(UI_FUNC_STATE.MainState);
    }

    public void ContSign_RewardBtnFunc()
    {
        ContSign_RewardResponse();
    }

    #endregion

    #region UICreateChar

    private void CreateCharUIInit()
    {
        // Places the left and right halves of the character-creation screen at the screen-edge
        // positions from GameSysInfo.
        CC_LeftPart.transform.localPosition = GameSysInfo.ScreenLeftPos;
        CC_RightPart.transform.localPosition = GameSysInfo.ScreenRightPos;
    }

    private void EnterCreateCharUI()
    {
        ShowHideMainPanel(false);
        CC_CreateChar.Init();
    }

    private void Server_CreateCharError()
    {
        ExitWaitServerPanel();
        EnterGameAlert(ScriptConfig.GetText(112));
    }

    private void Server_CreateCharFinish()
    { 
        ExitWaitServerPanel();
        CC_CreateChar.CC_CreateCharFinish();
    }
    #endregion
    #region UICreateCharFunc

    /// <summary>
    /// Names must be 2 to 8 characters long and pass the keyword filter before the request is sent.
    /// The reply arrives in Server_CreateCharFinish or Server_CreateCharError, and both hide the
    /// spinner.
    /// </summary>
    private void CC_CreateCharFunc(string name, bool isMale)
    {
        if (name.Length > 8 || name.Length < 2)
        {
            EnterGameAlert(ScriptConfig.GetText(236));
            return;
        }
        if(KeywordsFilterManager.Instance.ContainIllegalityWords(name))
        {
        	EnterGameAlert(ScriptConfig.GetText(237));
        	return;
        }
        EnterWaitServerPanel();
        NetSender.instance.SEND_CREATECHAR(name, isMale);
    }

    #endregion

    #region UIGameWait && GameAlert

    /// <summary>
    /// Every server request in this class is wrapped between this call and ExitWaitServerPanel in
    /// the matching reply handler.
    /// </summary>
    public void EnterWaitServerPanel()
    {
        GameWait.StartGameWait();
    }

    public void ExitWaitServerPanel()
    {
        GameWait.EndGameWait();
    }

    #region EnterGameConfirm

    /// <summary>
    /// The shorter overloads fall back to button texts 238 and 239 and a null cancel action.
    /// </summary>
    public void EnterGameConfirm(string tips, Action confirmAcion)
    {
        EnterGameConfirm(tips, confirmAcion, null);
    }

    public void EnterGameConfirm(string tips, Action confirmAcion, Action cancelAction)
    {
        EnterGameConfirm(tips, ScriptConfig.GetText(238), ScriptConfig.GetText(239), confirmAcion, cancelAction);
    }

    /// <summary>
    /// Shows the confirm dialog above the shared input-blocking collider and pushes ExitGameConfirm
    /// onto the return-button stack, so the back button also dismisses it.
    /// </summary>
    public void EnterGameConfirm(string tips, string confirmText, string cancelText, Action confirmAcion, Action cancelAction)
    {
        GC_Collider.SetActive(true);
        GameConfirm.SetActive(true);
        GC_MessageLabel.text = tips;
        GC_ConfirmTextLabel.text = confirmText;
        GC_CancelTextLabel.text = cancelText;
        GC_ConfirmAction = confirmAcion;
        GC_CancelAction = cancelAction;
        instance.PushFirstOfAllReturnBtnAction(ExitGameConfirm);
    }

    private void ExitGameConfirm()
    {
        // The stack entry is popped without being run, because this method is already the
        // dismissal and running it again is not needed.
        instance.PopFirstOfAllReturnBtnActionAndNotExecute();
        GC_Collider.SetActive(false);
        GameConfirm.SetActive(false);
    }

    /// <summary>
    /// If the store is open, it is closed first and then the UI switches to the recharge state. The
    /// diamond-shortage confirm in UD_TweenInOutOver uses this method as its confirm action.
    /// </summary>
    private void EnterChargePanel()
    {
        if (Store_PanelOpened)
        {
            SD_ClosePanel();
            ExitStorePanel();
        }

        EnterFuncUIPanel(UI_FUNC_STATE.RechargeState);
    }

    #endregion EnterGameConfirm

    #region GC Func

    /// <summary>
    /// The dialog is hidden before the action runs, so an action that opens another confirm or
    /// alert is not hidden again right away by ExitGameConfirm.
    /// </summary>
    private void GC_ConfirmBtnFunc()
    {
        ExitGameConfirm();
        if (GC_ConfirmAction != null)
        {
            GC_ConfirmAction();
        }
    }

    private void GC_CancelBtnFunc()
    {
        ExitGameConfirm();
        if (GC_CancelAction != null)
        {
            GC_CancelAction();
        }
    }

    #endregion GC Func

    #region EnterGameAlert

    /// <summary>
    /// Plays the error clip and then shows the same alert as EnterGameAlertWithOutError.
    /// </summary>
    public void EnterGameAlert( string tips)
    {
   	 	NGUITools.PlaySound(errorAudioClip);
        EnterGameAlertWithOutError(tips);
    }
    
    public void EnterGameAlertWithOutError( string tips)
    {
        // GC_Collider is shared with the confirm and diamond dialogs, so closing any one of them
        // turns it off for all.
        GC_Collider.SetActive(true);
        GameAlert.SetActive(true);
        GA_MessageLabel.text = tips;
        instance.PushFirstOfAllReturnBtnAction(ExitGameAlert);
    }

    private void ExitGameAlert()
    {
        GC_Collider.SetActive(false);
        GameAlert.SetActive(false);
        instance.PopFirstOfAllReturnBtnActionAndNotExecute();
    }

    #endregion EnterGameAlert

    #region GA Func

    private void GA_ConfirmBtnFunc()
    {
        ExitGameAlert();
    }

    #endregion GA Func

    #endregion

    #region UseDiamond UD

    /// <summary>
    /// Starts a buy-with-diamonds flow. useType picks a fixed item, UD_Action is kept to run once
    /// the server confirms the exchange, and the panel tweens in.
    /// </summary>
    public void EnterUseDiamondPanel(int useType, Action action)
    {
        UD_UseType = useType;
        UD_Action = action;
        UD_OpenPanel();
        UD_PanelInOut(true);
    }

    private void ExitUseDiamondPanel()
    {
        // A value of 1 means a plain close, so the switch in UD_TweenInOutOver does nothing extra
        // after the panel shrinks.
        UD_ToType = 1;
        UD_PanelInOut(false);
    }

    private void UD_OpenPanel()
    {
        GC_Collider.SetActive(true);
        UseDiamond.gameObject.SetActive(true);
        UD_PanelInit();
    }

    private void UD_ClosePanel()
    {
        GC_Collider.SetActive(false);
        UseDiamond.gameObject.SetActive(false);
    }

    /// <summary>
    /// useType values 1 to 5 each map to one fixed ItemConfig.ItemDict key. The chosen item's name,
    /// price and name again are passed in that order as the fill-in values for text 344.
    /// </summary>
    private void UD_PanelInit()
    {
        UD_Item = null;
        switch (UD_UseType)
        {
            case 1:
                UD_Item = ItemConfig.ItemDict[4];
                break;
            case 2:
                UD_Item = ItemConfig.ItemDict[2];
                break;
            case 3:
           		UD_Item = ItemConfig.ItemDict[11];
                break;
            case 4:
                UD_Item = ItemConfig.ItemDict[5];
                break;
            case 5:
                UD_Item = ItemConfig.ItemDict[8];
                break;
        }

        List<string> dic = new List<string>() { UD_Item.Name, UD_Item.Price.ToString(), UD_Item.Name };

        UD_Tips.text = ScriptConfig.GetText(344, dic);
    }
    
    /// <summary>
    /// Opening uses BounceIn from 0.9 to 1 and closing uses EaseOut from 1 to 0.9, both over 0.15
    /// s. UD_InOutType records the direction so UD_TweenInOutOver knows which tween has finished.
    /// </summary>
    private void UD_PanelInOut(bool isIn)
    {
        Vector3 fromScale, toScale;
        UIBaseTween.Method method;
        if (isIn)
        {
            UD_InOutType = UI_INOUT_TYPE.In;
            fromScale = new Vector3(0.9f, 0.9f, 1);
            toScale = new Vector3(1, 1, 1);
            method = UIBaseTween.Method.BounceIn;
        }
        else
        {
            UD_InOutType = UI_INOUT_TYPE.Out;
            fromScale = new Vector3(1, 1, 1);
            toScale = new Vector3(0.9f, 0.9f, 1);
            method = UIBaseTween.Method.EaseOut;
        }

        UseDiamond.Begin(fromScale, toScale, 0.15f, method);
    }

    /// <summary>
    /// Only the end of a closing tween does any work: it hides the panel and then acts on
    /// UD_ToType.
    /// </summary>
    private void UD_TweenInOutOver()
    {
        switch (UD_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                UD_ClosePanel();
                switch (UD_ToType)
                {
                    case 1: //关闭面板
                        break;
                    case 2: //钻石不足
                        // Not enough diamonds: this offers the recharge panel through a confirm
                        // dialog, with no cancel action.
                        EnterGameConfirm(ScriptConfig.GetText(216), ScriptConfig.GetText(217), ScriptConfig.GetText(218), EnterChargePanel, null);
                        break;
                    case 3: //使用
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// GameData.instance.ConsumeDiamond decides the path. On success the exchange request for one
    /// unit is sent and UD_ToType is set to 3; on failure UD_ToType is set to 2. Either way the
    /// panel tweens out.
    /// </summary>
    private void UD_ConfirmResponse()
    {
        if (GameData.instance.ConsumeDiamond(UD_Item.Price))
        {
            UD_ToType = 3;
            EnterWaitServerPanel();
            NetSender.instance.SEND_STORE_EXCHANGE(UD_Item.ID, 1);
        }
        else
        {
            UD_ToType = 2;
        }
        UD_PanelInOut(false);
    }

    private void UD_CancelResponse()
    {
        ExitUseDiamondPanel();
    }

    private void UD_UseItemAction()
    {
        if (UD_Action != null)
        {
            UD_Action();
        }
    }

    #region UD Server

    /// <summary>
    /// Runs when the store exchange result arrives and passes control to the action the caller gave
    /// to EnterUseDiamondPanel.
    /// </summary>
    private void UD_Server_StoreExchange()
    {
        UD_UseItemAction();
    }

    #endregion UD Server

    #region UD Func

    private void UD_TweenScaleFunc()
    {
        UD_TweenInOutOver();
    }

    private void UD_ConfirmBtnFunc()
    {
        UD_ConfirmResponse();
    }

    private void UD_CancelBtnFunc()
    {
        UD_CancelResponse();
    }

    #endregion UD Func

    #endregion

    #region ReceiveAward RA

    /// <summary>
    /// The shorter overloads fill in default title 544 and a null action.
    /// </summary>
    private void EnterReceiveAwardPanel(C_Reward reward, Action action)
    {
        EnterReceiveAwardPanel(ScriptConfig.GetText(544), reward, action);
    }

    public void EnterReceiveAwardPanel(string title, C_Reward reward)
    {
        EnterReceiveAwardPanel(title, reward, null);
    }

    /// <summary>
    /// The reward and action are cached in fields because RA_PanelInit and the later close steps
    /// read them after this call returns.
    /// </summary>
    public void EnterReceiveAwardPanel(string title, C_Reward reward, Action action)
    {
        RA_Title.text = title;
        RA_Reward = reward;
        RA_Action = action;
        RA_OpenPanel();
        RA_PanelInOut(true);
    }

    private void ExitReceiveAwardPanel()
    {
        RA_PanelInOut(false);
    }

    private void RA_OpenPanel()
    {
        RA_Collider.SetActive(true);
        ReceiveAward.gameObject.SetActive(true);
        RA_PanelInit();
    }

    private void RA_ClosePanel()
    {
        RA_Collider.SetActive(false);
        ReceiveAward.gameObject.SetActive(false);
    }
    
    
    
    /// <summary>
    /// When no tween is running, opening plays the quest clip and tweens from 0.9 to 1, and closing
    /// tweens from 1 to 0.95, both over 0.25 s. If a tween is still running while the panel is in
    /// the In state, RA_PanelOut is queued as the finish action so the close starts after the
    /// opening ends. A close request during a closing tween is ignored.
    /// </summary>
    private void RA_PanelInOut(bool isIn)
    {
        Vector3 fromScale, toScale;
        UIBaseTween.Method method;
        if (isIn && !ReceiveAward.InTween)
        {
            NGUITools.PlaySound(finisheQuestAudioClip);
            RA_InOutType = UI_INOUT_TYPE.In;
            fromScale = new Vector3(0.9f, 0.9f, 1);
            toScale = new Vector3(1, 1, 1);
            method = UIBaseTween.Method.BounceIn;
            ReceiveAward.Begin(fromScale, toScale, 0.25f,method);
        }
        else if (!ReceiveAward.InTween)
        {
            RA_InOutType = UI_INOUT_TYPE.Out;
            fromScale = new Vector3(1, 1, 1);
            toScale = new Vector3(0.95f, 0.95f, 1);
            method = UIBaseTween.Method.EaseOut;
            ReceiveAward.Begin(fromScale, toScale, 0.25f,method);
        }
        else if (RA_InOutType == UI_INOUT_TYPE.In)
        {
            ReceiveAward.triggerActionWhenFinished = RA_PanelOut;
            return;
        }
    }

    /// <summary>
    /// This is the queued close: it sets the Out state itself and runs the same shrink as the
    /// normal close path.
    /// </summary>
    private void RA_PanelOut()
    {
        Debug.LogWarning("RA_PanelOut");
        RA_InOutType = UI_INOUT_TYPE.Out;
        ReceiveAward.Begin(new Vector3(1, 1, 1), new Vector3(0.95f, 0.95f, 1), 0.25f, UIBaseTween.Method.EaseOut);
    }
    

    /// <summary>
    /// Each opening starts from the first reward item, so RA_Reward.Items needs at least one entry
    /// because index 0 is read directly.
    /// </summary>
    private void RA_PanelInit()
    {
        RA_Index = 0;
        RA_SetAward(RA_Reward.Items[RA_Index]);
    }

    #endregion

}
