/*
 * Button that passes its Index field to UIMain.instance.AE_LineupBtnResponse when triggered.
 */
using UnityEngine;

public class M_AE_LineupBtnScript : UIBaseBtnScript {

	public int Index;
	protected override void TriggerAction ()
	{
        UIMain.instance.AE_LineupBtnResponse(Index);
	}
	
}
