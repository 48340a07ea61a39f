/*
 * Forwards a click to UIMain's handler for the next store page.
 */
using UnityEngine;

public class M_ST_NextStorePageBtn : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.ST_NextStorePageBtnResponse ();
	}
}
