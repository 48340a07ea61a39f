/*
 * Forwards a click to UIMain's ST search-stall-new handler, with no arguments.
 */
using UnityEngine;

public class M_ST_SearchNewBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.ST_SearchStallNewBtnResponse ();
	}
}
