/// <summary>
/// When triggered, this return button calls UIMain.SA_ReturnBtnResponse.
/// </summary>
public class M_SA_ReturnBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.SA_ReturnBtnResponse();
    }
}
