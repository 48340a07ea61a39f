/*
 * Manages the panel that lists another player's stalls. Opening shows both halves and places the
 * find box. Market_Others_Stall_List rebuilds a horizontal row of stall entries. When the
 * out-tween ends, STO_TweenPosInOutOver uses ST_Step to choose the next screen. TemporaryLeave and
 * TemporaryReturn only hide and show the halves, so the built entries survive a trip to hero
 * selection. ClosePanel also destroys the entries.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class UIMain : MonoBehaviour
{
    void EnterSocialTradeOthersPanel()
    {
        STO_OpenPanel();
        STO_PanelInOut(true);
    }

    void ExitSocialTradeOthersPanel()
    {
        STO_PanelInOut(false);
    }

    void STO_OpenPanel()
    {
        STO_LeftPart.gameObject.SetActive(true);
        STO_RightPart.gameObject.SetActive(true);

        STO_PanelOpened = true;

        STO_StallFind.gameObject.transform.localPosition = new Vector3(-1024 - GameSysInfo.ScreenOffset + 140 + SEARCH_CARD_NUM_EACH_PAGE, -65, 0);
    }

    void STO_ClosePanel()
    {
        STO_LeftPart.gameObject.SetActive(false);
        STO_RightPart.gameObject.SetActive(false);

        Destroy(STO_StallItemParent);

        // STO_StallList stays null until STO_PanelInit has run once, hence the check.
        if (STO_StallList != null)
        {
            STO_StallList.Clear();
        }

        STO_PanelOpened = false;
    }

    /// <summary>
    /// Unlike STO_ClosePanel, the entries and STO_StallList are kept so STO_TemporaryReturn can
    /// show them again.
    /// </summary>
    void STO_TemporaryLeave()
    {
        STO_LeftPart.gameObject.SetActive(false);
        STO_RightPart.gameObject.SetActive(false);

        STO_PanelOpened = false;
    }

    void STO_TemporaryReturn()
    {
        STO_LeftPart.gameObject.SetActive(true);
        STO_RightPart.gameObject.SetActive(true);

        STO_PanelOpened = true;
    }

    void STO_PanelInOut(bool isIn)
    {
        Vector3 leftStart, leftDest, rightStart, rightDest;

        if (isIn)
        {
            STO_InOutType = UI_INOUT_TYPE.In;

            leftStart = new Vector3(-450, 0, 0);
            leftDest = Vector3.zero;

            rightStart = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
            // Both halves come to rest at zero here, with no extra offset for the right half.
            rightDest = Vector3.zero;
        }
        else
        {
            STO_InOutType = UI_INOUT_TYPE.Out;

            leftStart = Vector3.zero;
            leftDest = new Vector3(-450, 0, 0);

            rightStart = Vector3.zero;
            rightDest = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
        }

        STO_LeftPart.Begin(leftStart, leftDest, 0.35f);
        STO_RightPart.Begin(rightStart, rightDest, 0.35f);
    }

    void STO_PanelInit(C_Stalls stalls)
    {
        STO_Stalls = stalls;

        // The previous entries go with their parent before the row is rebuilt from the new stalls.
        Destroy(STO_StallItemParent);

        if (STO_StallList != null)
        {
            STO_StallList.Clear();
        }

        STO_StallList = new List<STO_ITEM>();

        STO_StallItemParent = new GameObject("parent");
        STO_StallItemParent.layer = STO_StallListParent.layer;
        STO_StallItemParent.transform.parent = STO_StallListParent.transform;
        STO_StallItemParent.transform.localPosition = Vector3.zero;
        STO_ParentCollider = STO_StallItemParent.AddComponent<BoxCollider>();
        STO_StallItemParent.AddComponent<UIDragPanelContents>();

        // offset works out to ScreenLeftPos.x + 305, and entries are spaced 280 apart from it. For
        // example, ScreenLeftPos.x = -500 puts three entries at x = -195, 85 and 365.
        float offset = GameSysInfo.ScreenLeftPos.x + 165 + (280 - 140);

        for (int i = 0; i < stalls.Stalls.Count; i++)
        {
            C_Stall stall = stalls.Stalls[i];

            STO_ITEM tmpItem = new STO_ITEM();
            tmpItem.StallInfo = stall;
            tmpItem.go = HelperTools.NewUI("SP_StallOthers");
            tmpItem.go.transform.parent = STO_StallItemParent.transform;
            tmpItem.go.transform.localPosition = new Vector3(offset + 280 * i, 0, 0);
            tmpItem.script = tmpItem.go.GetComponent<M_STO_StallOthersBtnScript>();
            // Every entry receives the owner name from the same C_Stalls.
            tmpItem.script.Init(stall, stalls.OwnerName);

            STO_StallList.Add(tmpItem);
        }

        int dataCount = stalls.Stalls.Count;

        // The collider covers the whole row: it is centred on the middle entry position and is 280
        // wide per entry. For example, 3 stalls give a centre of offset + 280 and a width of 840,
        // spanning offset - 140 to offset + 700.
        STO_ParentCollider.center = new Vector3(offset + (dataCount - 1) * 140, 0, 0);
        STO_ParentCollider.size = new Vector3(dataCount * (140*2), 392, 0);
    }

    void STO_TweenPosInOutOver()
    {
        switch (STO_InOutType)
        {
            case UI_INOUT_TYPE.In:
                {
                }
                break;

            case UI_INOUT_TYPE.Out:
                {
                    // When accepting an order, the panel is only hidden so it can return after
                    // hero selection, which is filtered by the required ID of StallAO_Stall. The
                    // other branches close the panel: the find step ends with Close_Step and
                    // ReceivePanelOutEvent, the friend-detail step goes back to the friend panel,
                    // and any other step returns to the trade panel.
                    if (ST_Step == ST_STEP.StallOthers_Accept_Select_Provide)
                    {
                        STO_TemporaryLeave();
                        EnterHeroSelectPanel(HS_OPEN_RESASON.StallOthersAcceptSelectProvide, StallAO_Stall.Require.ID);
                    }
                    else if (ST_Step == ST_STEP.Enter_Stall_Find_Step)
                    {
                        STO_ClosePanel();

                        ST_Step = ST_STEP.Close_Step;

                        ReceivePanelOutEvent();
                    }
                    else if (ST_Step == ST_STEP.Friend_Detail_Enter_Stall_Find)
                    {
                        STO_ClosePanel();
                        EnterSocialFriendPanel();
                        ST_Step = ST_STEP.Close_Step;
                    }
                    else
                    {
                        STO_ClosePanel();

                        EnterSocialTradePanel();
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Coming from the find step, Close_Step makes the out-tween go back to the trade panel.
    /// </summary>
    void STO_BackResponse()
    {
        if (ST_Step == ST_STEP.Enter_Stall_Find_Step)
        {
            ST_Step = ST_STEP.Close_Step;
        }

        // Steps other than Enter_Stall_Find_Step keep their value, so the out-tween follows their
        // own branch; Friend_Detail_Enter_Stall_Find, for example, returns to the friend panel.
        STO_PanelInOut(false);
    }

    void STO_SendIdName()
    {
        EnterWaitServerPanel();
        // The input label text is sent as typed. The wait panel stays until
        // Market_Others_Stall_List closes it.
        NetSender.instance.SEND_MARKET_STALL_FIND_REQ(STO_InputLabel.text);
    }

    void STO_StallOthersResponse(long orderId)
    {
        if (STO_StallList != null)
        {
            // The loop does not stop at the first match, so every entry with this OrderID opens
            // the accept panel.
            for (int i = 0; i < STO_StallList.Count; i++)
            {
                if (STO_StallList[i].StallInfo.OrderID == orderId)
                {
                    EnterStallAcceptOrderPanel(STO_StallList[i].StallInfo, StallAO_OPEN_REASON.StallOthers);
                }
            }
        }
    }

    private void STO_TweenPosFunc()
    {
        STO_TweenPosInOutOver();
    }

    private void STO_BackBtnFunc()
    {
        STO_BackResponse();
    }

    private void STO_SendIdNameFunc()
    {
        STO_SendIdName();
    }

    private void STO_StallOthersBtnFunc(long orderId)
    {
        STO_StallOthersResponse(orderId);
    }

    #region packet callback

    void Market_Others_Stall_List(C_Stalls stalls)
    {
        ExitWaitServerPanel();

        // The reply only rebuilds the entries and does not open the panel.
        STO_PanelInit(stalls);
    }

    #endregion
}
