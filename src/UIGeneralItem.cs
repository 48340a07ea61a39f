using UnityEngine;

/// <summary>
/// One reward or material slot: an icon on a back, with an amount label. It shows a card (hero
/// icon on its star border), an item, a currency or a piece of equipment, and remembers what it
/// shows so a tap can open that thing's details.
/// </summary>
public class UIGeneralItem : MonoBehaviour
{
	public enum UIGeneralItemType
	{
		Null,
		Card,
		Item,
		Gold,
		Crystal,
		Diamond,
		Equipmelnt,
	}

	/// <summary>
	/// Item ids under which the item table holds the currencies' icon and name.
	/// </summary>
	private const int GOLD_ITEM_ID = 6;
	private const int CRYSTAL_ITEM_ID = 7;
	private const int DIAMOND_ITEM_ID = 16;

	public UISprite icon;
	public UISprite back;
	public UILabel amountLabel;

	/// <summary>
	/// For items and currencies this is the item table's id (6, 7, 16 for gold, crystal and
	/// diamond); for cards the hero id, for equipment the equipment id.
	/// </summary>
	public int recentShowingItemId;
	public UIGeneralItemType recentShowingItemType = UIGeneralItemType.Null;

	/// <summary>
	/// The back's sprite as the scene set it, kept when the first card replaces it with a border
	/// and put back when a non-card follows.
	/// </summary>
	private string mItemBackName;
	private bool mItemBackSaved;

	public void SetGeneralItem(REWARD_ITEM_TYPE type, int id, int num)
	{
		if (type == REWARD_ITEM_TYPE.Card)
			SetGeneralItemToCardVersion(id, num);
		else
			SetGeneralItemToItemVersion(type, id, num);
	}

	public void SetGeneralItemToCardVersion(int id, int num)
	{
		HeroConfig.HERO hero = HeroConfig.HeroDict[id];
		if (!mItemBackSaved)
		{
			mItemBackName = back.spriteName;
			mItemBackSaved = true;
		}
		recentShowingItemType = UIGeneralItemType.Card;
		recentShowingItemId = id;
		icon.spriteName = hero.Icon;
		back.spriteName = DataProcessing.GetCardBorderName(hero);
		amountLabel.text = num.ToString();
	}

	/// <summary>
	/// Reward types that are neither items, currencies nor equipment (exp, score...) show only the
	/// amount, with type Null.
	/// </summary>
	public void SetGeneralItemToItemVersion(REWARD_ITEM_TYPE type, int id, int num)
	{
		if (mItemBackSaved)
			back.spriteName = mItemBackName;
		amountLabel.text = num.ToString();
		switch (type)
		{
			case REWARD_ITEM_TYPE.Item:
				ShowItem(UIGeneralItemType.Item, id);
				break;
			case REWARD_ITEM_TYPE.Gold:
				ShowItem(UIGeneralItemType.Gold, GOLD_ITEM_ID);
				break;
			case REWARD_ITEM_TYPE.Crystal:
				ShowItem(UIGeneralItemType.Crystal, CRYSTAL_ITEM_ID);
				break;
			case REWARD_ITEM_TYPE.Diamond:
				ShowItem(UIGeneralItemType.Diamond, DIAMOND_ITEM_ID);
				break;
			case REWARD_ITEM_TYPE.Equip:
				recentShowingItemType = UIGeneralItemType.Equipmelnt;
				recentShowingItemId = id;
				icon.spriteName = EquipConfig.EquipDict[id].Icon;
				break;
			default:
				recentShowingItemType = UIGeneralItemType.Null;
				recentShowingItemId = id;
				icon.spriteName = string.Empty;
				break;
		}
	}

	private void ShowItem(UIGeneralItemType type, int itemID)
	{
		recentShowingItemType = type;
		recentShowingItemId = itemID;
		icon.spriteName = ItemConfig.ItemDict[itemID].Icon;
	}

	/// <summary>
	/// Name of what the slot shows now; empty when it shows nothing nameable.
	/// </summary>
	public string GetItemName()
	{
		switch (recentShowingItemType)
		{
			case UIGeneralItemType.Card:
				return HeroConfig.HeroDict[recentShowingItemId].Name;
			case UIGeneralItemType.Equipmelnt:
				return EquipConfig.EquipDict[recentShowingItemId].Name;
			case UIGeneralItemType.Null:
				return string.Empty;
			default:
				return ItemConfig.ItemDict[recentShowingItemId].Name;
		}
	}
}
