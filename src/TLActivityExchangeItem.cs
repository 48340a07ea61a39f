/*
 * One row of the time-limited exchange list, with a target reward in item1 and up to three
 * required materials in item2 to item4. ApplyInfo runs ActivityItemCheck to grey out unaffordable
 * parts and fill in the counters. A tap goes through TriggerAction, which rechecks, asks for
 * confirmation with a warning about developed cards, and then sends the exchange with the card
 * instances the check picked. Once the activity panel reports the server's confirmation,
 * ActionAfterServerConfirm counts the exchange and redraws the row.
 */
using UnityEngine;
using System.Collections.Generic;

public class TLActivityExchangeItem : UIBaseBtnScript
{
    public UIGeneralItem item1;//target
    
    public UIGeneralItem item2;//provide

    public GameObject addMark_2_3;
    public UIGeneralItem item3;//provide

    public GameObject addMark_3_4;
    public UIGeneralItem item4;//provide

    public UILabel restTimeLabel;

    public UILabel exchangeItemLeftLabel;

    private C_TLActivityExchangeItem exchangeItemCache;

    public GameObject availableMark;

    private List<C_Card> cardList;

    /// <summary>
    /// Card instances chosen by the latest PreCheckCardExistance call. TriggerActionImpl sends
    /// exactly this list, so it comes from the check made in TriggerAction just before the
    /// confirmation.
    /// </summary>
    private List<int> cardInstIDList;

    private List<long> itemNumList = new List<long>();

    public void ApplyInfo(C_TLActivityExchangeItem exchangeItem)
    {
        cardList = new List<C_Card>();
        cardInstIDList = new List<int>();
        itemNumList = new List<long>();

        // The row is available only when every material is held and the limit is not reached. For
        // example, currentNum 2 of maxNum 3 still allows one more exchange.
        bool isAvailable = ActivityItemCheck.PreCheckCardExistance(out cardList, out cardInstIDList, exchangeItem.provideItemList, out itemNumList) && exchangeItem.currentNum < exchangeItem.maxNum;
        availableMark.SetActive(isAvailable);
        item1.icon.color =(isAvailable)? Color.white : Color.grey;
        item1.back.color =(isAvailable)? Color.white : Color.grey;
        item1.amountLabel.color = (isAvailable) ? Color.white : Color.grey;
        // item1's collider is enabled only while the row is unavailable.
        item1.GetComponent<BoxCollider>().enabled = !isAvailable;

        exchangeItemCache = exchangeItem;
        item1.SetGeneralItem((REWARD_ITEM_TYPE)exchangeItem.targetItem.type, exchangeItem.targetItem.id, exchangeItem.targetItem.num);
        //配置文件设置只有3个材料
        if (exchangeItem.provideItemList.Count > 2)
        {
            // Material slots map provideItemList[0..2] to item2..item4 and read the owned count at
            // the same index of itemNumList. Each plus mark appears only together with the slot it
            // leads into.
            C_ActivityItem provide3 = exchangeItem.provideItemList[2];
            addMark_3_4.SetActive(true);
            item4.gameObject.SetActive(true);
            item4.SetGeneralItem((REWARD_ITEM_TYPE)provide3.type, provide3.id, provide3.num);
            SetLabel(item4.amountLabel, item4, provide3.num, itemNumList[2]);
        }
        else {
            addMark_3_4.SetActive(false);
            item4.gameObject.SetActive(false);
        }

        if (exchangeItem.provideItemList.Count > 1)
        {
            C_ActivityItem provide2 = exchangeItem.provideItemList[1];
            addMark_2_3.SetActive(true);
            item3.gameObject.SetActive(true);
            item3.SetGeneralItem((REWARD_ITEM_TYPE)provide2.type, provide2.id, provide2.num);
            SetLabel(item3.amountLabel, item3, provide2.num, itemNumList[1]);
        }
        else {
            addMark_2_3.SetActive(false);
            item3.gameObject.SetActive(false);
        }

        if (exchangeItem.provideItemList.Count > 0)
        {
            C_ActivityItem provide1 = exchangeItem.provideItemList[0];
            item2.gameObject.SetActive(true);
            item2.SetGeneralItem((REWARD_ITEM_TYPE)provide1.type, provide1.id, provide1.num);
            SetLabel(item2.amountLabel, item2, provide1.num, itemNumList[0]);
        }
        else {
            item2.gameObject.SetActive(false);
        }

        // Shows remaining exchanges over the limit; maxNum 5 with currentNum 2 gives "3/5".
        exchangeItemLeftLabel.text = (exchangeItem.maxNum - exchangeItem.currentNum) + "/" + exchangeItem.maxNum;

        UIMain.instance.AddSelfUpdateTimeLabel(restTimeLabel, exchangeItem.endTime, SelfUpdateTimeLabel.TimeFormatType.BasicVersion);

    }

