/*
 * Forwards a click with this button's index to UIMain's UH use handler.
 */
using UnityEngine;

public class M_UH_UseBtnScript : UIBaseBtnScript
{
	public int index;
	
	protected override void TriggerAction()
	{
		UIMain.instance.UH_UseBtnResponse(index);
	}
}
