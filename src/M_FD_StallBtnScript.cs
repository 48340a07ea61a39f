/*
 * Button whose press calls UIMain.FD_StallBtnResponse with no arguments.
 */
using UnityEngine;

public class M_FD_StallBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
		UIMain.instance.FD_StallBtnResponse ();
	}
	
}
