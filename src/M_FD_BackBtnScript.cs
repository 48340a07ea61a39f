/*
 * Back button whose press calls UIMain.FD_BackBtnResponse with no arguments.
 */
using UnityEngine;

public class M_FD_BackBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
		UIMain.instance.FD_BackBtnResponse ();
	}
	
}
