// Stand-in for the game server's mail requests: the account's mails (Account.mails) by type group
// (group 1 the players' mails, type 1; group 0 the system mails), read, reward taken, removed, and
// a mail sent to a friend or comrade, delivered to that player's mails where the player is an
// account here. Each change that moves the counts is followed by MAIL_NUM_CHANGE.
using lanmetia;
using ProjectL;

namespace GameServer
{
    public partial class Handlers
    {
        // IntValueProto type group -> MAIL_LIST with the briefs of that group.
        [Request(ProtoID.C2S_MAIL_GET_MAIL_LIST)]
        private void MailGetList(Connection c, ProtoMessage msg)
        {
            int group = Read<IntValueProto>(msg).value;
            MailListProto list = new MailListProto { typeGroup = group };
            foreach (MailProto mail in c.Account.mails)
            {
                if (MailGroup(mail) == group)
                {
                    list.mailBriefs.Add(new MailBriefProto
                    {
                        mailId = mail.mailId,
                        type = mail.type,
                        fromId = (int)mail.FromId,
                        title = mail.title,
                        status = mail.status,
                        shortDesc = mail.description,
                        sendTime = mail.sendTime,
                        senderName = mail.senderName,
                        hasReward = HasReward(mail),
                    });
                }
            }
            c.Send(NetDataType.S2C_MAIL_LIST, list);
        }

        // VariableValueProto (group, mail id) -> MAIL_INFO with the whole mail; an unread one is read.
        [Request(ProtoID.C2S_MAIL_GET_MAIL_INFO)]
        private void MailGetInfo(Connection c, ProtoMessage msg)
        {
            MailProto mail = FindMail(c.Account, Read<VariableValueProto>(msg));
            if (mail == null)
            {
                return;
            }
            bool unread = mail.status == 0;
            if (unread)
            {
                mail.status = 1;
            }
            c.Send(NetDataType.S2C_MAIL_INFO, mail);
            if (unread)
            {
                c.Send(NetDataType.S2C_MAIL_NUM_CHANGE, MailNum(c.Account));
            }
        }

        // VariableValueProto (group, mail id) -> the reward's gold, crystal, diamond and items are
        // given (with their change pushes), the mail is marked taken, then MAIL_GOTTEN.
        [Request(ProtoID.C2S_MAIL_GET_MAIL_REWARD)]
        private void MailGetReward(Connection c, ProtoMessage msg)
        {
            VariableValueProto request = Read<VariableValueProto>(msg);
            MailProto mail = FindMail(c.Account, request);
            if (mail == null || !HasReward(mail) || mail.status == 2)
            {
                return;
            }
            GiveClaimedReward(c, mail.reward);
            mail.status = 2;
            c.Send(NetDataType.S2C_MAIL_GOTTEN, new MailGottenProto { typeGroup = request.id, mailId = mail.mailId, reward = mail.reward });
        }

        // VariableValueProto (group, mail id) -> the mail is gone; MAIL_REMOVE with the same pair.
        [Request(ProtoID.C2S_MAIL_REMOVE_PERSONAL_MAIL)]
        private void MailRemove(Connection c, ProtoMessage msg)
        {
            VariableValueProto request = Read<VariableValueProto>(msg);
            MailProto mail = FindMail(c.Account, request);
            if (mail == null)
            {
                return;
            }
            c.Account.mails.Remove(mail);
            c.Send(NetDataType.S2C_MAIL_REMOVE, new VariableValueProto { id = request.id, value = mail.mailId });
            c.Send(NetDataType.S2C_MAIL_NUM_CHANGE, MailNum(c.Account));
        }

        // IntValueProto group -> the group's read mails without a reward and its mails whose reward
        // was taken are gone (the ones the client drops); MAIL_REMOVE_ALL_READED (group, 1).
        [Request(ProtoID.C2S_MAIL_REMOVE_ALL_READED)]
        private void MailRemoveAllRead(Connection c, ProtoMessage msg)
        {
            int group = Read<IntValueProto>(msg).value;
            c.Account.mails.RemoveAll(m => MailGroup(m) == group && (HasReward(m) ? m.status == 2 : m.status == 1));
            c.Send(NetDataType.S2C_MAIL_REMOVE_ALL_READED, new IntIntProto { intValue1 = group, intValue2 = 1 });
            c.Send(NetDataType.S2C_MAIL_NUM_CHANGE, MailNum(c.Account));
        }

        // MailSendProto to a friend (FRIEND_SEND_MSG) or a comrade (COMRADE_SEND_MSG) -> a player's
        // mail (type 1, unread) in the target's mails when the target is an account's character;
        // MAIL_SEND 1.
        [Request(ProtoID.C2S_SOCIAL_FRIEND_SEND_MSG)]
        [Request(ProtoID.C2S_SOCIAL_COMRADE_SEND_MSG)]
        private void MailSend(Connection c, ProtoMessage msg)
        {
            MailSendProto send = Read<MailSendProto>(msg);
            EnterGameCharProto sender = c.Account.player;
            Program.Log("mail from " + sender.cid + " to " + send.targetId + ": " + send.title + " / " + send.content);
            foreach (Account target in mState.Data.accounts)
            {
                if (target.player != null && target.player.cid == send.targetId)
                {
                    long id = 0;
                    foreach (MailProto mail in target.mails)
                    {
                        id = System.Math.Max(id, mail.mailId);
                    }
                    target.mails.Add(new MailProto
                    {
                        mailId = id + 1,
                        type = 1,
                        FromId = sender.cid,
                        title = send.title,
                        description = send.content,
                        status = 0,
                        sendTime = State.Now(),
                        senderName = sender.name,
                    });
                }
            }
            c.Send(NetDataType.S2C_MAIL_SEND, new IntValueProto { value = 1 });
        }

        private static int MailGroup(MailProto mail)
        {
            return mail.type == 1 ? 1 : 0;
        }

        private static bool HasReward(MailProto mail)
        {
            return mail.reward != null && mail.reward.items.Count > 0;
        }

        // The mail of that id in that group (VariableValueProto id = group, value = mail id).
        private static MailProto FindMail(Account account, VariableValueProto key)
        {
            return account.mails.Find(m => m.mailId == key.value && MailGroup(m) == key.id);
        }
    }
}
