/// <summary>
/// On press, calls UIMain's ContSign_CloseBtnResponse; it holds no state of its own.
/// </summary>
public class M_ContSign_CloseBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.ContSign_CloseBtnResponse();
    }
}
