/*
 * Button whose press calls UIMain.FD_DelBtnResponse with no arguments.
 */
using UnityEngine;

public class M_FD_DelBtnscript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
		UIMain.instance.FD_DelBtnResponse ();
	}
	
}
