/*
 * Shows card-search results as a horizontal row of stall entries. Market_Search_Card_Result
 * records the page numbers, opens the panel if it is closed, rebuilds the row and sets ST_Step to
 * the results step. When the out-tween ends, ST_Step chooses the next screen: hero illustration
 * for a new search, hero selection while accepting an order, or a plain close.
 * STS_StallSearchResponse also resolves entries of the new-stall panel, which uses the same prefab
 * and button script.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class UIMain : MonoBehaviour
{
    void EnterSocialTradeSearchPanel()
    {
        STS_OpenPanel();
        STS_PanelInOut(true);
    }

    void ExitSocialTradeSearchPanel()
    {
        STS_PanelInOut(false);
    }

    void STS_OpenPanel()
    {
        STS_LeftPart.gameObject.SetActive(true);
        STS_RightPart.gameObject.SetActive(true);

        STS_PanelOpened = true;
    }

    void STS_ClosePanel()
    {
        STS_LeftPart.gameObject.SetActive(false);
        STS_RightPart.gameObject.SetActive(false);

        // The entries are destroyed with their parent, and the list is emptied so it holds no
        // destroyed objects.
        Destroy(STS_StallItemParent);

        if (STS_StallList != null)
        {
            STS_StallList.Clear();
        }

        STS_PanelOpened = false;
    }

    /// <summary>
    /// Only the halves are hidden; the results survive hero selection and can be shown again with
    /// STS_TemporaryReturn.
    /// </summary>
    void STS_TemporaryLeave()
    {
        STS_LeftPart.gameObject.SetActive(false);
        STS_RightPart.gameObject.SetActive(false);

        STS_PanelOpened = false;
    }

    void STS_TemporaryReturn()
    {
        STS_LeftPart.gameObject.SetActive(true);
        STS_RightPart.gameObject.SetActive(true);

        STS_PanelOpened = true;
    }

    void STS_PanelInOut(bool isIn)
    {
        Vector3 leftStart, leftDest, rightStart, rightDest;

        if (isIn)
        {
            STS_InOutType = UI_INOUT_TYPE.In;

            leftStart = new Vector3(-450, 0, 0);
            leftDest = Vector3.zero;

            rightStart = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
            rightDest = Vector3.zero;
        }
        else
        {
            STS_InOutType = UI_INOUT_TYPE.Out;

            leftStart = Vector3.zero;
            leftDest = new Vector3(-450, 0, 0);

            rightStart = Vector3.zero;
            rightDest = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
        }

        STS_LeftPart.Begin(leftStart, leftDest, 0.35f);
        STS_RightPart.Begin(rightStart, rightDest, 0.35f);
    }

    void STS_PanelInit(C_SearchCardResult searchCardResult)
    {
        STS_SearchResult = searchCardResult;

        // The previous results go with their parent before the row is rebuilt.
        Destroy(STS_StallItemParent);

        if (STS_StallList != null)
        {
            STS_StallList.Clear();
        }

        STS_StallList = new List<STS_ITEM>();

        STS_StallItemParent = new GameObject("parent");
        STS_StallItemParent.layer = STS_StallListParent.layer;
        STS_StallItemParent.transform.parent = STS_StallListParent.transform;
        STS_StallItemParent.transform.localPosition = Vector3.zero;
        STS_ParentCollider = STS_StallItemParent.AddComponent<BoxCollider>();
        STS_StallItemParent.AddComponent<UIDragPanelContents>();

        // offset works out to ScreenLeftPos.x + 160, so this row starts 145 further left than the
        // other-stalls row. For example, ScreenLeftPos.x = -500 puts entries at x = -340, -60,
        // 220.
        float offset = GameSysInfo.ScreenLeftPos.x + 20 + (280 - 140);

        List<C_SearchCardStall> searchCardStallList = searchCardResult.Stalls;

        for (int i = 0; i < searchCardStallList.Count; i++)
        {
            C_SearchCardStall searchCardStall = searchCardStallList[i];

            STS_ITEM tmpItem = new STS_ITEM();
            tmpItem.StallInfo = searchCardStall;
            tmpItem.go = HelperTools.NewUI("SP_StallSearch");
            tmpItem.go.transform.parent = STS_StallItemParent.transform;
            tmpItem.go.transform.localPosition = new Vector3(offset + 280 * i, 0, 0);
            tmpItem.script = tmpItem.go.GetComponent<M_STS_StallSearchBtnScript>();
            tmpItem.script.Init(searchCardStall);

            STS_StallList.Add(tmpItem);
        }

        int dataCount = searchCardStallList.Count;

        // The collider is centred on the middle of the row and is 280 wide per entry. For example,
        // 4 results give a centre of offset + 420 and a width of 1120.
        STS_ParentCollider.center = new Vector3(offset + (dataCount - 1) * 140, 0, 0);
        STS_ParentCollider.size = new Vector3(dataCount * (140 * 2), 392, 0);

        // The page label reads current over total, for example "2/7".
        STS_PageNumLabel.text = searchCardResult.CurrentPageNum + "/" + searchCardResult.TotalPageNum;
    }

    void STS_TweenPosInOutOver()
    {
        switch (STS_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;

            case UI_INOUT_TYPE.Out:
                {
                    // Select_Search_Step, which STS_BackResponse sets, closes the panel and
                    // returns to hero illustration to pick the card to search for. The accept step
                    // only hides the panel for hero selection against StallAO_Stall's required ID.
                    if (ST_Step == ST_STEP.Select_Search_Step)
                    {
                        STS_ClosePanel();
                        EnterHeroIllustratedPanel(HI_OPEN_REASON.TradeSearchRequire);
                    }
                    else if (ST_Step == ST_STEP.CardSearch_Accept_Select_Provide)
                    {
                        STS_TemporaryLeave();
                        EnterHeroSelectPanel(HS_OPEN_RESASON.CardSearchAcceptSelectProvide, StallAO_Stall.Require.ID);
                    }
                    else
                    {
                        STS_ClosePanel();
                    }
                }
                break;
        }
    }

    void STS_BackResponse()
    {
        // This step makes the out-tween reopen hero illustration instead of just closing.
        ST_Step = ST_STEP.Select_Search_Step;

        ExitSocialTradeSearchPanel();
    }

    void STS_StallSearchResponse(long orderId)
    {
        // The search results are checked before the new-stall list. The first match opens the
        // accept panel with the reason for its list and returns, so an order ID found in both
        // lists opens as a card-search entry.
        if (STS_StallList != null)
        {
            for (int i = 0; i < STS_StallList.Count; i++)
            {
                if (STS_StallList[i].StallInfo.OrderID == orderId)
                {
                    EnterStallAcceptOrderPanel(STS_StallList[i].StallInfo, StallAO_OPEN_REASON.CardSearch);
                    return;
                }
            }
        }

        if (ST_NewStallList != null)
        {
            for (int i = 0; i < ST_NewStallList.Count; i++)
            {
                if (ST_NewStallList[i].StallInfo.OrderID == orderId)
                {
                    EnterStallAcceptOrderPanel(ST_NewStallList[i].StallInfo, StallAO_OPEN_REASON.SearchNewStall);
                    return;
                }
            }
        }
    }

    private void STS_TweenPosFunc()
    {
        STS_TweenPosInOutOver();
    }

    private void STS_BackBtnFunc()
    {
        STS_BackResponse();
    }

    private void STS_StallSearchBtnFunc(long orderId)
    {
        STS_StallSearchResponse(orderId);
    }

    #region packet callback

    void Market_Search_Card_Result(C_SearchCardResult searchCardResult)
    {
        // The page numbers are cached before the panel is rebuilt.
        STS_Search_Card_RecentPageID = searchCardResult.CurrentPageNum;
        STS_Search_Card_TotalPageNum = searchCardResult.TotalPageNum;

        ExitWaitServerPanel();

        // The panel is entered only if it is closed; a further result, such as another page,
        // refreshes the open panel in place.
        if (!STS_PanelOpened)
        {
            EnterSocialTradeSearchPanel();
        }

        STS_PanelInit(searchCardResult);

        // The step is set after the rebuild, marking that results are on screen.
        ST_Step = ST_STEP.Select_Search_Results_Step;
    }

    void Market_Search_NewStall_Result(C_SearchCardResult searchCardResult)
    {
        ExitWaitServerPanel();

        // Opening is started only if the panel is closed; the entries are rebuilt either way.
        if (!ST_NewStallPanelOpend)
        {
            EnterSocialTradeNewStallPanelPanel();
        }

        ST_NewPanel_PanelInit(searchCardResult);

        ST_Step = ST_STEP.Search_NewStall_Result_Step;
    }

    #endregion
}
