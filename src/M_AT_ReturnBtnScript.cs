/*
 * Button whose TriggerAction override calls UIMain.instance.AT_ReturnBtnResponse with no
 * arguments.
 */
using UnityEngine;

public class M_AT_ReturnBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
        UIMain.instance.AT_ReturnBtnResponse();
	}
}
