/*
 * Forwards a click to UIMain's vitality panel close handler.
 */
using UnityEngine;

public class M_VitalityPanelCloseBtnScript : UIBaseBtnScript
{

	protected override void TriggerAction()
	{
		UIMain.instance.VitalityPanel_CloseBtnResponse();
	}
}
