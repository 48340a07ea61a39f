/*
 * Attack button that passes its inspector-set attackType to UIMain.HEA_AttackBtnResponse.
 */
using UnityEngine;

public class M_HEA_AttackBtnScript : UIBaseBtnScript
{
    public int attackType;

    protected override void TriggerAction()
    {
        UIMain.instance.HEA_AttackBtnResponse(attackType);
    }

}
