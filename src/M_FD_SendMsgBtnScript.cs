/*
 * Button whose press calls UIMain.FD_SendMsgBtnResponse with no arguments.
 */
using UnityEngine;

public class M_FD_SendMsgBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
		UIMain.instance.FD_SendMsgBtnResponse ();
	}
	
}
