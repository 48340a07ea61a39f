// Stand-in for the game server's invitations: the account's referee and invitation reward series
// (Account.invitation), setting a referee by id (which gives StateData.refereeReward), taking a
// series' reward, and the share that the channel reports. Result codes are the ones
// UIMain.Invitation_Set_Referee tells apart.
using lanmetia;
using ProjectL;

namespace GameServer
{
    public partial class Handlers
    {
        // Referee results: set / no such player / oneself / not an id (or one is set already).
        private const int RefereeSet = 1, RefereeNotExist = 2, RefereeSelf = 3, RefereeInvalid = 4;

        // -> INVITATION with the account's referee and series.
        [Request(ProtoID.C2S_INVITATION_GET_INFO)]
        private void InvitationGetInfo(Connection c, ProtoMessage msg)
        {
            c.Send(NetDataType.S2C_INVITATION, c.Account.invitation);
        }

        // StringValueProto referee id -> INVITATION_SET_REFEREE (result, the id, and on success the
        // referee reward, which is given); the referee's account counts one more invited player.
        [Request(ProtoID.C2S_INVITATION_SET_REFEREE_REQ)]
        private void InvitationSetReferee(Connection c, ProtoMessage msg)
        {
            string text = Read<StringValueProto>(msg).value;
            InvitationProto invitation = c.Account.invitation;
            int id;
            BriefPlayerProto referee = null;
            int result;
            if (!int.TryParse((text ?? "").Trim(), out id) || invitation.referee != 0)
            {
                result = RefereeInvalid;
            }
            else if (id == c.Account.player.cid)
            {
                result = RefereeSelf;
            }
            else if ((referee = mState.FindPlayer(id)) == null)
            {
                result = RefereeNotExist;
            }
            else
            {
                result = RefereeSet;
            }
            InvitationSetRefereeResultProto reply = new InvitationSetRefereeResultProto { result = result, refereeId = text };
            if (result == RefereeSet)
            {
                invitation.referee = id;
                invitation.refereeName = referee.name;
                Account other = SocialAccountOf(id);
                if (other != null)
                {
                    other.invitation.invitedPlayerNum++;
                }
                GiveClaimedReward(c, mState.Data.refereeReward);
                reply.reward = mState.Data.refereeReward;
            }
            Program.Log("referee " + text + ": " + result);
            c.Send(NetDataType.S2C_INVITATION_SET_REFEREE, reply);
        }

        // IntValueProto series id -> the series' reward is given and marked taken, INVITATION_REWARD;
        // a series that is not ready is not answered.
        [Request(ProtoID.C2S_INVITATION_GET_REWARD)]
        private void InvitationGetReward(Connection c, ProtoMessage msg)
        {
            int seriesId = Read<IntValueProto>(msg).value;
            InviteStatusProto series = c.Account.invitation.status.Find(s => s.seriesId == seriesId && s.status == 2);
            if (series == null)
            {
                Program.Log("invitation series " + seriesId + " is not ready");
                return;
            }
            series.status = 3;
            c.Account.invitationRewardNum = c.Account.invitation.status.FindAll(s => s.status == 2).Count;
            RewardProto reward = new RewardProto();
            reward.items.Add(series.reward);
            GiveClaimedReward(c, reward);
            c.Send(NetDataType.S2C_INVITATION_REWARD, reward);
        }

        // Sent when the channel reports a share: recorded; no answer.
        [Request(ProtoID.C2S_INVITATION_FB_SHARE)]
        private void InvitationFbShare(Connection c, ProtoMessage msg)
        {
            c.Account.fbShared = true;
        }
    }
}
