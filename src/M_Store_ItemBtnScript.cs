/*
 * Store entry button for a draw-style item. Its coin, diamond and multi areas, cost and limit
 * labels, and sprites are filled in by other code. A click sends itemID to UIMain, and
 * StartAnimation and StopAnimation play or halt the attached availability Animation.
 */
using UnityEngine;

public class M_Store_ItemBtnScript : UIBaseBtnScript
{
	/// <summary>
	/// The only value a click passes on; it stays 0 until it is set in the inspector or by other
	/// code.
	/// </summary>
	public int itemID;
	public int consumeItemID;
	public GameObject CoinArea;
	public GameObject DiamondArea;
	public GameObject MultiArea;
	public UISprite CoinIcon1;
	public UILabel CoinNumLabel;
	public UILabel MultiCostLabel;
	public UILabel MultiNumLabel;
	public UILabel OnceCostLabel;
	public UISprite ItemBg;
	public UILabel ItemDesc;
	public UISprite ItemIcon;
	public UILabel ItemName;
	public UILabel ItemSpecialDesc;
	public UISprite ItemStar;
	public UISprite ItemStatus;
	public UILabel Limit_LeftNumLabel;
	public UILabel Limit_None;
	public UILabel Limit_Num;
	public UILabel Limit_Time;
	public UILabel Limit_TimeLabel;
	public UILabel Limit_TotalNumLabel;
	public Animation availableAnimation;
	
	protected override void TriggerAction()
	{
		UIMain.instance.Store_ItemBtnResponse(itemID);
	}
	
	public void StartAnimation()
	{
		availableAnimation.Play();
	}
	
	public void StopAnimation()
	{
		availableAnimation.Stop();
	}
}
