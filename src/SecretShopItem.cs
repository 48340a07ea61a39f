/*
 * One slot of the secret shop. ApplyInfo shows the reward through the general item, sets the
 * currency icon and price, and enables the slot's own collider only for card, item, gold or
 * crystal rewards. It also shows sold-out marks, disables the buy collider when the item is
 * already bought, and hands its data and itself to the buy button. SecretShopPanel can later call
 * SetToBoughtState. A click opens a detail view chosen by the type the general item currently
 * shows.
 */
using UnityEngine;

public class SecretShopItem : UIBaseBtnScript
{
	public UIGeneralItem secretShopItemGeneralItem;
	public GameObject soldOutMark;
	public GameObject soldOutGreyMask;
	public UISprite currencySprite;
	public UILabel currencyNumLabel;
	public BoxCollider buyButtonBC;
	public M_SecretShopBuyButtonScript buyButtonScript;
	
	C_MysteryStoreItem _relatedInfo;
	
	public void ApplyInfo(C_MysteryStoreItem relatedInfo)
	{
		_relatedInfo = relatedInfo;
		secretShopItemGeneralItem.SetGeneralItem((REWARD_ITEM_TYPE)relatedInfo.type, relatedInfo.id, relatedInfo.num);
		// This toggles only the slot's detail collider; buying goes through the separate buy
		// button collider.
		if(relatedInfo.type == (int)REWARD_ITEM_TYPE.Card
		||relatedInfo.type == (int)REWARD_ITEM_TYPE.Item
		||relatedInfo.type == (int)REWARD_ITEM_TYPE.Gold
		||relatedInfo.type == (int)REWARD_ITEM_TYPE.Crystal)
		{
			collider.enabled = true;
		}
		else
		{
			collider.enabled = false;
		}
		
		if(relatedInfo.currency == 1)// 1 : GOLD, 2 : diamond, 3 : CRYSTAL
		{
			currencySprite.spriteName = "Gold";
		}
		else if(relatedInfo.currency == 2)// 1 : GOLD, 2 : diamond, 3 : CRYSTAL
		{
			currencySprite.spriteName = "diamond";
		}
		else if(relatedInfo.currency == 3)// 1 : GOLD, 2 : diamond, 3 : CRYSTAL
		{
			currencySprite.spriteName = "Crystal";
		}
		else 
		{
			// For an unknown currency, the error is logged and the sprite keeps its previous name.
			Debug.LogError("Unexpected currencyType relatedInfo.currency = " + relatedInfo.currency);
		}
		
		// Resizes the sprite to the newly chosen sprite's native size.
		currencySprite.MakePixelPerfect();
		// Both states are written, so a slot reused after a refresh is reset as well as marked.
		soldOutMark.SetActive(relatedInfo.bought);
		soldOutGreyMask.SetActive(relatedInfo.bought);
		buyButtonBC.enabled = !relatedInfo.bought;
		buyButtonScript.SetInfo(relatedInfo, this);
		currencyNumLabel.text = relatedInfo.price.ToString();
	}
	
	/// <summary>
	/// Gives the same look as ApplyInfo with bought set, but without new data; used after a
	/// successful purchase.
	/// </summary>
	public void SetToBoughtState()
	{
		soldOutMark.SetActive(true);
		soldOutGreyMask.SetActive(true);
		buyButtonBC.enabled = false;
	}
	
	protected override void TriggerAction()
	{
		// Branches on what the general item is showing rather than on _relatedInfo.type; any other
		// type does nothing.
		if(secretShopItemGeneralItem.recentShowingItemType == UIGeneralItem.UIGeneralItemType.Card)
		{
			UIMain.instance.HD_ID = _relatedInfo.id;
			UIMain.instance.HD_OpenReason = UIMain.HD_OPEN_REASON.HeroIllustrated;
			UIMain.instance.popUpHeroDetailPanel.SetHeroViewInfo(_relatedInfo.id, false);
		}
		else if (secretShopItemGeneralItem.recentShowingItemType == UIGeneralItem.UIGeneralItemType.Item)
		{
			UIMain.instance.ID_OpenPanel(_relatedInfo.id);
		}
		else if(secretShopItemGeneralItem.recentShowingItemType == UIGeneralItem.UIGeneralItemType.Gold)
		{
			// The gold and crystal branches pass fixed IDs instead of the entry's id.
			UIMain.instance.ID_OpenPanel(6);
		}
		else if(secretShopItemGeneralItem.recentShowingItemType == UIGeneralItem.UIGeneralItemType.Crystal)
		{
			UIMain.instance.ID_OpenPanel(7);
		}
	}
}
