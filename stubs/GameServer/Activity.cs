// Stand-in for the game server's event (activity) requests: the rank lists, the stage options of the
// endless, treasure and hegemony events, entering an endless or treasure stage, the endless
// level-down, the treasure list refresh, the hegemony neighbours, tax, defending line-up, attacks
// and history, the score rewards and the score that PVP and boss attacks add. Each account's event
// is its eventInfo (EventBriefInfoProto); what the event holds is its ActivityData below.
using System;
using System.Collections.Generic;
using lanmetia;
using ProjectL;

namespace GameServer
{
    public class ActivityData
    {
        // The event's top rank list; the friend list is its rows of the character and its friends.
        public List<RankInfoProto> ranks = new List<RankInfoProto>();
        public List<EndlessDifficultyRankInfoProto> endlessRanks = new List<EndlessDifficultyRankInfoProto>();
        public List<TreasureTotalLevelRankInfoProto> treasureRanks = new List<TreasureTotalLevelRankInfoProto>();
        public List<HegemonyKingdomRankInfoProto> hegemonyRanks = new List<HegemonyKingdomRankInfoProto>();
        public List<RaidbossKillRankInfoProto> raidbossRanks = new List<RaidbossKillRankInfoProto>();
        public List<RaidpvpMaxContWinRankInfoProto> raidpvpRanks = new List<RaidpvpMaxContWinRankInfoProto>();
        public EndlessStageOptionProto endless = new EndlessStageOptionProto();
        // The treasure stages on offer; a refresh (one item 15) offers the next ones of treasureStages.
        public TreasureStageOptionProto treasure = new TreasureStageOptionProto();
        public List<TreasureStageBriefInfoProto> treasureStages = new List<TreasureStageBriefInfoProto>();
        // The hegemony status with its neighbours (opponent.list) and the attacks on the character.
        public HegemonyEventStatusProto hegemony = new HegemonyEventStatusProto { opponent = new HegemonyOpponentListProto() };
        public List<HegemonyAttackRecordProto> history = new List<HegemonyAttackRecordProto>();
        // The score rewards in order: the score each needs and what it gives (past the last one,
        // ScoreRewardAt); rewardsTaken counts the ones taken.
        public List<ScoreReward> scoreRewards = new List<ScoreReward>();
        public int rewardsTaken;
    }

    public class ScoreReward
    {
        public long score;
        public RewardProto reward = new RewardProto();
    }

    public partial class Handlers
    {
        const int TreasureRefreshItem = 15;

        private bool IsFriendOrSelf(Connection c, int playerId)
        {
            return playerId == c.Account.player.cid || c.Account.friends.Contains(playerId);
        }

        // Adds an attack's total to the running event's score, times the event's multiplier above 1
        // (the score panel's "Score xN") -> SCORE_RANK_CHANGE with the rank and the score; the
        // character's row of the top list follows.
        private void AddEventScore(Connection c, int total)
        {
            EventBriefInfoProto info = c.Account.eventInfo;
            int score = total * Math.Max(1, info.scoreX);
            info.score += score;
            info.nextRewardScoreLeft -= score;
            c.Account.activity.ranks.FindAll(r => r.playerId == c.Account.player.cid).ForEach(r => r.score = info.score);
            c.Send(NetDataType.S2C_EVENT_SCORE_RANK_CHANGE, new VariableValueProto { id = info.rank, value = info.score });
        }

        // -> RANK_LIST (the top list); before it, the event's own state that its panel reads
        // without asking: the endless stage options, or the hegemony status.
        [Request(ProtoID.C2S_EVENT_GET_TOP_RANK_LIST)]
        private void EventTopRankList(Connection c, ProtoMessage msg)
        {
            ActivityData a = c.Account.activity;
            switch ((ACTIVITY_TYPE)c.Account.eventInfo.eventType)
            {
                case ACTIVITY_TYPE.Endless:
                    c.Send(NetDataType.S2C_EVENT_ENDLESS_STAGE_OPTIONS, a.endless);
                    break;
                case ACTIVITY_TYPE.Hegemony:
                    c.Send(NetDataType.S2C_EVENT_HEGEMONY_EVENT_STATUS, a.hegemony);
                    break;
            }
            RankListProto list = new RankListProto();
            list.list.AddRange(a.ranks);
            c.Send(NetDataType.S2C_EVENT_RANK_LIST, list);
        }

