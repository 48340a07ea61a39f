// Stand-in for the game server's store: the card bags, the item store, the exchange and the secret
// shop. The catalogue is PlayerState.json's "store" (StoreData); each account gets its own copy of
// it on its first store request (purchase limits left, the secret shop's goods), kept in memory.
// A draw takes the bag's heroes (showCards) at random; a secret shop refresh takes its goods at
// random from the offered ones.
using System;
using System.Collections.Generic;
using lanmetia;
using ProjectL;
using ProtoBuf;

namespace GameServer
{
    public class StoreData
    {
        // storeType 1 (card bags) and 2 (items), with StoreCardBagProto / StoreItemProto rows.
        public StoreProto cardBags = new StoreProto();
        public StoreProto items = new StoreProto();
        // The secret shop: the goods it may offer (MysteryStoreItemProto without index and bought),
        // how many it shows at a time and what a refresh costs in diamonds.
        public List<MysteryStoreItemProto> mysteryGoods = new List<MysteryStoreItemProto>();
        public int mysteryNum;
        public int mysteryRefreshDiamond;
    }

    public partial class Handlers
    {
        // GS2CEnumsData.BuyCardBagResult / BuyItemResult.
        private const int StoreSuccess = 1, StoreNoScroll = 3, StoreNoDiamond = 4, StoreBuyLimit = 5, StoreNotSell = 6;

        private sealed class StoreShop
        {
            public StoreProto CardBags;
            public StoreProto Items;
            public MysteryStoreProto Mystery;
        }

        private readonly Dictionary<Account, StoreShop> mStoreShops = new Dictionary<Account, StoreShop>();
        private readonly Random mStoreRandom = new Random();

        private StoreShop StoreOf(Account account)
        {
            StoreShop shop;
            if (!mStoreShops.TryGetValue(account, out shop))
            {
                StoreData data = mState.Data.store;
                shop = new StoreShop
                {
                    CardBags = Serializer.DeepClone(data.cardBags),
                    Items = Serializer.DeepClone(data.items),
                    Mystery = new MysteryStoreProto { refreshMysteryDiamondNum = data.mysteryRefreshDiamond },
                };
                shop.Mystery.items.AddRange(StoreMysteryGoods());
                mStoreShops.Add(account, shop);
            }
            return shop;
        }

        // -> STORE_CARDBAG with the account's card bags.
        [Request(ProtoID.C2S_STORE_CARD_LIST)]
        private void StoreCardList(Connection c, ProtoMessage msg)
        {
            c.Send(NetDataType.S2C_STORE_CARDBAG, StoreOf(c.Account).CardBags);
        }

        // -> STORE_ITEM with the account's store items.
        [Request(ProtoID.C2S_STORE_ITEM_LIST)]
        private void StoreItemList(Connection c, ProtoMessage msg)
        {
            c.Send(NetDataType.S2C_STORE_ITEM, StoreOf(c.Account).Items);
        }

        // StoreBuyRequestProto: productType 1 draws from a card bag, 2 buys a store item.
        [Request(ProtoID.C2S_STORE_BUY)]
        private void StoreBuy(Connection c, ProtoMessage msg)
        {
            StoreBuyRequestProto buy = Read<StoreBuyRequestProto>(msg);
            if (buy.productType == 1)
            {
                StoreDraw(c, buy);
            }
            else if (buy.productType == 2)
            {
                StoreBuyItem(c, buy);
            }
        }

        /// <summary>
        /// Pays with one of the bag's tickets (a multi-draw: as many as owned, up to multiDrawNum)
        /// or with diamonds, adds as many cards of the bag's heroes at random (CARD_ADD each), then
        /// STORE_CARDBAG_DRAWED with the heroes; else only the result code.
        /// </summary>
        private void StoreDraw(Connection c, StoreBuyRequestProto buy)
        {
            EnterGameCharProto player = c.Account.player;
            StoreCardBagProto bag = StoreOf(c.Account).CardBags.cardBags.Find(b => b.cardBagId == buy.productId);
            StoreBuyCardBagResultProto result = new StoreBuyCardBagResultProto { productId = buy.productId, card = new IntValuesProto() };
            bool multi = buy.isMultiBuy && bag != null && bag.multiDrawNum > 0;
            int count = multi ? bag.multiDrawNum : 1;
            if (bag == null || bag.showCards == null || bag.showCards.values.Count == 0)
            {
                result.result = StoreNotSell;
            }
            else if (bag.buyNumTotal > 0 && bag.buyNumLeft <= 0)
            {
                result.result = StoreBuyLimit;
            }
            else if (bag.consumeItemId > 0)
            {
                int owned = StoreItemNum(player, bag.consumeItemId);
                count = Math.Max(1, Math.Min(owned, count));
                result.result = owned >= count ? StoreSuccess : StoreNoScroll;
                if (result.result == StoreSuccess)
                {
                    StoreAddItem(c, player, bag.consumeItemId, -count);
                }
            }
            else
            {
                int price = multi ? bag.multiDrawPrice : bag.diamondPrice;
                result.result = player.diamond >= price ? StoreSuccess : StoreNoDiamond;
                if (result.result == StoreSuccess)
                {
                    player.diamond -= price;
                    c.Send(NetDataType.S2C_HUMAN_DIAMOND_CHANGE, new IntValueProto { value = player.diamond });
                }
            }
            if (result.result == StoreSuccess)
            {
                if (bag.buyNumTotal > 0)
                {
                    bag.buyNumLeft--;
                }
                for (int i = 0; i < count; i++)
                {
                    int hero = bag.showCards.values[mStoreRandom.Next(bag.showCards.values.Count)];
                    StoreAddCard(c, player, hero);
                    result.card.values.Add(hero);
                }
                Program.Log("drew " + string.Join(",", result.card.values) + " from card bag " + bag.cardBagId);
            }
            result.buyNumLeft = bag != null ? bag.buyNumLeft : 0;
            c.Send(NetDataType.S2C_STORE_CARDBAG_DRAWED, result);
        }

