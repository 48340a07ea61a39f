/*
 * Button whose press calls UIMain.FD_AddComradeBtnResponse with no arguments.
 */
using UnityEngine;

public class M_FD_AddComradescript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
		UIMain.instance.FD_AddComradeBtnResponse ();
	}
	
}
