/*
 * A press opens EnterGameConfirm with text 219; stallId is sent only when TriggerActionImpl runs
 * as its callback.
 */
using UnityEngine;

public class M_ST_DelBtnScript : UIBaseBtnScript
{
    public int stallId = 0;

    protected override void TriggerAction()
    {
        UIMain.instance.EnterGameConfirm(ScriptConfig.GetText(219), 
                                         TriggerActionImpl, null);
    }

    void TriggerActionImpl()
    {
        UIMain.instance.ST_DelBtnResponse(stallId);
    }
}
