// Stand-in for the game server's world bosses: the account's bosses (its BossListDetailProto,
// pushed at login: the one it found and the others' it may attack), an attack on one for energy
// (1 normal, 3 force; the horns make up what is missing, as in Pvp.cs) and the reward of a
// finished boss. The boss battle's outcome is the server's, carried by the attack's reply (the
// client plays the battle from its seed and takes that outcome): the stand-in's own pick, with no
// battle behind it, is that a normal attack takes half the boss's health (rounded up) and a force
// attack all of it. A finished boss gives its rewards (the account's bossReward): the attack
// reward to a player who hit it, the find reward to its finder, the kill reward to its killer.
// During a Raidboss event each attack's score statistic (the score panel) and the event score it
// adds (AddEventScore, Activity.cs) go before the reply.
using System;
using lanmetia;
using ProjectL;

namespace GameServer
{
    public partial class Handlers
    {
        private static BossProto FindBoss(BossListDetailProto bosses, int instId)
        {
            return bosses.myBoss != null && bosses.myBoss.instId == instId ? bosses.myBoss : bosses.bossList.Find(b => b.instId == instId);
        }

        // BossAttackRequestProto -> BOSS_ATTACK: requestResult 1 with the outcome, 3 for a dead
        // boss, 4 for one that has left, 2 for an unknown boss or energy the horns cannot make up;
        // then BOSS_NOTE (4 for the kill, else 3) with the damage and the health left.
        [Request(ProtoID.C2S_BOSS_ATTACK_REQUEST)]
        private void BossAttack(Connection c, ProtoMessage msg)
        {
            BossAttackRequestProto attack = Read<BossAttackRequestProto>(msg);
            EnterGameCharProto player = c.Account.player;
            BossProto boss = FindBoss(c.Account.boss, attack.bossInstId);
            BossAttackResultProto result = new BossAttackResultProto
            {
                battleType = attack.battleType,
                bossInstId = attack.bossInstId,
                attackType = attack.attackType,
                formationId = attack.formationId,
            };
            if (boss == null)
            {
                result.requestResult = 2;
            }
            else if (boss.curHP <= 0)
            {
                result.requestResult = 3;
            }
            else if (boss.leaveTime <= State.Now())
            {
                result.requestResult = 4;
            }
            else if (!UseEnergy(c, player, attack.attackType == (int)ATTACK_TYPE.Force ? 3 : 1, attack.useItemId))
            {
                result.requestResult = 2;
            }
            if (result.requestResult != 0)
            {
                c.Send(NetDataType.S2C_BOSS_ATTACK, result);
                return;
            }
            long damage = attack.attackType == (int)ATTACK_TYPE.Force ? boss.curHP : (boss.curHP + 1) / 2;
            result.requestResult = 1;
            result.bossType = boss.bossType;
            result.bossId = boss.bossId;
            result.bossLevel = boss.level;
            // The boss's health as the battle starts.
            result.bossCurHp = boss.curHP;
            result.seed = new Random().Next();
            result.damage = damage;
            result.levelupHero = Master(player);
            result.levelupCards = new CardsLevelUpProto();
            result.campAPct = 100;
            result.eliteAPct.AddRange(new[] { 100, 100, 100, 100, 100, 100 });
            result.levelStatus = new LevelStatusProto { heroLevel = player.lv };
            boss.curHP -= damage;
            DamageProto mine = boss.damageList.Find(d => d.playerId == player.cid);
            if (mine == null)
            {
                mine = new DamageProto { playerId = player.cid, playerName = player.name };
                boss.damageList.Add(mine);
            }
            mine.damage += damage;
            bool killed = boss.curHP <= 0;
            result.battleResult = killed ? 0 : 1;
            Program.Log("boss " + boss.instId + " hit for " + damage + ", " + boss.curHP + " left");
            if (killed)
            {
                boss.killerId = player.cid;
                boss.killerName = player.name;
                boss.killTime = State.Now();
                result.reward = BossReward(c, boss);
            }
            if (c.Account.eventInfo.eventType == (int)ACTIVITY_TYPE.Raidboss && c.Account.eventInfo.eventStatus == (int)ACTIVITY_STATE.StatusOn)
            {
                c.Send(NetDataType.S2C_EVENT_RAIDBOSS_ADD_SCORE_STATISTIC, new RaidbossScoreStatisticProto
                {
                    damageScore = (int)damage, attackScore = 0, comboX = 100, totalScore = (int)damage,
                });
                AddEventScore(c, (int)damage);
            }
            c.Send(NetDataType.S2C_BOSS_ATTACK, result);
            c.Send(NetDataType.S2C_BOSS_NOTE, new BossNoteProto
            {
                type = killed ? 4 : 3, bossInstId = boss.instId, playerId = player.cid, playerName = player.name,
                damage = damage, remainHp = boss.curHP,
            });
        }

        // IntValueProto boss (dead or gone) -> BOSS_REWARD: its rewards for this player, given.
        [Request(ProtoID.C2S_BOSS_GET_REWARD)]
        private void BossGetReward(Connection c, ProtoMessage msg)
        {
            BossProto boss = FindBoss(c.Account.boss, Read<IntValueProto>(msg).value);
            if (boss == null || (boss.curHP > 0 && boss.leaveTime > State.Now()))
            {
                return;
            }
            c.Send(NetDataType.S2C_BOSS_REWARD, BossReward(c, boss));
        }

        /// <summary>
        /// The finished boss's rewards for this player, given; the boss leaves the account's list.
        /// </summary>
        private BossRewardProto BossReward(Connection c, BossProto boss)
        {
            EnterGameCharProto player = c.Account.player;
            BossRewardProto all = c.Account.bossReward;
            BossRewardProto reward = new BossRewardProto { bossInstId = boss.instId };
            if (boss.damageList.Exists(d => d.playerId == player.cid))
            {
                reward.attackReward = all.attackReward;
            }
            if (boss.finderId == player.cid)
            {
                reward.findReward = all.findReward;
            }
            if (boss.killerId == player.cid && boss.curHP <= 0)
            {
                reward.killReward = all.killReward;
            }
            foreach (RewardProto part in new[] { reward.attackReward, reward.findReward, reward.killReward })
            {
                foreach (RewardItemProto item in part?.items ?? new System.Collections.Generic.List<RewardItemProto>())
                {
                    StoreGive(c, player, item.type, item.id, item.num);
                    reward.hasReward = true;
                }
            }
            if (c.Account.boss.myBoss == boss)
            {
                c.Account.boss.myBoss = null;
            }
            c.Account.boss.bossList.Remove(boss);
            return reward;
        }
    }
}
