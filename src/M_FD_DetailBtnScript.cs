/*
 * Button whose press calls UIMain.FD_DetailBtnResponse with no arguments.
 */
using UnityEngine;

public class M_FD_DetailBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
		UIMain.instance.FD_DetailBtnResponse ();
	}
	
}
