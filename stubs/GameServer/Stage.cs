// Stand-in for the game server's explore stages: entering a stage, its blocks, the block battles
// (fought or skipped), revive, give-up, the dropped hero, the items used in a stage, completing it and the chapter
// reward. A stage's blocks come from its tables: one block a step of its scene (SceneConfig), the
// first the start and the last the end; between them every second block is an enemy block that
// fields the stage's preview heroes (SmallStageConfig.PreviewIcon) in slots 0, 1, ..., at level
// 4 x its big stage (the tables hold no enemy level: the stand-in's own pick), the others plain
// ground. The battle runs on the client (BattleLogic, from the block's seed); the server records
// the result the client reports and does not judge it again.
using System;
using System.Collections.Generic;
using lanmetia;
using ProjectL;

namespace GameServer
{
    public partial class Handlers
    {
        // The stage an account is in: its blocks' content, and the enemies' health after a lost
        // battle (what a revive fights on with).
        private sealed class StageRun
        {
            public List<StageBlockProto> blocks = new List<StageBlockProto>();
            public VariableValuesProto enemyHps;
        }

        private readonly Dictionary<Account, StageRun> mStageRuns = new Dictionary<Account, StageRun>();

        // The hero a won last battle dropped, and its catch rate, until the catch.
        private readonly Dictionary<Account, PveBattleResultProto> mStageDrops = new Dictionary<Account, PveBattleResultProto>();

        // EnterStageProto (an opened stage, a formation) -> STAGE_BRIEF_STATE (StageSendBrief).
        [Request(ProtoID.C2S_STAGE_ENTER_REQUEST)]
        private void StageEnter(Connection c, ProtoMessage msg)
        {
            EnterStageProto enter = Read<EnterStageProto>(msg);
            if (!c.Account.player.stages.openedStageList.values.Contains(enter.stageId))
            {
                Program.Log("stage " + enter.stageId + " is not open");
                return;
            }
            StageSendBrief(c, enter, 0);
        }

        // A stage of the tables with a formation, as a main stage (stageType 0) or an event's
        // (its ACTIVITY_TYPE) -> STAGE_BRIEF_STATE: the stage's blocks, at the start, the line-up's
        // heroes at full health (-1).
        private void StageSendBrief(Connection c, EnterStageProto enter, int stageType)
        {
            EnterGameCharProto player = c.Account.player;
            m.SmallStageConfig stage;
            int steps;
            if (!mConfigs.SmallStages.TryGetValue(enter.stageId, out stage) || !mConfigs.StageSteps.TryGetValue(enter.stageId, out steps))
            {
                Program.Log("stage " + enter.stageId + " is not in the tables");
                return;
            }
            StageRun run = new StageRun();
            StageStateBriefProto brief = new StageStateBriefProto
            {
                stageId = enter.stageId,
                stageType = stageType,
                formationId = enter.formationId,
                enemyAttributeX = stage.StagePct,
                curHps = new VariableValuesProto(),
            };
            for (int i = 0; i < steps; i++)
            {
                StageBlockProto block = new StageBlockProto
                {
                    index = i,
                    type = (int)(i == steps - 1 ? EVENT_TYPE.END : i > 0 && i % 2 == 0 ? EVENT_TYPE.ENEMY : EVENT_TYPE.GROUND),
                    // The block's seed: the same block fights the same battle each time.
                    seed = enter.stageId * 100 + i,
                };
                if (block.type == (int)EVENT_TYPE.ENEMY)
                {
                    block.enemy = new StageBattleBlockEnemyProto();
                    string[] heroes = stage.PreviewIcon.Split(';');
                    for (int slot = 0; slot < heroes.Length; slot++)
                    {
                        block.enemy.enemies.Add(new StageBattleEnemyProto { slotId = slot, cardId = int.Parse(heroes[slot]), level = 4 * stage.BigStage });
                    }
                    block.contentId = block.enemy.enemies[0].cardId;
                }
                run.blocks.Add(block);
                brief.blocks.Add(new StageBlockBriefProto { index = i, type = block.type, enemyId = block.contentId });
            }
            FormationProto formation = player.formations.formations.Find(f => f.formationId == enter.formationId);
            foreach (VariableValueProto slot in formation.slotCards.values)
            {
                brief.curHps.values.Add(new VariableValueProto { id = (int)slot.value, value = -1 });
            }
            player.stageState = brief;
            player.formations.lastUsedFormationId = enter.formationId;
            mStageRuns[c.Account] = run;
            c.Send(NetDataType.S2C_STAGE_BRIEF_STATE, brief);
        }

