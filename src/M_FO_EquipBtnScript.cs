/*
 * Button whose press calls UIMain.FO_EquipBtnResponse with no arguments.
 */
using UnityEngine;

public class M_FO_EquipBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.FO_EquipBtnResponse();
    }
}
