/*
 * Button whose TriggerAction override calls UIMain.instance.CC_BindAccountBtnResponse with no
 * arguments.
 */
using UnityEngine;

public class M_CC_BindAccountScript : UIBaseBtnScript {
	protected override void TriggerAction ()
	{
		UIMain.instance.CC_BindAccountBtnResponse();
	}
}
