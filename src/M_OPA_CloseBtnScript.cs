/*
 * Button whose trigger forwards to UIMain's OPA close-button response handler.
 */
using UnityEngine;

public class M_OPA_CloseBtnScript : UIBaseBtnScript {

    protected override void TriggerAction()
    {
        UIMain.instance.OPA_CloseBtnResponse();
    }
}
