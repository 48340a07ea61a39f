/*
 * Button whose trigger forwards to UIMain's OPN close-button response handler.
 */
using UnityEngine;

public class M_OPN_CloseBtnScript : UIBaseBtnScript {

    protected override void TriggerAction()
    {
        UIMain.instance.OPN_CloseBtnResponse();
    }
}
