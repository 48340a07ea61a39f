// Stand-in for the game server's friends and comrades: the recommended players, requests sent by id
// or name, accepting, rejecting and removing, the comrades' event scores, and another player's
// details. The lists are the account's (ids of StateData.others or of other accounts' characters);
// where the other side is an account too, its lists change with it. Result codes are the ones the
// client's handlers (UIMain.14/15/18) tell apart.
using System;
using System.Collections.Generic;
using lanmetia;
using ProjectL;

namespace GameServer
{
    public partial class Handlers
    {
        // The client's friend request list shows a cap of 100; its comrade cap is 10 (Max_Comrade_Num).
        private const int RequestListLimit = 100, ComradeLimit = 10;

        // One side of the social lists: friends or comrades, and the replies of that side.
        private sealed class Bond
        {
            public Func<Account, List<int>> Members, Requests, Sent;
            public Func<Account, int> Limit;
            public NetDataType SendReq, Accept, Added, Reject, RejectAll, Remove, Recommend;
            // Send results (FRIEND_REQUEST_RESULT_TYPE for friends, its comrade twin).
            public int Already, MineFull;
            // Accept results: the request is gone / my list is full / their list is full.
            public int AcceptGone, AcceptMineFull, AcceptTheirsFull;
        }

        private static readonly Bond FriendBond = new Bond
        {
            Members = a => a.friends, Requests = a => a.friendRequests, Sent = a => a.sentFriendRequests,
            Limit = a => a.friendNumLimit,
            SendReq = NetDataType.S2C_SOCIAL_FRIEND_SEND_REQ, Accept = NetDataType.S2C_SOCIAL_FRIEND_ACCEPT,
            Added = NetDataType.S2C_SOCIAL_FRIEND_ADDED, Reject = NetDataType.S2C_SOCIAL_FRIEND_REJECT,
            RejectAll = NetDataType.S2C_SOCIAL_FRIEND_REJECT_ALL, Remove = NetDataType.S2C_SOCIAL_FRIEND_REMOVE,
            Recommend = NetDataType.S2C_SOCIAL_FRIEND_RECOMMEND_LIST,
            Already = (int)FRIEND_REQUEST_RESULT_TYPE.Already_Friends, MineFull = (int)FRIEND_REQUEST_RESULT_TYPE.FRIEND_NUM_FULL,
            AcceptGone = 2, AcceptMineFull = 3, AcceptTheirsFull = 4,
        };

        private static readonly Bond ComradeBond = new Bond
        {
            Members = a => a.comrades, Requests = a => a.comradeRequests, Sent = a => a.sentComradeRequests,
            Limit = a => ComradeLimit,
            SendReq = NetDataType.S2C_SOCIAL_COMRADE_SEND_REQ, Accept = NetDataType.S2C_SOCIAL_COMRADE_ACCEPT,
            Added = NetDataType.S2C_SOCIAL_COMRADE_ADDED, Reject = NetDataType.S2C_SOCIAL_COMRADE_REJECT,
            RejectAll = NetDataType.S2C_SOCIAL_COMRADE_REJECT_ALL, Remove = NetDataType.S2C_SOCIAL_COMRADE_REMOVE,
            Recommend = NetDataType.S2C_SOCIAL_COMRADE_RECOMMEND_LIST,
            Already = 5, MineFull = 6,
            AcceptGone = 2, AcceptMineFull = 3, AcceptTheirsFull = 5,
        };

        [Request(ProtoID.C2S_SOCIAL_FRIEND_RECOMMEND_LIST)]
        private void FriendRecommend(Connection c, ProtoMessage msg) { SocialRecommend(c, FriendBond); }

        [Request(ProtoID.C2S_SOCIAL_COMRADE_RECOMMEND_LIST)]
        private void ComradeRecommend(Connection c, ProtoMessage msg) { SocialRecommend(c, ComradeBond); }

