/*
 * Shows the secret shop. PopUp(store) stores the refresh cost and fills slots in order, hiding any
 * slot beyond the store's item count. A purchase depends on PrepareForItemPurchase caching the
 * slot first, since BuySeccess then marks that cached slot sold. RefreshShop reapplies data to
 * every slot.
 */
using UnityEngine;

public class SecretShopPanel : MonoBehaviour
{
	public UILabel refreshCostLabel;
	public SecretShopItem[] secretShopItems;
	
	int refreshdiamondCost;
	SecretShopItem targetSecretShopItemCache;
	
	public int RefreshDiamondCost
	{
		get
		{
			return refreshdiamondCost;
		}
	}
	
	public void PopUp()
	{
		gameObject.SetActive(true);
	}

	public void PopUp(C_MysteryStore store)
	{
		PopUp();
		refreshCostLabel.text = store.refreshMysteryDiamondNum.ToString();
		refreshdiamondCost = store.refreshMysteryDiamondNum;
		for (int i = 0; i < secretShopItems.Length; ++i)
		{
			if (i < store.itemList.Count)
			{
				secretShopItems[i].gameObject.SetActive(true);
				secretShopItems[i].ApplyInfo(store.itemList[i]);
			}
			else
			{
				secretShopItems[i].gameObject.SetActive(false);
			}
		}
	}
	
	public void Close()
	{
		gameObject.SetActive(false);
	}
	
	public void PrepareForItemPurchase(SecretShopItem targetSecretShopItem)
	{
		targetSecretShopItemCache = targetSecretShopItem;
	}	
	
	public void BuySeccess()
	{
		// Requires PrepareForItemPurchase to have been called earlier; the cache stays set after
		// use.
		targetSecretShopItemCache.SetToBoughtState();
	}
	
	public void RefreshShop(C_MysteryStoreRefreshResult refreshResult)
	{
		// Reads one result item per slot, so the result must hold at least as many items as there
		// are slots. Unlike PopUp, it does not show or hide slots.
		for(int i = 0; i < secretShopItems.Length; ++i)
		{
			secretShopItems[i].ApplyInfo(refreshResult.itemList[i]);
		}
	}
}