        // -> RANK_LIST: the top list's rows of the character and its friends.
        [Request(ProtoID.C2S_EVENT_GET_FRIEND_RANK_LIST)]
        private void EventFriendRankList(Connection c, ProtoMessage msg)
        {
            RankListProto list = new RankListProto();
            list.list.AddRange(c.Account.activity.ranks.FindAll(r => IsFriendOrSelf(c, r.playerId)));
            c.Send(NetDataType.S2C_EVENT_RANK_LIST, list);
        }

        [Request(ProtoID.C2S_EVENT_GET_ENDLESS_DIFFICULTY_TOP_RANK_LIST)]
        [Request(ProtoID.C2S_EVENT_GET_ENDLESS_DIFFICULTY_FRIEND_RANK_LIST)]
        private void EndlessRankList(Connection c, ProtoMessage msg)
        {
            bool top = msg.Type == (int)ProtoID.C2S_EVENT_GET_ENDLESS_DIFFICULTY_TOP_RANK_LIST;
            EndlessDifficultyRankListProto list = new EndlessDifficultyRankListProto { rankType = top ? 1 : 2 };
            list.list.AddRange(c.Account.activity.endlessRanks.FindAll(r => top || IsFriendOrSelf(c, r.playerId)));
            c.Send(NetDataType.S2C_EVENT_ENDLESS_DIFFICULTY_RANK_LIST, list);
        }

        [Request(ProtoID.C2S_EVENT_GET_TREASURE_TOP_RANK_LIST)]
        [Request(ProtoID.C2S_EVENT_GET_TREASURE_FRIEND_RANK_LIST)]
        private void TreasureRankList(Connection c, ProtoMessage msg)
        {
            bool top = msg.Type == (int)ProtoID.C2S_EVENT_GET_TREASURE_TOP_RANK_LIST;
            TreasureTotalLevelRankListProto list = new TreasureTotalLevelRankListProto { rankType = top ? 1 : 2 };
            list.list.AddRange(c.Account.activity.treasureRanks.FindAll(r => top || IsFriendOrSelf(c, r.playerId)));
            c.Send(NetDataType.S2C_EVENT_TREASURE_LEVEL_RANK_LIST, list);
        }

        [Request(ProtoID.C2S_EVENT_GET_HEGEMONY_KINGDOM_TOP_RANK_LIST)]
        [Request(ProtoID.C2S_EVENT_GET_HEGEMONY_KINGDOM_FRIEND_RANK_LIST)]
        private void HegemonyRankList(Connection c, ProtoMessage msg)
        {
            bool top = msg.Type == (int)ProtoID.C2S_EVENT_GET_HEGEMONY_KINGDOM_TOP_RANK_LIST;
            HegemonyKingdomRankListProto list = new HegemonyKingdomRankListProto { rankType = top ? 1 : 2 };
            list.list.AddRange(c.Account.activity.hegemonyRanks.FindAll(r => top || IsFriendOrSelf(c, r.playerId)));
            c.Send(NetDataType.S2C_EVENT_HEGEMONY_KINGDOM_RANK_LIST, list);
        }

        [Request(ProtoID.C2S_EVENT_GET_RAID_BOSS_KILL_TOP_RANK_LIST)]
        [Request(ProtoID.C2S_EVENT_GET_RAID_BOSS_KILL_FRIEND_RANK_LIST)]
        private void RaidbossRankList(Connection c, ProtoMessage msg)
        {
            bool top = msg.Type == (int)ProtoID.C2S_EVENT_GET_RAID_BOSS_KILL_TOP_RANK_LIST;
            RaidbossKillRankListProto list = new RaidbossKillRankListProto { rankType = top ? 1 : 2 };
            list.list.AddRange(c.Account.activity.raidbossRanks.FindAll(r => top || IsFriendOrSelf(c, r.playerId)));
            c.Send(NetDataType.S2C_EVENT_RAIDBOSS_KILL_RANK_LIST, list);
        }

        [Request(ProtoID.C2S_EVENT_GET_RAID_PVP_MAX_CONTWIN_TOP_RANK_LIST)]
        [Request(ProtoID.C2S_EVENT_GET_RAID_PVP_MAX_CONTWIN_FRIEND_RANK_LIST)]
        private void RaidpvpRankList(Connection c, ProtoMessage msg)
        {
            bool top = msg.Type == (int)ProtoID.C2S_EVENT_GET_RAID_PVP_MAX_CONTWIN_TOP_RANK_LIST;
            RaidpvpMaxContWinRankListProto list = new RaidpvpMaxContWinRankListProto { rankType = top ? 1 : 2 };
            list.list.AddRange(c.Account.activity.raidpvpRanks.FindAll(r => top || IsFriendOrSelf(c, r.playerId)));
            c.Send(NetDataType.S2C_EVENT_RAIDPVP_MAXCONTWIN_RANK_LIST, list);
        }

