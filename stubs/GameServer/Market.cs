// Stand-in for the game server's market (stall trade): the character's own stalls (Account.stalls,
// the slots opening at StateData.stallOpenLevel) and the other players' stalls (StateData.market).
// Opening a stall moves the offered card into cardsInMarket, closing it brings the card back, and
// accepting an order pays its price and takes its card; the result codes are those the client's
// Market_* handlers show.
using System;
using System.Collections.Generic;
using lanmetia;
using ProjectL;

namespace GameServer
{
    public partial class Handlers
    {
        private const long StallTime = 24 * 3600 * 1000L;

        // (no body) -> MARKET_STALL_LIST with the character's stalls.
        [Request(ProtoID.C2S_MARKET_GET_STALLS)]
        private void MarketGetStalls(Connection c, ProtoMessage msg)
        {
            c.Send(NetDataType.S2C_MARKET_STALL_LIST, OwnStalls(c.Account));
        }

        // StallAddProto -> CARD_MARKET_ADD and MARKET_STALL_ADD (1, card) for an open, free slot and
        // an own, unlocked card; else MARKET_STALL_ADD with 3 (slot not open), 7 (no such card) or
        // 9 (slot in use, card locked, no price).
        [Request(ProtoID.C2S_MARKET_ADD_STALL)]
        private void MarketAddStall(Connection c, ProtoMessage msg)
        {
            StallAddProto add = Read<StallAddProto>(msg);
            EnterGameCharProto player = c.Account.player;
            CardProto card = player.cards.cards.Find(x => x.instId == add.cardInstId);
            int result = 1;
            if (add.stallId < 1 || add.stallId > mState.Data.stallOpenLevel.Count || player.lv < mState.Data.stallOpenLevel[add.stallId - 1])
            {
                result = 3;
            }
            else if (card == null)
            {
                result = 7;
            }
            else if (c.Account.stalls.Exists(s => s.stallId == add.stallId) || card.lockEndTime > State.Now()
                || (add.requireType == (int)STALL_ITEM_TYPE.Diamond ? add.requireNum <= 0 : !mConfigs.HeroRealIds.ContainsKey(add.requireId)))
            {
                result = 9;
            }
            if (result == 1)
            {
                player.cards.cards.Remove(card);
                player.cards.cardsInMarket.Add(card);
                foreach (FormationProto formation in player.formations.formations)
                {
                    formation.slotCards?.values.RemoveAll(v => v.value == card.instId);
                }
                c.Account.stalls.Add(new StallProto
                {
                    stallId = add.stallId,
                    orderId = NextOrderId(),
                    endTime = State.Now() + StallTime,
                    provide = StallItem(card),
                    require = new StallItemProto { type = add.requireType, id = add.requireId, num = add.requireType == (int)STALL_ITEM_TYPE.Diamond ? add.requireNum : 1 },
                });
                c.Send(NetDataType.S2C_CARD_MARKET_ADD, new IntValueProto { value = card.instId });
            }
            c.Send(NetDataType.S2C_MARKET_STALL_ADD, new IntIntProto { intValue1 = result, intValue2 = add.cardInstId });
        }

        // IntValueProto stall id -> CARD_MARKET_REMOVE (card, back) and MARKET_STALL_REMOVE 1; 2 for
        // a stall that is not there.
        [Request(ProtoID.C2S_MARKET_REMOVE_STALL)]
        private void MarketRemoveStall(Connection c, ProtoMessage msg)
        {
            int stallId = Read<IntValueProto>(msg).value;
            StallProto stall = c.Account.stalls.Find(s => s.stallId == stallId);
            if (stall == null)
            {
                c.Send(NetDataType.S2C_MARKET_STALL_REMOVE, new IntValueProto { value = 2 });
                return;
            }
            c.Account.stalls.Remove(stall);
            CardsProto cards = c.Account.player.cards;
            CardProto card = cards.cardsInMarket.Find(x => x.globalId == stall.provide.gloablId);
            if (card != null)
            {
                cards.cardsInMarket.Remove(card);
                cards.cards.Add(card);
                c.Send(NetDataType.S2C_CARD_MARKET_REMOVE, new IntBoolProto { intValue = card.instId, boolValue = true });
            }
            c.Send(NetDataType.S2C_MARKET_STALL_REMOVE, new IntValueProto { value = 1 });
        }

