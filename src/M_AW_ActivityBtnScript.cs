/*
 * Button whose TriggerAction override calls UIMain.instance.AW_ActivityBtnResponse with no
 * arguments.
 */
using UnityEngine;

public class M_AW_ActivityBtnScript : UIBaseBtnScript {
	
	protected override void TriggerAction ()
	{
        UIMain.instance.AW_ActivityBtnResponse();
	}
}
