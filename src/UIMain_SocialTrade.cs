/*
 * Runs the social trade screen, a row of market stall slots. ST_Step records which sub-panel the
 * flow is in: hero select, illustrated list, search results, another player's stalls or a new
 * stall. ExitSocialTradePanel uses ST_Step to close the right sub-panel. When the trade panel
 * finishes sliding out, ST_TweenPosInOutOver uses it to open the next one. The stall row is
 * rebuilt from mStallInfo and the player level on every opening.
 */
using UnityEngine;

public partial class UIMain
{
    private void EnterSocialTradePanel()
    {
        this.ST_OpenPanel();
        this.ST_PanelInOut(true);
    }

    /// <summary>
    /// Close_Step and Detail_Step slide the trade panel itself out. The selection and search steps
    /// only close their sub-panel and reset the step to Close_Step. Enter_Stall_Find_Step closes
    /// the others panel but keeps its step.
    /// </summary>
    private void ExitSocialTradePanel()
    {
        UnityEngine.Debug.Log(this.ST_Step);
        switch (this.ST_Step)
        {
            case ST_STEP.Close_Step:
                this.ST_PanelInOut(false);
                break;
            case ST_STEP.Detail_Step:
                this.ST_Step = ST_STEP.Close_Step;
                this.ST_PanelInOut(false);
                this.ExitHeroDetailPanel();
                break;
            case ST_STEP.Select_Provide_Step:
                this.ST_Step = ST_STEP.Close_Step;
                this.ExitHeroSelectPanel();
                break;
            case ST_STEP.Select_Require_Step:
                this.ST_Step = ST_STEP.Close_Step;
                this.ExitHeroIllustratedPanel();
                break;
            case ST_STEP.Select_Search_Step:
                this.ST_Step = ST_STEP.Close_Step;
                this.ExitHeroIllustratedPanel();
                break;
            case ST_STEP.Select_Search_Results_Step:
                this.ST_Step = ST_STEP.Close_Step;
                this.ExitSocialTradeSearchPanel();
                break;
            case ST_STEP.CardSearch_Accept_Select_Provide:
                this.ST_Step = ST_STEP.Close_Step;
                this.ExitHeroSelectPanel();
                break;
            case ST_STEP.Enter_Stall_Find_Step:
                this.ExitSocialTradeOthersPanel();
                break;
            case ST_STEP.StallOthers_Accept_Select_Provide:
                this.ST_Step = ST_STEP.Close_Step;
                this.ExitHeroSelectPanel();
                break;
        }
    }

    /// <summary>
    /// Each opening starts again at Close_Step, so a step left from an earlier visit does not steer
    /// the next slide-out.
    /// </summary>
    private void ST_OpenPanel()
    {
        this.ST_LeftPart.gameObject.SetActive(true);
        this.ST_RightPart.gameObject.SetActive(true);
        this.ST_PanelInit();
        this.ST_PanelOpened = true;
        this.ST_Step = ST_STEP.Close_Step;
    }

    /// <summary>
    /// Unlike ST_TemporaryLeave, this destroys the stall items and marks the panel closed.
    /// </summary>
    private void ST_ClosePanel()
    {
        this.ST_LeftPart.gameObject.SetActive(false);
        this.ST_RightPart.gameObject.SetActive(false);
        Destroy(this.ST_StallItemParent);
        if (this.ST_StallList != null)
        {
            this.ST_StallList.Clear();
        }
        this.ST_PanelOpened = false;
    }

    /// <summary>
    /// Hides the halves but keeps the items, the list and ST_PanelOpened, so ST_TemporaryReturn
    /// shows them again without a rebuild.
    /// </summary>
    private void ST_TemporaryLeave()
    {
        this.ST_LeftPart.gameObject.SetActive(false);
        this.ST_RightPart.gameObject.SetActive(false);
    }

    private void ST_TemporaryReturn()
    {
        this.ST_LeftPart.gameObject.SetActive(true);
        this.ST_RightPart.gameObject.SetActive(true);
    }