        // (no body) -> STAGE_BLOCK: the next block, for a step of stamina; the leader stands on it
        // unless it holds enemies (then only a won battle moves him there).
        [Request(ProtoID.C2S_STAGE_CONTINUE_REQUEST)]
        private void StageContinue(Connection c, ProtoMessage msg)
        {
            EnterGameCharProto player = c.Account.player;
            StageRun run;
            if (player.stageState == null || !mStageRuns.TryGetValue(c.Account, out run) || player.stageState.currentBlockIndex + 1 >= run.blocks.Count)
            {
                return;
            }
            StageBlockProto block = run.blocks[player.stageState.currentBlockIndex + 1];
            if (block.type != (int)EVENT_TYPE.ENEMY)
            {
                player.stageState.currentBlockIndex = block.index;
            }
            player.stamina = Math.Max(0, player.stamina - 1);
            player.lastStaminaUseTime = State.Now();
            block.staminaInfo = new StaminaChangeProto { stamina = player.stamina, lastStaminaUseTime = player.lastStaminaUseTime };
            block.levelupHero = Master(player);
            block.eliteAPct.Clear();
            block.eliteAPct.AddRange(new[] { 100, 100, 100, 100, 100, 100 });
            c.Send(NetDataType.S2C_STAGE_BLOCK, block);
        }

        // The leader's level and experience, unchanged (the client takes them as they are).
        private static HeroLevelUpProto Master(EnterGameCharProto player)
        {
            return new HeroLevelUpProto { oldLevel = player.lv, oldExp = player.exp, newLevel = player.lv, newExp = player.exp };
        }

        // PveBattleRequestProto (the block, the winner 0 = the player, the health and energy left)
        // -> BATTLE_PVE_RESULT, the same back. A win moves the leader onto the block; the stage's
        // last enemy block drops its first hero to recruit.
        [Request(ProtoID.C2S_STAGE_BATTLE_REQUEST)]
        private void StageBattle(Connection c, ProtoMessage msg)
        {
            PveBattleRequestProto request = Read<PveBattleRequestProto>(msg);
            EnterGameCharProto player = c.Account.player;
            StageRun run;
            if (player.stageState == null || !mStageRuns.TryGetValue(c.Account, out run) || request.blockIndex >= run.blocks.Count)
            {
                return;
            }
            StageBlockProto block = run.blocks[request.blockIndex];
            PveBattleResultProto result = new PveBattleResultProto
            {
                winner = request.battleRequest != null ? request.battleRequest.winner : 1,
                energy = request.energy,
                cardCurHps = request.cardCurHps ?? new VariableValuesProto(),
                levelupHero = Master(player),
            };
            player.stageState.curHps = result.cardCurHps;
            player.stageState.energy = request.energy;
            Program.Log("stage " + request.stageId + " block " + request.blockIndex + " (formation " + player.stageState.formationId + "): " + (result.winner == 0 ? "won" : "lost"));
            if (result.winner == 0)
            {
                StageWon(c, run, block, result);
            }
            else
            {
                run.enemyHps = request.enemyCurHps ?? new VariableValuesProto();
            }
            c.Send(NetDataType.S2C_BATTLE_PVE_RESULT, result);
        }

        // A won enemy block: the leader moves onto it; the stage's last enemy block drops its
        // first hero to recruit.
        private void StageWon(Connection c, StageRun run, StageBlockProto block, PveBattleResultProto result)
        {
            c.Account.player.stageState.currentBlockIndex = block.index;
            run.enemyHps = null;
            if (run.blocks.FindLastIndex(b => b.type == (int)EVENT_TYPE.ENEMY) == block.index)
            {
                result.dropCardId = block.enemy.enemies[0].cardId;
                result.catchRate = 50;
                mStageDrops[c.Account] = result;
            }
        }

        // IntIntProto (stage, next block: an enemy block) whose battle the player skips (the
        // client offers it in stages explored before) -> BATTLE_PVE_RESULT: won, the line-up's
        // health and energy as they were, as a won battle.
        [Request(ProtoID.C2S_STAGE_GET_BATTLE_AUTO_REWARD)]
        private void StageBattleAuto(Connection c, ProtoMessage msg)
        {
            IntIntProto request = Read<IntIntProto>(msg);
            EnterGameCharProto player = c.Account.player;
            StageRun run;
            if (player.stageState == null || !mStageRuns.TryGetValue(c.Account, out run) || request.intValue2 != player.stageState.currentBlockIndex + 1
                || request.intValue2 >= run.blocks.Count || run.blocks[request.intValue2].type != (int)EVENT_TYPE.ENEMY)
            {
                return;
            }
            PveBattleResultProto result = new PveBattleResultProto
            {
                winner = 0,
                energy = player.stageState.energy,
                cardCurHps = player.stageState.curHps,
                levelupHero = Master(player),
            };
            Program.Log("stage " + request.intValue1 + " block " + request.intValue2 + " (formation " + player.stageState.formationId + "): skipped, won");
            StageWon(c, run, run.blocks[request.intValue2], result);
            c.Send(NetDataType.S2C_BATTLE_PVE_RESULT, result);
        }

