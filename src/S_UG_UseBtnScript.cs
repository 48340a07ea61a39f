/*
 * Button that, when triggered, passes its serialized index to UIStage.instance.UG_UseBtnResponse.
 */
using UnityEngine;

public class S_UG_UseBtnScript : UIBaseBtnScript
{
	public int index;

	public S_UG_UseBtnScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStage.instance.UG_UseBtnResponse(this.index);
	}
}
