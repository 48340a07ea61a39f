/// <summary>
/// Button that passes its click to UIStage's activity button handler.
/// </summary>
public class S_AW_ActivityBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIStage.instance.AW_ActivityBtnResponse();
	}
}
