/*
 * Button whose TriggerAction override calls UIMain.instance.AH_HistroyBtnResponse with no
 * arguments.
 */
using UnityEngine;

public class M_AH_HistroyBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIMain.instance.AH_HistroyBtnResponse();
	}
	
}
