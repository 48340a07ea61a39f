/*
 * One flash-sale row in the time-limited activity: a target reward paid for with up to three
 * materials, buyable only between startTime and endTime and only while not yet bought. ApplyInfo
 * checks resources through ActivityItemCheck and fills the slots the same way as the exchange row.
 * Update recomputes the time state every frame through SetTimeRelatedLabel, whose
 * RecentSecKillType setter shows the matching root. A tap goes through TriggerAction, a
 * confirmation and TriggerActionImpl; the server's confirmation marks the row bought and redraws
 * it. UpdateNum applies stock changes passed in from elsewhere.
 */
using UnityEngine;
using System.Collections.Generic;

public class TLActivitySecKillItem : UIBaseBtnScript
{
    /// <summary>
    /// Display states of the row. Null is the initial value and matches no branch of the setter.
    /// </summary>
    public enum SecKillType
    {
        Null,
        NotYetStarted,
        InProgress,
        Claimed,
        TimePassed
    }

    public UIGeneralItem item1;

    public UIGeneralItem item2;
    public GameObject addMark_2_3;
    public UIGeneralItem item3;
    public GameObject addMark_3_4;
    public UIGeneralItem item4;

    public UILabel restNumLabel;
    public UILabel anotherRestNumLabel;

    public GameObject claimedMark;

    public GameObject leftNumRoot;
    public UILabel restTimeLabelInLeftNumRoot;

    public GameObject notYetStartedRoot;
    public UILabel restTimeLabelInNotYetStartRoot;

    public GameObject passedRoot;

    public C_TLSecKillItem secKillItemCache;

    public GameObject availableMark;

    /// <summary>
    /// Starts as Null, so the first state assigned always differs from it and applies its roots.
    /// </summary>
    private SecKillType recentSecKillType;

    private List<long> itemNumList = new List<long>();

    private List<C_Card> cardList = new List<C_Card>();

    private List<int> cardInstIDList = new List<int>();

    /// <summary>
    /// Write-only. It acts only when the state changes, and then shows exactly one of claimedMark,
    /// leftNumRoot, notYetStartedRoot and passedRoot. Assigning the same state again leaves every
    /// root untouched.
    /// </summary>
    private SecKillType RecentSecKillType
    {
        set
        {
            if (recentSecKillType != value)
            {
                recentSecKillType = value;
                if (recentSecKillType == SecKillType.NotYetStarted)
                {
                    claimedMark.SetActive(false);
                    leftNumRoot.SetActive(false);
                    notYetStartedRoot.SetActive(true);
                    passedRoot.SetActive(false);
                }
                else if (recentSecKillType == SecKillType.InProgress)
                {
                    claimedMark.SetActive(false);
                    leftNumRoot.SetActive(true);
                    notYetStartedRoot.SetActive(false);
                    passedRoot.SetActive(false);
                }
                else if (recentSecKillType == SecKillType.Claimed)
                {
                    claimedMark.SetActive(true);
                    leftNumRoot.SetActive(false);
                    notYetStartedRoot.SetActive(false);
                    passedRoot.SetActive(false);
                }
                else if (recentSecKillType == SecKillType.TimePassed)
                {
                    claimedMark.SetActive(false);
                    leftNumRoot.SetActive(false);
                    notYetStartedRoot.SetActive(false);
                    passedRoot.SetActive(true);
                }
            }
        }
    }

    public void ApplyInfo(C_TLSecKillItem secKillItem)
    {
        cardList = new List<C_Card>();
        cardInstIDList = new List<int>();
        itemNumList = new List<long>();

        bool available = ActivityItemCheck.PreCheckCardExistance(out cardList, out cardInstIDList, secKillItem.provide, out itemNumList);

        secKillItemCache = secKillItem;
        // These direct toggles follow bought. SetTimeRelatedLabel changes them again only when the
        // computed state differs from the stored one.
        claimedMark.SetActive(secKillItem.bought);
        leftNumRoot.SetActive(!secKillItem.bought);
        SetTimeRelatedLabel();

        // Buyable only with enough resources, when not yet bought, and strictly inside the window:
        // startTime earlier than the local time and endTime later than it.
        available = available && !secKillItem.bought && secKillItem.startTime < GameTimeManager.instance.Local_MS && secKillItem.endTime > GameTimeManager.instance.Local_MS;
        availableMark.SetActive(available);
        item1.icon.color = (available) ? Color.white : Color.grey;
        item1.back.color = (available) ? Color.white : Color.grey;
        item1.amountLabel.color = (available) ? Color.white : Color.grey;
        item1.GetComponent<BoxCollider>().enabled = !available;

        item1.SetGeneralItem((REWARD_ITEM_TYPE)secKillItem.target.type, secKillItem.target.id, secKillItem.target.num);

        //配置文件设置只有3个材料
        if (secKillItem.provide.Count > 2)
        {
            // Slots item2..item4 take provide[0..2], with owned counts read from the same index of
            // itemNumList.
            C_ActivityItem provide3 = secKillItem.provide[2];
            addMark_3_4.SetActive(true);
            item4.gameObject.SetActive(true);
            item4.SetGeneralItem((REWARD_ITEM_TYPE)provide3.type, provide3.id, provide3.num);
            SetLabel(item4.amountLabel, item4, provide3.num, itemNumList[2]);
        }
        else {
            addMark_3_4.SetActive(false);
            item4.gameObject.SetActive(false);
        }
        if (secKillItem.provide.Count > 1)
        {
            C_ActivityItem provide2 = secKillItem.provide[1];
            addMark_2_3.SetActive(true);
            item3.gameObject.SetActive(true);
            item3.SetGeneralItem((REWARD_ITEM_TYPE)provide2.type, provide2.id, provide2.num);
            SetLabel(item3.amountLabel, item3, provide2.num, itemNumList[1]);
        }
        else {
            addMark_2_3.SetActive(false);
            item3.gameObject.SetActive(false);
        }

        if (secKillItem.provide.Count > 0)
        {
            C_ActivityItem provide1 = secKillItem.provide[0];
            item2.gameObject.SetActive(true);
            item2.SetGeneralItem((REWARD_ITEM_TYPE)provide1.type, provide1.id, provide1.num);
            SetLabel(item2.amountLabel, item2, provide1.num, itemNumList[0]);
        }
        else {
            item2.gameObject.SetActive(false);
        }

        // Both labels show remaining stock over the total; maxNum 100 and currentNum 37 give
        // "63/100".
        restNumLabel.text = (secKillItem.maxNum - secKillItem.currentNum)+"/"+secKillItem.maxNum;
        anotherRestNumLabel.text = (secKillItem.maxNum - secKillItem.currentNum) + "/" + secKillItem.maxNum;
    }

