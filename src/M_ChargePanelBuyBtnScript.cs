/// <summary>
/// On press, passes its inspector-set id to UIMain's RMB_BuyItemResponse.
/// </summary>
public class M_ChargePanelBuyBtnScript : UIBaseBtnScript
{
    public int id;
    protected override void TriggerAction()
    {
        UIMain.instance.RMB_BuyItemResponse(id);
    }
}
