/*
 * Button whose trigger forwards to UIMain's AE_BackBtnResponse; it holds no state.
 */
using UnityEngine;

public class M_AE_BackBtnScript : UIBaseBtnScript {
	protected override void TriggerAction ()
	{
		UIMain.instance.AE_BackBtnResponse();
	}
}
