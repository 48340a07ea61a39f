// Stand-in for the game server's request handling: a table from each request id (ProtoID) to the
// method that answers it with the reply the client's NetReceiver reads, applying the request's plain
// effect to the state. No rule of the real game is rebuilt. A request without an entry is logged
// and left unanswered. A job adds its requests as methods marked [Request(ProtoID.X)], in a file of
// its own, as another part of this partial class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using lanmetia;
using ProjectL;
using ProtoBuf;

namespace GameServer
{
    public partial class Handlers
    {
        private readonly State mState;
        private readonly Configs mConfigs;
        private readonly Dictionary<ProtoID, Action<Connection, ProtoMessage>> mTable;

        public Handlers(State state, Configs configs)
        {
            mState = state;
            mConfigs = configs;
            mTable = new Dictionary<ProtoID, Action<Connection, ProtoMessage>>
            {
                { ProtoID.C2S_LOGIN, Login },
                { ProtoID.C2S_CREATE_CHAR, CreateChar },
                { ProtoID.C2S_SERVER_TEST, ServerTest },
                { ProtoID.C2S_PLAYER_GUIDE_DONE, GuideDone },
            };
            foreach (MethodInfo m in typeof(Handlers).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                foreach (RequestAttribute r in m.GetCustomAttributes<RequestAttribute>())
                {
                    mTable.Add(r.Id, (Action<Connection, ProtoMessage>)m.CreateDelegate(typeof(Action<Connection, ProtoMessage>), this));
                }
            }
        }

