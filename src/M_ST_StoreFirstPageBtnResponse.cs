/*
 * Forwards a click to UIMain's handler for the first store page.
 */
using UnityEngine;

public class M_ST_StoreFirstPageBtnResponse : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.ST_FirstStorePageBtnResponse ();
	}
}
