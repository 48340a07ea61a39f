using UnityEngine;

/// <summary>
/// Store entry button for a plain item, with labels for normal and discounted prices and for daily,
/// weekly, time or total purchase limits. Other code fills all of these. A click only sends itemID
/// to UIMain's item handler.
/// </summary>
public class M_Store_ItemItemBtnScript : UIBaseBtnScript
{
	public int itemID;
	public UISprite ItemBg;
	public UILabel ItemDesc;
	public UISprite ItemIcon;
	public UILabel ItemName;
	public GameObject noDiscountRoot;
	public UILabel noDiscountLabel;
	public GameObject discountRoot;
	public UILabel formerPriceLabel;
	public UILabel recentPriceLabel;
	public UISprite ItemBorder;
	public UISprite ItemStatus;
	public UILabel Limit_LeftNumLabel;
	public UILabel Limit_None;
	public UILabel Limit_Num_veryDay;
	public UILabel Limit_Num_veryWeek;
	public UILabel Limit_Time;
	public UILabel Limit_TimeLabel;
	public UILabel Limit_TotalNumLabel;
	
	protected override void TriggerAction()
	{
		UIMain.instance.Store_ItemItemBtnResponse(itemID);
	}
}
