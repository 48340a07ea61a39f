/*
 * Forwards presses to the main UI with this button's attribute value.
 */
using UnityEngine;

public class M_LD_AttributeBtnScript : UIBaseBtnScript 
{
	public int attribute;

	protected override void TriggerAction()
	{
		UIMain.instance.LD_AttributeBtnResponse(attribute);
	}
}
