/*
 * Button whose trigger forwards to UIMain's OPD close-button response handler.
 */
using UnityEngine;

public class M_OPD_CloseBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.OPD_CloseBtnResponse();
    }
}