        /// <summary>
        /// One store item for its price, or multiBuyNum of them for multiBuyPrice, in diamonds
        /// -> the changes, then STORE_BUY_ITEM with the item and count bought; else the result code.
        /// </summary>
        private void StoreBuyItem(Connection c, StoreBuyRequestProto buy)
        {
            EnterGameCharProto player = c.Account.player;
            StoreItemProto item = StoreOf(c.Account).Items.items.Find(i => i.itemId == buy.productId);
            StoreBuyItemResultProto result = new StoreBuyItemResultProto { productId = buy.productId, product = new VariableValuesProto() };
            bool multi = buy.isMultiBuy && item != null && item.multiBuyNum > 0;
            if (item == null)
            {
                result.result = StoreNotSell;
            }
            else if (item.buyNumTotal > 0 && item.buyNumLeft <= 0)
            {
                result.result = StoreBuyLimit;
            }
            else if (player.diamond < (multi ? item.multiBuyPrice : item.price))
            {
                result.result = StoreNoDiamond;
            }
            else
            {
                int count = multi ? item.multiBuyNum : 1;
                player.diamond -= multi ? item.multiBuyPrice : item.price;
                c.Send(NetDataType.S2C_HUMAN_DIAMOND_CHANGE, new IntValueProto { value = player.diamond });
                StoreAddItem(c, player, item.itemId, count);
                if (item.buyNumTotal > 0)
                {
                    item.buyNumLeft--;
                }
                result.result = StoreSuccess;
                result.product.values.Add(new VariableValueProto { id = item.itemId, value = count });
            }
            result.buyNumLeft = item != null ? item.buyNumLeft : 0;
            c.Send(NetDataType.S2C_STORE_BUY_ITEM, result);
        }

        // IntIntProto (item id, count): bought for the item's price in diamonds -> the diamond
        // balance (the client took the price off already), the item, then STORE_EXCHANGE 1; with too
        // few diamonds the balance and STORE_EXCHANGE NOT_ENOUGH_DIAMOND.
        [Request(ProtoID.C2S_STORE_ITEM_EXCHANGE)]
        private void StoreExchange(Connection c, ProtoMessage msg)
        {
            IntIntProto exchange = Read<IntIntProto>(msg);
            EnterGameCharProto player = c.Account.player;
            int price;
            mConfigs.ItemPrices.TryGetValue(exchange.intValue1, out price);
            int cost = price * exchange.intValue2;
            bool paid = price > 0 && exchange.intValue2 > 0 && player.diamond >= cost;
            if (paid)
            {
                player.diamond -= cost;
            }
            c.Send(NetDataType.S2C_HUMAN_DIAMOND_CHANGE, new IntValueProto { value = player.diamond });
            if (paid)
            {
                StoreAddItem(c, player, exchange.intValue1, exchange.intValue2);
            }
            c.Send(NetDataType.S2C_STORE_EXCHANGE, new IntValueProto { value = paid ? StoreSuccess : StoreNoDiamond });
        }

        // -> STORE_MYSTERY_INFO with the account's secret shop.
        [Request(ProtoID.C2S_STORE_MYSTERY_INFO)]
        private void StoreMysteryInfo(Connection c, ProtoMessage msg)
        {
            c.Send(NetDataType.S2C_STORE_MYSTERY_INFO, StoreOf(c.Account).Mystery);
        }

