/*
 * Runs the mail writing panel, which is used to reply to a read mail and to write from the friend
 * detail view. SMW_Open_Reason is set by the caller before the write state is entered. It decides
 * how SMW_PanelInit prefills recipient and title, where SMW_BackReponse returns to, and which id
 * SMW_SendResponse sends to. A send opens the wait panel, and Mail_Send closes it and goes back
 * the same way as the back button.
 */
using UnityEngine;

public partial class UIMain
{
    private void EnterMailWritePanel()
    {
        this.SMW_OpenPanel();
        this.SMW_PanelInOut(true);
    }

    private void ExitMailWritePanel()
    {
        this.SMW_PanelInOut(false);
    }

    private void SMW_OpenPanel()
    {
        this.SMW_LeftPart.gameObject.SetActive(true);
        this.SMW_RightPart.gameObject.SetActive(true);
        this.SMW_PanelInit();
    }

    private void SMW_ClosePanel()
    {
        this.SMW_LeftPart.gameObject.SetActive(false);
        this.SMW_RightPart.gameObject.SetActive(false);
    }

    /// <summary>
    /// Uses the same slide as the read panel: halves come in from x = -450 and 1100 + ScreenOffset
    /// and go out the reverse way. SMW_InOutType tells SMW_TweenPosInOutOver whether to close once
    /// the move ends.
    /// </summary>
    private void SMW_PanelInOut(bool isIn)
    {
        Vector3 leftFrom;
        Vector3 rightFrom;
        Vector3 leftTo;
        Vector3 rightTo;
        if (isIn)
        {
            this.SMW_InOutType = UI_INOUT_TYPE.In;
            leftFrom = new Vector3(-450, 0, 0);
            leftTo = Vector3.zero;
            rightFrom = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
            rightTo = Vector3.zero;
        }
        else
        {
            this.SMW_InOutType = UI_INOUT_TYPE.Out;
            leftFrom = Vector3.zero;
            leftTo = new Vector3(-450, 0, 0);
            rightFrom = Vector3.zero;
            rightTo = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
        }
        this.SMW_LeftPart.Begin(leftFrom, leftTo, 0.35f);
        this.SMW_RightPart.Begin(rightFrom, rightTo, 0.35f);
    }

    private void SMW_PanelInit()
    {
        Vector3 scaleTitleBg = this.SMW_LaceTitleBg.transform.localScale;
        scaleTitleBg.x = GameSysInfo.ScreenWorldWidth - 70;
        this.SMW_LaceTitleBg.transform.localScale = scaleTitleBg;
        Vector3 scaleContentBg = this.SMW_LaceContentBg.transform.localScale;
        scaleContentBg.x = GameSysInfo.ScreenWorldWidth - 70;
        this.SMW_LaceContentBg.transform.localScale = scaleContentBg;
        // The title input and its collider's transform are both moved to x = -ScreenWorldWidth +
        // 90, y = 85. The body sits lower, at y = -60.
        this.SMW_TitleInput.transform.localPosition = new Vector3(-GameSysInfo.ScreenWorldWidth + 90, 85, 0);
        this.SMW_TitleInput.collider.transform.localPosition = new Vector3(-GameSysInfo.ScreenWorldWidth + 90, 85, 0);
        this.SMW_DescInput.transform.localPosition = new Vector3(-GameSysInfo.ScreenWorldWidth + 90, -60, 0);
        // A reply takes the sender's name and puts text 99 before the original title. From the
        // friend view, the recipient is FD_Player and the title is text 100 given the player's own
        // name. Any other reason leaves both labels unchanged.
        if (this.SMW_Open_Reason == SMW_OPEN_REASON.MailReadView)
        {
            this.SMW_TargetIdNameLabel.text = this.SMR_MailInfo.SenderName;
            this.SMW_TitleLabel.text = ScriptConfig.ScriptDict[99].Description + this.SMR_MailInfo.Title;
        }
        else if (this.SMW_Open_Reason == SMW_OPEN_REASON.FriendDetailView)
        {
            this.SMW_TargetIdNameLabel.text = this.FD_Player.Name;
            this.SMW_TitleLabel.text = ScriptConfig.GetText(100, this.mPlayerInfo.Name);
        }
    }

    /// <summary>
    /// After the slide out, hides both halves and raises ReceivePanelOutEvent. After sliding in,
    /// nothing happens.
    /// </summary>
    private void SMW_TweenPosInOutOver()
    {
        switch (this.SMW_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                SMW_ClosePanel();
                ReceivePanelOutEvent();
                break;
        }
    }

