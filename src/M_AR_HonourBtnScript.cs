/*
 * Button whose TriggerAction override calls UIMain.instance.AR_HonourBtnResponse with no
 * arguments.
 */
using UnityEngine;

public class M_AR_HonourBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIMain.instance.AR_HonourBtnResponse();
	}
	
}
