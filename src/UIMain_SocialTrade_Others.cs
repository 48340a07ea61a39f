/*
 * Button handlers for the social trade panel forward to response methods. The search responses
 * record the target ST_Step and tween the trade panel out, so the step is already set when the
 * tween finishes. The packet callbacks store the player's stall list and handle the server's add
 * and remove results. Those results either refresh the list or end the wait panel with an alert.
 */
using UnityEngine;

public partial class UIMain : MonoBehaviour
{
    private void ST_SearchCardResponse()
    {
        // ST_Step is set before the out-tween starts, so the step is already in place when the
        // tween completes.
        ST_Step = ST_STEP.Select_Search_Step;
        ST_PanelInOut(false);
    }

    private void ST_SearchStallResponse()
    {
        ST_Step = ST_STEP.Enter_Stall_Find_Step;
        ST_PanelInOut(false);
    }

    private void ST_SearchStallNewResponse()
    {
        EnterWaitServerPanel();
        // The wait panel stays up until Market_Search_NewStall_Result closes it.
        NetSender.instance.SEND_MARKET_SEARCH_STALL_NEW(1, 50);
    }

    private void ST_TweenPosFunc()
    {
        ST_TweenPosInOutOver();
    }

    private void ST_BackBtnFunc()
    {
        ST_BackResponse();
    }

    private void ST_StallBtnFunc(int stallId)
    {
        ST_StallResponse(stallId);
    }

    private void ST_StallBtnClosedFunc(int stallId)
    {
        ST_StallBtnCloseResponse(stallId);
    }

    private void ST_DelBtnFunc(int stallId)
    {
        ST_DelResponse(stallId);
    }

    private void ST_MyStallBtnFunc()
    {
        ST_MyStallResponse();
    }

    private void ST_SearchCardBtnFunc()
    {
        ST_SearchCardResponse();
    }

    private void ST_SearchStallBtnFunc()
    {
        ST_SearchStallResponse();
    }

    private void ST_SearchStallNewBtnFunc()
    {
        ST_SearchStallNewResponse();
    }

    #region packet callback

    void Market_Stall_List(C_Stalls stalls)
    {
        // The stalls are stored first, so the panel reads the new data whether it is entered or
        // rebuilt.
        mStallInfo = stalls;

        ExitWaitServerPanel();

        // If the panel is closed, it is entered through the social trade function state; otherwise
        // it is rebuilt in place.
        if (!ST_PanelOpened)
        {
            EnterFuncUIPanel(UI_FUNC_STATE.SocialTradeState);
        }
        else
        {
            ST_PanelInit();
        }
    }

    void Market_Stall_Add(int result, int cardInstId)
    {
        // On success (1), the detail panel closes and the stall list is requested again; the wait
        // panel is left to Market_Stall_List. Results 2 to 9 show alert texts 332 to 339, and any
        // other value does nothing.
        if (result == 1)
        {
            ExitStallDetailPanel();

            NetSender.instance.SEND_MARKET_GET_STALLS();
        }
        else if (result == 2)
        {
            ExitWaitServerPanel();
            EnterGameAlert(ScriptConfig.GetText(332));
        }
        else if (result == 3)
        {
            ExitWaitServerPanel();
            EnterGameAlert(ScriptConfig.GetText(333));
        }
        else if (result == 4)
        {
            ExitWaitServerPanel();
            EnterGameAlert(ScriptConfig.GetText(334));
        }
        else if (result == 5)
        {
            ExitWaitServerPanel();
            EnterGameAlert(ScriptConfig.GetText(335));
        }
        else if (result == 6)
        {
            ExitWaitServerPanel();
            EnterGameAlert(ScriptConfig.GetText(336));
        }
        else if (result == 7)
        {
            ExitWaitServerPanel();
            EnterGameAlert(ScriptConfig.GetText(337));
        }
        else if (result == 8)
        {
            ExitWaitServerPanel();
            EnterGameAlert(ScriptConfig.GetText(338));
        }
        else if (result == 9)
        {
            ExitWaitServerPanel();
            EnterGameAlert(ScriptConfig.GetText(339));
        }
    }

    void Market_Stall_Remove(int result)
    {
        // Success (1) refreshes the list the same way as adding a stall. Result 2 shows text 332,
        // result 3 shows text 340, and other values are ignored.
        if (result == 1)
        {
            ExitStallDetailPanel();

            NetSender.instance.SEND_MARKET_GET_STALLS();
        }
        else if (result == 2)
        {
            ExitWaitServerPanel();
            EnterGameAlert(ScriptConfig.GetText(332));
        }
        else if (result == 3)
        {
            ExitWaitServerPanel();
            EnterGameAlert(ScriptConfig.GetText(340));
        }
    }

    #endregion
}
