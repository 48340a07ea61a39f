// Stand-in for the game server's daily stages: the attack on an activity's difficulty with a
// line-up (its enemies, the battle's seed) and the result the client reports after the battle
// (BattleLogic runs on the client; the server records the result and does not judge it again).
// A difficulty is the activity's row of DailyStageConfig in table order; its enemies are the row's
// preview heroes (PreviewIcon) in slots 0, 1, ..., at level 3 x the difficulty (the table holds no
// enemy level: the stand-in's own pick); a win gives the award of the row's stage
// (SmallStageConfig.Award: gold, crystal, items, heroes).
using System;
using System.Collections.Generic;
using lanmetia;
using ProjectL;

namespace GameServer
{
    public partial class Handlers
    {
        // The attack an account is fighting, until its result.
        private readonly Dictionary<Account, DailyStageAttackResultProto> mDailyAttacks = new Dictionary<Account, DailyStageAttackResultProto>();

        // DailyStageAttackRequestProto (activity, an opened difficulty, a formation with heroes,
        // attack type 1 normal, 2 without the wait: 10 stamina, or the grass chosen, its price in
        // diamonds without one) -> STAGE_DAILY_ATTACK: the enemies and the seed; while tries remain
        // and (type 1) the wait is over, else INVALID_OPERATION.
        [Request(ProtoID.C2S_STAGE_DAILY_ATTACK_REQUEST)]
        private void DailyAttack(Connection c, ProtoMessage msg)
        {
            DailyStageAttackRequestProto request = Read<DailyStageAttackRequestProto>(msg);
            EnterGameCharProto player = c.Account.player;
            DailyStageProto daily = player.stages.dailyStage.activity.Find(d => d.activityId == request.activityId);
            FormationProto formation = player.formations.formations.Find(f => f.formationId == request.formationId);
            if (daily == null || request.difficulty < 1 || request.difficulty > daily.openedDifficulty
                || request.difficulty > mConfigs.DailyStages[request.activityId].Count || formation == null || formation.slotCards.values.Count == 0
                || daily.leftNum <= 0 || (request.attackType == 1 && daily.nextAttackTime > State.Now()))
            {
                Program.Log("daily stage " + request.activityId + " difficulty " + request.difficulty + " refused");
                c.Send(NetDataType.S2C_INVALID_OPERATION, new IntValueProto { value = 0 });
                return;
            }
            if (request.attackType == 2)
            {
                PayWithoutWait(c, player, request.useItemId);
                daily.nextAttackTime = 0;
            }
            m.DailyStageConfig row = mConfigs.DailyStages[request.activityId][request.difficulty - 1];
            DailyStageAttackResultProto attack = new DailyStageAttackResultProto
            {
                enemy = new StageBattleBlockEnemyProto(),
                formationId = request.formationId,
                // The same difficulty fights the same battle each time.
                seed = row.StageID * 10 + request.difficulty,
                activityId = request.activityId,
                difficulty = request.difficulty,
            };
            string[] heroes = row.PreviewIcon.Split(';');
            for (int slot = 0; slot < heroes.Length; slot++)
            {
                attack.enemy.enemies.Add(new StageBattleEnemyProto { slotId = slot, cardId = int.Parse(heroes[slot]), level = 3 * request.difficulty });
            }
            player.formations.lastUsedFormationId = request.formationId;
            mDailyAttacks[c.Account] = attack;
            c.Send(NetDataType.S2C_STAGE_DAILY_ATTACK, attack);
        }

        // What doing without a wait costs (a daily attack, the hegemony tax): 10 stamina
        // (STAMINA_CHANGE), or with the grass chosen one of it, its price in diamonds without one.
        private void PayWithoutWait(Connection c, EnterGameCharProto player, int itemId)
        {
            if (itemId == 0)
            {
                player.stamina = Math.Max(0, player.stamina - 10);
                c.Send(NetDataType.S2C_HUMAN_STAMINA_CHANGE, new StaminaChangeProto { stamina = player.stamina, lastStaminaUseTime = player.lastStaminaUseTime });
            }
            else if (StoreItemNum(player, itemId) > 0)
            {
                StoreAddItem(c, player, itemId, -1);
            }
            else
            {
                StorePay(c, player, 2, mConfigs.ItemPrices[itemId]);
            }
        }

        // DailyStageAttackCompleteRequestProto (the attack's activity and difficulty, the winner 0 =
        // the player) -> STAGE_DAILY_ATTACK_COMPLETE. A win takes a try, starts the 10-minute wait,
        // opens the next difficulty after the highest open one (up to the table's last) and gives
        // the stage's award; then STAGE_DAILY_DIFFICULTY_CHANGE with the open difficulty.
        [Request(ProtoID.C2S_STAGE_DAILY_ATTACK_COMPLETE_REQUEST)]
        private void DailyAttackComplete(Connection c, ProtoMessage msg)
        {
            DailyStageAttackCompleteRequestProto request = Read<DailyStageAttackCompleteRequestProto>(msg);
            EnterGameCharProto player = c.Account.player;
            DailyStageAttackResultProto attack;
            if (!mDailyAttacks.TryGetValue(c.Account, out attack) || attack.activityId != request.activityId || attack.difficulty != request.difficulty)
            {
                return;
            }
            mDailyAttacks.Remove(c.Account);
            DailyStageAttackCompleteResultProto result = new DailyStageAttackCompleteResultProto
            {
                winner = request.battleRequest != null ? request.battleRequest.winner : 1,
                levelupCards = new CardsLevelUpProto(),
                reward = new RewardProto(),
                activityId = request.activityId,
                difficulty = request.difficulty,
            };
            Program.Log("daily stage " + request.activityId + " difficulty " + request.difficulty + ": " + (result.winner == 0 ? "won" : "lost"));
            DailyStageProto daily = player.stages.dailyStage.activity.Find(d => d.activityId == request.activityId);
            List<m.DailyStageConfig> rows = mConfigs.DailyStages[request.activityId];
            if (result.winner == 0)
            {
                daily.leftNum--;
                daily.nextAttackTime = State.Now() + 600000L;
                if (request.difficulty == daily.openedDifficulty && daily.openedDifficulty < rows.Count)
                {
                    daily.openedDifficulty++;
                }
                m.AwardConfig award = mConfigs.Awards[mConfigs.SmallStages[rows[request.difficulty - 1].StageID].Award];
                result.reward.items.Add(new RewardItemProto { type = (int)REWARD_ITEM_TYPE.Gold, num = award.Gold });
                result.reward.items.Add(new RewardItemProto { type = (int)REWARD_ITEM_TYPE.Crystal, num = award.Crystal });
                foreach (var (type, list) in new[] { (REWARD_ITEM_TYPE.Item, award.Items), (REWARD_ITEM_TYPE.Card, award.Heros) })
                {
                    foreach (string entry in (list ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] kv = entry.Split(':');
                        result.reward.items.Add(new RewardItemProto { type = (int)type, id = int.Parse(kv[0]), num = int.Parse(kv[1]), level = 1 });
                    }
                }
                foreach (RewardItemProto item in result.reward.items)
                {
                    StoreGive(c, player, item.type, item.id, item.num);
                }
            }
            c.Send(NetDataType.S2C_STAGE_DAILY_ATTACK_COMPLETE, result);
            if (result.winner == 0)
            {
                c.Send(NetDataType.S2C_STAGE_DAILY_DIFFICULTY_CHANGE, new IntIntProto { intValue1 = daily.activityId, intValue2 = daily.openedDifficulty });
            }
        }
    }
}
