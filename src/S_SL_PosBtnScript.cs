/*
 * Button that passes its inspector-set Pos value to UIStage's SL handler.
 */
using UnityEngine;

public class S_SL_PosBtnScript : UIBaseBtnScript
{
    public int Pos;

    protected override void TriggerAction()
    {
        UIStage.instance.SL_PosBtnResponse(Pos);
    }
}
