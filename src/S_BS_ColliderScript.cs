using UnityEngine;

public class S_BS_ColliderScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIStage.instance.BS_ColliderResponse();
	}
}
