/*
 * Button whose trigger forwards to UIMain's OPS close-button response handler.
 */
using UnityEngine;

public class M_OPS_CloseBtnScript : UIBaseBtnScript {

    protected override void TriggerAction()
    {
        UIMain.instance.OPS_CloseBtnResponse();
    }
}
