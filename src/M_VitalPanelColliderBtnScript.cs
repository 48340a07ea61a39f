/*
 * A click on this collider closes the vitality panel's gold box pop-up.
 */
using UnityEngine;

public class M_VitalPanelColliderBtnScript : UIBaseBtnScript
{
	public VitalityPanel theVitalityPanel;

	protected override void TriggerAction()
	{
		theVitalityPanel.CloseGoldBoxPopUp ();
	}
}
