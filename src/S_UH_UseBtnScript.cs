/*
 * Button that, when triggered, passes its serialized index to UIStage.instance.UH_UseBtnResponse.
 */
using UnityEngine;

public class S_UH_UseBtnScript : UIBaseBtnScript
{
	public int index;

	public S_UH_UseBtnScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStage.instance.UH_UseBtnResponse(this.index);
	}
}
