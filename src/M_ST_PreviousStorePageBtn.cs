/*
 * Forwards a click to UIMain's handler for the previous store page.
 */
using UnityEngine;

public class M_ST_PreviousStorePageBtn : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.ST_PreviousStorePageBtnResponse ();
	}
}
