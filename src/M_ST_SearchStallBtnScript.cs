/*
 * Forwards a click to UIMain's ST search-stall handler, with no arguments.
 */
using UnityEngine;

public class M_ST_SearchStallBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.ST_SearchStallBtnResponse ();
	}
}
