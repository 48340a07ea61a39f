/*
 * Overrides TriggerAction so the inherited button hook calls ES_ColliderBtnResponse on
 * UIStage.instance.
 */
using UnityEngine;

public class S_ES_ColliderBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIStage.instance.ES_ColliderBtnResponse();
	}
}
