/// <summary>
/// On press, calls UIMain's CS_PrevBtnResponse; it holds no state of its own.
/// </summary>
public class M_CS_PrevBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.CS_PrevBtnResponse();
    }
}
