// Stand-in for the game server's achievement, vitality, season notice and rank, daily sign-in and
// coupon requests: each answers from the account's data in the state (PlayerState.json:
// achievements = AchievementProto, vitality = VitalityProto, usedCoupons; the state's coupons,
// seasonNotice = SeasonNoticeProto and seasonRanks) and keeps what a claim changes. A reward given
// is added to the player and pushed as the client's change messages (gold, crystal, diamond, item
// counts). Announcements: the operator's notices and scrolling broadcasts, pushed to the
// characters in the game.
using System;
using System.Collections.Generic;
using System.IO;
using lanmetia;
using ProjectL;

namespace GameServer
{
    /// <summary>
    /// A coupon code the server knows and what it gives; each account can use it once.
    /// </summary>
    public class Coupon
    {
        public string code;
        public RewardProto reward = new RewardProto();
    }

    public partial class Handlers
    {
        // The series of achievements that counts the line-up's battle power.
        private const string BattlePowerSeries = "Battle power";

        // Empty request -> ACHIEVEMENT_GET_INFO with the account's series.
        [Request(ProtoID.C2S_ACHIEVEMENT_INFO_REQUEST)]
        private void AchievementInfo(Connection c, ProtoMessage msg)
        {
            c.Send(NetDataType.S2C_ACHIEVEMENT_GET_INFO, c.Account.achievements);
        }

        // IntValueProto achievement id -> ACHIEVEMENT_GET_REWARD: 1 with the reward (now gotten),
        // 2 not achieved yet, 3 already gotten; an unknown id gets 2.
        [Request(ProtoID.C2S_ACHIEVEMENT_GET_REWARD_REQUEST)]
        private void AchievementReward(Connection c, ProtoMessage msg)
        {
            int id = Read<IntValueProto>(msg).value;
            AchievementItemProto item = FindAchievement(c.Account, id);
            AchievementGetRewardProto result = new AchievementGetRewardProto { result = 2, reward = new RewardProto() };
            if (item != null && item.gotten)
            {
                result.result = 3;
            }
            else if (item != null && item.achieved)
            {
                item.gotten = true;
                result.result = 1;
                result.reward.items.Add(new RewardItemProto { type = item.rewardType, id = item.rewardId, num = item.rewardNum });
                GiveClaimedReward(c, result.reward);
            }
            c.Send(NetDataType.S2C_ACHIEVEMENT_GET_REWARD, result);
            if (result.result == 1)
            {
                c.Send(NetDataType.S2C_ACHIEVEMENT_ALERT_NUM, new IntValueProto { value = AchievementAlertNum(c.Account) });
            }
        }

        // IntIntProto (formation id, battle power milestone reached), sent when the main screen
        // works out the line-up's power -> ACHIEVEMENT_POWER_CHANGE result 1 (taken). The battle
        // power series counts the milestone; those it completes are pushed as ACHIEVEMENT_REACH,
        // with the new ACHIEVEMENT_ALERT_NUM.
        [Request(ProtoID.C2S_ACHIEVEMENT_BATTLE_POWER_CHANGE)]
        private void BattlePowerChange(Connection c, ProtoMessage msg)
        {
            IntIntProto change = Read<IntIntProto>(msg);
            Program.Log("battle power milestone " + change.intValue2 + " (formation " + change.intValue1 + ")");
            c.Send(NetDataType.S2C_ACHIEVEMENT_POWER_CHANGE, new IntValueProto { value = 1 });
            AchievementReachProto reach = new AchievementReachProto();
            foreach (AchievementSeriesProto series in c.Account.achievements.series)
            {
                if (series.seriesName != BattlePowerSeries)
                {
                    continue;
                }
                foreach (AchievementItemProto item in series.items)
                {
                    item.currentNum = System.Math.Max(item.currentNum, change.intValue2);
                    if (!item.achieved && item.currentNum >= item.maxNum)
                    {
                        item.achieved = true;
                        reach.items.Add(item);
                    }
                }
            }
            if (reach.items.Count > 0)
            {
                c.Send(NetDataType.S2C_ACHIEVEMENT_REACH, reach);
                c.Send(NetDataType.S2C_ACHIEVEMENT_ALERT_NUM, new IntValueProto { value = AchievementAlertNum(c.Account) });
            }
        }