        // StringValueProto player id or name -> MARKET_OTHERS_STALL_LIST with that player's stalls;
        // INVALID_OPERATION for nobody.
        [Request(ProtoID.C2S_MARKET_STALL_FIND_REQ)]
        private void MarketStallFind(Connection c, ProtoMessage msg)
        {
            string idOrName = (Read<StringValueProto>(msg).value ?? "").Trim();
            EnterGameCharProto player = c.Account.player;
            if (idOrName == player.cid.ToString() || string.Equals(idOrName, player.name, StringComparison.OrdinalIgnoreCase))
            {
                c.Send(NetDataType.S2C_MARKET_OTHERS_STALL_LIST, OwnStalls(c.Account));
                return;
            }
            StallsProto owner = mState.Data.market.Find(o => idOrName == o.ownerId.ToString() || string.Equals(idOrName, o.ownerName, StringComparison.OrdinalIgnoreCase));
            if (owner == null)
            {
                c.Send(NetDataType.S2C_INVALID_OPERATION, new IntValueProto { value = 0 });
                return;
            }
            StallsProto reply = new StallsProto { ownerId = owner.ownerId, ownerName = owner.ownerName, password = "", stallOpenLevel = OpenLevels() };
            reply.stalls.AddRange(owner.stalls.FindAll(s => s.endTime > State.Now()));
            c.Send(NetDataType.S2C_MARKET_OTHERS_STALL_LIST, reply);
        }

        // SearchCardRequestProto -> MARKET_SEARCH_CARD_RESULT: the requested page of the open stalls
        // offering (type 1) or asking for (type 2) that hero.
        [Request(ProtoID.C2S_MARKET_SEARCH_CARD_REQ)]
        private void MarketSearchCard(Connection c, ProtoMessage msg)
        {
            SearchCardRequestProto search = Read<SearchCardRequestProto>(msg);
            Program.Log("market search for card " + search.cardId + ", page " + search.pageNum);
            List<SearchCardStallProto> found = AllStalls(c.Account).FindAll(s =>
                (search.requestType == 2 ? s.require.type == (int)STALL_ITEM_TYPE.Card && s.require.id == search.cardId : s.provide.id == search.cardId));
            c.Send(NetDataType.S2C_MARKET_SEARCH_CARD_RESULT, Page(found, search.pageNum, search.numEachPage));
        }

        // IntIntProto (page, number on each page) -> MARKET_SEARCH_STALL_NEW: the open stalls, newest
        // order first.
        [Request(ProtoID.C2S_MARKET_GET_ALL_STALL_ORDER_LIST)]
        private void MarketNewStalls(Connection c, ProtoMessage msg)
        {
            IntIntProto page = Read<IntIntProto>(msg);
            List<SearchCardStallProto> all = AllStalls(c.Account);
            all.Sort((a, b) => b.orderId.CompareTo(a.orderId));
            c.Send(NetDataType.S2C_MARKET_SEARCH_STALL_NEW, Page(all, page.intValue1, page.intValue2));
        }

        // AcceptOrderRequestProto -> for another player's open stall whose price the character has
        // (the diamonds, or the asked hero as the given card): the price is paid (HUMAN_DIAMOND_CHANGE
        // or CARD_REMOVE), the offered hero comes (CARD_ADD), the stall is gone, and
        // MARKET_ACCEPT_ORDER (1, order). Else the code the client shows: 2 stall gone, 3 too few
        // diamonds, 4 not the asked hero, 5 roster full, 6 one's own stall.
        [Request(ProtoID.C2S_MARKET_ACCEPT_ORDER_REQ)]
        private void MarketAcceptOrder(Connection c, ProtoMessage msg)
        {
            AcceptOrderRequestProto accept = Read<AcceptOrderRequestProto>(msg);
            EnterGameCharProto player = c.Account.player;
            StallsProto owner = mState.Data.market.Find(o => o.stalls.Exists(s => s.orderId == accept.orderId));
            StallProto stall = owner?.stalls.Find(s => s.orderId == accept.orderId);
            CardProto given = player.cards.cards.Find(x => x.instId == accept.cardInstId);
            int result = 1;
            if (c.Account.stalls.Exists(s => s.orderId == accept.orderId))
            {
                result = 6;
            }
            else if (stall == null || stall.endTime <= State.Now())
            {
                result = 2;
            }
            else if (stall.require.type == (int)STALL_ITEM_TYPE.Diamond ? player.diamond < stall.require.num
                : given == null || given.id != stall.require.id || given.lockEndTime > State.Now())
            {
                result = stall.require.type == (int)STALL_ITEM_TYPE.Diamond ? 3 : 4;
            }
            else if (stall.require.type == (int)STALL_ITEM_TYPE.Diamond && player.cards.cards.Count >= player.cards.cardNumLimit)
            {
                result = 5;
            }
            if (result == 1)
            {
                owner.stalls.Remove(stall);
                if (stall.require.type == (int)STALL_ITEM_TYPE.Diamond)
                {
                    player.diamond -= stall.require.num;
                    c.Send(NetDataType.S2C_HUMAN_DIAMOND_CHANGE, new IntValueProto { value = player.diamond });
                }
                else
                {
                    player.cards.cards.Remove(given);
                    foreach (FormationProto formation in player.formations.formations)
                    {
                        formation.slotCards?.values.RemoveAll(v => v.value == given.instId);
                    }
                    c.Send(NetDataType.S2C_CARD_REMOVE, new IntValueProto { value = given.instId });
                }
                StallItemProto p = stall.provide;
                CardProto card = new CardProto
                {
                    id = p.id, instId = player.cards.nextCardInstId++, globalId = p.gloablId, level = p.level, experience = p.experience,
                    awakeTime = p.awakeTime, HPTrain = p.HPTrain, ATKTrain = p.ATKTrain, DEFTrain = p.DEFTrain, MIGTrain = p.MIGTrain, AGITrain = p.AGITrain,
                };
                player.cards.cards.Add(card);
                c.Send(NetDataType.S2C_CARD_ADD, card);
            }
            c.Send(NetDataType.S2C_MARKET_ACCEPT_ORDER, new VariableValueProto { id = result, value = accept.orderId });
        }