    protected override void TriggerAction()
    {
        // The limit and the resources are checked again at tap time because they may have changed
        // since ApplyInfo last ran.
        if (exchangeItemCache.currentNum >= exchangeItemCache.maxNum)
        {
            UIMain.instance.EnterGameAlert(ScriptConfig.GetText(501));
            return;
        }

        cardList = new List<C_Card>();
        cardInstIDList = new List<int>();
        itemNumList = new List<long>();

        bool notifyOrNot = ActivityItemCheck.PreCheckCardExistance(out cardList, out cardInstIDList, exchangeItemCache.provideItemList, out itemNumList);
        if (notifyOrNot)
        {
            string warningMessage = AssembleWarningMessage(cardList);

            // The assembled message goes through string.Format with the target item's name as its
            // first argument.
            UIMain.instance.EnterGameConfirm(string.Format(warningMessage, item1.GetItemName()), TriggerActionImpl, null);

        }
        else {
            UIMain.instance.EnterGameAlert(ScriptConfig.GetText(503));
        }

    }

    private void TriggerActionImpl() {
        // The callback is registered before the request is sent, so the panel can run it once the
        // server confirms.
        UIMain.instance.theTimeLimitActivityPanel.RegisterActionAfterServerConfirm(ActionAfterServerConfirm);
        UIMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_ACTIVITY_EXCHANGE_EXCHANGE(exchangeItemCache.id, cardInstIDList);
    }

    private void ActionAfterServerConfirm() {
        // Counts the exchange locally and redraws the row, which also reruns the resource check
        // against the current player data.
        exchangeItemCache.currentNum++;
        ApplyInfo(exchangeItemCache);
    }

    /// <summary>
    /// Shows the needed amount and greys the label, icon and background when the owned amount is
    /// below it. For example, needing 3 while owning 2 shows grey.
    /// </summary>
    private void SetLabel(UILabel targetLabel, UIGeneralItem targetItem, long needNum, long recentNum)
    {
        targetLabel.text = needNum.ToString();
        targetLabel.color = (recentNum >= needNum) ? Color.white : Color.gray;
        targetItem.icon.color = (recentNum >= needNum) ? Color.white : Color.gray;
        targetItem.back.color= (recentNum >= needNum) ? Color.white : Color.gray;
    }

    /// <summary>
    /// Builds the confirmation text. Each picked card that is awakened, trained, above level 1, or
    /// has a LockEndTime earlier than the local time is appended after prefix text 575, listed by
    /// name with one note per condition and a trailing comma. Text 502 with the target name then
    /// follows. When no card qualifies, the result is text 502 alone. For a single level 3 card,
    /// the text is 575, its name, 578, a comma, then 502.
    /// </summary>
    private string AssembleWarningMessage(List<C_Card> cardList)
    {
        string notice = ScriptConfig.GetText(575);
        bool hasSpecialCardInsideExchange = false;
        for (int i = 0; i != cardList.Count; ++i)
        {
            C_Card card = cardList[i];
            bool isAwaking = card.AwakeTime > 0;
            bool isTrain = card.HPTrain + card.ATKTrain + card.DEFTrain + card.MIGTrain + card.AGITrain > 0;
            bool isLeveled = card.Level > 1;
            bool isLocked = card.LockEndTime < GameTimeManager.instance.Local_MS;
            if (isAwaking || isTrain || isLeveled || isLocked)
            {
                hasSpecialCardInsideExchange = true;
                if (i > 0)
                {
                    notice += ",";
                }
                notice += HeroConfig.HeroDict[card.ItemID].Name;
                if (isAwaking)
                {
                    notice += ScriptConfig.GetText(576);
                }
                if (isTrain)
                {
                    notice += ScriptConfig.GetText(577);
                }
                if (isLeveled)
                {
                    notice += ScriptConfig.GetText(578);
                }
                if (isLocked)
                {
                    notice += ScriptConfig.GetText(579);
                }
                notice += ",";
            }
        }
        if (hasSpecialCardInsideExchange)
        {
            notice += ScriptConfig.GetText(502, item1.GetItemName());
        }
        else {
            notice = ScriptConfig.GetText(502, item1.GetItemName());
        }
        return notice;
    }
}
