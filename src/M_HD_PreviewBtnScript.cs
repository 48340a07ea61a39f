/*
 * Button whose press calls UIMain.HD_PreviewBtnResponse with no arguments.
 */
using UnityEngine;

public class M_HD_PreviewBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.HD_PreviewBtnResponse();
    }

}