        [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
        private sealed class RequestAttribute : Attribute
        {
            public readonly ProtoID Id;
            public RequestAttribute(ProtoID id) { Id = id; }
        }

        public void Dispatch(Connection c, ProtoMessage msg)
        {
            ProtoID id = (ProtoID)msg.Type;
            Program.Log("<- " + id + (c.UserId != null ? " (" + c.UserId + ")" : ""));
            Action<Connection, ProtoMessage> handler;
            if (!mTable.TryGetValue(id, out handler))
            {
                Program.Log("no handler for " + id + ", not answered");
                return;
            }
            // A request that needs a character is ignored until one has entered the game.
            if (id != ProtoID.C2S_LOGIN && id != ProtoID.C2S_CREATE_CHAR && id != ProtoID.C2S_SERVER_TEST && c.Account == null)
            {
                Program.Log(id + " before entering the game, not answered");
                return;
            }
            try
            {
                handler(c, msg);
            }
            catch (Exception e) when (!(e is IOException))
            {
                Program.Log(id + " failed: " + e);
            }
        }

        private static T Read<T>(ProtoMessage msg)
        {
            if (msg.Data == null)
            {
                return Serializer.Deserialize<T>(Stream.Null);
            }
            msg.Data.Position = 0;
            return Serializer.Deserialize<T>(msg.Data);
        }

        // LoginProto -> SESSION, then the enter-game sequence for a known character, or NOCHARRET.
        private void Login(Connection c, ProtoMessage msg)
        {
            LoginProto login = Read<LoginProto>(msg);
            Program.Log("login " + login.userid + " on server " + login.serverid);
            c.UserId = login.userid;
            c.Account = null;
            c.Send(NetDataType.S2C_SESSION, new LoginUserInfoProto
            {
                session = Guid.NewGuid().ToString("N"),
                userInfo = "",
            });
            Account account = mState.FindAccount(login.userid);
            if (account == null || account.player == null)
            {
                c.SendEmpty(NetDataType.S2C_NOCHARRET);
                return;
            }
            EnterGame(c, account);
        }

        // CreateCharProto -> CREATECHARERROR for a name another player has, else the new character
        // enters the game.
        private void CreateChar(Connection c, ProtoMessage msg)
        {
            CreateCharProto create = Read<CreateCharProto>(msg);
            if (c.UserId == null || c.Account != null)
            {
                return;
            }
            if (mState.NameTaken(create.name))
            {
                c.SendEmpty(NetDataType.S2C_CREATECHARERROR);
                return;
            }
            Account account = mState.FindAccount(c.UserId);
            if (account == null)
            {
                account = new Account { userId = c.UserId };
                mState.Data.accounts.Add(account);
            }
            EnterGameCharProto player = Serializer.DeepClone(mState.Data.newPlayer);
            player.cid = mState.NextPlayerId();
            player.name = create.name;
            player.isMale = create.isMale;
            State.StartTimes(player, State.Now());
            account.player = player;
            Program.Log("created " + player.name + " (" + player.cid + ") for " + c.UserId);
            EnterGame(c, account);
        }

        // IntValueProto key -> the same key back.
        private void ServerTest(Connection c, ProtoMessage msg)
        {
            c.Send(NetDataType.S2C_SERVER_TEST, new IntValueProto { value = Read<IntValueProto>(msg).value });
        }

        // IntValueProto guide id: recorded as done; no answer.
        private void GuideDone(Connection c, ProtoMessage msg)
        {
            int guideId = Read<IntValueProto>(msg).value;
            EnterGameCharProto player = c.Account.player;
            if (player.guide == null)
            {
                player.guide = new IntValuesProto();
            }
            if (!player.guide.values.Contains(guideId))
            {
                player.guide.values.Add(guideId);
            }
        }

        /// <summary>
        /// ENTERGAMERET with the character, the activity status that the main screen reads, then the
        /// ten login pushes that GameMain counts before the login succeeds.
        /// </summary>
        private void EnterGame(Connection c, Account account)
        {
            c.Account = account;
            EnterGameCharProto player = account.player;
            player.currentTime = State.Now();
            player.handbook = Handbook(player);
            player.weapons.equippedIds = EquippedIds(player.weapons);
            MemoryStream data = new MemoryStream();
            Serializer.Serialize(data, player);
            c.Send(NetDataType.S2C_ENTERGAMERET, new EnterGameRetProto { data = data.ToArray() });
            c.Send(NetDataType.S2C_ACTIVITY_STATUS, mState.Data.activityStatus);

            c.Send(NetDataType.S2C_LOGIN_NEW_CONFIG, new StringValueProto { value = "" });
            c.Send(NetDataType.S2C_LOGIN_RELATION, Relation(account));
            c.Send(NetDataType.S2C_LOGIN_MAILNUM, MailNum(account));
            c.Send(NetDataType.S2C_LOGIN_INVITATIONNUM, new InvitationNumProto { rewardNum = account.invitationRewardNum });
            c.Send(NetDataType.S2C_LOGIN_NOTICE, mState.Data.notices);
            c.Send(NetDataType.S2C_LOGIN_EVENT, account.eventInfo);
            c.Send(NetDataType.S2C_LOGIN_BROADCAST, mState.Data.broadcasts);
            c.Send(NetDataType.S2C_LOGIN_BOSS, account.boss);
            c.Send(NetDataType.S2C_LOGIN_PVP, account.pvp);
            c.Send(NetDataType.S2C_LOGIN_EXTRA, new EnterGameCharExtraProto { fbShared = account.fbShared, updateUrl = mState.UpdateUrl });
            Announcements.Entered(c);
        }

        /// <summary>
        /// The handbook marks each owned card's hero (by RealID) as got: bit i is bit i % 8 of byte
        /// (length - 1 - i / 8), the order ClientClass.FromByteArray reads. The client's set holds
        /// 1024 bits (128 bytes), so a RealID from 1024 up has no bit.
        /// </summary>
        private HandBookProto Handbook(EnterGameCharProto player)
        {
            byte[] got = new byte[128];
            foreach (CardProto card in player.cards.cards)
            {
                int realId;
                if (mConfigs.HeroRealIds.TryGetValue(card.id, out realId) && realId < got.Length * 8)
                {
                    got[got.Length - 1 - realId / 8] |= (byte)(1 << (realId % 8));
                }
            }
            return new HandBookProto { bitSet1 = got, bitSet2 = new byte[128] };
        }

        /// <summary>
        /// Eight slots, one for each equipment type below 8 (EQUIP_TYPE), holding the equipped weapon
        /// of that type or 0.
        /// </summary>
        private IntValuesProto EquippedIds(WeaponsProto weapons)
        {
            IntValuesProto ids = new IntValuesProto();
            ids.values.AddRange(new int[8]);
            foreach (WeaponProto weapon in weapons.weapons)
            {
                int type;
                if (weapon.equipped && mConfigs.EquipTypes.TryGetValue(weapon.id, out type) && type < 8)
                {
                    ids.values[type] = weapon.id;
                }
            }
            return ids;
        }

        private RelationProto Relation(Account account)
        {
            return new RelationProto
            {
                friends = Briefs(account, account.friends),
                beFriendRequests = Briefs(account, account.friendRequests),
                comrades = Briefs(account, account.comrades),
                beComradeRequests = Briefs(account, account.comradeRequests),
                removeComradeTimeLeft = account.removeComradeTimeLeft,
                friendNumLimit = account.friendNumLimit,
            };
        }

        private BriefPlayersProto Briefs(Account account, List<int> ids)
        {
            BriefPlayersProto briefs = new BriefPlayersProto();
            foreach (int id in ids)
            {
                BriefPlayerProto brief = mState.FindPlayer(id);
                if (brief != null)
                {
                    brief = Serializer.DeepClone(brief);
                    brief.isFriend = account.friends.Contains(id);
                    briefs.players.Add(brief);
                }
            }
            return briefs;
        }

        private static MailNumProto MailNum(Account account)
        {
            MailNumProto num = new MailNumProto { totalNum = account.mails.Count };
            foreach (MailProto mail in account.mails)
            {
                if (mail.status == 0)
                {
                    num.unreadNum++;
                    if (mail.type == 1)
                    {
                        num.unreadUserNum++;
                    }
                    else
                    {
                        num.unreadSystemNum++;
                    }
                }
            }
            return num;
        }
    }
}
