/*
 * Runs the store purchase flow and the player-to-player stall trading panels, plus the notice
 * detail panels. SD_BuyBtnFunc checks purchase limits and the player's item or diamond stock. It
 * then stores the request in BuyType, BuyProductID and BuyIsMulti, and SD_BuyResponse sends it.
 * Creating a stall goes from a type-select panel (diamond or card request) into a detail panel,
 * whose Require and Provide fields fill in across trips to hero selection before
 * SEND_MARKET_ADD_STALL. Accepting another player's order goes through the StallAO panel, which
 * auto-picks a matching card and sends SEND_MARKET_ACCEPT_ORDER. Market_Accept_Order then updates
 * whichever result list opened the panel. Panels that push a return-button action on open pop it
 * without running it on close, so each open must be paired with a close.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public partial class UIMain : MonoBehaviour
{
    /// <summary>
    /// 购买行为与SendServer。
    /// </summary>
    public void SD_BuyBtnFunc(int type, int id, bool isMultiBuy)
    {
        // StoreType 1 lists card bags and StoreType 2 lists plain items. Any other store type does
        // nothing, and an id with no match in the list also falls through without an alert.
        if (CurrentStore.StoreType == 1)
        {

            for (int i = 0; i < CurrentStore.CardBags.Count; i++)
            {
                if (CurrentStore.CardBags[i].CardBagID == id)
                {
                    C_StoreCardBag card = CurrentStore.CardBags[i];

                    // A BuyNumTotal of 0 or less skips the limit check entirely. A limited bag is
                    // refused once BuyNumLeft has dropped to 0 or below.
                    if (card.BuyNumTotal > 0 && card.BuyNumLeft <= 0)
                    {
                        EnterGameAlert(ScriptConfig.GetText(352));
                    }
                    else
                    {
                        // Bags with a positive ConsumeItemID are paid with that item instead of
                        // diamonds. The check needs one unit whatever isMultiBuy is, and the
                        // multi-draw price is never looked at on this path.
                        if (card.ConsumeItemID > 0)
                        {
                            int num = 1;
                            if (GetItemNum(card.ConsumeItemID) >= num)
                            {

                                // The request is kept in fields because SD_BuyResponse takes no
                                // arguments and reads these three values back.
                                BuyType = type;
                                BuyProductID = id;
                                BuyIsMulti = isMultiBuy;
                                SD_BuyResponse();
                            }
                            else
                            {
                                EnterGameAlert(ScriptConfig.GetText(159));
                            }
                        }
                        else
                        {
                            // The multi price applies only when the bag offers multi-draw and the
                            // caller asked for it. For example, DiamondPrice 100, MultiDrawNum 10
                            // and MultiDrawPrice 900 with isMultiBuy true checks the player
                            // against 900. With MultiDrawNum 0 it stays at 100 even when
                            // isMultiBuy is true.
                            int price = card.DiamondPrice;
                            if (card.MultiDrawNum > 0 && isMultiBuy)
                            {
                                price = card.MultiDrawPrice;
                            }
                            if (mPlayerInfo.Diamond >= price)
                            {
                                BuyType = type;
                                BuyProductID = id;
                                BuyIsMulti = isMultiBuy;
                                SD_BuyResponse();
                            }
                            else
                            {

                                // Not enough diamonds: the confirm dialog gets configured texts,
                                // EnterChargePanel as one callback and null for the other, and
                                // nothing is sent.
                                EnterGameConfirm(ScriptConfig.GetText(216),
                                    ScriptConfig.GetText(217),
                                    ScriptConfig.GetText(218), EnterChargePanel, null);
                            }
                        }

                    }

                    // The loop stops at the first bag with this id, so at most one request goes
                    // out per click.
                    break;
                }
            }
        }
        else if (CurrentStore.StoreType == 2)
        {
            for (int i = 0; i < CurrentStore.Items.Count; i++)
            {
                if (CurrentStore.Items[i].ItemID == id)
                {
                    C_StoreItem item = CurrentStore.Items[i];
                    // For items the price is chosen before the limit check, by the same rule as
                    // card bags: MultiBuyPrice only when MultiBuyNum is positive and isMultiBuy is
                    // set.
                    int price = item.Price;
                    if (item.MultiBuyNum > 0 && isMultiBuy)
                    {
                        price = item.MultiBuyPrice;
                    }

                    // Same limit rule as card bags: a BuyNumTotal of 0 or less means the remaining
                    // count is never consulted.
                    if (item.BuyNumTotal > 0 && item.BuyNumLeft <= 0)
                    {
                        EnterGameAlert(ScriptConfig.GetText(352));
                    }
                    else
                    {
                        if (mPlayerInfo.Diamond >= price)
                        {
                            BuyType = type;
                            BuyProductID = id;
                            BuyIsMulti = isMultiBuy;
                            SD_BuyResponse();
                        }
                        else
                        {

                            EnterGameConfirm(ScriptConfig.GetText(216),
                                ScriptConfig.GetText(217),
                                ScriptConfig.GetText(218),EnterChargePanel, null);
                        }
                    }

                    break;
                }
            }
        }



    }

    /// <summary>
    /// Sends the purchase stored by SD_BuyBtnFunc. Only BuyType 1 raises the wait-server panel;
    /// other types are sent without it.
    /// </summary>
    private void SD_BuyResponse()
    {
        if (BuyType == 1)
        {
            EnterWaitServerPanel();
        }
        NetSender.instance.SEND_STORE_BUY(BuyType, BuyProductID, BuyIsMulti);
    }

    private void SD_CloseBtnFunc()
    {
        ExitStoreDetailPanel();
    }

    //摊位详情面板带入方法
    private void EnterStallDetailPanel()
    {
        StallDetail_OpenPanel();
    }
    /// <summary>
    /// 进入摊位详情界面
    /// </summary>
    /// <param name="stall"> 摊位 </param>
    private void EnterStallDetailPanel(C_Stall stall)
    {
        // The stall is stored before opening so StallDetail_PanelInit can read its OrderID and
        // StallID. The request type passed on comes from the stall's Require.
        StallDetail_Stall = stall;
        StallDetail_OpenPanel(stall.Require.Type);
    }

    /// <summary>
    /// Used when creating a stall: a fresh C_Stall holding only the chosen id is stored, and
    /// ST_Step is set to the detail step before the panel opens.
    /// </summary>
    private void EnterStallDetailPanel(int stallId, STALL_ITEM_TYPE type)
    {
        ST_Step = ST_STEP.Detail_Step;
        StallDetail_Stall = new C_Stall();
        StallDetail_Stall.StallID = stallId;
        StallDetail_OpenPanel(type);
    }

    //摊位详情面板带出方法
    private void ExitStallDetailPanel()
    {
        StallDetail_ClosePanel();
    }

    //打开摊位面板 打开原因：（新）
    private void StallDetail_OpenPanel()
    {
        // This overload only refreshes and pushes the return action again. It is used when coming back
        // from hero selection after the panel was already set up.
        StallDetail.SetActive(true);
        StallDetail_PanelRefresh();
        instance.PushFirstOfAllReturnBtnAction(StallDetail_ClosePanel);
    }
    //打开摊位面板 打开原因：（已有） 需要/提供双方面板皆可出现 按状态显示
    private void StallDetail_OpenPanel(STALL_ITEM_TYPE type)
    {
        StallDetail.SetActive(true);
        StallDetail_PanelInit(type);
        // Each open pushes one return action, which StallDetail_ClosePanel pops, so the two must
        // stay paired.
        instance.PushFirstOfAllReturnBtnAction(StallDetail_ClosePanel);
    }
    private void StallDetail_ClosePanel()
    {
        // The return action is popped without running, since it would only call this same method
        // again.
        StallDetail.SetActive(false);
        instance.PopFirstOfAllReturnBtnActionAndNotExecute();
    }

    private void StallDetail_PanelRefresh()
    {
        // Redraws from the selection fields without resetting them, so choices made in the
        // hero-selection panel survive the round trip back here.
        M_StallDetail_PanelScript panelScript = StallDetail.GetComponent<M_StallDetail_PanelScript>();
        if (StallDetail_Provide_CardInstId > 0)
        {
            // If the stored instance id no longer resolves to a card, the provide slot keeps
            // whatever visibility PanelInit left it with.
            C_Card tHero = GetCardByInstanceID(StallDetail_Provide_CardInstId);
            if (tHero != null)
            {
                panelScript.ProvideAdd.gameObject.SetActive(false);
                panelScript.ProvideHeroBorder.gameObject.SetActive(true);
                panelScript.ProvideHeroIcon.gameObject.SetActive(true);
                HeroConfig.HERO hero = HeroConfig.HeroDict[tHero.ItemID];
                HeroConfig.HERO_STAR heroStar = HeroConfig.HeroStarDict[hero.Star];
                panelScript.ProvideHeroBorder.spriteName = DataProcessing.GetCardBorderName(tHero);
                panelScript.ProvideHeroIcon.spriteName = DataProcessing.GetCardIcon(hero);
                panelScript.StallProvideArea.SetActive(true);
                panelScript.ProvideName.text = hero.Name;
                panelScript.ProvideLevel.text = tHero.Level.ToString();
                // The awake text is current awakenings over the star's maximum; AwakeTime 2 with
                // WakeTimes 5 shows "2/5".
                panelScript.ProvideAwake.text = tHero.AwakeTime + "/" + heroStar.WakeTimes;
            }
        }


        // Only card requests are redrawn here. A diamond request keeps the amount label as it is,
        // because StallDetail_SubmitBtnFunc parses that label text.
        if (StallDetail_Require_Type == STALL_ITEM_TYPE.Card)
        {
            if (StallDetail_Require_Id > 0)
            {
                HeroConfig.HERO hero = HeroConfig.HeroDict[StallDetail_Require_Id];

                panelScript.StallHeroArea.SetActive(true);
                panelScript.RequireAdd.gameObject.SetActive(false);
                panelScript.RequireHeroBorder.gameObject.SetActive(true);
                panelScript.RequireHeroIcon.gameObject.SetActive(true);
                panelScript.RequireHeroNameLabel.gameObject.SetActive(true);
                panelScript.RequireHeroBorder.spriteName = DataProcessing.GetCardBorderName(StallDetail_Require_Id);
                panelScript.RequireHeroIcon.spriteName = DataProcessing.GetCardIcon(hero);
                panelScript.RequireHeroNameLabel.text = hero.Name;

            }
        }


    }
    //需要/提供双方面板根据状态开启不同界面，此方法用于面板初始化
    private void StallDetail_PanelInit(STALL_ITEM_TYPE type)
    {
        if (StallDetail_Stall.OrderID > 0)
        {
        }
        else
        {
            // A stall whose OrderID is not positive gets a full reset: the provide slot shows only
            // its add button and every Require/Provide selection field goes back to 0.
            M_StallDetail_PanelScript panelScript = StallDetail.GetComponent<M_StallDetail_PanelScript>();
            panelScript.StallProvideArea.SetActive(false);
            panelScript.ProvideAdd.gameObject.SetActive(true);
            panelScript.ProvideHeroBorder.gameObject.SetActive(false);
            panelScript.ProvideHeroIcon.gameObject.SetActive(false);

            panelScript.ProvideHeroIcon.gameObject.SetActive(false);

            // The type set here decides which branch both StallDetail_PanelRefresh and
            // StallDetail_SubmitBtnFunc take.
            StallDetail_Require_Type = type;
            StallDetail_Provide_CardInstId = 0;
            StallDetail_Require_Id = 0;
            StallDetail_Require_Num = 0;
            // The stall name is a configured prefix followed by the numeric StallID.
            panelScript.StallNameLabel.text = ScriptConfig.GetText(103) + StallDetail_Stall.StallID;
            if (type == STALL_ITEM_TYPE.Diamond)
            {
                panelScript.StallHeroArea.SetActive(false);
                panelScript.StallDiamondArea.SetActive(true);

                // For diamonds the amount label starts with configured text, and submit later
                // parses this same label as the amount.
                panelScript.RequireItemNumLabel.text = ScriptConfig.GetText(161);
            }
            else if (type == STALL_ITEM_TYPE.Card)
            {
                panelScript.StallHeroArea.SetActive(true);
                panelScript.StallDiamondArea.SetActive(false);
                panelScript.RequireAdd.gameObject.SetActive(true);
                panelScript.RequireHeroNameLabel.gameObject.SetActive(false);
                panelScript.RequireHeroBorder.gameObject.SetActive(false);
                panelScript.RequireHeroIcon.gameObject.SetActive(false);

            }
        }
    }

    /// <summary>
    /// Called when the hero-selection panel finishes tweening. On Out with HS_Step at
    /// Select_Provide_Step, it reopens the trade panel and the detail panel through the
    /// parameterless overload. That overload only refreshes, keeping the chosen hero, and HS_Step
    /// is then reset so this return is not repeated.
    /// </summary>
    private void StallDetail_HS_TweenPosInOutOver(UI_INOUT_TYPE type)
    {
        switch (type)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                HS_ClosePanel();
                ReceivePanelOutEvent();
                if (HS_Step == HS_STEP.Select_Provide_Step)
                {
                    EnterSocialTradePanel();
                    EnterStallDetailPanel();
                    HS_Step = HS_STEP.Close_Step;
                }
                break;
        }
    }


    private void StallDetail_ColliderBtnFunc()
    {

    }

    private void StallDetail_ChangeTypeBtnFunc()
    {

    }


    //详情面板确认按钮事件（发布 || 修改摊位信息）：
    private void StallDetail_SubmitBtnFunc()
    {
        if (StallDetail_Require_Type == STALL_ITEM_TYPE.Diamond)
        {
            M_StallDetail_PanelScript panelScript = StallDetail.GetComponent<M_StallDetail_PanelScript>();
            // Diamond requests carry no item id; only the amount matters.
            StallDetail_Require_Id = 0;
            try
            {
                // If the text fails to parse, the exception is only logged and
                // StallDetail_Require_Num keeps its previous value. After PanelInit that value is
                // 0, which blocks the send below.
                StallDetail_Require_Num = int.Parse(panelScript.RequireItemNumLabel.text);
            }
            catch (FormatException inner)
            {
                Debug.Log(inner);
            }
            catch (ArgumentNullException anp)
            {
                Debug.Log(anp);
            }
            catch (OverflowException over)
            {
                Debug.Log(over);
            }

            // Both a positive amount and a chosen provide card are required. Otherwise the button
            // does nothing and shows no alert.
            if (StallDetail_Require_Num > 0 && StallDetail_Provide_CardInstId > 0)
            {
                EnterWaitServerPanel();
                NetSender.instance.SEND_MARKET_ADD_STALL(StallDetail_Stall.StallID, StallDetail_Provide_CardInstId, StallDetail_Require_Type, StallDetail_Require_Id, StallDetail_Require_Num);

            }
        }
        else if (StallDetail_Require_Type == STALL_ITEM_TYPE.Card)
        {
            // A card request is sent only when the required hero id is a key in HeroDict and a
            // provide card is chosen. Require_Num goes out as it stands.
            if (HeroConfig.HeroDict.ContainsKey(StallDetail_Require_Id) && StallDetail_Provide_CardInstId > 0)
            {
                EnterWaitServerPanel();
                NetSender.instance.SEND_MARKET_ADD_STALL(StallDetail_Stall.StallID, StallDetail_Provide_CardInstId, StallDetail_Require_Type, StallDetail_Require_Id, StallDetail_Require_Num);
            }
        }
    }
    /// <summary>
    /// Closes the detail panel and moves the trade panel out. ST_Step is set before ST_PanelInOut
    /// so the step is in place when the move starts.
    /// </summary>
    private void StallDetail_RequireBtnFunc()
    {
        ExitStallDetailPanel();
        ST_Step = ST_STEP.Select_Require_Step;
        ST_PanelInOut(false);
    }
    private void StallDetail_ProvideBtnFunc()
    {
        ExitStallDetailPanel();
        ST_Step = ST_STEP.Select_Provide_Step;
        ST_PanelInOut(false);
    }
    private void StallDetail_CloseBtnFunc()
    {
        ExitStallDetailPanel();
    }
    /// <summary>
    /// 带入发送订单商品类型选择面板。
    /// </summary>
    /// <param name="stallId">商贸ID。</param>
    private void EnterStallTypeSelectPanel(int stallId)
    {
        // The stall id is held here until the player picks a request type, then handed to
        // EnterStallDetailPanel.
        StallTypeSelectStallID = stallId;
        StallTypeSelect_OpenPanel();
        instance.PushFirstOfAllReturnBtnAction(ExitStallTypeSelectPanel);
    }
    /// <summary>
    /// 带出发送订单卡牌类型/钻石。
    /// </summary>
    private void ExitStallTypeSelectPanel()
    {
        StallTypeSelect_ClosePanel();
        instance.PopFirstOfAllReturnBtnActionAndNotExecute();
    }

    /// <summary>
    /// 打开发送订单卡牌类型/钻石入口。
    /// </summary>
    private void StallTypeSelect_OpenPanel()
    {
        StallTypeSelect.SetActive(true);
    }
    /// <summary>
    /// 关闭发送订单卡牌类型/钻石出口。
    /// </summary>
    private void StallTypeSelect_ClosePanel()
    {
        StallTypeSelect.SetActive(false);
    }

    private void StallTypeSelect_CollderBtnFunc()
    {

    }
    /// <summary>
    /// 第一步终止发送订单的按钮方法。
    /// </summary>
    private void StallTypeSelect_CloseBtnFunc()
    {
        ExitStallTypeSelectPanel();
    }
    /// <summary>
    /// 选择钻石发送订单。
    /// </summary>
    private void StallTypeSelect_DiamondBtnFunc()
    {
        // The type-select panel is closed first, popping its return action, before the detail
        // panel pushes its own.
        StallTypeSelectStallType = STALL_ITEM_TYPE.Diamond;
        ExitStallTypeSelectPanel();
        EnterStallDetailPanel(StallTypeSelectStallID,StallTypeSelectStallType);
    }
    private void StallTypeSelect_HeroBtnFunc()
    {
        StallTypeSelectStallType = STALL_ITEM_TYPE.Card;
        ExitStallTypeSelectPanel();
        EnterStallDetailPanel(StallTypeSelectStallID, StallTypeSelectStallType);
    }

    /// <summary>
    /// 接受订单界面打开原因。 StallAO —— Accept Order
    /// </summary>
    private enum StallAO_OPEN_REASON
    {
        /// <summary>
        /// 卡牌查询。
        /// </summary>
        CardSearch,
        /// <summary>
        /// 查看其他玩家。
        /// </summary>
        StallOthers,
        /// <summary>
        /// 点击刷新。
        /// </summary>
        SearchNewStall
    }

    /// <summary>
    /// 进入接受订单面板。
    /// </summary>
    private void EnterStallAOPanel()
    {
        // Reopens with whatever StallAO_Stall, StallAO_Reason and StallAO_SelectCard were last
        // set; the tween handler uses it when coming back from hero selection.
        StallAO_OpenPanel();
    }

    private void EnterStallAcceptOrderPanel(C_Stall stall,StallAO_OPEN_REASON openReason)
    {
        // The reason records which list the order came from. StallAO_SelectBtnFunc and
        // Market_Accept_Order use it to return to that list and update it.
        StallAO_Reason = openReason;
        StallAO_Stall = stall;
        StallAO_OpenPanel();
    }

    /// <summary>
    /// 退出接受订单面板
    /// </summary>
    private void ExitStallAOPanel()
    {
        StallAO_ClosePanel();
    }

    /// <summary>
    /// 打开接受订单界面的入口
    /// </summary>
    private void StallAO_OpenPanel()
    {
        // Unlike the detail panels, this panel pushes no return-button action, and its close pops
        // none.
        StallAO.SetActive(true);
        StallAO_PanelRefresh();
    }

    /// <summary>
    /// 关闭接受订单界面的出口
    /// </summary>
    private void StallAO_ClosePanel()
    {
        StallAO.SetActive(false);
    }

    /// <summary>
    /// 接受订单界面的刷新代码
    /// </summary>
    private void StallAO_PanelRefresh()
    {
        M_StallAO_PanelScript panelScript = StallAO.GetComponent<M_StallAO_PanelScript>();
        if (StallAO_Stall != null)
        {
            // The provided hero is drawn from the stall's own Provide data, not from the player's
            // cards.
            int mCardID = StallAO_Stall.Provide.ID;
            HeroConfig.HERO hero = HeroConfig.HeroDict[mCardID];
            HeroConfig.HERO_STAR heroStar = HeroConfig.HeroStarDict[hero.Star];

            panelScript.ProvideHeroBorder.spriteName = DataProcessing.GetCardBorderName(mCardID);
            panelScript.ProvideHeroIcon.spriteName = DataProcessing.GetCardIcon(hero);
            panelScript.ProvideName.text = hero.Name;
            panelScript.ProvideLevel.text = StallAO_Stall.Provide.Level.ToString();
            panelScript.ProvideAwake.text = StallAO_Stall.Provide.AwakeTime + "/" + heroStar.WakeTimes;
            // The stall name comes from a cached search label rather than from StallAO_Stall.
            panelScript.StallNameLabel.text = STS_StallSearchBtnResponseStallNameCache;
            // Collects the instance ids of cards in the formation used by the player's current
            // stage. These ids are excluded from the auto-pick below.
            List<int> idToRemove = new List<int>();
            if (GameData.instance.IsPlayerInStage())
            {
                for (int q = 0; q < mPlayerInfo.Formations.Formations.Count; q++)
                {
                    C_Formation formationItem = mPlayerInfo.Formations.Formations[q];
                    if (formationItem.FormationID == mPlayerInfo.StageState.FormationID)
                    {
                        for (int k = 0; k < formationItem.SlotCards.Count; k++)
                        {
                            C_KeyPair slotItem = formationItem.SlotCards[k];
                            // Slot values hold card instance ids, which are compared against
                            // InstanceID below.
                            int formationCardId = (int)slotItem.Value;
                            idToRemove.Add(formationCardId);
                        }
                    }
                }
            }


            if (StallAO_Stall.Require.Type == STALL_ITEM_TYPE.Card)
            {
                panelScript.RequireDiamondArea.SetActive(false);
                panelScript.RequireHeroArea.SetActive(true);

                // Auto-pick runs only when nothing is selected or the selected card is a different
                // hero. An existing selection of the required hero is kept.
                if (StallAO_SelectCard == null || StallAO_SelectCard.ItemID != StallAO_Stall.Require.ID)
                {
                    // A card qualifies when it is the required hero, is not in the excluded
                    // formation, and its LockEndTime is not later than the local time in ms.
                    int Num = 0;
                    for (int i = 0; i < mPlayerInfo.Cards.Cards.Count; i++)
                    {
                        if (mPlayerInfo.Cards.Cards[i].ItemID == StallAO_Stall.Require.ID && !idToRemove.Contains(mPlayerInfo.Cards.Cards[i].InstanceID)&&mPlayerInfo.Cards.Cards[i].LockEndTime<=GameTimeManager.instance.Local_MS)
                        {
                            Num++;
                        }
                    }
                    if (Num == 0)
                    {
                        StallAO_SelectCard = null;
                    }
                    else if (Num == 1)
                    {
                        // With exactly one qualifying card, this loop scans the whole list and
                        // selects that card.
                        for (int i = 0; i < mPlayerInfo.Cards.Cards.Count; i++)
                        {
                            if (mPlayerInfo.Cards.Cards[i].ItemID == StallAO_Stall.Require.ID && !idToRemove.Contains(mPlayerInfo.Cards.Cards[i].InstanceID) && mPlayerInfo.Cards.Cards[i].LockEndTime <= GameTimeManager.instance.Local_MS)
                            {
                                StallAO_SelectCard = mPlayerInfo.Cards.Cards[i];
                            }
                        }
                    }
                    else
                    {
                        // With several qualifying cards, the one with the fewest awakenings wins,
                        // and ties go to the lowest level. For example, cards (awake 1, lv 30),
                        // (awake 0, lv 50), (awake 0, lv 20) end on the last one. On an exact tie,
                        // the earlier card stays.
                        int minAwake = int.MaxValue;
                        int minLv = int.MaxValue;
                        for (int i = 0; i < mPlayerInfo.Cards.Cards.Count; i++)
                        {
                            if (mPlayerInfo.Cards.Cards[i].ItemID == StallAO_Stall.Require.ID && !idToRemove.Contains(mPlayerInfo.Cards.Cards[i].InstanceID) && mPlayerInfo.Cards.Cards[i].LockEndTime <= GameTimeManager.instance.Local_MS)
                            {
                                if (mPlayerInfo.Cards.Cards[i].AwakeTime < minAwake)
                                {
                                    StallAO_SelectCard = mPlayerInfo.Cards.Cards[i];
                                    minAwake = StallAO_SelectCard.AwakeTime;
                                    minLv = StallAO_SelectCard.Level;
                                }
                                else if (mPlayerInfo.Cards.Cards[i].AwakeTime == minAwake && mPlayerInfo.Cards.Cards[i].Level < minLv)
                                {
                                    StallAO_SelectCard = mPlayerInfo.Cards.Cards[i];
                                    minAwake = StallAO_SelectCard.AwakeTime;
                                    minLv = StallAO_SelectCard.Level;
                                }
                            }
                        }
                    }
                }

                // With a selection, the slot shows that card's awake and level. Without one, it
                // shows the required hero's art and a configured prompt instead.
                if (StallAO_SelectCard != null)
                {
                    panelScript.AwakeSpirit.gameObject.SetActive(true);
                    panelScript.LevelSpirit.gameObject.SetActive(true);
                    panelScript.RequireAwake.gameObject.SetActive(true);
                    panelScript.RequireLevel.gameObject.SetActive(true);
                    panelScript.RequireName.gameObject.SetActive(false);

                    HeroConfig.HERO shaixuanHero = HeroConfig.HeroDict[StallAO_SelectCard.ItemID];
                    HeroConfig.HERO_STAR shaixuanHeroStar = HeroConfig.HeroStarDict[shaixuanHero.Star];
                    panelScript.RequireAwake.text = StallAO_SelectCard.AwakeTime + "/" + shaixuanHeroStar.WakeTimes;
                    panelScript.RequireLevel.text = StallAO_SelectCard.Level.ToString();
                    panelScript.RequireHeroBorder.spriteName = DataProcessing.GetCardBorderName(StallAO_SelectCard);
                    panelScript.RequireHeroIcon.spriteName = DataProcessing.GetCardIcon(shaixuanHero);
                }
                else
                {
                    panelScript.AwakeSpirit.gameObject.SetActive(false);
                    panelScript.LevelSpirit.gameObject.SetActive(false);
                    panelScript.RequireAwake.gameObject.SetActive(false);
                    panelScript.RequireLevel.gameObject.SetActive(false);
                    panelScript.RequireName.gameObject.SetActive(true);

                    HeroConfig.HERO shaixuanHero = HeroConfig.HeroDict[StallAO_Stall.Require.ID];
                    panelScript.RequireHeroBorder.spriteName = DataProcessing.GetCardBorderName(StallAO_Stall.Require.ID);
                    panelScript.RequireHeroIcon.spriteName = DataProcessing.GetCardIcon(shaixuanHero);
                    panelScript.RequireName.text =ScriptConfig.GetText(162);
                }

            }
            else if (StallAO_Stall.Require.Type == STALL_ITEM_TYPE.Diamond)
            {
                panelScript.RequireDiamondArea.SetActive(true);
                panelScript.RequireHeroArea.SetActive(false);
                panelScript.RequireItemNumLabel.text = StallAO_Stall.Require.Num.ToString();
                // The left label shows diamonds after paying; 500 owned and 120 required shows
                // 380. When the player is short, the label is emptied and the description gets
                // configured text.
                if (mPlayerInfo.Diamond >= StallAO_Stall.Require.Num)
                {
                    panelScript.RequireDiamondLeftLabel.text = (mPlayerInfo.Diamond - StallAO_Stall.Require.Num).ToString();
                }
                else
                {
                    panelScript.RequireDiamondDesc.text = ScriptConfig.GetText(160);
                    panelScript.RequireDiamondLeftLabel.text = string.Empty;
                }
            }
        }
    }


    /// <summary>
    /// Tween-finish handler for hero selection started from the accept panel. HS_Step tells which
    /// list to restore: card search, another player's stalls or new stalls. That list returns
    /// before StallAO is reopened, and the new-stall and other-stall cases also set ST_Step back.
    /// HS_Step then goes to Close_Step.
    /// </summary>
    private void StallAO_HS_TweenPosInOutOver(UI_INOUT_TYPE type){
        switch (type)
        {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                HS_ClosePanel();
                ReceivePanelOutEvent();
                if (HS_Step == HS_STEP.CardSearch_Accept_Select_Provide_Step)
                {
                    STS_TemporaryReturn();
                    STS_PanelInOut(true);
                    EnterStallAOPanel();
                    HS_Step = HS_STEP.Close_Step;
                }
                else if (HS_Step == HS_STEP.StallOthers_Accept_Select_Provide_Step)
                {
                    STO_TemporaryReturn();
                    STO_PanelInOut(true);
                    EnterStallAOPanel();
                    HS_Step = HS_STEP.Close_Step;
                    ST_Step = ST_STEP.Enter_Stall_Find_Step;
                }
                else if (HS_Step == HS_STEP.StallNewStall_Accept_Select_Provide_Step)
                {
                    ST_NewStall_TemporaryReturn();
                    ST_NewStall_PanelInOut(true);
                    EnterStallAOPanel();
                    HS_Step = HS_STEP.Close_Step;
                    ST_Step = ST_STEP.Search_NewStall_Result_Step;
                }
                break;
        }
    }

    private void StallAO_ColliderBtnFunc()
    {

    }
    /// <summary>
    /// Card orders send the selected card's instance id and alert when nothing is selected. Diamond
    /// orders send 0 as the card and are checked only against the local diamond count.
    /// </summary>
    private void StallAO_AcceptBtnFunc()
    {
        if (StallAO_Stall.Require.Type == STALL_ITEM_TYPE.Card)
        {
            if (StallAO_SelectCard != null)
            {
                EnterWaitServerPanel();
                NetSender.instance.SEND_MARKET_ACCEPT_ORDER(StallAO_Stall.OrderID, StallAO_SelectCard.InstanceID);
            }
            else
            {
                EnterGameAlert(ScriptConfig.GetText(163));
            }
        }
        else if (StallAO_Stall.Require.Type == STALL_ITEM_TYPE.Diamond)
        {
            if (mPlayerInfo.Diamond>=StallAO_Stall.Require.Num)
            {
                EnterWaitServerPanel();
                NetSender.instance.SEND_MARKET_ACCEPT_ORDER(StallAO_Stall.OrderID, 0);
            }
            else
            {
                EnterGameConfirm(ScriptConfig.GetText(216), 
                    ScriptConfig.GetText(217),
                    ScriptConfig.GetText(218),
                EnterChargePanel, null);
            }
        }
    }
    private void StallAO_CloseBtnFunc()
    {
        ExitStallAOPanel();
    }
    /// <summary>
    /// Leaves the accept panel and moves the list it was opened from out of view. ST_Step records
    /// which list the card selection was started from.
    /// </summary>
    private void StallAO_SelectBtnFunc()
    {
        ExitStallAOPanel();
        if (StallAO_Reason == StallAO_OPEN_REASON.CardSearch)
        {
            ST_Step = ST_STEP.CardSearch_Accept_Select_Provide;
            STS_PanelInOut(false);
        }
        else if (StallAO_Reason == StallAO_OPEN_REASON.StallOthers)
        {
            ST_Step = ST_STEP.StallOthers_Accept_Select_Provide;
            STO_PanelInOut(false);
        }
        else if (StallAO_Reason == StallAO_OPEN_REASON.SearchNewStall)
        {
            ST_Step = ST_STEP.NewStall_Accept_Select_Provide;
            ST_NewStall_PanelInOut(false);
        }
    }

    /// <summary>
    /// Server reply to SEND_MARKET_ACCEPT_ORDER. The wait panel is closed for every result. Result
    /// 1 clears the selection, closes the accept panel, removes the accepted order from the list
    /// StallAO_Reason names and rebuilds that list. Results 2 to 6 each show a different configured
    /// alert, and any other value shows nothing.
    /// </summary>
    private void Market_Accept_Order(int result,long orderId)
    {
        ExitWaitServerPanel();
        if (result == 1)
        {
            StallAO_SelectCard = null;
            ExitStallAOPanel();
            if (StallAO_Reason == StallAO_OPEN_REASON.CardSearch)
            {
                // Only the first stall carrying this order id is removed; if none matches, the
                // list is rebuilt unchanged.
                for (int q = 0; q < STS_SearchResult.Stalls.Count; q++)
                {
                    if (STS_SearchResult.Stalls[q].OrderID == orderId)
                    {
                        STS_SearchResult.Stalls.RemoveAt(q);
                        break;
                    }
                }
                STS_PanelInit(STS_SearchResult);
            }
            else if (StallAO_Reason == StallAO_OPEN_REASON.StallOthers)
            {
                for (int q = 0; q < STO_Stalls.Stalls.Count; q++)
                {
                    if (STO_Stalls.Stalls[q].OrderID == orderId)
                    {
                        STO_Stalls.Stalls.RemoveAt(q);
                        break;
                    }
                }
                STO_PanelInit(STO_Stalls);
            }
            else if (StallAO_Reason == StallAO_OPEN_REASON.SearchNewStall)
            {
                for (int q = 0; q < STS_NewStall_SearchResult.Stalls.Count; q++)
                {
                    if (STS_NewStall_SearchResult.Stalls[q].OrderID == orderId)
                    {
                        STS_NewStall_SearchResult.Stalls.RemoveAt(q);
                        break;
                    }
                }
                ST_NewPanel_PanelInit(STS_NewStall_SearchResult);
            }
        }
        else if (result == 2)
        {
            EnterGameAlert(ScriptConfig.GetText(332));
        }
        else if (result == 3)
        {
            EnterGameAlert(ScriptConfig.GetText(353));
        }
        else if (result == 4)
        {
            EnterGameAlert(ScriptConfig.GetText(354));
        }
        else if (result == 5)
        {
            EnterGameAlert(ScriptConfig.GetText(355));
        }
        else if (result == 6)
        {
            EnterGameAlert(ScriptConfig.GetText(567));
        }
    }

    private void EnterSeasonNoticeDetailPanel(int noticeID)
    {
        // The season notice is checked first, then the event notices. If no id matches, ND_Notice
        // keeps the notice from the previous call.
        ND_NoticeID = noticeID;

        if (GameData.instance.SeasonNotice.seasonNotice.ID == ND_NoticeID)
        {
            ND_Notice = GameData.instance.SeasonNotice.seasonNotice;
        }
        else
        {
            for (int i = 0; i < GameData.instance.SeasonNotice.eventNotices.Count; i++)
            {
                if (GameData.instance.SeasonNotice.eventNotices[i].ID == ND_NoticeID)
                {
                    ND_Notice = GameData.instance.SeasonNotice.eventNotices[i];
                    break;
                }
            }
        }

        // BreifType 2 opens the full detail panel; any other value opens the simple pop-up.
        if (ND_Notice.BreifType == 2)
        {
            ND_OpenPanel();
        }
        else
        {
            ND_OpenSimpleNoticePanel();
        }
    }

    /// <summary>
    /// 进入活动面板
    /// </summary>
    /// <param name="noticeID"> 活动 ID </param>
    private void EnterNoticeDetailPanel(int noticeID)
    {
        // Same lookup as the season version, but over world notices only, logging each id it
        // compares.
        ND_NoticeID = noticeID;

        UnityEngine.Debug.Log("get noticedetail" + ND_NoticeID);
        for (int i = 0; i < GameData.instance.WorldNotice.Notices.Count; i++)
        {
            UnityEngine.Debug.Log("all worldnotice id:" + GameData.instance.WorldNotice.Notices[i].ID);
            if (GameData.instance.WorldNotice.Notices[i].ID == ND_NoticeID)
            {
                UnityEngine.Debug.Log("get worldnotice" + ND_NoticeID);
                ND_Notice = GameData.instance.WorldNotice.Notices[i];
                break;
            }
        }

        // Same rule as for season notices: BreifType 2 opens the full panel, anything else the
        // simple pop-up.
        if (ND_Notice.BreifType == 2)
        {
            ND_OpenPanel();
        }
        else
        {
            ND_OpenSimpleNoticePanel();
        }

    }
    /// <summary>
    /// 退出活动详情面板
    /// </summary>
    private void ExitNoticeDetailPanel()
    {
        ND_ClosePanel();
    }

    private void ND_OpenSimpleNoticePanel()
    {
        // The pop-up is shown first and then filled from the current ND_Notice.
        SimpleNoticeDetailPanel.PopUp();

        ND_SimpleNoticePanelInit();
    }
    public void ND_CloseSimpleNoticePanel()
    {
        SimpleNoticeDetailPanel.Close();
    }

    private void ND_SimpleNoticePanelInit()
    {
        SimpleNoticeDetailPanel.ApplyInfo(ND_Notice);
    }


    private void ND_OpenPanel()
    {
        NoticeDetail.SetActive(true);
        ND_PanelInit();
        // Pushes ND_ClosePanel as the return action, which ND_ClosePanel pops again.
        instance.PushFirstOfAllReturnBtnAction(ND_ClosePanel);
    }
    private void ND_ClosePanel()
    {
        NoticeDetail.SetActive(false);

        // Destroys the objects in the first four ND_PanelItemParent entries, so that array must
        // hold at least four.
        for (int m = 0; m < 4; m++)
        {
            Destroy(ND_PanelItemParent[m]);
        }

        // Hides the hero model before popping the return action pushed by ND_OpenPanel.
        HideHeroModel();
        instance.PopFirstOfAllReturnBtnActionAndNotExecute();
    }
}
