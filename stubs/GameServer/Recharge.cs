// Stand-in for the game server's recharge: the receipt check of a paid purchase, the first-recharge
// rewards and the time-limited activities (exchange, recharge, flash sale). The catalogue is
// PlayerState.json's "recharge" (RechargeData). The receipt check answers unpaid: it refuses every
// receipt except one whose "orderId" a test registered in PaidOrders; such a receipt's good (its
// "productId") is credited once. Each account gets its own copy of the activities on its first
// activity request.
using System.Collections.Generic;
using System.Text.Json;
using lanmetia;
using ProjectL;
using ProtoBuf;

namespace GameServer
{
    public class RechargeGood
    {
        // The client's good id (GameDefine.RMB_GOODS_N), the channel's product id, its price (what
        // totalRecharge counts) and the diamonds it gives.
        public int id;
        public string productId;
        public int price;
        public int diamond;
    }

    public class RechargeData
    {
        public List<RechargeGood> goods = new List<RechargeGood>();
        // The first-recharge tiers (requireRechargeNum and reward).
        public RechargeStaticInfoProto firstRecharge = new RechargeStaticInfoProto();
        // The activities; an endTime of 0 means a week after the server started, a flash sale's
        // startTime of 0 an hour before.
        public ActivityExchangeProto exchange = new ActivityExchangeProto();
        public ActivityRechargeProto recharge = new ActivityRechargeProto();
        public ActivitySeckillProto seckill = new ActivitySeckillProto();
    }

    public partial class Handlers
    {
        private sealed class TlaState
        {
            public ActivityExchangeProto Exchange;
            public ActivityRechargeProto Recharge;
            public ActivitySeckillProto Seckill;
        }

        // Test-only: the order ids a test's own call paid; nothing else adds to it.
        public static readonly HashSet<string> PaidOrders = new HashSet<string>();

        private readonly HashSet<string> mCreditedOrders = new HashSet<string>();
        private readonly Dictionary<Account, TlaState> mTlaStates = new Dictionary<Account, TlaState>();

        private TlaState TlaOf(Account account)
        {
            TlaState a;
            if (!mTlaStates.TryGetValue(account, out a))
            {
                RechargeData data = mState.Data.recharge;
                long now = State.Now(), week = 7 * 24 * 3600 * 1000L;
                a = new TlaState
                {
                    Exchange = Serializer.DeepClone(data.exchange),
                    Recharge = Serializer.DeepClone(data.recharge),
                    Seckill = Serializer.DeepClone(data.seckill),
                };
                a.Exchange.items.ForEach(i => i.endTime = i.endTime == 0 ? now + week : i.endTime);
                a.Recharge.items.ForEach(i => i.endTime = i.endTime == 0 ? now + week : i.endTime);
                foreach (ActivitySeckillItemProto i in a.Seckill.items)
                {
                    i.startTime = i.startTime == 0 ? now - 3600 * 1000L : i.startTime;
                    i.endTime = i.endTime == 0 ? now + week : i.endTime;
                }
                mTlaStates.Add(account, a);
            }
            return a;
        }

        /// <summary>
        /// ReceiptValidatingProto: the receipt's product is credited once per order: diamonds
        /// (HUMAN_DIAMOND_CHANGE), the total recharged (RECHARGE_TOTALRECHARGE_CHANGE, also counted
        /// by the recharge activities), then RECEIPT_VALIDATING with the good's id, on which the
        /// client consumes the good. A receipt of an unknown product, of an order not in PaidOrders or
        /// of an order credited before gets no answer.
        /// </summary>
        [Request(ProtoID.C2S_RECEIPT_VALIDATING_REQUEST)]
        private void ReceiptValidating(Connection c, ProtoMessage msg)
        {
            ReceiptValidatingProto receipt = Read<ReceiptValidatingProto>(msg);
            string productId = null, orderId = null;
            try
            {
                JsonElement json = JsonDocument.Parse(receipt.receipt ?? "").RootElement;
                productId = json.GetProperty("productId").GetString();
                orderId = json.GetProperty("orderId").GetString();
            }
            catch (JsonException) { }
            catch (KeyNotFoundException) { }
            RechargeGood good = mState.Data.recharge.goods.Find(g => g.productId == productId);
            if (good == null || orderId == null || !PaidOrders.Contains(orderId) || !mCreditedOrders.Add(orderId))
            {
                Program.Log("receipt refused: product " + productId + ", order " + orderId);
                return;
            }
            EnterGameCharProto player = c.Account.player;
            player.diamond += good.diamond;
            player.totalRecharge += good.price;
            TlaOf(c.Account).Recharge.items.ForEach(i => i.currentNum += good.price);
            c.Send(NetDataType.S2C_HUMAN_DIAMOND_CHANGE, new IntValueProto { value = player.diamond });
            c.Send(NetDataType.S2C_RECHARGE_TOTALRECHARGE_CHANGE, new IntValueProto { value = player.totalRecharge });
            c.Send(NetDataType.S2C_RECEIPT_VALIDATING, new IntValueProto { value = good.id });
        }

