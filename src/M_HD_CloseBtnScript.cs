/*
 * Close button that calls Close on UIMain's hero detail pop-up panel.
 */
using UnityEngine;

public class M_HD_CloseBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.popUpHeroDetailPanel.Close();
    }
}
