/*
 * Button whose TriggerAction override calls UIMain.instance.AH_ReturnBtnResponse with no
 * arguments.
 */
using UnityEngine;

public class M_AH_ReturnBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIMain.instance.AH_ReturnBtnResponse();
	}
	
}
