/*
 * Button that calls UIStage.BD_ForceBtnResponse when its action triggers.
 */
using UnityEngine;

public class S_BD_ForceBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIStage.instance.BD_ForceBtnResponse();
    }
}
