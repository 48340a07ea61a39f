/*
 * Button that closes UIStage's hero detail popup panel.
 */
using UnityEngine;

public class S_HD_CloseBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIStage.instance.popUpHeroDetailPanel.Close();
    }
}
