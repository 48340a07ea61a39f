/*
 * On click, asks the linked recharge item to claim its reward.
 */
using UnityEngine;

public class M_TLA_RechargeItemClaimRewardBtnScript : UIBaseBtnScript
{
	public TLActivityRechargeItem theRechargeItem;
	
	protected override void TriggerAction()
	{
		theRechargeItem.ClaimReward();
	}
}
