/*
 * When triggered, this refresh button calls UIMain.SCA_RefreshBtnResponse.
 */
using UnityEngine;

public class M_SCA_RefreshBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.SCA_RefreshBtnResponse();
    }
}
