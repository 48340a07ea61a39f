/*
 * Collider button whose press calls UIMain.ED_ColliderBtnResponse with no arguments.
 */
using UnityEngine;

public class M_ED_ColliderBtnScript : UIBaseBtnScript
{
	
	protected override void TriggerAction()
    {
        UIMain.instance.ED_ColliderBtnResponse();
    }
	
}