        // -> the running event's stage options: TREASURE_STAGE_OPTIONS, ENDLESS_STAGE_OPTIONS or
        // HEGEMONY_EVENT_STATUS.
        [Request(ProtoID.C2S_EVENT_STAGE_LIST)]
        private void EventStageList(Connection c, ProtoMessage msg)
        {
            ActivityData a = c.Account.activity;
            switch ((ACTIVITY_TYPE)c.Account.eventInfo.eventType)
            {
                case ACTIVITY_TYPE.Treasure:
                    c.Send(NetDataType.S2C_EVENT_TREASURE_STAGE_OPTIONS, a.treasure);
                    break;
                case ACTIVITY_TYPE.Endless:
                    c.Send(NetDataType.S2C_EVENT_ENDLESS_STAGE_OPTIONS, a.endless);
                    break;
                case ACTIVITY_TYPE.Hegemony:
                    c.Send(NetDataType.S2C_EVENT_HEGEMONY_EVENT_STATUS, a.hegemony);
                    break;
            }
        }

        // EventEnterStageProto (an index into the running endless or treasure event's stage
        // options, a formation) -> the stage is entered as a stage of the event's type
        // (StageSendBrief, Stage.cs); its blocks, battles and leaving go through Stage.cs.
        [Request(ProtoID.C2S_EVENT_STAGE_ENTER)]
        private void EventStageEnter(Connection c, ProtoMessage msg)
        {
            EventEnterStageProto enter = Read<EventEnterStageProto>(msg);
            ActivityData a = c.Account.activity;
            EventBriefInfoProto info = c.Account.eventInfo;
            List<int> stages = new List<int>();
            switch ((ACTIVITY_TYPE)info.eventType)
            {
                case ACTIVITY_TYPE.Endless:
                    stages = a.endless.stageList.ConvertAll(s => s.stageId);
                    break;
                case ACTIVITY_TYPE.Treasure:
                    stages = a.treasure.stageList.ConvertAll(s => s.stageId);
                    break;
            }
            if (info.eventStatus != (int)ACTIVITY_STATE.StatusOn || enter.eventStageIndex < 0 || enter.eventStageIndex >= stages.Count)
            {
                Program.Log("event stage " + enter.eventStageIndex + " is not on offer");
                return;
            }
            StageSendBrief(c, new EnterStageProto { stageId = stages[enter.eventStageIndex], formationId = enter.formationId }, info.eventType);
        }

        // An event's stage completed (from StageComplete, Stage.cs) -> STAGE_COMPLETE with nothing
        // opened: the main stages' explore counts and openings stay as they are.
        private void EventStageComplete(Connection c)
        {
            c.Account.player.stageState = null;
            mStageRuns.Remove(c.Account);
            c.Send(NetDataType.S2C_STAGE_COMPLETE, new StageCompleteProto { stageOpenIds = new IntValuesProto() });
        }

        // -> ENDLESS_LEVEL_DOWN: one level back, or at level 1 one difficulty back (the level kept).
        [Request(ProtoID.C2S_EVENT_ENDLESS_DOWN)]
        private void EndlessLevelDown(Connection c, ProtoMessage msg)
        {
            EndlessStageOptionProto e = c.Account.activity.endless;
            if (e.level > 1)
            {
                e.level--;
            }
            else if (e.difficulty > 1)
            {
                e.difficulty--;
            }
            EndlessDifficultyLevelChangeProto change = new EndlessDifficultyLevelChangeProto { difficulty = e.difficulty, level = e.level };
            change.stageList.AddRange(e.stageList);
            c.Send(NetDataType.S2C_EVENT_ENDLESS_LEVEL_DOWN, change);
        }

        // Takes one item 15 -> ITEM_NUM_CHANGE, then TREASURE_REFRESH with the next stages of
        // treasureStages in place of the offered ones.
        [Request(ProtoID.C2S_EVENT_TREASURE_REFRESH_TREASURE_LIST)]
        private void TreasureRefresh(Connection c, ProtoMessage msg)
        {
            ActivityData a = c.Account.activity;
            ItemProto item = c.Account.player.items.items.Find(i => i.id == TreasureRefreshItem);
            if (item == null || item.num <= 0 || a.treasureStages.Count == 0)
            {
                return;
            }
            item.num--;
            c.Send(NetDataType.S2C_ITEM_NUM_CHANGE, new VariableValueProto { id = item.id, value = item.num });
            int count = a.treasure.stageList.Count;
            int start = a.treasureStages.FindIndex(s => a.treasure.stageList.Count > 0 && s.stageId == a.treasure.stageList[count - 1].stageId) + 1;
            a.treasure.stageList.Clear();
            for (int i = 0; i < count; i++)
            {
                a.treasure.stageList.Add(a.treasureStages[(start + i) % a.treasureStages.Count]);
            }
            c.Send(NetDataType.S2C_EVENT_TREASURE_REFRESH, a.treasure);
        }

