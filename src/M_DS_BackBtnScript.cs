/// <summary>
/// On press, calls UIMain's DS_BackBtnResponse; it holds no state of its own.
/// </summary>
public class M_DS_BackBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.DS_BackBtnResponse();
    }
}