        // -> RECHARGE_INFO with the first-recharge tiers.
        [Request(ProtoID.C2S_RECHARGE_REWARD_SERIES_INFO)]
        private void RechargeInfo(Connection c, ProtoMessage msg)
        {
            c.Send(NetDataType.S2C_RECHARGE_INFO, mState.Data.recharge.firstRecharge);
        }

        /// <summary>
        /// IntValueProto tier (its requireRechargeNum) -> RECHARGE_REWARD: 1 and the reward given
        /// once the total recharged reaches the tier, 2 below it, 3 when claimed before.
        /// </summary>
        [Request(ProtoID.C2S_RECHARGE_GET_REWARD)]
        private void RechargeGetReward(Connection c, ProtoMessage msg)
        {
            int require = Read<IntValueProto>(msg).value;
            EnterGameCharProto player = c.Account.player;
            RechargeItemStaticInfoProto tier = mState.Data.recharge.firstRecharge.items.Find(t => t.requireRechargeNum == require);
            RechargeRewardProto result = new RechargeRewardProto { requireRechargeNum = require, reward = new RewardProto() };
            if (tier == null || player.totalRecharge < require)
            {
                result.result = 2;
            }
            else if (player.recharge.values.Contains(require))
            {
                result.result = 3;
            }
            else
            {
                player.recharge.values.Add(require);
                result.result = 1;
                result.reward.items.AddRange(tier.rewardItems);
                GiveClaimedReward(c, result.reward);
            }
            c.Send(NetDataType.S2C_RECHARGE_REWARD, result);
        }

        [Request(ProtoID.C2S_TIME_LIMIT_ACTIVITY_EXCHANGE_INFORMATION_GET_REQUEST)]
        private void TlaExchangeInfo(Connection c, ProtoMessage msg)
        {
            c.Send(NetDataType.S2C_ACTIVITY_EXCHANGE_INFO, TlaOf(c.Account).Exchange);
        }

        [Request(ProtoID.C2S_TIME_LIMIT_ACTIVITY_RECHARGE_INFORMATION_GET_REQUEST)]
        private void TlaRechargeInfo(Connection c, ProtoMessage msg)
        {
            c.Send(NetDataType.S2C_ACTIVITY_RECHARGE_INFO, TlaOf(c.Account).Recharge);
        }

        [Request(ProtoID.C2S_TIME_LIMIT_ACTIVITY_SECKILL_INFORMATION_GET_REQUEST)]
        private void TlaSeckillInfo(Connection c, ProtoMessage msg)
        {
            c.Send(NetDataType.S2C_ACTIVITY_SECKILL_INFO, TlaOf(c.Account).Seckill);
        }

        /// <summary>
        /// ActivityExchangeExchangeRequestProto -> ACTIVITY_EXCHANGE_EXCHANGE: 1 with the target
        /// given for the provided gold, crystal, diamonds or items; 3 ended or used up, 4 no such
        /// exchange, 5 not enough to provide.
        /// </summary>
        [Request(ProtoID.C2S_TIME_LIMIT_ACTIVITY_EXCHANGE_REQUEST)]
        private void TlaExchange(Connection c, ProtoMessage msg)
        {
            ActivityExchangeExchangeRequestProto request = Read<ActivityExchangeExchangeRequestProto>(msg);
            ActivityExchangeItemProto item = TlaOf(c.Account).Exchange.items.Find(i => i.id == request.activityId);
            ActivityExchangeExchangeResultProto result = new ActivityExchangeExchangeResultProto { reward = new RewardProto() };
            if (item == null)
            {
                result.result = 4;
            }
            else if (item.endTime < State.Now() || item.currentNum >= item.maxNum)
            {
                result.result = 3;
            }
            else if (!TlaPay(c, item.provide))
            {
                result.result = 5;
            }
            else
            {
                item.currentNum++;
                result.result = 1;
                result.reward.items.Add(TlaReward(item.target));
                GiveClaimedReward(c, result.reward);
            }
            c.Send(NetDataType.S2C_ACTIVITY_EXCHANGE_EXCHANGE, result);
        }

