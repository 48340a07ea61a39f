/*
 * Button whose TriggerAction override calls UIMain.instance.AT_RefreshBtnResponse with no
 * arguments.
 */
using UnityEngine;

public class M_AT_RefreshBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
        UIMain.instance.AT_RefreshBtnResponse();
	}
}
