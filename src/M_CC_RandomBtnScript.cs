/// <summary>
/// On press, calls UIMain's CC_RandomBtnResponse; it holds no state of its own.
/// </summary>
public class M_CC_RandomBtnScript : UIBaseBtnScript
{
    protected override void TriggerAction()
    {
        UIMain.instance.CC_RandomBtnResponse();
    }
}