        /// <summary>
        /// IntValueProto index of a secret shop good: paid in its currency and given -> the changes,
        /// then STORE_MYSTERY_BUY 1 with the reward; else the code the client shows (2 gold,
        /// 3 diamonds, 4 crystal short, 5 bought already, 6 no longer in the shop).
        /// </summary>
        [Request(ProtoID.C2S_STORE_MYSTERY_BUY)]
        private void StoreMysteryBuy(Connection c, ProtoMessage msg)
        {
            int index = Read<IntValueProto>(msg).value;
            EnterGameCharProto player = c.Account.player;
            MysteryStoreItemProto good = StoreOf(c.Account).Mystery.items.Find(g => g.index == index);
            MysteryStoreBuyResultProto result = new MysteryStoreBuyResultProto();
            if (good == null)
            {
                result.result = 6;
            }
            else if (good.bought)
            {
                result.result = 5;
            }
            else if (good.currency == 1 && player.gold < good.price)
            {
                result.result = 2;
            }
            else if (good.currency == 2 && player.diamond < good.price)
            {
                result.result = 3;
            }
            else if (good.currency == 3 && player.crystal < good.price)
            {
                result.result = 4;
            }
            else
            {
                StorePay(c, player, good.currency, good.price);
                StoreGive(c, player, good.type, good.id, good.num);
                good.bought = true;
                result.result = 1;
                result.reward = new RewardItemProto { type = good.type, id = good.id, num = good.num };
            }
            c.Send(NetDataType.S2C_STORE_MYSTERY_BUY, result);
        }

        // The refresh's diamonds -> the balance, then STORE_MYSTERY_REFRESH 1 with new goods; with too
        // few diamonds result 0.
        [Request(ProtoID.C2S_STORE_MYSTERY_REFRESH)]
        private void StoreMysteryRefresh(Connection c, ProtoMessage msg)
        {
            EnterGameCharProto player = c.Account.player;
            MysteryStoreProto mystery = StoreOf(c.Account).Mystery;
            MysteryStoreRefreshResultProto result = new MysteryStoreRefreshResultProto();
            if (player.diamond >= mystery.refreshMysteryDiamondNum)
            {
                StorePay(c, player, 2, mystery.refreshMysteryDiamondNum);
                mystery.items.Clear();
                mystery.items.AddRange(StoreMysteryGoods());
                result.result = 1;
                result.items.AddRange(mystery.items);
            }
            c.Send(NetDataType.S2C_STORE_MYSTERY_REFRESH, result);
        }

        // mysteryNum of the offered goods at random, numbered from 0, none bought.
        private List<MysteryStoreItemProto> StoreMysteryGoods()
        {
            List<MysteryStoreItemProto> goods = new List<MysteryStoreItemProto>();
            foreach (MysteryStoreItemProto good in mState.Data.store.mysteryGoods)
            {
                goods.Insert(mStoreRandom.Next(goods.Count + 1), Serializer.DeepClone(good));
            }
            goods.RemoveRange(Math.Min(goods.Count, mState.Data.store.mysteryNum), Math.Max(0, goods.Count - mState.Data.store.mysteryNum));
            for (int i = 0; i < goods.Count; i++)
            {
                goods[i].index = i;
                goods[i].bought = false;
            }
            return goods;
        }

        // CURRENCY_TYPE 1 gold, 2 diamonds, 3 crystal -> the new balance.
        private void StorePay(Connection c, EnterGameCharProto player, int currency, int price)
        {
            if (currency == 1)
            {
                player.gold -= price;
                c.Send(NetDataType.S2C_HUMAN_GOLD_CHANGE, new LongValueProto { value = player.gold });
            }
            else if (currency == 2)
            {
                player.diamond -= price;
                c.Send(NetDataType.S2C_HUMAN_DIAMOND_CHANGE, new IntValueProto { value = player.diamond });
            }
            else if (currency == 3)
            {
                player.crystal -= price;
                c.Send(NetDataType.S2C_HUMAN_CRYSTAL_CHANGE, new IntValueProto { value = player.crystal });
            }
        }

        // REWARD_ITEM_TYPE 1 card, 2 item, 3 gold, 4 crystal, 5 diamonds -> the change.
        private void StoreGive(Connection c, EnterGameCharProto player, int type, int id, int num)
        {
            if (type == 1)
            {
                for (int i = 0; i < num; i++)
                {
                    StoreAddCard(c, player, id);
                }
            }
            else if (type == 2)
            {
                StoreAddItem(c, player, id, num);
            }
            else
            {
                StorePay(c, player, type == 3 ? 1 : type == 5 ? 2 : 3, -num);
            }
        }

        private static int StoreItemNum(EnterGameCharProto player, int itemId)
        {
            ItemProto item = player.items.items.Find(i => i.id == itemId);
            return item != null ? item.num : 0;
        }

        // Adds (or with a negative count takes) items -> ITEM_NUM_CHANGE with the new count.
        private static void StoreAddItem(Connection c, EnterGameCharProto player, int itemId, int count)
        {
            ItemProto item = player.items.items.Find(i => i.id == itemId);
            if (item == null)
            {
                item = new ItemProto { id = itemId };
                player.items.items.Add(item);
            }
            item.num += count;
            c.Send(NetDataType.S2C_ITEM_NUM_CHANGE, new VariableValueProto { id = itemId, value = item.num });
        }

        // A new level-1 card of the hero -> CARD_ADD.
        private static void StoreAddCard(Connection c, EnterGameCharProto player, int heroId)
        {
            int instId = player.cards.nextCardInstId++;
            CardProto card = new CardProto { id = heroId, instId = instId, globalId = (long)player.cid * 100000 + instId, level = 1 };
            player.cards.cards.Add(card);
            c.Send(NetDataType.S2C_CARD_ADD, card);
        }
    }
}
