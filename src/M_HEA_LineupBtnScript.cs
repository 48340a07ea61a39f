/*
 * Forwards a lineup button press to the main UI, passing this button's Index.
 */
using UnityEngine;

public class M_HEA_LineupBtnScript : UIBaseBtnScript 
{
	//数组下标
	public int Index;
	
	protected override void TriggerAction()
	{
		UIMain.instance.HEA_LineupBtnResponse(Index);
	}
}
