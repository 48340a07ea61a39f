// Stand-in for the game server's hero requests: train, awaken, quick awaken, free (sell) and the
// line-up change. Prices and limits come from the config tables (HeroConfig, HeroStarConfig,
// HeroTrainConfig); a request the account cannot pay or that names a card it does not own gets
// INVALID_OPERATION, which the client answers by closing its wait panel.
using System;
using System.Collections.Generic;
using lanmetia;
using ProjectL;

namespace GameServer
{
    public partial class Handlers
    {
        private readonly Random mTrainRandom = new Random();

        // CardStrengthenRequestProto (card, CARD_STRENGTHEN type, times) -> the price in crystal
        // and diamonds (HeroTrainConfig, per training), then CARD_STRENGTHEN with the card's trained
        // values, each raised by a roll between the row's MinGrow and MaxGrow per training (never
        // below 0).
        [Request(ProtoID.C2S_CARD_STRENGTHENING_REQUEST)]
        private void CardStrengthen(Connection c, ProtoMessage msg)
        {
            CardStrengthenRequestProto request = Read<CardStrengthenRequestProto>(msg);
            EnterGameCharProto player = c.Account.player;
            CardProto card = HeroCard(player, request.cardInstId);
            m.HeroTrainConfig train;
            if (card == null || request.strengthenNum < 1 || !mConfigs.HeroTrains.TryGetValue(request.strengthenType, out train)
                || player.crystal < train.Crystal * request.strengthenNum || player.diamond < train.Diamond * request.strengthenNum)
            {
                InvalidHeroRequest(c);
                return;
            }
            if (train.Crystal > 0)
            {
                player.crystal -= train.Crystal * request.strengthenNum;
                c.Send(NetDataType.S2C_HUMAN_CRYSTAL_CHANGE, new IntValueProto { value = player.crystal });
            }
            if (train.Diamond > 0)
            {
                player.diamond -= train.Diamond * request.strengthenNum;
                c.Send(NetDataType.S2C_HUMAN_DIAMOND_CHANGE, new IntValueProto { value = player.diamond });
            }
            for (int i = 0; i < request.strengthenNum; i++)
            {
                card.ATKTrain = TrainGrow(card.ATKTrain, train);
                card.DEFTrain = TrainGrow(card.DEFTrain, train);
                card.AGITrain = TrainGrow(card.AGITrain, train);
                card.MIGTrain = TrainGrow(card.MIGTrain, train);
                card.HPTrain = TrainGrow(card.HPTrain, train);
            }
            c.Send(NetDataType.S2C_CARD_STRENGTHEN, new CardStrengthenResultProto
            {
                cardInstId = card.instId,
                ATKTrain = card.ATKTrain,
                DEFTrain = card.DEFTrain,
                AGITrain = card.AGITrain,
                MIGTrain = card.MIGTrain,
                HPTrain = card.HPTrain,
            });
        }

        private int TrainGrow(int value, m.HeroTrainConfig train)
        {
            return Math.Max(0, value + mTrainRandom.Next(train.MinGrow, train.MaxGrow + 1));
        }

        // CardAwakeRequestProto (card, material: another card of the same hero) -> the material is
        // removed (CARD_REMOVE), the star's gold paid (HUMAN_GOLD_CHANGE), then CARD_AWAKE with the
        // card's awake time one up; the card takes the later of the two lock end times.
        [Request(ProtoID.C2S_CARD_CARD_AWAKE_REQUEST)]
        private void CardAwake(Connection c, ProtoMessage msg)
        {
            CardAwakeRequestProto request = Read<CardAwakeRequestProto>(msg);
            EnterGameCharProto player = c.Account.player;
            CardProto card = HeroCard(player, request.cardInstId);
            CardProto material = HeroCard(player, request.materialInstId);
            if (card == null || material == null || card == material || card.id != material.id)
            {
                InvalidHeroRequest(c);
                return;
            }
            m.HeroStarConfig star = mConfigs.HeroStars[mConfigs.Heroes[card.id].Star];
            if (card.awakeTime >= star.WakeTimes || player.gold < star.Gold)
            {
                InvalidHeroRequest(c);
                return;
            }
            RemoveHeroCard(c, player, material);
            player.gold -= star.Gold;
            c.Send(NetDataType.S2C_HUMAN_GOLD_CHANGE, new LongValueProto { value = player.gold });
            card.awakeTime++;
            card.lockEndTime = Math.Max(card.lockEndTime, material.lockEndTime);
            c.Send(NetDataType.S2C_CARD_AWAKE, new CardAwakeResultProto
            {
                cardInstId = card.instId,
                awakeTime = card.awakeTime,
                lockEndTime = card.lockEndTime,
            });
        }