        /// <summary>
        /// IntValueProto activity id -> ACTIVITY_RECHARGE_GET_REWARD: 1 with the reward once the
        /// recharge counted reaches maxNum, 3 when claimed before, 4 ended, 5 not reached.
        /// </summary>
        [Request(ProtoID.C2S_TIME_LIMIT_ACTIVITY_RECHARGE_REWARD_REQUEST)]
        private void TlaRechargeReward(Connection c, ProtoMessage msg)
        {
            int id = Read<IntValueProto>(msg).value;
            ActivityRechargeItemProto item = TlaOf(c.Account).Recharge.items.Find(i => i.id == id);
            ActivityRechargeGetRewardResultProto result = new ActivityRechargeGetRewardResultProto { reward = new RewardProto() };
            if (item == null || item.endTime < State.Now())
            {
                result.result = 4;
            }
            else if (item.rewardGotten)
            {
                result.result = 3;
            }
            else if (item.currentNum < item.maxNum)
            {
                result.result = 5;
            }
            else
            {
                item.rewardGotten = true;
                result.result = 1;
                item.reward.ForEach(r => result.reward.items.Add(TlaReward(r)));
                GiveClaimedReward(c, result.reward);
            }
            c.Send(NetDataType.S2C_ACTIVITY_RECHARGE_GET_REWARD, result);
        }

        /// <summary>
        /// ActivitySeckillBuyRequestProto -> ACTIVITY_SECKILL_BUY: 1 with the target for the
        /// provided goods, then ACTIVITY_SECKILL_NUM_CHANGE with the number sold; 2 not started,
        /// 3 ended, 4 no such sale or bought before, 5 sold out, 6 not enough to provide.
        /// </summary>
        [Request(ProtoID.C2S_TIME_LIMIT_ACTIVITY_SECKILL_BUY_REQUEST)]
        private void TlaSeckill(Connection c, ProtoMessage msg)
        {
            ActivitySeckillBuyRequestProto request = Read<ActivitySeckillBuyRequestProto>(msg);
            ActivitySeckillItemProto item = TlaOf(c.Account).Seckill.items.Find(i => i.id == request.activityId);
            ActivitySeckillBuyResultProto result = new ActivitySeckillBuyResultProto { reward = new RewardProto() };
            long now = State.Now();
            if (item == null || item.bought)
            {
                result.result = 4;
            }
            else if (item.startTime > now)
            {
                result.result = 2;
            }
            else if (item.endTime < now)
            {
                result.result = 3;
            }
            else if (item.currentNum >= item.maxNum)
            {
                result.result = 5;
            }
            else if (!TlaPay(c, item.provide))
            {
                result.result = 6;
            }
            else
            {
                item.bought = true;
                item.currentNum++;
                result.result = 1;
                result.reward.items.Add(TlaReward(item.target));
                GiveClaimedReward(c, result.reward);
            }
            c.Send(NetDataType.S2C_ACTIVITY_SECKILL_BUY, result);
            if (result.result == 1)
            {
                c.Send(NetDataType.S2C_ACTIVITY_SECKILL_NUM_CHANGE, new ActivitySeckillNumChangeProto { id = item.id, currentNum = item.currentNum });
            }
        }

        private static RewardItemProto TlaReward(ActivityItemProto item)
        {
            return new RewardItemProto { type = item.type, id = item.id, num = item.num };
        }

        // Takes the provided gold, crystal, diamonds and items (REWARD_ITEM_TYPE) if the player
        // has them all, with their change pushes; false (nothing taken) else.
        private static bool TlaPay(Connection c, List<ActivityItemProto> provide)
        {
            EnterGameCharProto player = c.Account.player;
            RewardProto cost = new RewardProto();
            foreach (ActivityItemProto p in provide)
            {
                long owned;
                switch ((REWARD_ITEM_TYPE)p.type)
                {
                    case REWARD_ITEM_TYPE.Gold: owned = player.gold; break;
                    case REWARD_ITEM_TYPE.Crystal: owned = player.crystal; break;
                    case REWARD_ITEM_TYPE.Diamond: owned = player.diamond; break;
                    case REWARD_ITEM_TYPE.Item:
                        ItemProto item = player.items.items.Find(i => i.id == p.id);
                        owned = item == null ? 0 : item.num;
                        break;
                    default: return false;
                }
                if (owned < p.num)
                {
                    return false;
                }
                cost.items.Add(new RewardItemProto { type = p.type, id = p.id, num = -p.num });
            }
            GiveClaimedReward(c, cost);
            return true;
        }
    }
}