        [Request(ProtoID.C2S_SOCIAL_FRIEND_SEND_REQ)]
        private void FriendSendReq(Connection c, ProtoMessage msg) { SocialSendReq(c, FriendBond, Read<StringValueProto>(msg).value); }

        [Request(ProtoID.C2S_SOCIAL_COMRADE_SEND_REQ)]
        private void ComradeSendReq(Connection c, ProtoMessage msg) { SocialSendReq(c, ComradeBond, Read<StringValueProto>(msg).value); }

        [Request(ProtoID.C2S_SOCIAL_FRIEND_ACCEPT)]
        private void FriendAccept(Connection c, ProtoMessage msg) { SocialAccept(c, FriendBond, Read<IntValueProto>(msg).value); }

        [Request(ProtoID.C2S_SOCIAL_COMRADE_ACCEPT)]
        private void ComradeAccept(Connection c, ProtoMessage msg) { SocialAccept(c, ComradeBond, Read<IntValueProto>(msg).value); }

        [Request(ProtoID.C2S_SOCIAL_FRIEND_REJECT)]
        private void FriendReject(Connection c, ProtoMessage msg) { SocialReject(c, FriendBond, Read<IntValueProto>(msg).value); }

        [Request(ProtoID.C2S_SOCIAL_COMRADE_REJECT)]
        private void ComradeReject(Connection c, ProtoMessage msg) { SocialReject(c, ComradeBond, Read<IntValueProto>(msg).value); }

        [Request(ProtoID.C2S_SOCIAL_FRIEND_REJECT_ALL)]
        private void FriendRejectAll(Connection c, ProtoMessage msg) { SocialRejectAll(c, FriendBond); }

        [Request(ProtoID.C2S_SOCIAL_COMRADE_REJECT_ALL)]
        private void ComradeRejectAll(Connection c, ProtoMessage msg) { SocialRejectAll(c, ComradeBond); }

        [Request(ProtoID.C2S_SOCIAL_FRIEND_REMOVE)]
        private void FriendRemove(Connection c, ProtoMessage msg) { SocialRemove(c, FriendBond, Read<IntValueProto>(msg).value); }

        // A removal also uses up one of the day's comrade removals.
        [Request(ProtoID.C2S_SOCIAL_COMRADE_REMOVE)]
        private void ComradeRemove(Connection c, ProtoMessage msg)
        {
            if (SocialRemove(c, ComradeBond, Read<IntValueProto>(msg).value))
            {
                c.Account.removeComradeTimeLeft--;
            }
        }

        // The comrades' event rank and scores, from their briefs.
        [Request(ProtoID.C2S_SOCIAL_COMRADE_EVENT_INFOS)]
        private void ComradeEventInfos(Connection c, ProtoMessage msg)
        {
            BriefPlayerEventInfosProto infos = new BriefPlayerEventInfosProto();
            foreach (BriefPlayerProto p in Briefs(c.Account, c.Account.comrades).players)
            {
                infos.eventInfos.Add(new BriefPlayerEventInfoProto
                {
                    id = p.id, comradeRank = p.comradeRank, comradeScore = p.comradeScore, comradeSharedScore = p.comradeSharedScore,
                });
            }
            c.Send(NetDataType.S2C_SOCIAL_COMRADE_EVENT_INFOS, infos);
        }

