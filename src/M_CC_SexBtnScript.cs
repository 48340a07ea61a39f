/// <summary>
/// On press, passes its inspector-set isMale flag to UIMain's CC_SexBtnResponse.
/// </summary>
public class M_CC_SexBtnScript : UIBaseBtnScript
{
    public bool isMale = false;
    protected override void TriggerAction()
    {
        UIMain.instance.CC_SexBtnResponse(isMale);
    }
}
