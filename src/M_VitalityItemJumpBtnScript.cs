/*
 * Passes a click on to the parent vitality item's own TriggerAction.
 */
using UnityEngine;

public class M_VitalityItemJumpBtnScript : UIBaseBtnScript
{
	public VitalityPanelVitalityItem parentVitalityItem;

	protected override void TriggerAction()
	{
		parentVitalityItem.TriggerAction();
	}
}