        // Empty request -> VITALITY_GET_INFO with the account's vitality.
        [Request(ProtoID.C2S_VITALITY_REWARD_INFO_REQUEST)]
        private void VitalityInfo(Connection c, ProtoMessage msg)
        {
            c.Send(NetDataType.S2C_VITALITY_GET_INFO, c.Account.vitality);
        }

        // IntValueProto required value of a reward -> VITALITY_GET_REWARD: 1 with the reward (now
        // gotten); 2 when there is no such reward, it is gotten already or the vitality is short.
        [Request(ProtoID.C2S_VITALITY_GET_REWARD_REQUEST)]
        private void VitalityReward(Connection c, ProtoMessage msg)
        {
            int required = Read<IntValueProto>(msg).value;
            VitalityProto vitality = c.Account.vitality;
            VitalityRewardProto reward = vitality.rewards.Find(r => r.requireValue == required);
            if (reward == null || reward.gotten || vitality.vitalityValue < required)
            {
                c.Send(NetDataType.S2C_VITALITY_GET_REWARD, new VitalityGetRewardProto { result = 2, reward = new RewardProto() });
                return;
            }
            reward.gotten = true;
            GiveClaimedReward(c, reward.reward);
            c.Send(NetDataType.S2C_VITALITY_GET_REWARD, new VitalityGetRewardProto { result = 1, reward = reward.reward });
        }

        // Empty request -> SEASON_SEASON_NOTICE; without a season its notice has id -1.
        [Request(ProtoID.C2S_SEASON_GET_SEASON_NOTICE)]
        private void SeasonNotice(Connection c, ProtoMessage msg)
        {
            c.Send(NetDataType.S2C_SEASON_SEASON_NOTICE, mState.Data.seasonNotice ?? new SeasonNoticeProto { seasonNotice = new NoticeProto { id = -1 } });
        }

        // Empty request -> SEASON_RANK_LIST, the season's top list.
        [Request(ProtoID.C2S_SEASON_GET_SEASON_RANK_TOP)]
        private void SeasonRankTop(Connection c, ProtoMessage msg)
        {
            RankListProto list = new RankListProto();
            list.list.AddRange(mState.Data.seasonRanks);
            c.Send(NetDataType.S2C_SEASON_RANK_LIST, list);
        }

        // Empty request -> CONTSIGN_SIGN with the next day's reward (given), then CONTSIGN with the
        // sign-in state (one more day, signed today). Signed today already: not answered, as the
        // client sends it only on a new day.
        [Request(ProtoID.C2S_CONTSIGN_INFO_SIGN_REQUEST)]
        private void ContSign(Connection c, ProtoMessage msg)
        {
            ContSignProto sign = c.Account.player.contSign;
            // The client's day index: local time 8 hours ahead of UTC, in whole days.
            int today = (int)((State.Now() + 8 * 3600000L) / (24 * 3600000L));
            if (sign.lastSignDay >= today)
            {
                return;
            }
            RewardProto reward = new RewardProto();
            if (sign.signNum < sign.rewards.Count)
            {
                reward.items.Add(sign.rewards[sign.signNum]);
            }
            sign.signNum++;
            sign.lastSignDay = today;
            GiveClaimedReward(c, reward);
            c.Send(NetDataType.S2C_CONTSIGN_SIGN, reward);
            c.Send(NetDataType.S2C_CONTSIGN, sign);
        }

        // StringValueProto code -> COUPON_REWARD: 1 with the coupon's reward (now used by this
        // account), 2 for a code the server does not know, 3 for one this account used already.
        [Request(ProtoID.C2S_COUPON_GET_REWARD)]
        private void CouponReward(Connection c, ProtoMessage msg)
        {
            string code = Read<StringValueProto>(msg).value;
            Coupon coupon = mState.Data.coupons.Find(k => k.code == code);
            CouponRewardProto result = new CouponRewardProto { result = 2, reward = new RewardProto() };
            if (coupon != null && c.Account.usedCoupons.Contains(code))
            {
                result.result = 3;
            }
            else if (coupon != null)
            {
                c.Account.usedCoupons.Add(code);
                GiveClaimedReward(c, coupon.reward);
                result.result = 1;
                result.reward = coupon.reward;
            }
            c.Send(NetDataType.S2C_COUPON_REWARD, result);
        }