        // IntValueProto player id -> OTHER_PLAYER_DETAIL: the player's row of StateData.details, else
        // built as the rows are (the line-up's cards, the eight equipment slots, no added values):
        // another account's character with its last line-up and its equipment; one of the others
        // with its icon's hero at its level (within that hero's level cap) and what a new character
        // wears. An unknown id is not answered.
        [Request(ProtoID.C2S_SOCIAL_PLAYERINFO_FULL)]
        private void PlayerInfoFull(Connection c, ProtoMessage msg)
        {
            int id = Read<IntValueProto>(msg).value;
            PvPOpponentProto detail = mState.Data.details.Find(d => d.id == id);
            BriefPlayerProto brief = mState.FindPlayer(id);
            if (detail == null && brief != null)
            {
                detail = new PvPOpponentProto { id = brief.id, name = brief.name, isMale = brief.isMale, level = brief.level };
                Account account = SocialAccountOf(id);
                EnterGameCharProto player = account != null ? account.player : mState.Data.newPlayer;
                if (account == null)
                {
                    int cap = mConfigs.HeroStars[mConfigs.Heroes[brief.icon].Star].Limit;
                    detail.defenceCards.Add(new PvPCardInfoProto { id = brief.icon, level = Math.Min(brief.level, cap) });
                }
                else
                {
                    FormationProto lineup = player.formations.formations.Find(f => f.formationId == player.formations.lastUsedFormationId);
                    foreach (VariableValueProto slot in lineup.slotCards.values)
                    {
                        CardProto card = HeroCard(player, (int)slot.value);
                        detail.defenceCards.Add(new PvPCardInfoProto
                        {
                            id = card.id, level = card.level, awakeTime = card.awakeTime, HPTrain = card.HPTrain,
                            ATKTrain = card.ATKTrain, DEFTrain = card.DEFTrain, MIGTrain = card.MIGTrain, AGITrain = card.AGITrain,
                        });
                    }
                }
                foreach (int weaponId in EquippedIds(player.weapons).values)
                {
                    WeaponProto weapon = player.weapons.weapons.Find(w => w.equipped && w.id == weaponId);
                    detail.equippedWeapons.Add(new PvPWeaponInfoProto { id = weaponId, level = weapon != null ? weapon.lv : 0 });
                }
                detail.propertyValues.AddRange(new int[6]);
            }
            if (detail == null)
            {
                Program.Log("no player " + id);
                return;
            }
            c.Send(NetDataType.S2C_SOCIAL_OTHER_PLAYER_DETAIL, detail);
        }

        // The players that are neither oneself nor on the list yet.
        private void SocialRecommend(Connection c, Bond bond)
        {
            BriefPlayersProto list = new BriefPlayersProto();
            List<int> members = bond.Members(c.Account);
            foreach (BriefPlayerProto p in SocialAllPlayers())
            {
                if (p.id != c.Account.player.cid && !members.Contains(p.id))
                {
                    p.isFriend = c.Account.friends.Contains(p.id);
                    list.players.Add(p);
                }
            }
            c.Send(bond.Recommend, list);
        }

        // StringValueProto id or name -> SEND_REQ with the result; on success the request waits on
        // the other side (in its account's requests when it is an account).
        private void SocialSendReq(Connection c, Bond bond, string text)
        {
            Account me = c.Account;
            BriefPlayerProto target = SocialFindPlayer(text);
            int result;
            if (string.IsNullOrWhiteSpace(text) || (target != null && target.id == me.player.cid))
            {
                result = (int)FRIEND_REQUEST_RESULT_TYPE.Input_Invalid;
            }
            else if (target == null)
            {
                result = (int)FRIEND_REQUEST_RESULT_TYPE.User_Not_Exist;
            }
            else if (bond.Members(me).Contains(target.id))
            {
                result = bond.Already;
            }
            else if (bond.Sent(me).Contains(target.id))
            {
                result = (int)FRIEND_REQUEST_RESULT_TYPE.Already_Applied;
            }
            else if (bond.Members(me).Count >= bond.Limit(me))
            {
                result = bond.MineFull;
            }
            else if (SocialAccountOf(target.id) != null && bond.Requests(SocialAccountOf(target.id)).Count >= RequestListLimit)
            {
                result = (int)FRIEND_REQUEST_RESULT_TYPE.Wait_List_Full;
            }
            else
            {
                result = (int)FRIEND_REQUEST_RESULT_TYPE.Success;
                bond.Sent(me).Add(target.id);
                Account other = SocialAccountOf(target.id);
                if (other != null && !bond.Requests(other).Contains(me.player.cid))
                {
                    bond.Requests(other).Add(me.player.cid);
                }
            }
            Program.Log("request to " + text + ": " + result);
            c.Send(bond.SendReq, new IntValueProto { value = result });
        }