    /// <summary>
    /// Goes back to the read state after a reply, or to the friend or comrade state according to
    /// FD_Type. The write panel only starts sliding out here.
    /// </summary>
    private void SMW_BackReponse()
    {
        if (this.SMW_Open_Reason == SMW_OPEN_REASON.MailReadView)
        {
            this.ExitMailWritePanel();
            this.EnterFuncUIPanel(UI_FUNC_STATE.SocialMailReadState);
        }
        else if (this.SMW_Open_Reason == SMW_OPEN_REASON.FriendDetailView)
        {
            this.ExitMailWritePanel();
            if (this.FD_Type == FD_TYPE.Friend)
            {
                this.EnterFuncUIPanel(UI_FUNC_STATE.SocialFriendState);
            }
            else if (this.FD_Type == FD_TYPE.Comrade)
            {
                this.EnterFuncUIPanel(UI_FUNC_STATE.SocialComradeState);
            }
        }
    }

    /// <summary>
    /// Clears the draft by putting texts 101 and 102 back into the title and body.
    /// </summary>
    private void SMW_EmptyResponse()
    {
        this.SMW_TitleLabel.text = ScriptConfig.ScriptDict[101].Description;
        this.SMW_DescLabel.text = ScriptConfig.ScriptDict[102].Description;
    }

    /// <summary>
    /// Sends only to ids found in mRelationInfo, checking friends before comrades, so an id in both
    /// lists goes as a friend message. Title and body pass through the keyword filter first. If no
    /// list holds the id, nothing is sent and no wait panel opens.
    /// </summary>
    private void SMW_SendResponse()
    {
        if (this.SMW_Open_Reason == SMW_OPEN_REASON.MailReadView)
        {
            // Replies are sent only in type group 1; in other groups the button does nothing.
            // FromId is cast to int to compare with relation ids.
            if (this.mMailInfo.TypeGroup == 1)
            {
                int targetId = (int)this.SMR_MailInfo.FromId;
                for (int i = 0; i < this.mRelationInfo.friends.players.Count; i++)
                {
                    if (this.mRelationInfo.friends.players[i].ID == targetId)
                    {
                        this.EnterWaitServerPanel();
                        NetSender.instance.SEND_FRIEND_SEND_MSG(targetId, KeywordsFilterManager.Instance.FilterIllegalityWords(SMW_TitleLabel.text), KeywordsFilterManager.Instance.FilterIllegalityWords(SMW_DescLabel.text));
                        return;
                    }
                }
                for (int i = 0; i < this.mRelationInfo.comrades.players.Count; i++)
                {
                    if (this.mRelationInfo.comrades.players[i].ID == targetId)
                    {
                        this.EnterWaitServerPanel();
                        NetSender.instance.SEND_COMRADE_SEND_MSG(targetId, KeywordsFilterManager.Instance.FilterIllegalityWords(SMW_TitleLabel.text), KeywordsFilterManager.Instance.FilterIllegalityWords(SMW_DescLabel.text));
                        return;
                    }
                }
                Debug.Log("You can't send mail because he is not your friend or comrade.");
            }
        }
        else if (this.SMW_Open_Reason == SMW_OPEN_REASON.FriendDetailView)
        {
            // From the friend view, the recipient is FD_FriendID rather than a mail sender.
            int targetId = this.FD_FriendID;
            for (int i = 0; i < this.mRelationInfo.friends.players.Count; i++)
            {
                if (this.mRelationInfo.friends.players[i].ID == targetId)
                {
                    this.EnterWaitServerPanel();
                    NetSender.instance.SEND_FRIEND_SEND_MSG(targetId, KeywordsFilterManager.Instance.FilterIllegalityWords(SMW_TitleLabel.text), KeywordsFilterManager.Instance.FilterIllegalityWords(SMW_DescLabel.text));
                    return;
                }
            }
            for (int i = 0; i < this.mRelationInfo.comrades.players.Count; i++)
            {
                if (this.mRelationInfo.comrades.players[i].ID == targetId)
                {
                    this.EnterWaitServerPanel();
                    NetSender.instance.SEND_COMRADE_SEND_MSG(targetId, KeywordsFilterManager.Instance.FilterIllegalityWords(SMW_TitleLabel.text), KeywordsFilterManager.Instance.FilterIllegalityWords(SMW_DescLabel.text));
                    return;
                }
            }
            Debug.Log("You can't send mail because he is not your friend or comrade.");
        }
    }

    private void SMW_TweenPosFunc()
    {
        this.SMW_TweenPosInOutOver();
    }

    private void SMW_BackBtnFunc()
    {
        this.SMW_BackReponse();
    }

    private void SMW_EmptyBtnFunc()
    {
        this.SMW_EmptyResponse();
    }

    private void SMW_SendBtnFunc()
    {
        this.SMW_SendResponse();
    }

    /// <summary>
    /// Closes the wait panel and leaves through SMW_BackReponse, back to wherever the panel was
    /// opened from.
    /// </summary>
    private void Mail_Send(int result)
    {
        this.ExitWaitServerPanel();
        Debug.Log("mail send");
        this.SMW_BackReponse();
    }
}
