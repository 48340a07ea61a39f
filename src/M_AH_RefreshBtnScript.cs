/*
 * Button whose TriggerAction override calls UIMain.instance.AH_RefreshBtnRespnse with no
 * arguments.
 */
using UnityEngine;

public class M_AH_RefreshBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
        UIMain.instance.AH_RefreshBtnRespnse();
	}
	
}
