/*
 * Runs the social mail screens: the scrolling row of mail briefs and the panel for reading one
 * mail. Server replies arrive through the Mail_* handlers, which update the shared mMailInfo list
 * or SMR_MailInfo, close the wait panel that requests open, and then rebuild or refresh the UI.
 * Reading a mail goes from the list to the Mail_Info reply, then into the read state. The read
 * panel slides with SMR_PanelInOut and is torn down in SMR_TweenPosInOutOver only once its outward
 * slide ends.
 */
using UnityEngine;

public partial class UIMain
{
    /// <summary>
    /// Rebuilds the mail row from MailList. The old item parent is destroyed with all its children,
    /// and a fresh parent gets a BoxCollider and UIDragPanelContents. Items are not updated in
    /// place, so call this after any change to MailList.
    /// </summary>
    private void ChangeMailList()
    {
        this.SM_MailList.Clear();
        Destroy(this.SM_MailItemParent);
        this.SM_MailItemParent = new GameObject("parent");
        this.SM_MailItemParent.layer = this.SM_MailListParent.layer;
        this.SM_MailItemParent.transform.parent = this.SM_MailListParent.transform;
        this.SM_MailItemParent.transform.localPosition = Vector3.zero;
        this.SM_ParentCollider = (BoxCollider)this.SM_MailItemParent.AddComponent<BoxCollider>();
        this.SM_MailItemParent.AddComponent<UIDragPanelContents>();
        float startPos = GameSysInfo.ScreenLeftPos.x + 20 + 140;


        for (int i = 0; i < this.mMailInfo.MailList.Count; i++)
        {
            C_MailBrief mail = this.mMailInfo.MailList[i];
            UIMain.SM_ITEM mailItem = new UIMain.SM_ITEM();
            mailItem.MailBriefInfo = mail;
            mailItem.go = HelperTools.NewUI("SP_Mail");
            mailItem.go.transform.parent = this.SM_MailItemParent.transform;
            mailItem.go.transform.localPosition = new Vector3(startPos + 280 * i, 0, 0);
            mailItem.script = mailItem.go.GetComponent<M_SM_MailBtnScript>();
            mailItem.script.Init(mail);
            this.SM_MailList.Add(mailItem);
        }
        int n = this.mMailInfo.MailList.Count;
        // The collider is centered between the first and last item and is n slots of 280 wide. For
        // n = 3 the items sit at startPos, +280 and +560, giving a center of startPos + 280 and a
        // width of 840. An empty list gives a zero-width collider at startPos - 140.
        SM_ParentCollider.center = new Vector3(startPos + (n - 1) * 140, 0, 0);
        SM_ParentCollider.size = new Vector3(n * 280, 392, 0);
        // Both type groups show the count over 100, and any other TypeGroup leaves the label as it
        // was.
        if (this.mMailInfo.TypeGroup == 0)
        {
            this.SM_MailNumLabel.text = this.mMailInfo.MailList.Count + "/" + 100;
        }
        else if (this.mMailInfo.TypeGroup == 1)
        {
            this.SM_MailNumLabel.text = this.mMailInfo.MailList.Count + "/" + 100;
        }
    }

    /// <summary>
    /// The button and tween callbacks below only forward to the methods that do the work.
    /// </summary>
    private void SM_TweenPosFunc()
    {
        this.SM_TweenPosInOutOver();
    }

    private void SM_BackBtnFunc()
    {
        this.SM_BackResponse();
    }

    private void SM_UserMailBtnFunc()
    {
        this.SM_UserMailResponse();
    }

    private void SM_SystemMailBtnFunc()
    {
        this.SM_SystemMailResponse();
    }

    private void SM_MailBtnFunc(long mailId)
    {
        this.SM_MailResponse(mailId);
    }

    private void SM_DeleteBtnFunc(long mailId)
    {
        this.SM_DeleteResponse(mailId);
    }

    private void SM_RemoveAllReadedBtnFunc()
    {
        this.SM_RemoveAllReadedResponse();
    }

    private void Mail_Num_Change(C_MailNum mailNum)
    {
        this.mMailNumInfo = mailNum;
        this.UpdateAlertSocial();
    }

