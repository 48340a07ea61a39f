/*
 * Level button that passes its inspector-set Level to UIMain.DS_SelectLevelBtnResponse.
 */
using UnityEngine;

public class M_DS_SelectLevelBtnScript : UIBaseBtnScript
{
    public int Level;

    protected override void TriggerAction()
    {
        UIMain.instance.DS_SelectLevelBtnResponse(Level);
    }
}
