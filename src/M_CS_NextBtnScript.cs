/// <summary>
/// On press, calls UIMain's CS_NextBtnResponse; it holds no state of its own.
/// </summary>
public class M_CS_NextBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.CS_NextBtnResponse();
    }
}
