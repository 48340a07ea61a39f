/*
 * Button that, when triggered, calls UIStart.instance.GC_ConfirmBtnResponse with no arguments.
 */
using UnityEngine;

public class G_GC_ConfirmBtnScript : UIBaseBtnScript
{
	public G_GC_ConfirmBtnScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStart.instance.GC_ConfirmBtnResponse();
	}
}