        private static AchievementItemProto FindAchievement(Account account, int id)
        {
            foreach (AchievementSeriesProto series in account.achievements.series)
            {
                AchievementItemProto item = series.items.Find(i => i.id == id);
                if (item != null)
                {
                    return item;
                }
            }
            return null;
        }

        // Achieved achievements whose reward is not taken yet.
        private static int AchievementAlertNum(Account account)
        {
            int num = 0;
            foreach (AchievementSeriesProto series in account.achievements.series)
            {
                num += series.items.FindAll(i => i.achieved && !i.gotten).Count;
            }
            return num;
        }

        /// <summary>
        /// Adds the gold, crystal, diamond and items of a reward to the player and pushes their new
        /// values (HUMAN_GOLD_CHANGE, HUMAN_CRYSTAL_CHANGE, HUMAN_DIAMOND_CHANGE, ITEM_NUM_CHANGE);
        /// other reward types are not kept.
        /// </summary>
        private static void GiveClaimedReward(Connection c, RewardProto reward)
        {
            EnterGameCharProto player = c.Account.player;
            foreach (RewardItemProto r in reward.items)
            {
                switch ((REWARD_ITEM_TYPE)r.type)
                {
                    case REWARD_ITEM_TYPE.Gold:
                        player.gold += r.num;
                        c.Send(NetDataType.S2C_HUMAN_GOLD_CHANGE, new LongValueProto { value = player.gold });
                        break;
                    case REWARD_ITEM_TYPE.Crystal:
                        player.crystal += r.num;
                        c.Send(NetDataType.S2C_HUMAN_CRYSTAL_CHANGE, new IntValueProto { value = player.crystal });
                        break;
                    case REWARD_ITEM_TYPE.Diamond:
                        player.diamond += r.num;
                        c.Send(NetDataType.S2C_HUMAN_DIAMOND_CHANGE, new IntValueProto { value = player.diamond });
                        break;
                    case REWARD_ITEM_TYPE.Item:
                        ItemProto item = player.items.items.Find(i => i.id == r.id);
                        if (item == null)
                        {
                            item = new ItemProto { id = r.id };
                            player.items.items.Add(item);
                        }
                        item.num += r.num;
                        c.Send(NetDataType.S2C_ITEM_NUM_CHANGE, new VariableValueProto { id = item.id, value = item.num });
                        break;
                }
            }
        }
    }

    /// <summary>
    /// The operator's notices and broadcasts. Each change is kept in the state's world lists (what
    /// the next login's LOGIN_NOTICE / LOGIN_BROADCAST carry) and pushed at once to every character
    /// in the game: NOTICE with the whole notice list, BROADCAST_ADD / BROADCAST_REMOVE for a
    /// broadcast. A test calls these in-process; Handlers.EnterGame reports each character entering.
    /// </summary>
    public static class Announcements
    {
        private static readonly HashSet<Connection> sInGame = new HashSet<Connection>();

        public static void Entered(Connection c)
        {
            lock (sInGame)
            {
                sInGame.Add(c);
            }
        }

        public static void AddNotice(State state, NoticeProto notice)
        {
            state.Data.notices.notices.Add(notice);
            Push(NetDataType.S2C_NOTICE, state.Data.notices);
        }

        public static void RemoveNotice(State state, int id)
        {
            state.Data.notices.notices.RemoveAll(n => n.id == id);
            Push(NetDataType.S2C_NOTICE, state.Data.notices);
        }

        public static void AddBroadcast(State state, BroadcastProto broadcast)
        {
            state.Data.broadcasts.broadcasts.Add(broadcast);
            Push(NetDataType.S2C_BROADCAST_ADD, broadcast);
        }

        public static void RemoveBroadcast(State state, int id)
        {
            state.Data.broadcasts.broadcasts.RemoveAll(b => b.id == id);
            Push(NetDataType.S2C_BROADCAST_REMOVE, new IntValueProto { value = id });
        }

        // To each connection that entered the game; a closed one is forgotten.
        private static void Push<T>(NetDataType type, T body)
        {
            lock (sInGame)
            {
                foreach (Connection c in new List<Connection>(sInGame))
                {
                    try
                    {
                        c.Send(type, body);
                    }
                    catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
                    {
                        sInGame.Remove(c);
                    }
                }
            }
        }
    }
}
