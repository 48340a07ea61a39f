/*
 * Buy button of one secret-shop entry. SetInfo caches the entry's data and its SecretShopItem. A
 * click sends the buy request, then registers that item with the panel so
 * SecretShopPanel.BuySeccess can later mark it sold.
 */
using UnityEngine;

public class M_SecretShopBuyButtonScript : UIBaseBtnScript
{
	C_MysteryStoreItem relatedInfoCache;
	SecretShopItem relatedShopItemCache;
	
	public void SetInfo(C_MysteryStoreItem relatedInfo, SecretShopItem relatedShopItem)
	{
		relatedInfoCache = relatedInfo;
		relatedShopItemCache = relatedShopItem;
	}

	protected override void TriggerAction()
	{
		UIMain.instance.SecretShop_BuyBtnResponse(relatedInfoCache);
		UIMain.instance.theSecretShopPanel.PrepareForItemPurchase(relatedShopItemCache);
	}
}
