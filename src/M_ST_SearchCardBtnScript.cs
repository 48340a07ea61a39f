/*
 * Forwards a click to UIMain's ST search-card handler, with no arguments.
 */
using UnityEngine;

public class M_ST_SearchCardBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.ST_SearchCardBtnResponse ();
	}
}
