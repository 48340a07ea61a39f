/// <summary>
/// Button that passes its click to UIStage's AI get-reward handler.
/// </summary>
public class S_AI_GetRewardBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIStage.instance.AI_GetRewardBtnResponse();
	}
}
