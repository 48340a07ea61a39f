/*
 * Runs the new-stall panel, which lists stalls from a C_SearchCardResult using the same prefab and
 * button script as the card-search panel. Entering does not open the panel here: it sets ST_Step
 * to Search_NewStall_Result_Step and tweens the trade panel out. The entries live in
 * ST_NewStallList, which STS_StallSearchResponse also scans when an entry is pressed. When its own
 * out-tween ends, the panel either hides for hero selection or closes and returns to the trade
 * panel.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class UIMain : MonoBehaviour
{
    void EnterSocialTradeNewStallPanelPanel()
    {
        // The step is set before the trade panel's out-tween starts, so the next screen is decided
        // by this value.
        ST_Step = ST_STEP.Search_NewStall_Result_Step;

        ST_PanelInOut(false);
    }

    void ExitSocialTradeNewStallPanelPanel()
    {
        ST_NewStall_PanelInOut(false);
    }

    void ST_NewStall_OpenPanel()
    {
        ST_NewStallLeftPart.gameObject.SetActive(true);
        ST_NewStallRightPart.gameObject.SetActive(true);

        ST_NewStallPanelOpend = true;
    }

    void ST_NewStall_ClosePanel()
    {
        ST_NewStallLeftPart.gameObject.SetActive(false);
        ST_NewStallRightPart.gameObject.SetActive(false);

        // The entries are destroyed with their parent, and the list is emptied because
        // STS_StallSearchResponse scans it.
        Destroy(ST_NewStallItemParent);

        if (ST_NewStallList != null)
        {
            ST_NewStallList.Clear();
        }

        ST_NewStallPanelOpend = false;
    }

    /// <summary>
    /// Only the halves are hidden; the entries stay in ST_NewStallList for the accept flow and
    /// ST_NewStall_TemporaryReturn.
    /// </summary>
    void ST_NewStall_TemporaryLeave()
    {
        ST_NewStallLeftPart.gameObject.SetActive(false);
        ST_NewStallRightPart.gameObject.SetActive(false);

        ST_NewStallPanelOpend = false;
    }

    void ST_NewStall_TemporaryReturn()
    {
        ST_NewStallLeftPart.gameObject.SetActive(true);
        ST_NewStallRightPart.gameObject.SetActive(true);

        ST_NewStallPanelOpend = true;
    }

    void ST_NewStall_PanelInOut(bool isIn)
    {
        Vector3 leftStart, leftDest, rightStart, rightDest;

        if (isIn)
        {
            ST_NewStall_InOutType = UI_INOUT_TYPE.In;

            leftStart = new Vector3(-450, 0, 0);
            leftDest = Vector3.zero;

            rightStart = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
            rightDest = Vector3.zero;
        }
        else
        {
            ST_NewStall_InOutType = UI_INOUT_TYPE.Out;

            leftStart = Vector3.zero;
            leftDest = new Vector3(-450, 0, 0);

            rightStart = Vector3.zero;
            rightDest = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
        }

        ST_NewStallLeftPart.Begin(leftStart, leftDest, 0.35f);
        ST_NewStallRightPart.Begin(rightStart, rightDest, 0.35f);
    }

    void ST_NewPanel_PanelInit(C_SearchCardResult searchCardResult)
    {
        STS_NewStall_SearchResult = searchCardResult;

        // The previous entries go with their parent before the rebuild.
        Destroy(ST_NewStallItemParent);

        if (ST_NewStallList != null)
        {
            ST_NewStallList.Clear();
        }

        ST_NewStallList = new List<STS_ITEM>();

        ST_NewStallItemParent = new GameObject("parent");
        ST_NewStallItemParent.layer = ST_NewStallListParent.layer;
        ST_NewStallItemParent.transform.parent = ST_NewStallListParent.transform;
        ST_NewStallItemParent.transform.localPosition = Vector3.zero;
        ST_NewStall_ParentCollider = ST_NewStallItemParent.AddComponent<BoxCollider>();
        ST_NewStallItemParent.AddComponent<UIDragPanelContents>();

        // This is the same layout as the card-search panel: x = ScreenLeftPos.x + 160 + 280 * i.
        float offset = GameSysInfo.ScreenLeftPos.x + 20 + (280 - 140);

        List<C_SearchCardStall> searchCardStallList = searchCardResult.Stalls;

        for (int i = 0; i < searchCardStallList.Count; i++)
        {
            C_SearchCardStall searchCardStall = searchCardStallList[i];

            STS_ITEM tmpItem = new STS_ITEM();
            tmpItem.StallInfo = searchCardStall;
            tmpItem.go = HelperTools.NewUI("SP_StallSearch");
            tmpItem.go.transform.parent = ST_NewStallItemParent.transform;
            tmpItem.go.transform.localPosition = new Vector3(offset + 280 * i, 0, 0);
            tmpItem.script = tmpItem.go.GetComponent<M_STS_StallSearchBtnScript>();
            tmpItem.script.Init(searchCardStall);

            ST_NewStallList.Add(tmpItem);
        }

        int dataCount = searchCardStallList.Count;

        // For example, 2 stalls give a centre of offset + 140 and a width of 560, covering both
        // entries.
        ST_NewStall_ParentCollider.center = new Vector3(offset + (dataCount - 1) * 140, 0, 0);
        ST_NewStall_ParentCollider.size = new Vector3(dataCount * (140*2), 392, 0);
    }

    public void ST_NewStall_TweenPosInOutOver()
    {
        switch (ST_NewStall_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;

            case UI_INOUT_TYPE.Out:
                {
                    // Accepting an order only hides the panel and opens hero selection for the
                    // required ID; every other step closes it and returns to the trade panel.
                    if (ST_Step == ST_STEP.NewStall_Accept_Select_Provide)
                    {
                        ST_NewStall_TemporaryLeave();
                        EnterHeroSelectPanel(HS_OPEN_RESASON.SearchNewStallSelectProvide, StallAO_Stall.Require.ID);
                    }
                    else
                    {
                        ST_NewStall_ClosePanel();

                        EnterSocialTradePanel();
                    }
                }
                break;
        }
    }

    public void ST_NewStall_BackResponse()
    {
        // Only the out-tween starts here; closing and the return to the trade panel follow in
        // ST_NewStall_TweenPosInOutOver.
        ExitSocialTradeNewStallPanelPanel();
    }
}