    /// <summary>
    /// Uses the same slide as the mail panels. ST_InOutType tells ST_TweenPosInOutOver which
    /// direction just ended.
    /// </summary>
    private void ST_PanelInOut(bool isIn)
    {
        Vector3 leftFrom;
        Vector3 rightFrom;
        Vector3 leftTo;
        Vector3 rightTo;
        if (isIn)
        {
            this.ST_InOutType = UI_INOUT_TYPE.In;
            leftFrom = new Vector3(-450, 0, 0);
            leftTo = Vector3.zero;
            rightFrom = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
            rightTo = Vector3.zero;
        }
        else
        {
            this.ST_InOutType = UI_INOUT_TYPE.Out;
            leftFrom = Vector3.zero;
            leftTo = new Vector3(-450, 0, 0);
            rightFrom = Vector3.zero;
            rightTo = new Vector3(1100 + GameSysInfo.ScreenOffset, 0, 0);
        }
        this.ST_LeftPart.Begin(leftFrom, leftTo, 0.35f);
        this.ST_RightPart.Begin(rightFrom, rightTo, 0.35f);
    }

    /// <summary>
    /// Builds one slot per StallOpenLevel entry; slot i gets stall id i + 1 and x = startPos + 280
    /// * i, with startPos = ScreenLeftPos.x + 164. An unlocked slot shows the stall with that
    /// StallID, or an empty stall for the id. A locked slot uses the closed prefab with its
    /// required level. For levels [1, 10, 20], player level 12 and one stall with StallID 2, slot 1
    /// is empty, slot 2 filled and slot 3 closed needing 20, and the label reads 1/3.
    /// </summary>
    private void ST_PanelInit()
    {
        // Old items are destroyed and the list replaced, so repeated openings do not stack rows.
        Destroy(this.ST_StallItemParent);
        if (this.ST_StallList != null)
        {
            this.ST_StallList.Clear();
        }
        this.ST_StallList = new System.Collections.Generic.List<UIMain.ST_ITEM>();
        this.ST_StallItemParent = new GameObject("parent");
        this.ST_StallItemParent.layer = this.ST_StallListParent.layer;
        this.ST_StallItemParent.transform.parent = this.ST_StallListParent.transform;
        this.ST_StallItemParent.transform.localPosition = Vector3.zero;
        this.ST_ParentCollider = (BoxCollider)this.ST_StallItemParent.AddComponent<BoxCollider>();
        this.ST_StallItemParent.AddComponent<UIDragPanelContents>();
        float startPos = GameSysInfo.ScreenLeftPos.x + 24 + 140;

        for (int i = 0; i < this.mStallInfo.StallOpenLevel.Count; i++)
        {
            int tmpId = i + 1;
            if (this.mPlayerInfo.Lv >= this.mStallInfo.StallOpenLevel[i])
            {
                bool isFound = false;
                for (int j = 0; j < this.mStallInfo.Stalls.Count; j++)
                {
                    C_Stall stall = this.mStallInfo.Stalls[j];
                    if (tmpId == stall.StallID)
                    {
                        UIMain.ST_ITEM stallItem = new UIMain.ST_ITEM();
                        stallItem.StallInfo = stall;
                        stallItem.go = HelperTools.NewUI("SP_Stall");
                        stallItem.go.transform.parent = this.ST_StallItemParent.transform;
                        stallItem.go.transform.localPosition = new Vector3(startPos + 280 * i, 0, 0);
                        stallItem.script = stallItem.go.GetComponent<M_ST_StallBtnScript>();
                        stallItem.script.Init(stall);
                        this.ST_StallList.Add(stallItem);
                        isFound = true;
                        break;
                    }
                }
                if (!isFound)
                {
                    UIMain.ST_ITEM stallItem = new UIMain.ST_ITEM();
                    stallItem.StallInfo = null;
                    stallItem.go = HelperTools.NewUI("SP_Stall");
                    stallItem.go.transform.parent = this.ST_StallItemParent.transform;
                    stallItem.go.transform.localPosition = new Vector3(startPos + 280 * i, 0, 0);
                    stallItem.script = stallItem.go.GetComponent<M_ST_StallBtnScript>();
                    stallItem.script.Init(tmpId);
                    this.ST_StallList.Add(stallItem);
                }
            }
            else
            {
                UIMain.ST_ITEM stallItem = new UIMain.ST_ITEM();
                stallItem.StallInfo = null;
                stallItem.go = HelperTools.NewUI("SP_StallClosed");
                stallItem.go.transform.parent = this.ST_StallItemParent.transform;
                stallItem.go.transform.localPosition = new Vector3(startPos + 280 * i, 0, 0);
                // Closed slots leave script unassigned and StallInfo null; their script is reached
                // only through the GameObject.
                M_ST_StallClosedBtnScript stallClosedBtnScript = stallItem.go.GetComponent<M_ST_StallClosedBtnScript>();
                stallClosedBtnScript.Init(tmpId, this.mStallInfo.StallOpenLevel[i]);
                this.ST_StallList.Add(stallItem);
            }
        }
        int n = this.mStallInfo.StallOpenLevel.Count;
        // The collider follows the mail row: it is centered between the first and last slot, n *
        // 280 wide and 392 high.
        ST_ParentCollider.center = new Vector3(startPos + (n - 1) * 140, 0, 0);
        ST_ParentCollider.size = new Vector3(n * 280, 392, 0);
        this.ST_StallNumLabel.text = this.mStallInfo.Stalls.Count + "/" + this.mStallInfo.StallOpenLevel.Count;
    }

