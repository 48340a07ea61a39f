/*
 * Button whose trigger forwards to UIMain's OPI close-button response handler.
 */
using UnityEngine;

public class M_OPI_CloseBtnScript : UIBaseBtnScript {

    protected override void TriggerAction()
    {
        UIMain.instance.OPI_CloseBtnResponse();
    }
}
