/*
 * Forwards a click on this Facebook button to UIMain.SI_FaceBookBtnResponse.
 */
using UnityEngine;

public class M_SI_FaceBookBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.SI_FaceBookBtnResponse();
    }
}
