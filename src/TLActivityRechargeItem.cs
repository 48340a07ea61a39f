/*
 * Displays one recharge reward tier of the time-limited activity and lets the player claim it once
 * the recharged amount reaches the tier's maxNum. After the server confirms, the button switches
 * to the claimed state.
 */
using UnityEngine;
using System;

public class TLActivityRechargeItem : MonoBehaviour
{
    public UILabel rechargeThresholdLabel;
    public UILabel anotherRechargeThresholdLabel;
    public UILabel anotherAnotherRechargeThresholdLabelBesideTheRechargeThresholdLabel;
    public UIGeneralItem[] rewardItems;
    public GameObject claimBtn;
    public GameObject claimedMark;
    public UILabel restTimeLabel;

    public GameObject availableBtnBack;
    public GameObject notAvailableBtnBack;

    private C_TLRechargeItem rechargeItemCache;

    public void ApplyInfo(C_TLRechargeItem rechargeItem)
    {
        rechargeItemCache = rechargeItem;
        // The progress label reads like " (300/500)", while the two other labels show only the
        // threshold.
        rechargeThresholdLabel.text = string.Format(" ({0}/{1})",rechargeItem.currentNum, rechargeItem.maxNum);
        anotherRechargeThresholdLabel.text =""+ rechargeItem.maxNum;
        anotherAnotherRechargeThresholdLabelBesideTheRechargeThresholdLabel.text = ""+rechargeItem.maxNum;
        
        // The available background shows once currentNum reaches maxNum; exactly one of the two
        // backgrounds is active at a time.
        availableBtnBack.SetActive(rechargeItemCache.currentNum >= rechargeItemCache.maxNum);
        notAvailableBtnBack.SetActive(rechargeItemCache.currentNum < rechargeItemCache.maxNum);

        claimBtn.SetActive(!rechargeItem.rewardGotten);
        claimedMark.SetActive(rechargeItem.rewardGotten);

        // Slots beyond the reward count are hidden, and rewards beyond the number of slots are not
        // shown.
        for (int i = 0; i != rewardItems.Length; ++i)
        {
            if (i < rechargeItem.reward.Count)
            {
                rewardItems[i].gameObject.SetActive(true);
                rewardItems[i].SetGeneralItem((REWARD_ITEM_TYPE)rechargeItem.reward[i].type, rechargeItem.reward[i].id, rechargeItem.reward[i].num);
            }
            else
            {
                rewardItems[i].gameObject.SetActive(false);
            }
        }
        
        UIMain.instance.AddSelfUpdateTimeLabel(restTimeLabel, rechargeItem.endTime, SelfUpdateTimeLabel.TimeFormatType.BasicVersion);
    }

    public void ClaimReward()
    {
        // Does nothing until the threshold is reached. The wait panel and the confirmation
        // callback are set up before the request is sent.
        if (rechargeItemCache.currentNum >= rechargeItemCache.maxNum)
        {
            UIMain.instance.EnterWaitServerPanel();
            UIMain.instance.theTimeLimitActivityPanel.RegisterActionAfterServerConfirm(ActionAfterServerConfirm);
            NetSender.instance.SEND_ACTIVITY_RECHARGE_GET_REWARD(rechargeItemCache.id);
        }
    }

    private void ActionAfterServerConfirm()
    {
        claimBtn.SetActive(false);
        claimedMark.SetActive(true);
    }
}
