/*
 * Confirm button whose press calls UIMain.GA_ConfirmBtnResponse with no arguments.
 */
using UnityEngine;

public class M_GA_ConfirmBtnScript : UIBaseBtnScript {
	
	protected override void TriggerAction ()
	{
		UIMain.instance.GA_ConfirmBtnResponse ();
	}
}
