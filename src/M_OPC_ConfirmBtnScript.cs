/*
 * Button whose trigger forwards to UIMain's OPC confirm-button response handler.
 */
using UnityEngine;

public class M_OPC_ConfirmBtnScript : UIBaseBtnScript {

    protected override void TriggerAction()
    {
        UIMain.instance.OPC_ConfirmBtnResponse();
    }
}
