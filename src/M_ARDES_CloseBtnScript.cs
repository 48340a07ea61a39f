/*
 * Button whose TriggerAction override calls UIMain.instance.ARDES_CloseBtnResponse with no
 * arguments.
 */
using UnityEngine;

public class M_ARDES_CloseBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIMain.instance.ARDES_CloseBtnResponse();
	}
}
