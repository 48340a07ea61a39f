using UnityEngine;

/// <summary>
/// Forwards a refresh click with the panel's current refresh diamond cost.
/// </summary>
public class M_SecretShopRefreshBtnScript : UIBaseBtnScript
{
	protected override void TriggerAction()
	{
		UIMain.instance.SecretShop_RefreshBtnResponse(UIMain.instance.theSecretShopPanel.RefreshDiamondCost);
	}
}
