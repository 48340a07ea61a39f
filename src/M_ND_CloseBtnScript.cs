/*
 * Button whose trigger forwards to UIMain's ND close-button response handler.
 */
using UnityEngine;

public class M_ND_CloseBtnScript : UIBaseBtnScript {

    protected override void TriggerAction()
    {
        UIMain.instance.ND_CloseBtnResponse();
    }
}
