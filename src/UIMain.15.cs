public partial class UIMain : UnityEngine.MonoBehaviour
{
    //<====================================================社交-战友面板
    private void SC_OpenPanel()
    {
        // Both halves are activated before SC_PanelInit builds the cards, and the apply badge is
        // refreshed last so it reflects the request list as it stands when the panel opens.
        SC_LeftPart.gameObject.SetActive(true);
        SC_RightPart.gameObject.SetActive(true);

        SC_PanelInit();

        UpdateAlertComradeApply();
    }

    private void SC_ClosePanel()
    {
        SC_LeftPart.gameObject.SetActive(false);
        SC_RightPart.gameObject.SetActive(false);

        // Destroying the holder object removes every comrade card under it in one call. The list
        // is then emptied so that Social_Comrade_Entered, Left and Level_Change find no entries
        // for the destroyed cards.
        Destroy(SC_ComradeItemParent);
        SC_ComradeList.Clear();
    }

    private void SC_PanelInOut(bool isIn)
    {
        // The same pair of positions is used both ways. The left part uses x = -450 and zero. The
        // right part uses x = 1100 + ScreenOffset and zero. For In, the offset position is passed
        // as the target and zero as the current position. Out swaps them, so each part retraces
        // the path it took in.
        UnityEngine.Vector3 partLeftTargetPos, partRightTargetPos, partLeftNowPos, partRightNowPos;
        if (isIn)
        {
            // The direction is stored for SC_TweenPosInOutOver, which runs when the slide finishes
            // and tears the panel down only after an Out.
            SC_InOutType = UI_INOUT_TYPE.In;

            partLeftTargetPos = new UnityEngine.Vector3(0 - 450, 0, 0);
            partLeftNowPos = UnityEngine.Vector3.zero;

            partRightTargetPos = new UnityEngine.Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
            partRightNowPos = UnityEngine.Vector3.zero;
        }
        else
        {
            SC_InOutType = UI_INOUT_TYPE.Out;

            partLeftTargetPos = UnityEngine.Vector3.zero;
            partLeftNowPos = new UnityEngine.Vector3(0 - 450, 0, 0);

            partRightTargetPos = UnityEngine.Vector3.zero;
            partRightNowPos = new UnityEngine.Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
        }

        SC_LeftPart.Begin(partLeftTargetPos, partLeftNowPos, 0.35f);
        SC_RightPart.Begin(partRightTargetPos, partRightNowPos, 0.35f);
    }

    private void SC_PanelInit()
    {
        // A fresh list and holder are created on every open, so this must be paired with
        // SC_ClosePanel. Calling it twice without closing would orphan the first holder and its
        // cards.
        SC_ComradeList = new System.Collections.Generic.List<SC_ITEM>();

        SC_ComradeItemParent = new UnityEngine.GameObject("parent");
        SC_ComradeItemParent.layer = SC_ComradeListParent.layer;
        SC_ComradeItemParent.transform.parent = SC_ComradeListParent.transform;
        SC_ComradeItemParent.transform.localPosition = UnityEngine.Vector3.zero;

        // The box collider and UIDragPanelContents on the holder make the whole card strip one
        // draggable area. The collider is resized below to cover exactly the cards that were
        // built.
        SC_ParentCollider = SC_ComradeItemParent.AddComponent<UnityEngine.BoxCollider>();
        SC_ComradeItemParent.AddComponent<UIDragPanelContents>();

        UnityEngine.Vector3 areaLeftPos = GameSysInfo.ScreenLeftPos;
        // Cards are 280 units apart. The first card is centred at the screen's left edge plus 164,
        // and card i sits at pos_x + 280 * i.
        float pos_x = areaLeftPos.x + 24 + 140;

        for (int i = 0; i < mRelationInfo.comrades.players.Count; i++)
        {
            C_BriefPlayer comrade = mRelationInfo.comrades.players[i];

            SC_ITEM item = new SC_ITEM();
            item.ComradeInfo = comrade;

            item.go = HelperTools.NewUI("SP_Comrade");
            item.go.transform.parent = SC_ComradeItemParent.transform;
            item.go.transform.localPosition = new UnityEngine.Vector3(pos_x + 280 * i, 0, 0);
            item.script = item.go.GetComponent<M_SC_ComradeBtnScript>() as M_SC_ComradeBtnScript;
            item.script.Init(comrade);

            SC_ComradeList.Add(item);
        }

        int count = mRelationInfo.comrades.players.Count;
        // With count = 3 the cards sit at pos_x, pos_x + 280 and pos_x + 560. The centre is pos_x
        // + 280 and the width is 840, which spans pos_x - 140 to pos_x + 700, one full card width
        // around each card. With no comrades the width is 0.
        SC_ParentCollider.center = new UnityEngine.Vector3(pos_x + (count - 1) * 140, 0, 0);
        SC_ParentCollider.size = new UnityEngine.Vector3(count * 280, 392, 0);

        // The label shows the current count against Max_Comrade_Num, for example "3/" followed by
        // that maximum.
        SC_ComradeNumLabel.text = mRelationInfo.comrades.players.Count + "/" + Max_Comrade_Num;
    }

    private void UpdateAlertComradeApply()
    {
        //战友申请提醒
        if (mRelationInfo.beComradeRequests.players.Count > 0)
        {
            SC_ApplyAlert.gameObject.SetActive(true);
            SC_ApplyNumLabel.text = "" + mRelationInfo.beComradeRequests.players.Count;
        }
        else
        {
            SC_ApplyAlert.gameObject.SetActive(false);
        }

        UpdateAlertSocial();
    }

    private void SC_TweenPosInOutOver()
    {
        // An In slide needs no follow-up. An Out slide destroys the cards and hides the halves
        // only once the animation has ended, then reports the exit through ReceivePanelOutEvent.
        switch (SC_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                SC_ClosePanel();

                ReceivePanelOutEvent();

                // When the exit was begun from a friend's detail to look up that player's stall,
                // the trade panel opens. Its input label is filled with the friend's ID before the
                // request is sent, because the request reads the ID back from that label text.
                if (ST_Step == ST_STEP.Friend_Detail_Enter_Stall_Find)
                {//进服务器交易
                    EnterSocialTradeOthersPanel();
                    STO_InputLabel.text = FD_Player.ID.ToString();
                    EnterWaitServerPanel();
                    NetSender.instance.SEND_MARKET_STALL_FIND_REQ(STO_InputLabel.text);
                }

                break;
        }
    }

    private void SC_BackReponse()
    {
        // The main function state is entered before the comrade panel slides out. Cleanup happens
        // later, in SC_TweenPosInOutOver.
        EnterFuncUIPanel(UI_FUNC_STATE.MainState);
        ExitSocialComradePanel();
    }

    private void SC_ComradeResponse(int comradeId)
    {
        EnterFriendDetailPanel(comradeId, FD_TYPE.Comrade);
    }

    private void SC_AddComradeResponse()
    {
        // The recommend list is requested after the add panel is entered. The reply,
        // Social_Comrade_Recommend_List, builds its cards under that panel's holder.
        ExitSocialComradePanel();
        EnterFuncUIPanel(UI_FUNC_STATE.SocialComradeAddState);
        NetSender.instance.SEND_SOCIAL_COMRADE_RECOMMEND_LIST();
    }

    private void SC_ApplyProcessResponse()
    {
        ExitSocialComradePanel();
        EnterFuncUIPanel(UI_FUNC_STATE.SocialComradeMessageState);
    }

    //按钮响应
    private void SC_TweenPosFunc()
    {
        SC_TweenPosInOutOver();
    }

    private void SC_BackBtnFunc()
    {
        SC_BackReponse();
    }

    private void SC_ComradeBtnFunc(int comradeId)
    {
        SC_ComradeResponse(comradeId);
    }

    private void SC_AddComradeBtnFunc()
    {
        SC_AddComradeResponse();
    }

    private void SC_ApplyProcessBtnFunc()
    {
        SC_ApplyProcessResponse();
    }

    //网络相应
    private void Social_Comrade_Event_Infos(C_BriefPlayerEventInfos eventInfos)
    {
        // The wait panel is closed before anything else, so it closes even when eventInfos is
        // null.
        ExitWaitServerPanel();

        if (eventInfos != null)
        {
            // Each incoming entry is matched by ID against every comrade, and rank, score and
            // shared score are copied over. There is no break, so duplicate IDs in the comrade
            // list all receive the values. An entry whose ID matches no comrade is ignored.
            for (int i = 0; i < eventInfos.eventInfos.Count; i++)
            {
                for (int j = 0; j < mRelationInfo.comrades.players.Count; j++)
                {
                    if (mRelationInfo.comrades.players[j].ID == eventInfos.eventInfos[i].ID)
                    {
                        mRelationInfo.comrades.players[j].ComradeRank = eventInfos.eventInfos[i].ComradeRank;
                        mRelationInfo.comrades.players[j].ComradeScore = eventInfos.eventInfos[i].ComradeScore;
                        mRelationInfo.comrades.players[j].ComradeSharedScore = eventInfos.eventInfos[i].ComradeSharedScore;
                    }
                }
            }
        }

        // The comrade state is entered only after the data has been merged, so cards built on
        // entry show the updated scores.
        EnterFuncUIPanel(UI_FUNC_STATE.SocialComradeState);
    }

    private void Social_Comrade_Added(C_BriefPlayer bp)
    {
        // The comrade is added to the data whatever panel is showing. A card is added only while
        // the comrade view is up; otherwise SC_PanelInit builds the card on the next open.
        mRelationInfo.comrades.players.Add(bp);

        if (SC_State == SC_STATE.ComradeView)
        {
            // num is the new entry's index in the comrade list. It multiplies the 280-unit spacing
            // from the first card's x, or from -360 when no card exists yet. For example, with the
            // first card at x = 100 and three comrades, num is 2 and the card goes to 100 + 560 =
            // 660.
            int num = mRelationInfo.comrades.players.Count - 1;
            C_BriefPlayer player = bp;
            SC_ITEM item = new SC_ITEM();
            item.ComradeInfo = player;
            item.go = HelperTools.NewUI("SP_Comrade");
            item.go.transform.parent = SC_ComradeItemParent.transform;
            float pos_x = SC_ComradeList.Count == 0 ? -360f : SC_ComradeList[0].go.transform.localPosition.x;
            item.go.transform.localPosition = new UnityEngine.Vector3(pos_x + 280 * num, 0, 0);
            item.script = item.go.GetComponent<M_SC_ComradeBtnScript>() as M_SC_ComradeBtnScript;
            item.script.Init(player);
            SC_ComradeList.Add(item);

            int count = mRelationInfo.comrades.players.Count;
            SC_ParentCollider.center = new UnityEngine.Vector3(pos_x + count * 140, 0, 0);
            SC_ParentCollider.size = new UnityEngine.Vector3(count * 280, 330, 0);

            SC_ComradeNumLabel.text = mRelationInfo.comrades.players.Count + "/" + Max_Comrade_Num;

            // The apply count label is rewritten here from the current request list, but the
            // badge's visibility is left as it is.
            SC_ApplyNumLabel.text = "" + mRelationInfo.beComradeRequests.players.Count;
        }
    }

    private void Social_Comrade_Entered(int comradeId)
    {
        // SC_ComradeList is null until the comrade panel has first been built, so online and
        // offline events before then only skip the card update. Only the first card with a
        // matching ID changes.
        if (SC_ComradeList != null)
        {
            for (int i = 0; i < SC_ComradeList.Count; i++)
            {
                SC_ITEM item = SC_ComradeList[i];
                if (item.ComradeInfo.ID == comradeId)
                {
                    item.script.SetOnline();
                    break;
                }
            }
        }
    }

    private void Social_Comrade_Left(int comradeId)
    {
        if (SC_ComradeList != null)
        {
            for (int i = 0; i < SC_ComradeList.Count; i++)
            {
                SC_ITEM item = SC_ComradeList[i];
                if (item.ComradeInfo.ID == comradeId)
                {
                    // The offline display uses the LeaveTime held on the card's own ComradeInfo.
                    item.script.SetOffline(item.ComradeInfo.LeaveTime);
                    break;
                }
            }
        }
    }

    private void Social_Comrade_Level_Change(int comradeId, int level)
    {
        // The level is written to the data first. The card label is then refreshed from the card's
        // ComradeInfo, and only if the panel's list exists.
        for (int i = 0; i < mRelationInfo.comrades.players.Count; i++)
        {
            if (mRelationInfo.comrades.players[i].ID == comradeId)
            {
                mRelationInfo.comrades.players[i].Level = level;
                break;
            }
        }

        if (SC_ComradeList != null)
        {
            for (int i = 0; i < SC_ComradeList.Count; i++)
            {
                if (SC_ComradeList[i].ComradeInfo.ID == comradeId)
                {
                    SC_ComradeList[i].script.PlayerLevel.text = "" + SC_ComradeList[i].ComradeInfo.Level;
                    break;
                }
            }
        }
    }

    //<====================================================社交-战友申请面板
    private void EnterComradeMessagePanel()
    {
        // The request cards are built and the slide starts first. SC_State then becomes
        // ComradeMessageView, which Social_Comrade_Get_Req checks to decide whether to add a card
        // live.
        SCM_OpenPanel();
        SCM_PanelInOut(true);
        SC_State = SC_STATE.ComradeMessageView;
    }

    private void ExitComradeMessagePanel()
    {
        // The state returns to ComradeView at once, while the cards are destroyed only when the
        // Out slide finishes.
        SCM_PanelInOut(false);
        SC_State = SC_STATE.ComradeView;
    }

    private void SCM_OpenPanel()
    {
        SCM_LeftPart.gameObject.SetActive(true);
        SCM_RightPart.gameObject.SetActive(true);

        SCM_PanelInit();
    }

    private void SCM_ClosePanel()
    {
        SCM_LeftPart.gameObject.SetActive(false);
        SCM_RightPart.gameObject.SetActive(false);

        Destroy(SCM_ComradeMessageItemParent);

        // The list is checked for null because Social_Comrade_Reset_Event_Info can reach here with
        // no list ever built.
        if (SCM_ComradeMessageList != null)
        {
            SCM_ComradeMessageList.Clear();
        }
    }

    private void SCM_PanelInOut(bool isIn)
    {
        UnityEngine.Vector3 partLeftTargetPos, partRightTargetPos, partLeftNowPos, partRightNowPos;
        if (isIn)
        {
            SCM_InOutType = UI_INOUT_TYPE.In;

            partLeftTargetPos = new UnityEngine.Vector3(0 - 450, 0, 0);
            partLeftNowPos = UnityEngine.Vector3.zero;

            partRightTargetPos = new UnityEngine.Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
            partRightNowPos = UnityEngine.Vector3.zero;
        }
        else
        {
            SCM_InOutType = UI_INOUT_TYPE.Out;

            partLeftTargetPos = UnityEngine.Vector3.zero;
            partLeftNowPos = new UnityEngine.Vector3(0 - 450, 0, 0);

            partRightTargetPos = UnityEngine.Vector3.zero;
            partRightNowPos = new UnityEngine.Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
        }

        SCM_LeftPart.Begin(partLeftTargetPos, partLeftNowPos, 0.35f);
        SCM_RightPart.Begin(partRightTargetPos, partRightNowPos, 0.35f);
    }

    private void SCM_PanelInit()
    {
        SCM_ComradeMessageList = new System.Collections.Generic.List<SCM_ITEM>();

        SCM_ComradeMessageItemParent = new UnityEngine.GameObject("parent");
        SCM_ComradeMessageItemParent.layer = SCM_ComradeMessageParent.layer;
        SCM_ComradeMessageItemParent.transform.parent = SCM_ComradeMessageParent.transform;
        SCM_ComradeMessageItemParent.transform.localPosition = UnityEngine.Vector3.zero;

        SCM_ParentCollider = SCM_ComradeMessageItemParent.AddComponent<UnityEngine.BoxCollider>();
        SCM_ComradeMessageItemParent.AddComponent<UIDragPanelContents>();

        UnityEngine.Vector3 areaLeftPos = GameSysInfo.ScreenLeftPos;
        // The request cards use the same layout as the comrade cards, 280 apart, with the first
        // card at the screen's left edge plus 160.
        float pos_x = areaLeftPos.x + 20 + 140;

        for (int i = 0; i < mRelationInfo.beComradeRequests.players.Count; i++)
        {
            C_BriefPlayer message = mRelationInfo.beComradeRequests.players[i];

            SCM_ITEM item = new SCM_ITEM();
            item.ComradeMessageInfo = message;

            item.go = HelperTools.NewUI("SP_ComradeMessage");
            item.go.transform.parent = SCM_ComradeMessageItemParent.transform;
            item.go.transform.localPosition = new UnityEngine.Vector3(pos_x + 280 * i, 0, 0);
            item.script = item.go.GetComponent<M_SCM_ComradeMessageBtnScript>() as M_SCM_ComradeMessageBtnScript;
            item.script.Init(message);

            SCM_ComradeMessageList.Add(item);
        }

        int count = mRelationInfo.beComradeRequests.players.Count;
        // As with the comrade strip, the collider centre pos_x + (count - 1) * 140 and width count
        // * 280 cover all count cards. For example, 2 requests give a centre of pos_x + 140 and a
        // width of 560.
        SCM_ParentCollider.center = new UnityEngine.Vector3(pos_x + (count - 1) * 140, 0, 0);
        SCM_ParentCollider.size = new UnityEngine.Vector3(count * 280, 392, 0);

        // The request count is shown against a fixed 100, and every label update in this section
        // repeats that figure.
        SCM_ComradeMessageNumLabel.text = mRelationInfo.beComradeRequests.players.Count + "/" + 100;
    }

    private void SCM_TweenPosInOutOver()
    {
        switch (SCM_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                SCM_ClosePanel();
                ReceivePanelOutEvent();
                break;
        }
    }

    private void SCM_BackReponse()
    {
        ExitComradeMessagePanel();
        EnterFuncUIPanel(UI_FUNC_STATE.SocialComradeState);
    }

    private void SCM_ComradeResponse(int comradeId)
    {
    }

    private void SCM_AcceptReqResponse(int requestId)
    {
        // The wait panel stays up until Social_Comrade_Accept or Social_Comrade_Reject closes it
        // on the server's reply.
        EnterWaitServerPanel();
        NetSender.instance.SEND_SOCIAL_COMRADE_ACCEPT(requestId);
    }

    private void SCM_RejectReqResponse(int requestId)
    {
        EnterWaitServerPanel();
        NetSender.instance.SEND_SOCIAL_COMRADE_REJECT(requestId);
    }

    private void SCM_RejectAllResponse()
    {
        // The reject-all request is answered by Social_Comrade_Reject_All, which clears every
        // request card on success.
        EnterWaitServerPanel();
        NetSender.instance.SEND_SOCIAL_COMRADE_REJECT_ALL();
    }

    //按钮响应
    private void SCM_TweenPosFunc()
    {
        SCM_TweenPosInOutOver();
    }

    private void SCM_BackBtnFunc()
    {
        SCM_BackReponse();
    }

    private void SCM_ComradeBtnFunc(int comradeId)
    {
        SCM_ComradeResponse(comradeId);
    }

    private void SCM_AcceptReqBtnFunc(int requestId)
    {
        SCM_AcceptReqResponse(requestId);
    }

    private void SCM_RejectReqBtnFunc(int requestId)
    {
        SCM_RejectReqResponse(requestId);
    }

    private void SCM_RejectAllBtnFunc()
    {
        SCM_RejectAllResponse();
    }

    //网络响应
    private void Social_Comrade_Accept(int requestId, int result)
    {
        // Only result 1 changes any state. Results 2 to 6 each show a text loaded by its config
        // id, and any other result just closes the wait panel.
        ExitWaitServerPanel();

        if (result == 1)
        {//添加战友成功
            SCM_ITEM item = null;
            // The request card is found by comparing its player ID with requestId. When no card
            // matches, for example because the panel was never opened, the data and badge are left
            // unchanged.
            for (int i = 0; i < SCM_ComradeMessageList.Count; i++)
            {
                if (SCM_ComradeMessageList[i].ComradeMessageInfo.ID == requestId)
                {
                    item = SCM_ComradeMessageList[i];
                    break;
                }
            }

            if (item != null)
            {
                // The card object is destroyed and the same player object is removed from both the
                // data list and the card list, so the two stay the same length. The count label
                // and badge are then refreshed.
                Destroy(item.go);
                mRelationInfo.beComradeRequests.players.Remove(item.ComradeMessageInfo);
                SCM_ComradeMessageList.Remove(item);

                SCM_ComradeMessageNumLabel.text = mRelationInfo.beComradeRequests.players.Count + "/" + 100;

                UpdateAlertComradeApply();
            }
        }
        else if (result == 2)
        {
            EnterGameAlert(ScriptConfig.GetText(325));
        }
        else if (result == 3)
        {
            EnterGameAlert(ScriptConfig.GetText(328));
        }
        else if (result == 4)
        {
            EnterGameAlert(ScriptConfig.GetText(329));
        }
        else if (result == 5)
        {
            EnterGameAlert(ScriptConfig.GetText(109));
        }
        else if (result == 6)
        {
            EnterGameAlert(ScriptConfig.GetText(507));
        }
    }

    private void Social_Comrade_Reject(int requestId, int result)
    {
        ExitWaitServerPanel();

        if (result == 1)
        {//拒绝申请成功
            // A successful reject takes the same removal path as an accept: the card is found by
            // ID, then the object is destroyed, the entry is dropped from the data and the card
            // list, and the label and badge are refreshed.
            SCM_ITEM item = null;
            for (int i = 0; i < SCM_ComradeMessageList.Count; i++)
            {
                if (SCM_ComradeMessageList[i].ComradeMessageInfo.ID == requestId)
                {
                    item = SCM_ComradeMessageList[i];
                    break;
                }
            }

            if (item != null)
            {
                Destroy(item.go);
                mRelationInfo.beComradeRequests.players.Remove(item.ComradeMessageInfo);
                SCM_ComradeMessageList.Remove(item);

                SCM_ComradeMessageNumLabel.text = mRelationInfo.beComradeRequests.players.Count + "/" + 100;

                UpdateAlertComradeApply();
            }
        }
    }

    private void Social_Comrade_Get_Req(C_BriefPlayer player)
    {
        // The request is always recorded. A card is built only while the request panel is showing,
        // and the badge is refreshed only while the comrade view is showing.
        mRelationInfo.beComradeRequests.players.Add(player);

        if (SC_State == SC_STATE.ComradeMessageView)
        {
            // The new card's index is the last position in the request list, and it is placed from
            // the panel's fixed left start. For example, the third request goes to pos_x + 560.
            int num = mRelationInfo.beComradeRequests.players.Count - 1;
            C_BriefPlayer message = player;
            SCM_ITEM item = new SCM_ITEM();
            item.ComradeMessageInfo = message;
            item.go = HelperTools.NewUI("SP_ComradeMessage");
            item.go.transform.parent = SCM_ComradeMessageItemParent.transform;
            float pos_x = GameSysInfo.ScreenLeftPos.x + 20 + 140;
            item.go.transform.localPosition = new UnityEngine.Vector3(pos_x + 280 * num, 0, 0);
            item.script = item.go.GetComponent<M_SCM_ComradeMessageBtnScript>() as M_SCM_ComradeMessageBtnScript;
            item.script.Init(message);
            SCM_ComradeMessageList.Add(item);

            int count = mRelationInfo.beComradeRequests.players.Count;
            SCM_ParentCollider.center = new UnityEngine.Vector3(pos_x + (count - 1) * 140, 0, 0);
            SCM_ParentCollider.size = new UnityEngine.Vector3(count * 280, 330, 0);

            SCM_ComradeMessageNumLabel.text = mRelationInfo.beComradeRequests.players.Count + "/" + 100;
        }
        else if (SC_State == SC_STATE.ComradeView)
        {
            UpdateAlertComradeApply();
        }
    }

    private void Social_Comrade_Reject_All(int result)
    {
        ExitWaitServerPanel();

        // Only result 1 clears anything. The data is emptied before SCM_PanelInit runs, so the
        // rebuilt panel has a new empty holder, a zero-width collider and a count of 0.
        if (result == 1)
        {
            mRelationInfo.beComradeRequests.players.Clear();
            Destroy(SCM_ComradeMessageItemParent);
            SCM_ComradeMessageList.Clear();
            SCM_ComradeMessageNumLabel.text = "0" + "/" + 100;
            if (SC_State == SC_STATE.ComradeMessageView)
            {
                SCM_PanelInit();
            }

            UpdateAlertComradeApply();
        }
    }

    private void Social_Comrade_Reset_Event_Info(int availableComradeDeleteTimes)
    {
        // The remaining removal count is stored, then both the comrade list and the request list
        // are emptied.
        mRelationInfo.removeComradeNumLeft = availableComradeDeleteTimes;

        mRelationInfo.comrades.players.Clear();
        // The comrade cards are destroyed one by one while their holder is kept, so a later
        // Social_Comrade_Added still has a parent to attach to.
        if (SC_ComradeList != null && SC_ComradeList.Count > 0)
        {
            for (int i = 0; i < SC_ComradeList.Count; i++)
            {
                Destroy(SC_ComradeList[i].go);
            }
            SC_ComradeList.Clear();
            SC_ComradeNumLabel.text = "0/" + Max_Comrade_Num;
        }

        mRelationInfo.beComradeRequests.players.Clear();
        // The request holder is destroyed only when it exists, and the request label is reset to
        // "0/100" either way.
        if (SCM_ComradeMessageItemParent != null)
        {
            Destroy(SCM_ComradeMessageItemParent);
        }
        if (SCM_ComradeMessageList != null)
        {
            SCM_ComradeMessageList.Clear();
        }
        SCM_ComradeMessageNumLabel.text = "0" + "/" + 100;

        // The badge is refreshed once both lists are empty, which hides it.
        UpdateAlertComradeApply();
    }

    //<====================================================社交-添加战友面板
    private void EnterComradeAddPanel()
    {
        // The add panel follows the same pattern as the others: build, slide in, then mark
        // ComradeAddView as the current SC_State.
        SCA_OpenPanel();
        SCA_PanelInOut(true);
        SC_State = SC_STATE.ComradeAddView;
    }

    private void ExitComradeAddPanel()
    {
        SCA_PanelInOut(false);
        SC_State = SC_STATE.ComradeView;
    }

    private void SCA_OpenPanel()
    {
        SCA_LeftPart.gameObject.SetActive(true);
        SCA_RightPart.gameObject.SetActive(true);

        SCA_PanelInit();
    }

    private void SCA_ClosePanel()
    {
        SCA_LeftPart.gameObject.SetActive(false);
        SCA_RightPart.gameObject.SetActive(false);

        // Only the recommend card holder is destroyed. The add panel keeps no list of cards, so
        // nothing else needs clearing.
        Destroy(SCA_ComradeRecommendItemParent);
    }

    private void SCA_PanelInOut(bool isIn)
    {
        UnityEngine.Vector3 partLeftTargetPos, partRightTargetPos, partLeftNowPos, partRightNowPos;
        if (isIn)
        {
            SCA_InOutType = UI_INOUT_TYPE.In;

            partLeftTargetPos = new UnityEngine.Vector3(0 - 450, 0, 0);
            partLeftNowPos = UnityEngine.Vector3.zero;

            partRightTargetPos = new UnityEngine.Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
            partRightNowPos = UnityEngine.Vector3.zero;
        }
        else
        {
            SCA_InOutType = UI_INOUT_TYPE.Out;

            partLeftTargetPos = UnityEngine.Vector3.zero;
            partLeftNowPos = new UnityEngine.Vector3(0 - 450, 0, 0);

            partRightTargetPos = UnityEngine.Vector3.zero;
            partRightNowPos = new UnityEngine.Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
        }

        SCA_LeftPart.Begin(partLeftTargetPos, partLeftNowPos, 0.35f);
        SCA_RightPart.Begin(partRightTargetPos, partRightNowPos, 0.35f);
    }

    private void SCA_PanelInit()
    {
        // The comrade count is shown against Max_Comrade_Num, matching the comrade panel's label.
        SCA_ComradeNumLabel.text = mRelationInfo.comrades.players.Count + "/" + Max_Comrade_Num;

        // The add control's x is derived from ScreenOffset and SEARCH_CARD_NUM_EACH_PAGE. Its y is
        // fixed at -65.
        SCA_ComradeAdd.gameObject.transform.localPosition = new UnityEngine.Vector3(0 - 1024 - GameSysInfo.ScreenOffset
                                                                                    + 140 + SEARCH_CARD_NUM_EACH_PAGE, -65, 0);
    }

    private void SCA_TweenPosInOutOver()
    {
        switch (SCA_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                SCA_ClosePanel();
                ReceivePanelOutEvent();
                break;
        }
    }

    private void SCA_BackReponse()
    {
        ExitComradeAddPanel();
        EnterFuncUIPanel(UI_FUNC_STATE.SocialComradeState);
    }

    private void SCA_RecommendResponse(int playerId)
    {
    }

    private void SCA_SendReqResponse(int decideId)
    {
        EnterWaitServerPanel();
        NetSender.instance.SEND_SOCIAL_COMRADE_SEND_REQ(decideId);
    }

    private void SCA_SendIdName()
    {
        // The request is sent only when the trimmed input has at most 8 characters. Longer input
        // does nothing, with no alert and no wait panel.
        if (SCA_InputLabel.text.Trim().Length <= 8)
        {
            EnterWaitServerPanel();
            NetSender.instance.SEND_SOCIAL_COMRADE_SEND_REQ(SCA_InputLabel.text);
        }
    }

    private void SCA_RefreshResponse()
    {
        // No wait panel is shown for a refresh. The reply rebuilds the recommend cards in place.
        NetSender.instance.SEND_SOCIAL_COMRADE_RECOMMEND_LIST();
    }

    //按钮响应
    private void SCA_TweenPosFunc()
    {
        SCA_TweenPosInOutOver();
    }

    private void SCA_BackBtnFunc()
    {
        SCA_BackReponse();
    }

    private void SCA_RecommendBtnFunc(int playerId)
    {
        SCA_RecommendResponse(playerId);
    }

    private void SCA_SendReqBtnFunc(int decideId)
    {
        SCA_SendReqResponse(decideId);
    }

    private void SCA_SendIdNameFunc()
    {
        SCA_SendIdName();
    }

    private void SCA_RefreshBtnFunc()
    {
        SCA_RefreshResponse();
    }

    //网络响应
    private void Social_Comrade_Recommend_List(C_BriefPlayers recommendList)
    {
        // The previous holder and all its cards are destroyed first, so each reply replaces the
        // strip. When the reply is null, no new holder is created and the strip stays empty.
        Destroy(SCA_ComradeRecommendItemParent);

        if (recommendList != null)
        {
            SCA_ComradeRecommendItemParent = new UnityEngine.GameObject("parent");
            SCA_ComradeRecommendItemParent.layer = SCA_ComradeRecommendParent.layer;
            SCA_ComradeRecommendItemParent.transform.parent = SCA_ComradeRecommendParent.transform;
            SCA_ComradeRecommendItemParent.transform.localPosition = UnityEngine.Vector3.zero;

            SCA_ParentCollider = SCA_ComradeRecommendItemParent.AddComponent<UnityEngine.BoxCollider>();
            SCA_ComradeRecommendItemParent.AddComponent<UIDragPanelContents>();

            UnityEngine.Vector3 areaLeftPos = GameSysInfo.ScreenLeftPos;
            // Recommend cards start further right than the other strips, at the screen's left edge
            // plus 305, with the same 280 spacing.
            float pos_x = areaLeftPos.x + 165 + 140;

            for (int i = 0; i < recommendList.players.Count; i++)
            {
                C_BriefPlayer recomend = recommendList.players[i];

                UnityEngine.GameObject go = HelperTools.NewUI("SP_ComradeRecommend");
                go.transform.parent = SCA_ComradeRecommendItemParent.transform;
                go.transform.localPosition = new UnityEngine.Vector3(pos_x + 280 * i, 0, 0);
                M_SCA_RecommendBtnScript script = go.GetComponent<M_SCA_RecommendBtnScript>() as M_SCA_RecommendBtnScript;
                script.Init(recomend);

                // The collider is recomputed on every pass with the same values, so its final size
                // covers count cards. For example, 4 cards give a width of 1120 centred at pos_x +
                // 420.
                int count = recommendList.players.Count;
                SCA_ParentCollider.center = new UnityEngine.Vector3(pos_x + (count - 1) * 140, 0, 0);
                SCA_ParentCollider.size = new UnityEngine.Vector3(count * 280, 392, 0);
            }
        }
    }

    private void Social_Comrade_Send_Req(int result)
    {
        ExitWaitServerPanel();
        // The inline result label is hidden, and the outcome is shown as an alert instead. Result
        // 1 uses the no-error alert and every other result uses the error alert, with the text
        // from GetComradeSendReqResultText.
        SCA_SendReqResultLabel.gameObject.SetActive(false);        

        if (result == 1)
        {
            EnterGameAlertWithOutError(GetComradeSendReqResultText(result));
        }
        else
        {
            EnterGameAlert(GetComradeSendReqResultText(result));
        }
    }

    //<====================================================社交-邮件面板
    private void EnterSocialMailPanel()
    {
        SM_OpenPanel();
        SM_PanelInOut(true);
    }

    private void ExitSocialMailPanel()
    {
        SM_PanelInOut(false);
    }

    private void SM_OpenPanel()
    {
        SM_LeftPart.gameObject.SetActive(true);
        SM_RightPart.gameObject.SetActive(true);

        // SM_PanelOpened is set only after the mail cards exist, and it is cleared again in
        // SM_ClosePanel.
        SM_PanelInit();
        SM_PanelOpened = true;

        UpdateAlertMail();
    }

    private void UpdateAlertMail()
    {
        // Each mail group has its own badge, hidden at zero unread and otherwise showing the
        // unread count.
        if (mMailNumInfo.UnreadSystemMailNum == 0)
        {
            SM_SystemMailAlert.gameObject.SetActive(false);
        }
        else
        {
            SM_SystemMailAlert.gameObject.SetActive(true);
            SM_SystemMailNumLabel.text = "" + mMailNumInfo.UnreadSystemMailNum;
        }

        if (mMailNumInfo.UnreadUserMailNum == 0)
        {
            SM_UserMailAlert.gameObject.SetActive(false);
        }
        else
        {
            SM_UserMailAlert.gameObject.SetActive(true);
            SM_UserMailNumLabel.text = "" + mMailNumInfo.UnreadUserMailNum;
        }
    }

    private void SM_ClosePanel()
    {
        SM_LeftPart.gameObject.SetActive(false);
        SM_RightPart.gameObject.SetActive(false);

        // The mail card holder is destroyed and the list is emptied, mirroring SM_PanelInit, which
        // must run again before the list is used.
        Destroy(SM_MailItemParent);
        SM_MailList.Clear();

        SM_PanelOpened = false;
    }

    private void SM_PanelInOut(bool isIn)
    {
        UnityEngine.Vector3 partLeftTargetPos, partRightTargetPos, partLeftNowPos, partRightNowPos;
        if (isIn)
        {
            SM_InOutType = UI_INOUT_TYPE.In;

            partLeftTargetPos = new UnityEngine.Vector3(0 - 450, 0, 0);
            partLeftNowPos = UnityEngine.Vector3.zero;

            partRightTargetPos = new UnityEngine.Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
            partRightNowPos = UnityEngine.Vector3.zero;
        }
        else
        {
            SM_InOutType = UI_INOUT_TYPE.Out;

            partLeftTargetPos = UnityEngine.Vector3.zero;
            partLeftNowPos = new UnityEngine.Vector3(0 - 450, 0, 0);

            partRightTargetPos = UnityEngine.Vector3.zero;
            partRightNowPos = new UnityEngine.Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
        }

        SM_LeftPart.Begin(partLeftTargetPos, partLeftNowPos, 0.35f);
        SM_RightPart.Begin(partRightTargetPos, partRightNowPos, 0.35f);
    }

    private void SM_PanelInit()
    {
        SM_MailList = new System.Collections.Generic.List<SM_ITEM>();

        SM_MailItemParent = new UnityEngine.GameObject("parent");
        SM_MailItemParent.layer = SM_MailListParent.layer;
        SM_MailItemParent.transform.parent = SM_MailListParent.transform;
        SM_MailItemParent.transform.localPosition = UnityEngine.Vector3.zero;

        SM_ParentCollider = SM_MailItemParent.AddComponent<UnityEngine.BoxCollider>();
        SM_MailItemParent.AddComponent<UIDragPanelContents>();

        UnityEngine.Vector3 areaLeftPos = GameSysInfo.ScreenLeftPos;
        // Mail cards use the same layout as the request cards: a left start of +160, 280 between
        // cards, and a collider covering count cards.
        float pos_x = areaLeftPos.x + 20 + 140;

        for (int i = 0; i < mMailInfo.MailList.Count; i++)
        {
            C_MailBrief mail = mMailInfo.MailList[i];

            SM_ITEM item = new SM_ITEM();
            item.MailBriefInfo = mail;

            item.go = HelperTools.NewUI("SP_Mail");
            item.go.transform.parent = SM_MailItemParent.transform;
            item.go.transform.localPosition = new UnityEngine.Vector3(pos_x + 280 * i, 0, 0);
            item.script = item.go.GetComponent<M_SM_MailBtnScript>() as M_SM_MailBtnScript;
            item.script.Init(mail);

            SM_MailList.Add(item);
        }

        int count = mMailInfo.MailList.Count;
        SM_ParentCollider.center = new UnityEngine.Vector3(pos_x + (count - 1) * 140, 0, 0);
        SM_ParentCollider.size = new UnityEngine.Vector3(count * 280, 392, 0);

        // Type groups 0 and 1 produce the same "count/100" label. Any other TypeGroup leaves the
        // label as it was.
        if (mMailInfo.TypeGroup == 0)
        {
            SM_MailNumLabel.text = mMailInfo.MailList.Count + "/" + 100;
        }
        else if (mMailInfo.TypeGroup == 1)
        {
            SM_MailNumLabel.text = mMailInfo.MailList.Count + "/" + 100;
        }
    }

    private void SM_SystemMailResponse()
    {
        EnterWaitServerPanel();
        // Argument 0 asks for the system mail list and argument 1 asks for the user mail list. The
        // wait panel stays up until the reply closes it.
        NetSender.instance.SEND_MAIL_GET_LIST(0);
    }

    private void SM_UserMailResponse()
    {
        EnterWaitServerPanel();
        NetSender.instance.SEND_MAIL_GET_LIST(1);
    }

    private void SM_RemoveAllReadedResponse()
    {
        EnterWaitServerPanel();
        // Only the group currently on show, mMailInfo.TypeGroup, is cleared of read mail.
        NetSender.instance.SEND_MAIL_REMOVE_ALL_READED(mMailInfo.TypeGroup);
    }

    private void SM_TweenPosInOutOver()
    {
        switch (SM_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                SM_ClosePanel();
                ReceivePanelOutEvent();
                break;
        }
    }

    private void SM_BackResponse()
    {
        EnterFuncUIPanel(UI_FUNC_STATE.MainState);
        ExitSocialMailPanel();
    }

    private void SM_MailResponse(long mailId)
    {
        EnterWaitServerPanel();
        // The requested mail's ID is stored in SMR_MailId before the request goes out, so it is
        // already set when the reply arrives.
        SMR_MailId = mailId;
        NetSender.instance.SEND_MAIL_INFO(mMailInfo.TypeGroup, mailId);
    }

    private void SM_DeleteResponse(long mailId)
    {
        // Deletion is refused with an alert when a mail with this ID has a reward whose status is
        // not yet Gotten. Otherwise the remove request is sent for the current type group.
        for (int i = 0; i < mMailInfo.MailList.Count; i++)
        {
            if (mMailInfo.MailList[i].MailID == mailId)
            {
                if (mMailInfo.MailList[i].Status != MAIL_STATUS_TYPE.Gotten && mMailInfo.MailList[i].HasReward)
                {
                    EnterGameAlert(ScriptConfig.GetText(330));
                    return;
                }
            }
        }

        EnterWaitServerPanel();
        NetSender.instance.SEND_MAIL_REMOVE(mMailInfo.TypeGroup, mailId);
    }
}