        // -> HEGEMONY_OPPONENT_LIST: the neighbours.
        [Request(ProtoID.C2S_EVENT_HEGEMONY_REFRESH_NEIBOURS)]
        private void HegemonyNeighbours(Connection c, ProtoMessage msg)
        {
            c.Send(NetDataType.S2C_EVENT_HEGEMONY_OPPONENT_LIST, c.Account.activity.hegemony.opponent);
        }

        // IntValueProto item (0: none) -> before the next free collection, what doing without the
        // wait costs (PayWithoutWait, DailyStage.cs); the tax goes to the gold (GOLD_CHANGE), then
        // GET_TAX with no tax left and the next free collection an hour on.
        [Request(ProtoID.C2S_EVENT_HEGEMONY_GET_TAX)]
        private void HegemonyGetTax(Connection c, ProtoMessage msg)
        {
            HegemonyEventStatusProto h = c.Account.activity.hegemony;
            EnterGameCharProto player = c.Account.player;
            if (h.nextPermitGetTaxTime > State.Now())
            {
                PayWithoutWait(c, player, Read<IntValueProto>(msg).value);
            }
            player.gold += h.tax;
            c.Send(NetDataType.S2C_HUMAN_GOLD_CHANGE, new LongValueProto { value = player.gold });
            h.tax = 0;
            h.nextPermitGetTaxTime = State.Now() + 3600 * 1000L;
            c.Send(NetDataType.S2C_EVENT_HEGEMONY_GET_TAX, new HegemonyGetTaxProto { tax = h.tax, nextPermitGetTaxTime = h.nextPermitGetTaxTime });
        }

        // IntValueProto formation id -> CHANGE_DEFEND_FORMATION with it.
        [Request(ProtoID.C2S_EVENT_HEGEMONY_CHANGE_DEFEND_FORMATION)]
        private void HegemonyDefendFormation(Connection c, ProtoMessage msg)
        {
            HegemonyEventStatusProto h = c.Account.activity.hegemony;
            h.defendFormationId = Read<IntValueProto>(msg).value;
            c.Send(NetDataType.S2C_EVENT_HEGEMONY_CHANGE_DEFEND_FORMATION, new IntValueProto { value = h.defendFormationId });
        }

        // PvPAttackRequestProto (the neighbour's player id in opponentIndex) -> HEGEMONY_ATTACK:
        // result 1 as a PVP attack (AttackStarts, Pvp.cs); 2 for one who is not a neighbour or
        // energy the horns cannot make up.
        [Request(ProtoID.C2S_EVENT_HEGEMONY_ATTACK_REQUEST)]
        private void HegemonyAttack(Connection c, ProtoMessage msg)
        {
            PvPAttackRequestProto attack = Read<PvPAttackRequestProto>(msg);
            EnterGameCharProto player = c.Account.player;
            PvPAttackResultProto result = new PvPAttackResultProto
            {
                attackType = attack.attackType,
                formationId = attack.formationId,
                opponentIndex = attack.opponentIndex,
                result = 2,
            };
            PvPOpponentProto opponent = mState.Data.details.Find(d => d.id == attack.opponentIndex);
            if (c.Account.activity.hegemony.opponent.list.Exists(o => o.playerId == attack.opponentIndex) && opponent != null
                && UseEnergy(c, player, attack.attackType == 1 ? 1 : 3, attack.useItemId))
            {
                AttackStarts(result, opponent, player);
            }
            c.Send(NetDataType.S2C_EVENT_HEGEMONY_ATTACK, result);
        }