        // BoolValueProto true after a lost battle: a Phoenix Feather (item 11; without one its
        // price in diamonds) -> BATTLE_REVIVE_RESULT: the same block again, the line-up at full
        // health against the enemies as they were left. false: nothing (the client goes on).
        [Request(ProtoID.C2S_STAGE_REVIVE_REQUEST)]
        private void StageRevive(Connection c, ProtoMessage msg)
        {
            EnterGameCharProto player = c.Account.player;
            StageRun run;
            if (!Read<BoolValueProto>(msg).value || player.stageState == null || !mStageRuns.TryGetValue(c.Account, out run) || run.enemyHps == null)
            {
                return;
            }
            if (StoreItemNum(player, (int)ITEM_ID.Revive) > 0)
            {
                StoreAddItem(c, player, (int)ITEM_ID.Revive, -1);
            }
            else
            {
                StorePay(c, player, 2, mConfigs.ItemPrices[(int)ITEM_ID.Revive]);
            }
            StageBlockProto block = run.blocks[player.stageState.currentBlockIndex + 1];
            foreach (VariableValueProto hp in player.stageState.curHps.values)
            {
                hp.value = -1;
            }
            StageReviveResultProto result = new StageReviveResultProto
            {
                revive = true,
                index = block.index,
                seed = block.seed + 1,
                enemy = block.enemy,
                enemyHps = run.enemyHps,
            };
            result.eliteAPct.AddRange(block.eliteAPct);
            c.Send(NetDataType.S2C_BATTLE_REVIVE_RESULT, result);
        }

        // IntValueProto catch type (0 plain: succeeds at the drop's catch rate; else with a Trap,
        // item 5, or its price in diamonds: succeeds) -> BATTLE_CATCH_CARD_RESULT 1 caught (the
        // hero joins: CARD_ADD) or 0.
        [Request(ProtoID.C2S_STAGE_BATTLE_CARD_DROP_REQUEST)]
        private void StageCatch(Connection c, ProtoMessage msg)
        {
            int type = Read<IntValueProto>(msg).value;
            EnterGameCharProto player = c.Account.player;
            PveBattleResultProto drop;
            if (!mStageDrops.TryGetValue(c.Account, out drop))
            {
                return;
            }
            mStageDrops.Remove(c.Account);
            bool caught = true;
            if (type == 0)
            {
                caught = new Random().Next(100) < drop.catchRate;
            }
            else if (StoreItemNum(player, (int)ITEM_ID.Catch) > 0)
            {
                StoreAddItem(c, player, (int)ITEM_ID.Catch, -1);
            }
            else
            {
                StorePay(c, player, 2, mConfigs.ItemPrices[(int)ITEM_ID.Catch]);
            }
            if (caught)
            {
                StoreAddCard(c, player, drop.dropCardId);
            }
            c.Send(NetDataType.S2C_BATTLE_CATCH_CARD_RESULT, new IntValueProto { value = caught ? 1 : 0 });
        }

        // StageLeaveProto -> STAGE_LEAVE with the stage: the stage is given up.
        [Request(ProtoID.C2S_STAGE_LEAVE_REQUEST)]
        private void StageLeave(Connection c, ProtoMessage msg)
        {
            EnterGameCharProto player = c.Account.player;
            StageLeaveProto leave = new StageLeaveProto { stageId = Read<StageLeaveProto>(msg).stageId };
            if (player.stageState != null)
            {
                leave.stageType = player.stageState.stageType;
            }
            player.stageState = null;
            mStageRuns.Remove(c.Account);
            c.Send(NetDataType.S2C_STAGE_LEAVE, leave);
        }