    private void Update()
    {
        // Skipped until ApplyInfo has cached an item, because the time checks read
        // secKillItemCache.
        if (secKillItemCache != null)
        {
            SetTimeRelatedLabel();
        }
    }

    protected override void TriggerAction()
    {
        // Blocks based on the state from the last SetTimeRelatedLabel run. A reached limit or a
        // bought flag gives text 501, and the resources are checked again before confirming.
        if (recentSecKillType == SecKillType.NotYetStarted)
        {
            UIMain.instance.EnterGameAlert(ScriptConfig.GetText(564));
            return;
        }
        else if (recentSecKillType == SecKillType.Claimed)
        {
            UIMain.instance.EnterGameAlert(ScriptConfig.GetText(565));
            return;
        }

        if (secKillItemCache.currentNum >= secKillItemCache.maxNum || secKillItemCache.bought == true)
        {
            UIMain.instance.EnterGameAlert(ScriptConfig.GetText(501));
            return;
        }

        cardList = new List<C_Card>();
        cardInstIDList = new List<int>();
        itemNumList = new List<long>();

        bool notifyOrNot = ActivityItemCheck.PreCheckCardExistance(out cardList, out cardInstIDList, secKillItemCache.provide, out itemNumList);
        Debug.LogWarning("PreCheckResult = "+notifyOrNot);
        if (notifyOrNot)
        {
            // The callback is registered when the dialog opens, not when the player confirms.
            UIMain.instance.theTimeLimitActivityPanel.RegisterActionAfterServerConfirm(ActionAfterServerConfirm);
            UIMain.instance.EnterGameConfirm(ScriptConfig.GetText(502, item1.GetItemName()), TriggerActionImpl, null);

        }
        else {
            UIMain.instance.EnterGameAlert(ScriptConfig.GetText(503));
        }
    }
    private void TriggerActionImpl()
    {
        UIMain.instance.EnterWaitServerPanel();
        // Sends the card instances picked by the check in TriggerAction.
        NetSender.instance.SEND_ACTIVITY_SECKILL(secKillItemCache.id, cardInstIDList);
    }

    private void ActionAfterServerConfirm()
    {
        // Marks the row bought and counts the sale locally, then redraws, which shows Claimed
        // while the window is still open.
        secKillItemCache.bought = true;
        secKillItemCache.currentNum++;
        ApplyInfo(secKillItemCache);
    }

    public void UpdateNum(C_SecKillNumChange change)
    {
        // Replaces only the stock count and its two labels; availability and greying wait for the
        // next ApplyInfo.
        secKillItemCache.currentNum = change.currentNum;
        restNumLabel.text = (secKillItemCache.maxNum - secKillItemCache.currentNum) + "/" + secKillItemCache.maxNum;
        anotherRestNumLabel.text = (secKillItemCache.maxNum - secKillItemCache.currentNum) + "/" + secKillItemCache.maxNum;
    }

    private void SetLabel(UILabel targetLabel, UIGeneralItem targetGeneralItem, long needNum, long recentNum)
    {
        targetLabel.text = needNum.ToString();
        targetLabel.color = (recentNum >= needNum) ? Color.white : Color.gray;
        targetGeneralItem.icon.color = (recentNum >= needNum) ? Color.white : Color.gray;
        targetGeneralItem.back.color = (recentNum >= needNum) ? Color.white : Color.gray;
    }

    /// <summary>
    /// Picks the state from the local time. Before startTime it counts down to the start. From
    /// startTime up to endTime it counts down to the end, unless the row is bought, which gives
    /// Claimed. From endTime on the state is TimePassed.
    /// </summary>
    private void SetTimeRelatedLabel()
    {
        if (secKillItemCache.startTime > GameTimeManager.instance.Local_MS)
        {
            RecentSecKillType = SecKillType.NotYetStarted;
            restTimeLabelInNotYetStartRoot.text = UIMain.instance.GetTimeDistance(secKillItemCache.startTime);
        }
        else if (secKillItemCache.endTime > GameTimeManager.instance.Local_MS && secKillItemCache.startTime <= GameTimeManager.instance.Local_MS)
        {
            if (!secKillItemCache.bought)
            {
                RecentSecKillType = SecKillType.InProgress;
                restTimeLabelInLeftNumRoot.text = UIMain.instance.GetTimeDistance(secKillItemCache.endTime);
            }
            else {
                RecentSecKillType = SecKillType.Claimed;
            }
        }
        else
        {
            RecentSecKillType = SecKillType.TimePassed;
        }
    }
}