        // PvPAttackCompleteRequestProto (the winner, 0 = the player) -> a won attack takes what the
        // attack panel offers: the neighbour's tax (attack types 1 and 2; TAX_CHANGE) or its land
        // (3; LAND_CHANGE, and the character's row of the kingdom ranks), and the neighbours as
        // they are now (OPPONENT_LIST); then HEGEMONY_ATTACK_COMPLETE. The character's history
        // holds the attacks on it, so its own attack is no record of it.
        [Request(ProtoID.C2S_EVENT_HEGEMONY_ATTACK_COMPLETE_REQUEST)]
        private void HegemonyAttackComplete(Connection c, ProtoMessage msg)
        {
            PvPAttackCompleteRequestProto complete = Read<PvPAttackCompleteRequestProto>(msg);
            HegemonyEventStatusProto h = c.Account.activity.hegemony;
            HegemonyOpponentProto opponent = h.opponent.list.Find(o => o.playerId == complete.opponentIndex);
            if (opponent == null)
            {
                return;
            }
            int winner = complete.battleRequest != null ? complete.battleRequest.winner : 1;
            Program.Log("hegemony attack on " + opponent.playerName + ": " + (winner == 0 ? "won" : "lost"));
            if (winner == 0)
            {
                if (complete.attackType == 3)
                {
                    h.land += opponent.land;
                    opponent.land = 0;
                    c.Account.activity.hegemonyRanks.FindAll(r => r.playerId == c.Account.player.cid).ForEach(r => r.land = h.land);
                    c.Send(NetDataType.S2C_EVENT_HEGEMONY_LAND_CHANGE, new IntValueProto { value = h.land });
                }
                else
                {
                    h.tax += opponent.tax;
                    opponent.tax = 0;
                    c.Send(NetDataType.S2C_EVENT_HEGEMONY_TAX_CHANGE, new IntValueProto { value = h.tax });
                }
                c.Send(NetDataType.S2C_EVENT_HEGEMONY_OPPONENT_LIST, h.opponent);
            }
            c.Send(NetDataType.S2C_EVENT_HEGEMONY_ATTACK_COMPLETE, new PvPAttackCompleteResultProto
            {
                battleType = complete.battleType,
                result = 1,
                winner = winner,
                levelupCards = new CardsLevelUpProto(),
                levelupHero = Master(c.Account.player),
                reward = new PvPRewardProto { contReward = new RewardProto(), dailyReward = new RewardProto() },
                opponentPlayerId = opponent.playerId,
                opponentPlayerName = opponent.playerName,
                opponentPlayerLevel = opponent.playerLevel,
                opponentPlayerIcon = opponent.playerIcon,
            });
        }

        // -> HEGEMONY_ATTACK_HISTORY.
        [Request(ProtoID.C2S_EVENT_HEGEMONY_GET_HISTORY)]
        private void HegemonyHistory(Connection c, ProtoMessage msg)
        {
            HegemonyAttackHistoryProto history = new HegemonyAttackHistoryProto();
            history.histories.AddRange(c.Account.activity.history);
            c.Send(NetDataType.S2C_EVENT_HEGEMONY_ATTACK_HISTORY, history);
        }

        // The next score reward, once the event score reaches it: it is given (with its change
        // pushes), then REWARD_SCORE with the one after it and the score still missing for that.
        [Request(ProtoID.C2S_EVENT_GET_SCORE_REWARD)]
        private void EventScoreReward(Connection c, ProtoMessage msg)
        {
            ActivityData a = c.Account.activity;
            EventBriefInfoProto info = c.Account.eventInfo;
            if (a.scoreRewards.Count == 0 || info.score < ScoreRewardAt(a, a.rewardsTaken).score)
            {
                return;
            }
            ScoreReward taken = ScoreRewardAt(a, a.rewardsTaken++);
            GiveClaimedReward(c, taken.reward);
            ScoreReward next = ScoreRewardAt(a, a.rewardsTaken);
            info.nextReward = next.reward;
            info.nextRewardScoreLeft = (int)(next.score - info.score);
            c.Send(NetDataType.S2C_EVENT_REWARD_SCORE, new EventScoreRewardProto
            {
                rewardScore = (int)taken.score,
                scoreReward = taken.reward,
                nextReward = info.nextReward,
                nextRewardScoreLeft = info.nextRewardScoreLeft,
            });
        }

        // The i-th score reward (from 0). The client always shows a next reward (its first item) and
        // the score still missing for it, so past the last one of scoreRewards the last one comes
        // again, each time a further step of the last two's distance on (the stand-in's own pick).
        private static ScoreReward ScoreRewardAt(ActivityData a, int i)
        {
            int last = a.scoreRewards.Count - 1;
            if (i <= last)
            {
                return a.scoreRewards[i];
            }
            long step = a.scoreRewards[last].score - (last > 0 ? a.scoreRewards[last - 1].score : 0);
            return new ScoreReward { score = a.scoreRewards[last].score + (i - last) * step, reward = a.scoreRewards[last].reward };
        }
    }
}
