/*
 * Button whose TriggerAction override calls UIMain.instance.AR_GoBtnResponse with no arguments.
 */
using UnityEngine;

public class M_AR_GoBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIMain.instance.AR_GoBtnResponse();
	}
}
