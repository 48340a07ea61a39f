/*
 * Forwards a click to UIMain's card-drawn return handler, always passing true.
 */
using UnityEngine;

public class M_Store_CardDrawedReturnBtnScript : UIBaseBtnScript {
	
	protected override void TriggerAction()
	{
		UIMain.instance.Store_CardDrawedReturnBtnResponse(true);
	}
}