    /// <summary>
    /// After sliding out, closes the panel and raises ReceivePanelOutEvent. The step then picks the
    /// follow-up: the illustrated list for search or require, hero select for provide, another
    /// player's stalls, or the new-stall panel slid in. Other steps open nothing.
    /// </summary>
    private void ST_TweenPosInOutOver()
    {
        switch (this.ST_InOutType)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                this.ST_ClosePanel();
                this.ReceivePanelOutEvent();
                if (this.ST_Step == UIMain.ST_STEP.Select_Search_Step)
                {
                    this.EnterHeroIllustratedPanel(HI_OPEN_REASON.TradeSearchRequire);
                }
                else if (this.ST_Step == UIMain.ST_STEP.Select_Require_Step)
                {
                    this.EnterHeroIllustratedPanel(HI_OPEN_REASON.TradeSelectRequire);
                }
                else if (this.ST_Step == UIMain.ST_STEP.Select_Provide_Step)
                {
                    this.EnterHeroSelectPanel(HS_OPEN_RESASON.TradeSelectProvide);
                }
                else if (this.ST_Step == UIMain.ST_STEP.Enter_Stall_Find_Step)
                {
                    this.EnterSocialTradeOthersPanel();
                }
                else if (this.ST_Step == UIMain.ST_STEP.Search_NewStall_Result_Step) {
                    this.ST_NewStall_OpenPanel();
                    this.ST_NewStall_PanelInOut(true);
                }
                break;
        }
    }

    /// <summary>
    /// Starts the exit for the current step and enters the main state at once.
    /// </summary>
    private void ST_BackResponse()
    {
        this.ExitSocialTradePanel();
        this.EnterFuncUIPanel(UI_FUNC_STATE.MainState);
    }

    private void ST_StallResponse(int stallId)
    {
        EnterStallTypeSelectPanel(stallId);
    }

    private void ST_StallBtnCloseResponse(int stallId)
    {

    }

    /// <summary>
    /// Asks the server to remove the stall behind the wait panel; the row itself is not changed
    /// here.
    /// </summary>
    private void ST_DelResponse(int stallId)
    {
        this.EnterWaitServerPanel();
        NetSender.instance.SEND_MARKET_REMOVE_STALL(stallId);
    }

    /// <summary>
    /// Requests the stall list from the server behind the wait panel.
    /// </summary>
    private void ST_MyStallResponse()
    {
        this.EnterWaitServerPanel();
        NetSender.instance.SEND_MARKET_GET_STALLS();
    }
}