        private IntValuesProto OpenLevels()
        {
            IntValuesProto levels = new IntValuesProto();
            levels.values.AddRange(mState.Data.stallOpenLevel);
            return levels;
        }

        private StallsProto OwnStalls(Account account)
        {
            StallsProto stalls = new StallsProto { ownerId = account.player.cid, ownerName = account.player.name, password = "", stallOpenLevel = OpenLevels() };
            stalls.stalls.AddRange(account.stalls);
            return stalls;
        }

        // The open stalls of the other players and the character's own, as search rows.
        private List<SearchCardStallProto> AllStalls(Account account)
        {
            List<SearchCardStallProto> rows = new List<SearchCardStallProto>();
            long now = State.Now();
            foreach (StallsProto owner in mState.Data.market)
            {
                Rows(rows, owner.ownerId, owner.ownerName, owner.stalls, now);
            }
            Rows(rows, account.player.cid, account.player.name, account.stalls, now);
            return rows;
        }

        private static void Rows(List<SearchCardStallProto> rows, int ownerId, string ownerName, List<StallProto> stalls, long now)
        {
            foreach (StallProto s in stalls)
            {
                if (s.endTime > now)
                {
                    rows.Add(new SearchCardStallProto { ownerId = ownerId, ownerName = ownerName, orderId = s.orderId, endTime = s.endTime, provide = s.provide, require = s.require });
                }
            }
        }

        // Page pageNum (from 1) of the rows, numEachPage a page; at least one page.
        private static SearchCardResultProto Page(List<SearchCardStallProto> rows, int pageNum, int numEachPage)
        {
            numEachPage = Math.Max(1, numEachPage);
            int total = Math.Max(1, (rows.Count + numEachPage - 1) / numEachPage);
            pageNum = Math.Clamp(pageNum, 1, total);
            SearchCardResultProto page = new SearchCardResultProto { currentPageNum = pageNum, totalPageNum = total };
            page.stalls.AddRange(rows.GetRange((pageNum - 1) * numEachPage, Math.Min(numEachPage, rows.Count - (pageNum - 1) * numEachPage)));
            return page;
        }

        private long NextOrderId()
        {
            long id = 0;
            foreach (StallsProto owner in mState.Data.market)
            {
                owner.stalls.ForEach(s => id = Math.Max(id, s.orderId));
            }
            foreach (Account account in mState.Data.accounts)
            {
                account.stalls.ForEach(s => id = Math.Max(id, s.orderId));
            }
            return id + 1;
        }

        private static StallItemProto StallItem(CardProto card)
        {
            return new StallItemProto
            {
                type = (int)STALL_ITEM_TYPE.Card, id = card.id, num = 1, gloablId = card.globalId, level = card.level, experience = card.experience,
                awakeTime = card.awakeTime, HPTrain = card.HPTrain, ATKTrain = card.ATKTrain, DEFTrain = card.DEFTrain, MIGTrain = card.MIGTrain, AGITrain = card.AGITrain,
            };
        }
    }
}
