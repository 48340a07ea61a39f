/*
 * Button whose trigger forwards to UIMain's notice-button response handler.
 */
using UnityEngine;

public class M_MP_NoticeBtnScript : UIBaseBtnScript{

    protected override void TriggerAction()
    {
        UIMain.instance.MP_NoticeBtnResponse();
    }
}
