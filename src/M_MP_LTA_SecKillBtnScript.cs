/*
 * Button whose trigger forwards to UIMain's LTA SecKill button response.
 */
using UnityEngine;

public class M_MP_LTA_SecKillBtnScript : UIBaseBtnScript {

    protected override void TriggerAction()
    {
        UIMain.instance.MP_LTA_SecKillBtnResponse();
    }
}
