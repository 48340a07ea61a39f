/// <summary>
/// On press, sends its inspector-set equipType and equipIndex to UIMain's
/// CC_SelectEquipBtnResponse.
/// </summary>
public class M_CC_SelectEquipBtnScript : UIBaseBtnScript
{
    public int equipType;
    public int equipIndex;

    protected override void TriggerAction()
    {
        UIMain.instance.CC_SelectEquipBtnResponse(equipType, equipIndex);
    }
}
