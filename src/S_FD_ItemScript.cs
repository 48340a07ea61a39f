/*
 * Sends clicks to UIStage: index 4 goes to NO_GiveUpBtnResponse, and any other index goes to
 * FD_ItemResponse(index).
 */
using UnityEngine;

public class S_FD_ItemScript : UIBaseBtnScript
{
	public int index;

	protected override void TriggerAction()
	{
		if (index == 4)
		{
			UIStage.instance.NO_GiveUpBtnResponse();
		}
		else
		{
			UIStage.instance.FD_ItemResponse(index);
		}
	}
}