        // IntValueProto requester id -> ACCEPT (id, result), then ADDED with the new member.
        private void SocialAccept(Connection c, Bond bond, int id)
        {
            Account me = c.Account;
            Account other = SocialAccountOf(id);
            BriefPlayerProto player = mState.FindPlayer(id);
            int result = 1;
            if (!bond.Requests(me).Contains(id) || player == null)
            {
                result = bond.AcceptGone;
            }
            else if (bond.Members(me).Count >= bond.Limit(me))
            {
                result = bond.AcceptMineFull;
            }
            else if (other != null && bond.Members(other).Count >= bond.Limit(other))
            {
                result = bond.AcceptTheirsFull;
            }
            c.Send(bond.Accept, new VariableValueProto { id = id, value = result });
            if (result != 1)
            {
                return;
            }
            bond.Requests(me).Remove(id);
            bond.Members(me).Add(id);
            if (other != null)
            {
                bond.Sent(other).Remove(me.player.cid);
                bond.Members(other).Add(me.player.cid);
            }
            c.Send(bond.Added, Briefs(me, new List<int> { id }).players[0]);
        }

        // IntValueProto requester id -> REJECT (id, 1), or 0 when there was no such request.
        private void SocialReject(Connection c, Bond bond, int id)
        {
            bool removed = bond.Requests(c.Account).Remove(id);
            Account other = SocialAccountOf(id);
            if (removed && other != null)
            {
                bond.Sent(other).Remove(c.Account.player.cid);
            }
            c.Send(bond.Reject, new VariableValueProto { id = id, value = removed ? 1 : 0 });
        }

        private void SocialRejectAll(Connection c, Bond bond)
        {
            foreach (int id in bond.Requests(c.Account))
            {
                Account other = SocialAccountOf(id);
                if (other != null)
                {
                    bond.Sent(other).Remove(c.Account.player.cid);
                }
            }
            bond.Requests(c.Account).Clear();
            c.Send(bond.RejectAll, new IntValueProto { value = 1 });
        }

        // IntValueProto member id -> REMOVE (id, 1), or 2 when it is not on the list; both sides
        // lose each other.
        private bool SocialRemove(Connection c, Bond bond, int id)
        {
            bool removed = bond.Members(c.Account).Remove(id);
            Account other = SocialAccountOf(id);
            if (removed && other != null)
            {
                bond.Members(other).Remove(c.Account.player.cid);
            }
            c.Send(bond.Remove, new VariableValueProto { id = id, value = removed ? 1 : 2 });
            return removed;
        }

        // Every player as a brief: the accounts' characters, then the others.
        private List<BriefPlayerProto> SocialAllPlayers()
        {
            List<BriefPlayerProto> all = new List<BriefPlayerProto>();
            foreach (Account account in mState.Data.accounts)
            {
                if (account.player != null)
                {
                    all.Add(State.Brief(account.player));
                }
            }
            foreach (BriefPlayerProto other in mState.Data.others)
            {
                all.Add(ProtoBuf.Serializer.DeepClone(other));
            }
            return all;
        }

        // A typed id (digits) or a player's name.
        private BriefPlayerProto SocialFindPlayer(string text)
        {
            string t = (text ?? "").Trim();
            int id;
            if (int.TryParse(t, out id))
            {
                return mState.FindPlayer(id);
            }
            return SocialAllPlayers().Find(p => p.name == t);
        }

        private Account SocialAccountOf(int playerId)
        {
            return mState.Data.accounts.Find(a => a.player != null && a.player.cid == playerId);
        }
    }
}