        // No body -> each hero of 4 stars or fewer that is not fully awake and has spare copies
        // (cards of the same hero in no line-up) takes them as materials, one awake time each at
        // the star's gold, while the gold lasts. The kept card is the most awake one (the order of
        // the client's CCardComparer), then the highest level. CARD_ONE_BUTTON_AWAKE lists the
        // removed cards, the new awake times and the gold spent; the client takes the cards and
        // gold off itself.
        [Request(ProtoID.C2S_CARD_ONE_BUTTON_CARD_AWAKE_REQUEST)]
        private void CardOneButtonAwake(Connection c, ProtoMessage msg)
        {
            EnterGameCharProto player = c.Account.player;
            List<int> lined = LinedUpCards(player);
            CardOneButtonAwakeResultProto result = new CardOneButtonAwakeResultProto();
            List<CardProto> cards = new List<CardProto>(player.cards.cards);
            cards.Sort((x, y) => x.id != y.id ? x.id.CompareTo(y.id) : x.awakeTime != y.awakeTime ? y.awakeTime.CompareTo(x.awakeTime)
                : x.level != y.level ? y.level.CompareTo(x.level) : x.instId.CompareTo(y.instId));
            for (int i = 0; i < cards.Count; i++)
            {
                CardProto card = cards[i];
                m.HeroStarConfig star = mConfigs.HeroStars[mConfigs.Heroes[card.id].Star];
                if (mConfigs.Heroes[card.id].Star > 4 || card.awakeTime >= star.WakeTimes || result.removeCardInstIdList.Contains(card.instId))
                {
                    continue;
                }
                int before = card.awakeTime;
                for (int j = i + 1; j < cards.Count && cards[j].id == card.id && card.awakeTime < star.WakeTimes; j++)
                {
                    if (lined.Contains(cards[j].instId) || player.gold < result.goldCost + star.Gold)
                    {
                        continue;
                    }
                    result.removeCardInstIdList.Add(cards[j].instId);
                    result.goldCost += star.Gold;
                    card.awakeTime++;
                }
                if (card.awakeTime != before)
                {
                    result.cardInstIdAwakeTimeList.Add(new IntIntProto { intValue1 = card.instId, intValue2 = card.awakeTime });
                }
            }
            foreach (int id in result.removeCardInstIdList)
            {
                player.cards.cards.Remove(HeroCard(player, id));
            }
            player.gold -= result.goldCost;
            c.Send(NetDataType.S2C_CARD_ONE_BUTTON_AWAKE, result);
        }

        // CardSoldRequestProto (cards) -> each card is removed (CARD_REMOVE) and its price
        // (FreedomBase + FreedomGrow per level above 1) paid (HUMAN_GOLD_CHANGE), then CARD_SOLD
        // with the gold. A card in a line-up is not sold.
        [Request(ProtoID.C2S_CARD_SOLD_REQUEST)]
        private void CardSold(Connection c, ProtoMessage msg)
        {
            CardSoldRequestProto request = Read<CardSoldRequestProto>(msg);
            EnterGameCharProto player = c.Account.player;
            List<int> lined = LinedUpCards(player);
            List<CardProto> sold = new List<CardProto>();
            foreach (int id in request.cardInstIds)
            {
                CardProto card = HeroCard(player, id);
                if (card == null || lined.Contains(id) || sold.Contains(card))
                {
                    InvalidHeroRequest(c);
                    return;
                }
                sold.Add(card);
            }
            long gold = 0;
            foreach (CardProto card in sold)
            {
                m.HeroConfig hero = mConfigs.Heroes[card.id];
                gold += hero.FreedomBase + hero.FreedomGrow * (card.level - 1);
                RemoveHeroCard(c, player, card);
            }
            player.gold += gold;
            c.Send(NetDataType.S2C_HUMAN_GOLD_CHANGE, new LongValueProto { value = player.gold });
            c.Send(NetDataType.S2C_CARD_SOLD, new CardSoldResultProto { gold = gold });
        }

        // CardChangeFormationRequestProto (the whole formation) -> kept in place of the one with
        // its id; no answer (the client changed its own copy before sending).
        [Request(ProtoID.C2S_CARD_CHANGE_FIGHTING_LINE_UP_REQUEST)]
        private void ChangeFormation(Connection c, ProtoMessage msg)
        {
            FormationProto formation = Read<CardChangeFormationRequestProto>(msg).newformation;
            List<FormationProto> formations = c.Account.player.formations.formations;
            int index = formations.FindIndex(f => f.formationId == formation.formationId);
            if (index < 0)
            {
                Program.Log("no formation " + formation.formationId);
                return;
            }
            formations[index] = formation;
        }

        private static CardProto HeroCard(EnterGameCharProto player, int instId)
        {
            return player.cards.cards.Find(card => card.instId == instId);
        }

        // The cards in any line-up.
        private static List<int> LinedUpCards(EnterGameCharProto player)
        {
            List<int> ids = new List<int>();
            foreach (FormationProto formation in player.formations.formations)
            {
                if (formation.slotCards != null)
                {
                    foreach (VariableValueProto slot in formation.slotCards.values)
                    {
                        ids.Add((int)slot.value);
                    }
                }
            }
            return ids;
        }

        private static void RemoveHeroCard(Connection c, EnterGameCharProto player, CardProto card)
        {
            player.cards.cards.Remove(card);
            c.Send(NetDataType.S2C_CARD_REMOVE, new IntValueProto { value = card.instId });
        }

        private static void InvalidHeroRequest(Connection c)
        {
            c.Send(NetDataType.S2C_INVALID_OPERATION, new IntValueProto { value = 0 });
        }
    }
}
