/*
 * Collider button whose press calls UIMain.FD_ColliderBtnResponse with no arguments.
 */
using UnityEngine;

public class M_FD_ColliderBtnScript : UIBaseBtnScript {

	protected override void TriggerAction ()
	{
		UIMain.instance.FD_ColliderBtnResponse ();
	}
	
}
