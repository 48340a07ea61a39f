/*
 * Button whose TriggerAction override calls UIMain.instance.ATH_ConfirmBtnResponse with no
 * arguments.
 */
using UnityEngine;

public class M_ATH_ConfirmBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIMain.instance.ATH_ConfirmBtnResponse();
	}
}
