/*
 * Button whose TriggerAction override calls UIMain.instance.ATL_ConfirmBtnResponse with no
 * arguments.
 */
using UnityEngine;

public class M_ATL_ConfirmBtnScript : UIBaseBtnScript {
	
	protected override void TriggerAction ()
	{
		UIMain.instance.ATL_ConfirmBtnResponse();
	}
}