    /// <summary>
    /// Sorts the new list newest first before anything reads it. If SM_PanelOpened is false it
    /// enters the mail state, and otherwise it rebuilds the row in place.
    /// </summary>
    private void Mail_List(C_MailList mailList)
    {
        this.mMailInfo = mailList;
        this.mMailInfo.MailList.Sort(MailBrief_Sort);
        this.ExitWaitServerPanel();

        if (!this.SM_PanelOpened)
        {
            this.EnterFuncUIPanel(UI_FUNC_STATE.SocialMailState);
        }
        else
        {
            this.ChangeMailList();
        }
    }

    /// <summary>
    /// After closing the wait panel, a reply for a type group other than the displayed one changes
    /// nothing. Only the first mail with a matching id is removed, and only then are the row and
    /// alert refreshed. The break stops the loop on a list whose indices just shifted.
    /// </summary>
    private void Mail_Remove(int typeGroup, long mailId)
    {
        this.ExitWaitServerPanel();
        if (typeGroup == this.mMailInfo.TypeGroup)
        {
            for (int i = 0; i < this.mMailInfo.MailList.Count; i++)
            {
                if (this.mMailInfo.MailList[i].MailID == mailId)
                {
                    this.mMailInfo.MailList.RemoveAt(i);
                    this.ChangeMailList();
                    this.UpdateAlertMail();
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Drops mails whose reward was taken and reward-less mails already read. Unread mails, and
    /// read mails with an untaken reward, stay. The row is rebuilt even when the type group does
    /// not match.
    /// </summary>
    private void Mail_Remove_All_Readed(int typeGroup, int result)
    {
        this.ExitWaitServerPanel();
        if (typeGroup == this.mMailInfo.TypeGroup)
        {
            // Walking from the end keeps RemoveAt from shifting entries not yet visited. A forward
            // loop would skip the entry after each removal.
            for (int i = this.mMailInfo.MailList.Count - 1; i >= 0; i--)
            {
                if (this.mMailInfo.MailList[i].HasReward && this.mMailInfo.MailList[i].Status == MAIL_STATUS_TYPE.Gotten)
                {
                    this.mMailInfo.MailList.RemoveAt(i);
                }
                else if (!this.mMailInfo.MailList[i].HasReward && this.mMailInfo.MailList[i].Status == MAIL_STATUS_TYPE.Readed)
                {
                    this.mMailInfo.MailList.RemoveAt(i);
                }
            }
        }
        this.ChangeMailList();
    }

    /// <summary>
    /// Puts later SendTime first: for send times 100 and 200, b.CompareTo(a) sorts 200 ahead of
    /// 100.
    /// </summary>
    private static int MailBrief_Sort(C_MailBrief a, C_MailBrief b)
    {
        return b.SendTime.CompareTo(a.SendTime);
    }

    private void EnterMailReadPanel()
    {
        this.SMR_OpenPanel();
        this.SMR_PanelInOut(true);
    }


    private void ExitMailReadPanel()
    {
        this.SMR_PanelInOut(false);
    }

    private void SMR_OpenPanel()
    {
        this.SMR_LeftPart.gameObject.SetActive(true);
        this.SMR_RightPart.gameObject.SetActive(true);
        this.SMR_PanelInit();
    }

    /// <summary>
    /// Destroys the reward icons built by SMR_PanelInit, so the next mail starts without old icons.
    /// </summary>
    private void SMR_ClosePanel()
    {
        this.SMR_LeftPart.gameObject.SetActive(false);
        this.SMR_RightPart.gameObject.SetActive(false);
        Destroy(this.SMR_RewardAreaItemParent);
    }

    /// <summary>
    /// Slides in the left half from x = -450 and the right from 1100 + ScreenOffset to zero, and
    /// out the reverse way. SMR_InOutType records the direction so SMR_TweenPosInOutOver knows
    /// whether to close when the move ends.
    /// </summary>
    private void SMR_PanelInOut(bool isIn)
    {
        Vector3 leftFrom;
        Vector3 rightFrom;
        Vector3 leftTo;
        Vector3 rightTo;
        if (isIn)
        {
            this.SMR_InOutType = UI_INOUT_TYPE.In;
            leftFrom = new Vector3(-450, 0, 0);
            leftTo = Vector3.zero;
            rightFrom = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
            rightTo = Vector3.zero;
        }
        else
        {
            this.SMR_InOutType = UI_INOUT_TYPE.Out;
            leftFrom = Vector3.zero;
            leftTo = new Vector3(-450, 0, 0);
            rightFrom = Vector3.zero;
            rightTo = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
        }
        this.SMR_LeftPart.Begin(leftFrom, leftTo, 0.35f);
        this.SMR_RightPart.Begin(rightFrom, rightTo, 0.35f);
    }

    /// <summary>
    /// Fills the panel from SMR_MailInfo, which must be set first. Backgrounds are scaled to
    /// ScreenWorldWidth - 70 and labels placed at x = -ScreenWorldWidth + 90; a width of 500 gives
    /// a scale of 430 and labels at -410.
    /// </summary>
    private void SMR_PanelInit()
    {
        Vector3 scaleTitleBg = this.SMR_LaceTitleBg.transform.localScale;
        scaleTitleBg.x = GameSysInfo.ScreenWorldWidth - 70;
        this.SMR_LaceTitleBg.transform.localScale = scaleTitleBg;
        Vector3 scaleContentBg = this.SMR_LaceContentBg.transform.localScale;
        scaleContentBg.x = GameSysInfo.ScreenWorldWidth - 70;
        this.SMR_LaceContentBg.transform.localScale = scaleContentBg;


        this.SMR_TitleLabel.transform.localPosition = new Vector3(-GameSysInfo.ScreenWorldWidth + 90, 85, 0);
        this.SMR_TitleLabel.text = this.SMR_MailInfo.Title;
        this.SMR_DescLabel.transform.localPosition = new Vector3(-GameSysInfo.ScreenWorldWidth + 90, 10, 0);
        this.SMR_DescLabel.text = this.SMR_MailInfo.Desc;
        this.SMR_SenderNameLabel.text = this.SMR_MailInfo.SenderName;
        this.SMR_SendTimeLabel.text = this.GetTimeString(this.SMR_MailInfo.SendTime);

        // Both buttons are reset to green and clickable on every open, since the previous mail may
        // have greyed them. The checks below grey them again where needed.
        this.SMR_ReplyBtnBg.spriteName = "GreenBtnBg";
        this.SMR_ReplyBtnBg.transform.parent.collider.enabled = true;
        this.SMR_GetRewardBtnBg.spriteName = "GreenBtnBg";
        this.SMR_GetRewardBtnBg.transform.parent.collider.enabled = true;
        this.SMR_RewardGotten.gameObject.SetActive(false);
        if (this.mMailInfo.TypeGroup == 0)
        {
            this.SMR_ReplyBtnBg.spriteName = "GreyBtnBg";
            this.SMR_ReplyBtnBg.transform.parent.collider.enabled = false;
        }
        // Without reward items the reward button is disabled, and the method returns before
        // SMR_RewardAreaItemParent or any icon is created.
        if (this.SMR_MailInfo.reward != null && this.SMR_MailInfo.reward.Items != null && this.SMR_MailInfo.reward.Items.Count > 0)
        {
            this.SMR_RewardAreaItemParent = new GameObject("SMR_RewardParent");
            this.SMR_RewardAreaItemParent.layer = this.SMR_RewardArea.layer;
            this.SMR_RewardAreaItemParent.transform.parent = this.SMR_RewardArea.transform;
            this.SMR_RewardAreaItemParent.transform.localPosition = Vector3.zero;
            // Status 2, also set by Mail_Gotten, marks a taken reward. The button is greyed, but
            // the icons are still drawn with their taken mark.
            if (this.SMR_MailInfo.Status == 2)
            {
                this.SMR_GetRewardBtnBg.spriteName = "GreyBtnBg";
                this.SMR_GetRewardBtnBg.transform.parent.collider.enabled = false;
            }
        }
        else
        {
            this.SMR_GetRewardBtnBg.spriteName = "GreyBtnBg";
            this.SMR_GetRewardBtnBg.transform.parent.collider.enabled = false;
            return;
        }
        for (int i = 0; i < this.SMR_MailInfo.reward.Items.Count; i++)
        {
            GameObject rewardIcon = HelperTools.NewUI("SP_RewardIcon");
            rewardIcon.transform.parent = this.SMR_RewardAreaItemParent.transform;
            // Icons run 80 apart from x = -ScreenWorldWidth + 130 at y = -208. With a width of 500
            // the first three sit at -370, -290 and -210.
            rewardIcon.transform.localPosition = new Vector3(-GameSysInfo.ScreenWorldWidth + 130 + 80 * i, -208, 0);
            C_RewardItem rewardItem = this.SMR_MailInfo.reward.Items[i];
            M_SMR_RewardIconScript rewardIconScript = rewardIcon.GetComponent<M_SMR_RewardIconScript>();
            rewardIconScript.rewardGottenMark.SetActive(this.SMR_MailInfo.Status == 2);
            // Card types show the hero border and icon. Plain cards take sprites from
            // rewardItem.ID, and market cards take them from CardFromMarket.ItemID.
            if (rewardItem.Type == REWARD_ITEM_TYPE.Card || rewardItem.Type == REWARD_ITEM_TYPE.Card_Deal || rewardItem.Type == REWARD_ITEM_TYPE.Card_Return)
            {
                rewardIconScript.RewardHeroBorder.gameObject.SetActive(true);
                rewardIconScript.RewardHeroIcon.gameObject.SetActive(true);
                rewardIconScript.RewardItemBorder.gameObject.SetActive(false);
                rewardIconScript.RewardItemIcon.gameObject.SetActive(false);
                if (rewardItem.Type == REWARD_ITEM_TYPE.Card)
                {
                    rewardIconScript.RewardHeroBorder.spriteName = DataProcessing.GetCardBorderName(rewardItem.ID);
                    rewardIconScript.RewardHeroIcon.spriteName = DataProcessing.GetCardIcon(rewardItem.ID);
                    rewardIconScript.RewardItemNumLabel.text = rewardItem.Num.ToString();
                }
                else if (rewardItem.Type == REWARD_ITEM_TYPE.Card_Deal)
                {
                    rewardIconScript.RewardHeroBorder.spriteName = DataProcessing.GetCardBorderName(rewardItem.CardFromMarket.ItemID);
                    rewardIconScript.RewardHeroIcon.spriteName = DataProcessing.GetCardIcon(rewardItem.CardFromMarket.ItemID);
                    rewardIconScript.RewardItemNumLabel.text = rewardItem.Num.ToString();

                }
                else if (rewardItem.Type == REWARD_ITEM_TYPE.Card_Return)
                {
                    rewardIconScript.RewardHeroBorder.spriteName = DataProcessing.GetCardBorderName(rewardItem.CardFromMarket.ItemID);
                    rewardIconScript.RewardHeroIcon.spriteName = DataProcessing.GetCardIcon(rewardItem.CardFromMarket.ItemID);
                    rewardIconScript.RewardItemNumLabel.text = rewardItem.Num.ToString();

                }
            }
            else
            {
                // Other types show the item border and icon. Item and HONOUR look up
                // ItemConfig.ItemDict, with HONOUR using a key derived from its ID. Gold, crystal
                // and diamond use fixed sprite names, and any other type keeps the sprite the icon
                // already has.
                rewardIconScript.RewardHeroBorder.gameObject.SetActive(false);
                rewardIconScript.RewardHeroIcon.gameObject.SetActive(false);
                rewardIconScript.RewardItemBorder.gameObject.SetActive(true);
                rewardIconScript.RewardItemIcon.gameObject.SetActive(true);
                rewardIconScript.RewardItemNumLabel.text = rewardItem.Num.ToString();
                if (rewardItem.Type == REWARD_ITEM_TYPE.Item)
                {
                    rewardIconScript.RewardItemIcon.spriteName = ItemConfig.ItemDict[rewardItem.ID].Icon;
                }
                else if (rewardItem.Type == REWARD_ITEM_TYPE.Gold)
                {
                    rewardIconScript.RewardItemIcon.spriteName = "gold";
                }
                else if (rewardItem.Type == REWARD_ITEM_TYPE.Crystal)
                {
                    rewardIconScript.RewardItemIcon.spriteName = "crystal";
                }
                else if (rewardItem.Type == REWARD_ITEM_TYPE.Diamond)
                {
                    rewardIconScript.RewardItemIcon.spriteName = "diamond";
                }
                else if (rewardItem.Type == REWARD_ITEM_TYPE.HONOUR)
                {
                    rewardIconScript.RewardItemIcon.spriteName = ItemConfig.ItemDict[23 - rewardItem.ID].Icon;
                }
            }
        }
    }

    /// <summary>
    /// After sliding out, the panel is hidden, its reward icons are destroyed and
    /// ReceivePanelOutEvent is raised. After sliding in, nothing more happens.
    /// </summary>
    private void SMR_TweenPosInOutOver()
    {
        switch (this.SMR_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:

                SMR_ClosePanel();
                ReceivePanelOutEvent();
                break;
        }
    }

    /// <summary>
    /// Enters the list state at once, without waiting for the read panel's slide-out to finish.
    /// </summary>
    private void SMR_BackResponse()
    {
        this.ExitMailReadPanel();
        this.EnterFuncUIPanel(UI_FUNC_STATE.SocialMailState);
    }

    /// <summary>
    /// Requests the reward, tagged with the current type group. Mail_Gotten closes the wait panel
    /// opened here. A mail without reward data, or with status 2, only logs.
    /// </summary>
    private void SMR_GetRewardResponse()
    {
        if (SMR_MailInfo.reward != null && this.SMR_MailInfo.Status != 2)
        {
            this.EnterWaitServerPanel();
            NetSender.instance.SEND_MAIL_GET_REWARD(this.mMailInfo.TypeGroup, this.SMR_MailInfo.MailID);
        }
        else
        {
            Debug.Log("Reward already got");
        }
    }

    /// <summary>
    /// Only Type 1 mails open the write panel. SMW_Open_Reason is set first, so the write panel
    /// prefills from SMR_MailInfo.
    /// </summary>
    private void SMR_ReplyResponse(int playerId)
    {
        if (SMR_MailInfo.Type == 1)
        {
            this.ExitMailReadPanel();
            this.SMW_Open_Reason = SMW_OPEN_REASON.MailReadView;
            this.EnterFuncUIPanel(UI_FUNC_STATE.SocialMailWriteState);
        }
        else
        {
            Debug.Log("System mail can't reply");
        }
    }

    private void SMR_TweenPosFunc()
    {
        this.SMR_TweenPosInOutOver();
    }

    private void SMR_BackBtnFunc()
    {
        this.SMR_BackResponse();
    }

    private void SMR_GetRewardBtnFunc()
    {
        this.SMR_GetRewardResponse();
    }

    private void SMR_ReplyBtnFunc(int playerId)
    {
        this.SMR_ReplyResponse(playerId);
    }

    /// <summary>
    /// Flips the matching brief from Unread to Readed locally, so the list shows it as read without
    /// fetching a new list. Mails already read or taken keep their status. SMR_MailInfo is stored
    /// before the read state is entered.
    /// </summary>
    private void Mail_Info(C_Mail mailInfo)
    {
        this.ExitWaitServerPanel();
        this.ExitSocialMailPanel();
        for (int i = 0; i < this.mMailInfo.MailList.Count; i++)
        {
            if (this.mMailInfo.MailList[i].MailID == mailInfo.MailID && this.mMailInfo.MailList[i].Status == MAIL_STATUS_TYPE.Unread)
            {
                this.mMailInfo.MailList[i].Status = MAIL_STATUS_TYPE.Readed;
                break;
            }
        }

        this.SMR_MailInfo = mailInfo;
        this.EnterFuncUIPanel(UI_FUNC_STATE.SocialMailReadState);
    }

    /// <summary>
    /// Marks both the list entry and the open mail as taken, so a later reopen or remove-all sees
    /// it. Refreshing the taken marks relies on the icons under SMR_RewardAreaItemParent built by
    /// SMR_PanelInit.
    /// </summary>
    private void Mail_Gotten(C_MailGottenResult result)
    {
        long mailId = result.mailID;
        this.ExitWaitServerPanel();
        for (int i = 0; i < this.mMailInfo.MailList.Count; i++)
        {
            if (this.mMailInfo.MailList[i].MailID == mailId)
            {
                this.mMailInfo.MailList[i].Status = MAIL_STATUS_TYPE.Gotten;
                break;
            }
        }
        this.SMR_MailInfo.Status = 2;
        this.SMR_GetRewardBtnBg.spriteName = "GreyBtnBg";
        this.SMR_GetRewardBtnBg.transform.parent.collider.enabled = false;
        M_SMR_RewardIconScript[] iconScripts = this.SMR_RewardAreaItemParent.GetComponentsInChildren<M_SMR_RewardIconScript>();
        for (int i = 0; i < iconScripts.Length; i++)
        {
            iconScripts[i].rewardGottenMark.SetActive(this.SMR_MailInfo.Status == 2);
        }

        EnterReceiveAwardPanel(ScriptConfig.GetText(331), result.reward, null);
    }
}
