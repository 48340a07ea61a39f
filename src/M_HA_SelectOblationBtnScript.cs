/*
 * Button whose press calls UIMain.HA_SelectOblationBtnResponse with no arguments.
 */
using UnityEngine;

public class M_HA_SelectOblationBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction ()
	{
		UIMain.instance.HA_SelectOblationBtnResponse ();
	}
}
