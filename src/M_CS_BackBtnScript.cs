/// <summary>
/// On press, calls UIMain's CS_BackBtnResponse; it holds no state of its own.
/// </summary>
public class M_CS_BackBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.CS_BackBtnResponse();
    }
}