        // (no body), on the last block -> STAGE_COMPLETE: the stage is explored once more, and the
        // stages after it (NextStages) open. An event's stage: EventStageComplete (Activity.cs).
        [Request(ProtoID.C2S_STAGE_COMPLETE_REQUEST)]
        private void StageComplete(Connection c, ProtoMessage msg)
        {
            EnterGameCharProto player = c.Account.player;
            StageRun run;
            if (player.stageState == null || !mStageRuns.TryGetValue(c.Account, out run) || player.stageState.currentBlockIndex != run.blocks.Count - 1)
            {
                return;
            }
            if (player.stageState.stageType != 0)
            {
                EventStageComplete(c);
                return;
            }
            int stageId = player.stageState.stageId;
            IntIntProto explored = player.stages.stageIdExploreNum.Find(e => e.intValue1 == stageId);
            if (explored == null)
            {
                explored = new IntIntProto { intValue1 = stageId };
                player.stages.stageIdExploreNum.Add(explored);
            }
            explored.intValue2++;
            StageCompleteProto complete = new StageCompleteProto { stageOpenIds = new IntValuesProto() };
            foreach (string next in mConfigs.SmallStages[stageId].NextStages.Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                int id = int.Parse(next);
                if (!player.stages.openedStageList.values.Contains(id))
                {
                    player.stages.openedStageList.values.Add(id);
                    player.stages.currentStageId = id;
                    complete.stageOpenIds.values.Add(id);
                }
            }
            player.stageState = null;
            mStageRuns.Remove(c.Account);
            c.Send(NetDataType.S2C_STAGE_COMPLETE, complete);
        }

        // IntValueProto small stage, explored its ExploreNum times and not yet rewarded ->
        // STAGE_EXPLORE_REWARD: its award (AwardConfig: gold, crystal, items, heroes), given.
        [Request(ProtoID.C2S_STAGE_EXPLORE_REWARD_REQUEST)]
        private void StageExploreReward(Connection c, ProtoMessage msg)
        {
            int stageId = Read<IntValueProto>(msg).value;
            EnterGameCharProto player = c.Account.player;
            m.SmallStageConfig stage;
            IntIntProto explored = player.stages.stageIdExploreNum.Find(e => e.intValue1 == stageId);
            if (!mConfigs.SmallStages.TryGetValue(stageId, out stage) || explored == null || explored.intValue2 < stage.ExploreNum
                || player.stages.rewardGottenList.values.Contains(stageId))
            {
                return;
            }
            player.stages.rewardGottenList.values.Add(stageId);
            m.AwardConfig award = mConfigs.Awards[stage.Award];
            RewardProto reward = new RewardProto();
            reward.items.Add(new RewardItemProto { type = (int)REWARD_ITEM_TYPE.Gold, num = award.Gold });
            reward.items.Add(new RewardItemProto { type = (int)REWARD_ITEM_TYPE.Crystal, num = award.Crystal });
            foreach (var (type, list) in new[] { (REWARD_ITEM_TYPE.Item, award.Items), (REWARD_ITEM_TYPE.Card, award.Heros) })
            {
                foreach (string entry in (list ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] kv = entry.Split(':');
                    reward.items.Add(new RewardItemProto { type = (int)type, id = int.Parse(kv[0]), num = int.Parse(kv[1]), level = 1 });
                }
            }
            foreach (RewardItemProto item in reward.items)
            {
                StoreGive(c, player, item.type, item.id, item.num);
            }
            c.Send(NetDataType.S2C_STAGE_EXPLORE_REWARD, new StageExploreRewardProto { stageId = stageId, reward = reward });
        }

        // IntIntProto (item, hero instance or 0): one of the item -> ITEM_NUM_CHANGE, and ITEM_USE
        // with the pair. A potion (8) heals the hero in the stage to full; grass (1, 2) restores 20
        // or all stamina. Without the item, its price in diamonds is paid.
        [Request(ProtoID.C2S_ITEM_USE)]
        private void ItemUse(Connection c, ProtoMessage msg)
        {
            IntIntProto use = Read<IntIntProto>(msg);
            EnterGameCharProto player = c.Account.player;
            if (StoreItemNum(player, use.intValue1) > 0)
            {
                StoreAddItem(c, player, use.intValue1, -1);
            }
            else
            {
                StorePay(c, player, 2, mConfigs.ItemPrices[use.intValue1]);
            }
            switch ((ITEM_ID)use.intValue1)
            {
                case ITEM_ID.Small_Blood:
                    VariableValueProto hp = player.stageState?.curHps.values.Find(h => h.id == use.intValue2);
                    if (hp != null)
                    {
                        hp.value = -1;
                    }
                    break;
                case ITEM_ID.Small_Grass:
                case ITEM_ID.Big_Grass:
                    player.stamina = use.intValue1 == (int)ITEM_ID.Small_Grass ? Math.Min(GameDefine.FULL_STAMINA, player.stamina + 20) : GameDefine.FULL_STAMINA;
                    c.Send(NetDataType.S2C_HUMAN_STAMINA_CHANGE, new StaminaChangeProto { stamina = player.stamina, lastStaminaUseTime = player.lastStaminaUseTime });
                    break;
            }
            c.Send(NetDataType.S2C_ITEM_USE, new ItemUseResultProto { result = true, useInfo = use });
        }
    }
}
