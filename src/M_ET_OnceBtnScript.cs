/*
 * Button that passes its inspector-set unavailableReason to UIMain.ET_OnceBtnResponse when
 * pressed.
 */
using UnityEngine;

public class M_ET_OnceBtnScript : UIBaseBtnScript
{
    public UIMain.StrengthenBtnUnavailableReason unavailableReason;
    protected override void TriggerAction()
    {
        UIMain.instance.ET_OnceBtnResponse(unavailableReason);
    }
}
