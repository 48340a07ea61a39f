// Stand-in for the game server's PVP (the fortress attacks): the opponents of the account's PVP
// round (its PvPBriefProto, pushed at login), an attack on one of them for energy (1 normal, 3
// force; the horns make up what is missing), and the attack's outcome. The battle runs on the
// client (BattleLogic, from the attack's seed) against the opponent's details (StateData.details);
// the server records the winner the client reports: a won attack takes the opponent out of the
// round and counts a win in a row; the round ends (instId 0) when no opponent is left. During a
// Raidpvp event each attack's score statistic (the client's score panel) and the event score it
// adds (AddEventScore, Activity.cs) go before the outcome.
using System;
using lanmetia;
using ProjectL;

namespace GameServer
{
    public partial class Handlers
    {
        // PvPAttackRequestProto (the opponent's player id in opponentIndex, as the client sends
        // it) -> PVP_ATTACK: result 1 with the opponent's details and the battle's seed; 3 when
        // the round is over; 2 for an opponent not in the round or energy the horns cannot make up.
        [Request(ProtoID.C2S_PVP_ATTACK_REQUEST)]
        private void PvpAttack(Connection c, ProtoMessage msg)
        {
            PvPAttackRequestProto attack = Read<PvPAttackRequestProto>(msg);
            EnterGameCharProto player = c.Account.player;
            PvPBriefProto pvp = c.Account.pvp;
            PvPAttackResultProto result = new PvPAttackResultProto
            {
                attackType = attack.attackType,
                formationId = attack.formationId,
                opponentIndex = attack.opponentIndex,
            };
            PvPOpponentProto opponent = mState.Data.details.Find(d => d.id == attack.opponentIndex);
            if (pvp.instId <= 0 || pvp.finishTime <= State.Now())
            {
                result.result = 3;
            }
            else if (!pvp.opponents.Exists(o => o.id == attack.opponentIndex) || opponent == null
                || !UseEnergy(c, player, attack.attackType == (int)ATTACK_TYPE.Force ? 3 : 1, attack.useItemId))
            {
                result.result = 2;
            }
            else
            {
                AttackStarts(result, opponent, player);
            }
            c.Send(NetDataType.S2C_PVP_ATTACK, result);
        }

        // An attack on another player's line-up goes ahead (PVP, hegemony): result 1 with the
        // opponent's details and the battle's seed (the battle runs on the client), no bonuses.
        private static void AttackStarts(PvPAttackResultProto result, PvPOpponentProto opponent, EnterGameCharProto player)
        {
            result.result = 1;
            result.opponent = opponent;
            result.seed = new Random().Next();
            result.campAPct = 100;
            result.campBPct = 100;
            result.eliteAPct.AddRange(new[] { 100, 100, 100, 100, 100, 100 });
            result.eliteBPct.AddRange(new[] { 100, 100, 100, 100, 100, 100 });
            result.levelStatus = new LevelStatusProto { heroLevel = player.lv };
        }

        // PvPAttackCompleteRequestProto (the winner, 0 = the player) -> PVP_ATTACK_COMPLETE with
        // the round as it is now (nextPvP) and the wins in a row.
        [Request(ProtoID.C2S_PVP_ATTACK_COMPLETE_REQUEST)]
        private void PvpComplete(Connection c, ProtoMessage msg)
        {
            PvPAttackCompleteRequestProto complete = Read<PvPAttackCompleteRequestProto>(msg);
            EnterGameCharProto player = c.Account.player;
            PvPBriefProto pvp = c.Account.pvp;
            PvPOpponentBriefProto opponent = pvp.opponents.Find(o => o.id == complete.opponentIndex);
            if (opponent == null)
            {
                return;
            }
            int winner = complete.battleRequest != null ? complete.battleRequest.winner : 1;
            Program.Log("pvp against " + opponent.name + ": " + (winner == 0 ? "won" : "lost"));
            if (winner == 0)
            {
                pvp.opponents.Remove(opponent);
                pvp.currentIndex++;
                pvp.pvpContNum++;
                player.stages.pvpDailyContNum++;
                if (pvp.opponents.Count == 0)
                {
                    pvp.instId = 0;
                }
            }
            else
            {
                pvp.pvpContNum = 0;
            }
            player.stages.pvpContNum = pvp.pvpContNum;
            if (c.Account.eventInfo.eventType == (int)ACTIVITY_TYPE.Raidpvp && c.Account.eventInfo.eventStatus == (int)ACTIVITY_STATE.StatusOn)
            {
                int score = winner == 0 ? opponent.score : 0;
                c.Send(NetDataType.S2C_EVENT_RAIDPVP_ADD_SCORE_STATISTIC, new RaidpvpScoreStatisticProto
                {
                    score = score, comboNum = pvp.pvpContNum, comboX = 100, groupX = 100, totalScore = score,
                });
                AddEventScore(c, score);
            }
            c.Send(NetDataType.S2C_PVP_ATTACK_COMPLETE, new PvPAttackCompleteResultProto
            {
                battleType = complete.battleType,
                result = 1,
                winner = winner,
                levelupCards = new CardsLevelUpProto(),
                levelupHero = Master(player),
                reward = new PvPRewardProto { contReward = new RewardProto(), dailyReward = new RewardProto() },
                opponentPlayerId = opponent.id,
                opponentPlayerName = opponent.name,
                opponentPlayerLevel = opponent.level,
                opponentPlayerIcon = opponent.icon,
                contNum = pvp.pvpContNum,
                dailyContNum = player.stages.pvpDailyContNum,
                nextPvP = pvp,
            });
        }

        /// <summary>
        /// Takes the attack's energy -> HUMAN_ENERGY_CHANGE. What is missing is made up by the
        /// item the client chose: Small Horns (item 3; the main screen offers Small Energy Drinks,
        /// item 9), one for each missing point, or one Big Horn (4; Big Energy Drink, 10) that fills
        /// the energy; false (nothing taken) when they are not there.
        /// </summary>
        private bool UseEnergy(Connection c, EnterGameCharProto player, int cost, int itemId)
        {
            int missing = cost - player.energy;
            if (missing > 0)
            {
                bool small = itemId == (int)ITEM_ID.Small_Horn || itemId == (int)ITEM_ID.Small_EnergyDrink;
                bool big = itemId == (int)ITEM_ID.Big_Horn || itemId == (int)ITEM_ID.Big_EnergyDrink;
                int need = small ? missing : 1;
                if ((!small && !big) || StoreItemNum(player, itemId) < need)
                {
                    return false;
                }
                StoreAddItem(c, player, itemId, -need);
                player.energy = small ? cost : Math.Max(cost, GameDefine.FULL_ENERGY);
            }
            if (player.energy >= GameDefine.FULL_ENERGY)
            {
                player.lastEnergyUseTime = State.Now();
            }
            player.energy -= cost;
            c.Send(NetDataType.S2C_HUMAN_ENERGY_CHANGE, new EnergyChangeProto { energy = player.energy, lastEnergyUseTime = player.lastEnergyUseTime });
            return true;
        }
    }
}
