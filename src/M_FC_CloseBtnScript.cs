/*
 * Close button whose press calls UIMain.FC_CloseBtnResponse with no arguments.
 */
using UnityEngine;

public class M_FC_CloseBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
		UIMain.instance.FC_CloseBtnResponse ();
	}
	
}
