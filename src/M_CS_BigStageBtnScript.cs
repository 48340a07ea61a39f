/// <summary>
/// On press, passes its inspector-set index to UIMain's CS_BigStageBtnResponse.
/// </summary>
public class M_CS_BigStageBtnScript : UIBaseBtnScript
{
    public int index;

    protected override void TriggerAction()
    {
        UIMain.instance.CS_BigStageBtnResponse(index);
    }
}
