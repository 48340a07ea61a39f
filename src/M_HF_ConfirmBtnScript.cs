/*
 * Forwards confirm presses to the main UI along with the inPerfectReleasePanel flag set in the
 * inspector.
 */
using UnityEngine;

public class M_HF_ConfirmBtnScript : UIBaseBtnScript 
{
	public bool inPerfectReleasePanel = false;
	protected override void TriggerAction()
	{
		UIMain.instance.HF_ConfirmBtnResponse(inPerfectReleasePanel);
	}
}
