/*
 * Button whose trigger forwards to UIMain's ND third-tab response.
 */
using UnityEngine;

public class M_ND_Tab3BtnScript : UIBaseBtnScript {

    protected override void TriggerAction()
    {
        UIMain.instance.ND_Tab3BtnResponse();
    }
}
