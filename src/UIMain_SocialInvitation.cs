/*
 * Drives the social invitation panel. Entering opens both halves, fills them from mInvitationInfo
 * and tweens them in. Leaving only starts the out-tween; the halves are hidden and the built
 * entries destroyed later, in SI_TweenPosInOutOver, when it runs with the Out direction recorded
 * by SI_PanelInOut. ChangeInvitationInfo rebuilds a draggable two-column grid with one reward
 * entry per invitation status, under a fresh parent object each time. Claiming a reward goes
 * through CheckInviteComplete, which needs status 2 for the series. Only then is the request sent,
 * with the series id cached while a wait panel is shown.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class UIMain : MonoBehaviour
{
    void EnterSocialInvitationPanel()
    {
        // Opening comes first so both halves are active and populated before they start sliding
        // in.
        SI_OpenPanel();
        SI_PanelInOut(true);
    }

    void ExitSocialInvitationPanel()
    {
        // Nothing is hidden here; SI_TweenPosInOutOver calls SI_ClosePanel when it sees the Out
        // direction set by this call.
        SI_PanelInOut(false);
    }

    void SI_OpenPanel()
    {
        // The share button is shown only when GameMain reports that sharing is available.
        if (GameMain.instance.CheckShowCanShare())
        {
            SI_FacebookBtn.SetActive(true);
        }
        else
        {
            SI_FacebookBtn.SetActive(false);
        }

        SI_LeftPart.gameObject.SetActive(true);
        SI_RightPart.gameObject.SetActive(true);

        // The halves are already active at this point, so their labels and the rebuilt list are
        // filled in before the panel is flagged open.
        ChangeInvitationInfo();

        SI_PanelOpened = true;
    }

    void SI_ClosePanel()
    {
        SI_LeftPart.gameObject.SetActive(false);
        SI_RightPart.gameObject.SetActive(false);

        // Destroying the parent also destroys every entry object under it. The list is cleared so
        // no SI_ITEM keeps pointing at a destroyed object.
        Destroy(SI_InviteItemParent);
        SI_InviteList.Clear();

        SI_PanelOpened = false;
    }

    void SI_PanelInOut(bool isIn)
    {
        Vector3 leftStart, leftDest, rightStart, rightDest;

        if (isIn)
        {
            // SI_TweenPosInOutOver reads this direction to decide whether to close the panel.
            SI_InOutType = UI_INOUT_TYPE.In;

            leftStart = new Vector3(-450, 0, 0);
            leftDest = Vector3.zero;

            // The right half starts at x = 1100 + ScreenOffset and comes to rest at
            // SI_RightPartOffset rather than at zero, unlike the other trade panels.
            rightStart = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
            rightDest = new Vector3(SI_RightPartOffset, 0f, 0f);
        }
        else
        {
            SI_InOutType = UI_INOUT_TYPE.Out;

            leftStart = Vector3.zero;
            leftDest = new Vector3(-450, 0, 0);

            rightStart = new Vector3(SI_RightPartOffset, 0f, 0f);
            rightDest = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
        }

        // Both halves share the same 0.35 duration, so they arrive together.
        SI_LeftPart.Begin(leftStart, leftDest, 0.35f);
        SI_RightPart.Begin(rightStart, rightDest, 0.35f);
    }

    void ChangeInvitationInfo()
    {

        // The ID label is set even when mInvitationInfo is null; everything else is skipped in
        // that case.
        SI_IDLabel.text = mPlayerInfo.ID.ToString();

        if (mInvitationInfo != null)
        {
            // A non-empty referee name means a referee is already recorded. The name is shown with
            // script text 211, the input's collider is destroyed and the add-referee button's
            // parent is hidden.
            if (mInvitationInfo.RefreeName != string.Empty)
            {
                SI_Info.text = ScriptConfig.ScriptDict[211].Description;
                SI_InputLabel.text = mInvitationInfo.RefreeName.ToString();

                BoxCollider collider = SI_IDNameInput.GetComponent<BoxCollider>();
                if (collider != null)
                {
                    Destroy(collider.collider);
                }
                SI_AddRefereeBtnBg.transform.parent.gameObject.SetActive(false);
            }
            else
            {
                // With no referee, the input is cleared and the add-referee button is shown again
                // with the green background.
                SI_InputLabel.text = string.Empty;
                SI_AddRefereeBtnBg.transform.parent.gameObject.SetActive(true);
                SI_AddRefereeBtnBg.spriteName = "GreenBtnBg";
            }

            // The old entries are not reused. The list is replaced here and the old parent is
            // destroyed on the next line.
            SI_InviteList = new List<SI_ITEM>();

            Destroy(SI_InviteItemParent);
            // The new parent takes the list parent's layer and gets a BoxCollider and
            // UIDragPanelContents, so dragging on it moves the list.
            SI_InviteItemParent = new GameObject("parent");
            SI_InviteItemParent.layer = SI_InviteListParent.layer;
            SI_InviteItemParent.transform.parent = SI_InviteListParent.transform;
            SI_InviteItemParent.transform.localPosition = Vector3.zero;
            SI_ParentCollider = SI_InviteItemParent.AddComponent<BoxCollider>();
            SI_InviteItemParent.AddComponent<UIDragPanelContents>();

            for (int i = 0; i < mInvitationInfo.Status.Count; i++)
            {
                C_InviteStatus status = mInvitationInfo.Status[i];

                SI_ITEM tmp_item = new SI_ITEM();
                tmp_item.StatusInfo = status;
                tmp_item.go = HelperTools.NewUI("SP_Invite");
                tmp_item.go.transform.parent = SI_InviteItemParent.transform;
                // Entries alternate between two columns: even indices go to x = -245 and odd ones
                // to x = 245. The row is i / 2 (integer division) and y = 100 - row * 100. For
                // example, i = 3 gives row 1 at (245, 0), and i = 4 gives row 2 at (-245, -100).
                if (i % 2 == 0)
                {
                    tmp_item.go.transform.localPosition = new Vector3(-245, 100 - i / 2 * 100, 0);
                }
                else
                {
                    tmp_item.go.transform.localPosition = new Vector3(245, 100 - i / 2 * 100, 0);
                }
                tmp_item.script = tmp_item.go.GetComponent<M_SI_InviteBtnScript>();
                tmp_item.script.seriesID = status.SeriesId;
                // Status 2 is the same value CheckInviteComplete treats as claimable, so the
                // animation marks entries that can be claimed now.
                if (status.Status == 2)
                {
                    tmp_item.script.availableAnimation.SetActive(true);
                }
                else
                {
                    tmp_item.script.availableAnimation.SetActive(false);
                }

                // Only one requirement is described: the level requirement wins over recharge, and
                // text 108 is used when neither is positive.
                if (status.RequireLv > 0)
                {
                    tmp_item.script.Invite_Desc.text = ScriptConfig.GetText(106, status.RequireLv);
                }
                else if (status.RequireRecharge > 0)
                {
                    tmp_item.script.Invite_Desc.text = ScriptConfig.GetText(107, status.RequireRecharge);
                }
                else
                {
                    tmp_item.script.Invite_Desc.text = ScriptConfig.GetText(108);
                }

                // Progress is shown as met over required, for example "3/5".
                tmp_item.script.Invite_PlayerNum.text = status.MeetNum + "/" + status.RequireNum;

                // Card rewards use the hero border and icon widgets, and every other type uses the
                // item widgets. The count label is filled in both branches.
                if (status.Reward.Type == REWARD_ITEM_TYPE.Card)
                {
                    tmp_item.script.Invite_HeroBorder.gameObject.SetActive(true);
                    tmp_item.script.Invite_HeroIcon.gameObject.SetActive(true);

                    tmp_item.script.Invite_ItemBorder.gameObject.SetActive(false);
                    tmp_item.script.Invite_ItemIcon.gameObject.SetActive(false);

                    tmp_item.script.Invite_HeroBorder.spriteName = DataProcessing.GetCardBorderName(status.Reward.ID);
                    tmp_item.script.Invite_HeroIcon.spriteName = DataProcessing.GetCardIcon(status.Reward.ID);
                    tmp_item.script.Invite_ItemNumLabel.text = status.Reward.Num.ToString();

                    tmp_item.script.itemID = status.Reward.ID;
                    tmp_item.script.type = UIGeneralItem.UIGeneralItemType.Card;
                }
                else
                {
                    tmp_item.script.Invite_HeroBorder.gameObject.SetActive(false);
                    tmp_item.script.Invite_HeroIcon.gameObject.SetActive(false);

                    tmp_item.script.Invite_ItemBorder.gameObject.SetActive(true);
                    tmp_item.script.Invite_ItemIcon.gameObject.SetActive(true);

                    tmp_item.script.Invite_ItemNumLabel.text = status.Reward.Num.ToString();

                    if (status.Reward.Type == REWARD_ITEM_TYPE.Item)
                    {
                        tmp_item.script.Invite_ItemIcon.spriteName = ItemConfig.ItemDict[status.Reward.ID].Icon;

                        tmp_item.script.itemID = status.Reward.ID;
                        tmp_item.script.type = UIGeneralItem.UIGeneralItemType.Item;
                    }
                    else if (status.Reward.Type == REWARD_ITEM_TYPE.Gold)
                    {
                        // Gold, crystal and diamond have no config lookup. Each uses a fixed
                        // sprite name and the fixed item ID shown, all typed as Item. A reward
                        // type outside these branches leaves the prefab's icon and itemID as they
                        // were.
                        tmp_item.script.Invite_ItemIcon.spriteName = "gold";

                        tmp_item.script.itemID = 6;
                        tmp_item.script.type = UIGeneralItem.UIGeneralItemType.Item;
                    }
                    else if (status.Reward.Type == REWARD_ITEM_TYPE.Crystal)
                    {
                        tmp_item.script.Invite_ItemIcon.spriteName = "crystal";

                        tmp_item.script.itemID = 7;
                        tmp_item.script.type = UIGeneralItem.UIGeneralItemType.Item;
                    }
                    else if (status.Reward.Type == REWARD_ITEM_TYPE.Diamond)
                    {
                        tmp_item.script.Invite_ItemIcon.spriteName = "diamond";

                        tmp_item.script.itemID = 16;
                        tmp_item.script.type = UIGeneralItem.UIGeneralItemType.Item;
                    }
                }

                SI_InviteList.Add(tmp_item);
            }

            // Integer division gives the number of full rows. The collider is 1000 wide, dataCount
            // * 100 tall and centred at y = -150 + dataCount * 50. For example, 5 statuses give
            // dataCount 2, a height of 200 and a centre y of -50.
            int dataCount = mInvitationInfo.Status.Count / 2;

            SI_ParentCollider.center = new Vector3(0, -150 + dataCount * 50, 0);
            SI_ParentCollider.size = new Vector3(500 * 2, dataCount * (50 * 2), 0);

            // The drag panel is reset after the rebuild so it matches the new contents and
            // collider.
            SI_InviteListPanel.DragPanelReset();
        }
    }

    void SI_TweenPosInOutOver()
    {
        // Nothing happens after tweening in. After tweening out, the panel is closed and
        // ReceivePanelOutEvent is raised.
        switch (SI_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;

            case UI_INOUT_TYPE.Out:
                SI_ClosePanel();
                ReceivePanelOutEvent();
                break;
        }
    }

    void SI_BackResponse()
    {
        // The main function state is entered first, then this panel's out-tween is started.
        EnterFuncUIPanel(UI_FUNC_STATE.MainState);
        ExitSocialInvitationPanel();
    }

    bool SI_InviteResponse(int seriesId)
    {
        // When the series is not claimable, false is returned and nothing is sent.
        if (CheckInviteComplete(seriesId))
        {
            // 等待服务器确认
            EnterWaitServerPanel();
            // The series id is kept so the pending reward request can be matched once the server
            // answers.
            invitationSeriesIdCacheWaitingToComplete = seriesId;
            NetSender.instance.SEND_INVITATION_GET_REWARD(seriesId);
            return true;
            // Success
        }
        else
        {
            return false;
            // Fail
        }
    }

    public bool CheckInviteComplete(int seriesId)
    {
        // This is a linear scan that returns true on the first status with this series id and
        // status 2. It returns false for an empty list or when there is no match.
        for (int i = 0; i < mInvitationInfo.Status.Count; i++)
        {
            if (mInvitationInfo.Status[i].SeriesId == seriesId && mInvitationInfo.Status[i].Status == 2)
            {
                return true;
            }
        }

        return false;
    }
}
