/*
 * Button that passes its public Index field to UIMain's AE_ItemBtnResponse when triggered.
 */
using UnityEngine;

public class M_AE_ItemBtnScript : UIBaseBtnScript {
	public int Index;
	protected override void TriggerAction ()
	{
		UIMain.instance.AE_ItemBtnResponse(Index);
	}
}
