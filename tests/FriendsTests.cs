/*
 * Drives the social screens for friends and comrades, checking labels on the screen, the client's
 * RelationInfo and the server account's id lists. Each test uses its own account copied from
 * tester, so requests and removals in one test do not reach another. SendRequest performs the add
 * screen's send and returns the alert text, which the refusal test compares against each expected
 * message. LogInWithEvent sets the copy's event state before its first login, which decides
 * whether the comrades screen opens.
 */
using System.Linq;
using Xunit;

public class FriendsTests
{
    // Social, then its first (friends) or second (comrades) button.
    static void OpenSocial(int button)
    {
        // The social menu button first, then the operate button numbered by the caller.
        Game.Run("click M_FO_SocialBtnScript");
        Game.Run("click M_SO_OperateBtnScript " + button);
    }

    /// <summary>
    /// The in-process server account, read directly without any request.
    /// </summary>
    static GameServer.Account Server(string account) => GameServer.Program.State.FindAccount(account);

    static string SendRequest(string idOrName)
    {
        // Types into the input label, sends, and returns the alert text after confirming the
        // alert, so the next call starts with the alert closed.
        Game.Run("set UIMain.SFA_InputLabel.text " + idOrName);
        Game.Run("click M_SFA_SendIdNameScript");
        // No timeout given, so WaitFor's 15-second default applies.
        Assert.True(Game.WaitFor(() => UIMain.instance.GameAlert.activeSelf));
        string message = UIMain.instance.GA_MessageLabel.text;
        Game.Run("click M_GA_ConfirmBtnScript");
        return message;
    }

    [Fact]
    public void FriendsAreAcceptedAskedAndShown()
    {
        Game.LogInFresh("social");
        UIMain ui = UIMain.instance;
        OpenSocial(1);
        Assert.True(Game.WaitFor(() => ui.SF_RightPart.gameObject.activeSelf));
        string screen = Game.Screen();
        // The tester copy starts with two friends and two pending requests.
        Assert.Contains("SF_FriendNumLabel: 2/30", screen);
        Assert.Contains("SF_ApplyNumLabel: 2", screen);
        Assert.Contains("SP_Friend(Clone)/PlayerName: Borin", screen);

        // Celes's request accepted: she is a friend on both sides of the connection.
        Game.Run("click M_SF_ApplyProcessBtnScript");
        Assert.True(Game.WaitFor(() => ui.SFM_RightPart.gameObject.activeSelf));
        Assert.Contains("SP_FriendMessage(Clone)/PlayerName: Celes", Game.Screen());
        Game.Run("click M_SFM_AcceptReqBtnScript 1");
        // Accepting one of the two requests leaves one message of 100.
        Assert.True(Game.WaitFor(() => ui.SFM_FriendMessageNumLabel.text == "1/100"));
        Assert.True(Game.WaitFor(() => GameData.instance.RelationInfo.friends.players.Exists(p => p.Name == "Celes")));
        // The server list now holds three ids, the accepted one joining the two earlier friends.
        Assert.Equal(new[] { 20001, 20002, 20003 }, Server("social").friends);

        // A request to Fenn by name, from the add screen, which recommends the players not yet friends.
        Game.Run("click M_SFM_BackBtnScript");
        Assert.True(Game.WaitFor(() => ui.SF_RightPart.gameObject.activeSelf));
        Game.Run("click M_SF_AddFriendBtnScript");
        // Recommendations load over frames, so the screen text is polled.
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("SP_FriendRecommend(Clone)/PlayerName: Fenn")));
        // Aria is already a friend, so she is left out of the recommendations.
        Assert.DoesNotContain("SP_FriendRecommend(Clone)/PlayerName: Aria", Game.Screen());
        Assert.Equal("Friend request sent.", SendRequest("Fenn"));
        // Only the sent request is recorded, under Fenn's id.
        Assert.Equal(new[] { 20006 }, Server("social").sentFriendRequests);

        // Aria's details: her name, level and line-up.
        Game.Run("click M_SFA_BackBtnScript");
        Assert.True(Game.WaitFor(() => ui.SF_RightPart.gameObject.activeSelf));
        Game.Run("click M_SF_FriendBtnScript 1");
        Assert.Contains("FD_NameLabel: Aria", Game.Screen());
        Game.Run("click M_FD_DetailBtnScript");
        Assert.True(Game.WaitFor(() => ui.otherPlayerDetailPanel.gameObject.activeSelf));
        screen = Game.Screen();
        Assert.Contains("otherPlayerDetailPanel/nameLabel: Aria", screen);
        Assert.Contains("otherPlayerDetailPanel/levelLabel: 15", screen);

        // Borin's and Celes's details, which the data file does not hold: the brief's hero leads,
        // and the leader's model is built.
        foreach (string friend in new[] { "2 Borin", "3 Celes" })
        {
            // Closes the panel left open by the previous pass before choosing the next friend.
            Game.Run("click M_OPD_CloseBtnScript");
            // "2 Borin" splits into the friend button 2 and the name Borin expected on the panel.
            Game.Run("click M_SF_FriendBtnScript " + friend.Split(' ')[0]);
            Game.Run("click M_FD_DetailBtnScript");
            Assert.True(Game.WaitFor(() => ui.otherPlayerDetailPanel.gameObject.activeSelf));
            Assert.Contains("otherPlayerDetailPanel/nameLabel: " + friend.Split(' ')[1], Game.Screen());
            Assert.True(ui.otherPlayerDetailPanel.heroIconRoots[0].icon.gameObject.activeSelf);
            // One MasterActor after each reopen shows a new model is not added beside an old one.
            Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(MasterActor)));
        }
    }

    [Fact]
    public void AFriendRequestIsRefusedForAWrongIdOneselfAFriendATwiceSentOneAndAFullList()
    {
        Game.LogInFresh("social-requests");
        OpenSocial(1);
        Assert.True(Game.WaitFor(() => UIMain.instance.SF_RightPart.gameObject.activeSelf));
        Game.Run("click M_SF_AddFriendBtnScript");
        Assert.True(Game.WaitFor(() => UIMain.instance.SFA_RightPart.gameObject.activeSelf));
        // The calls follow the order of the test's name: unknown id, oneself, a friend, a repeat,
        // a full list.
        Assert.Equal("No player has that ID.", SendRequest("99999"));
        Assert.Equal("Enter a valid player ID.", SendRequest("10001"));
        Assert.Equal("You are already friends.", SendRequest("Aria"));
        Assert.Equal("Friend request sent.", SendRequest("20004"));
        Assert.Equal("You have already sent a request.", SendRequest("20004"));
        // The copy already has two friends, so a limit of 2 makes the list full.
        Server("social-requests").friendNumLimit = 2;
        Assert.Equal("Your friend list is full.", SendRequest("20005"));
        // Of all the sends, only the first 20004 request was recorded.
        Assert.Equal(new[] { 20004 }, Server("social-requests").sentFriendRequests);
    }

    [Fact]
    public void RequestsAreRejectedOneOrAllAndAFriendIsRemoved()
    {
        Game.LogInFresh("social-reject");
        UIMain ui = UIMain.instance;
        OpenSocial(1);
        Assert.True(Game.WaitFor(() => ui.SF_RightPart.gameObject.activeSelf));
        Game.Run("click M_SF_ApplyProcessBtnScript");
        Assert.True(Game.WaitFor(() => ui.SFM_RightPart.gameObject.activeSelf));
        Game.Run("click M_SFM_RejectReqBtnScript 2");
        // Rejecting one of the two requests leaves one, which the server still holds as 20003.
        Assert.True(Game.WaitFor(() => ui.SFM_FriendMessageNumLabel.text == "1/100"));
        Assert.Equal(new[] { 20003 }, Server("social-reject").friendRequests);
        Game.Run("click M_SFM_RejectAllBtnScript");
        Assert.True(Game.WaitFor(() => ui.SFM_FriendMessageNumLabel.text == "0/100"));
        Assert.Empty(Server("social-reject").friendRequests);
        // Reject-all empties the request list on both the server and the client.
        Assert.Empty(GameData.instance.RelationInfo.beFriendRequests.players);

        // Borin removed from his detail.
        Game.Run("click M_SFM_BackBtnScript");
        Assert.True(Game.WaitFor(() => ui.SF_RightPart.gameObject.activeSelf));
        Game.Run("click M_SF_FriendBtnScript 2");
        Game.Run("click M_FD_DelBtnscript");
        // The friend count falls from 2 to 1.
        Assert.True(Game.WaitFor(() => ui.SF_FriendNumLabel.text == "1/30"));
        Assert.Equal(new[] { 20001 }, Server("social-reject").friends);
        Assert.DoesNotContain("PlayerName: Borin", Game.Screen());
    }

    // A fresh copy of the tester account whose event is in the given state.
    static void LogInWithEvent(string account, ACTIVITY_STATE status)
    {
        // Boot runs first because Server reads GameServer.Program.State, which Boot starts.
        Game.Boot();
        // The status is set only when the copy is first made; LogInFresh then finds the account
        // and adds no second copy.
        if (Server(account) == null)
        {
            GameServer.Account copy = GameServer.State.Load(GameServer.Program.StateFile).FindAccount("tester");
            copy.userId = account;
            copy.eventInfo.eventStatus = (int)status;
            GameServer.Program.State.Data.accounts.Add(copy);
        }
        Game.LogInFresh(account);
    }

    [Fact]
    public void ComradesOpenOnlyDuringAnEventAndKeepTheirRequests()
    {
        LogInWithEvent("social-noevent", ACTIVITY_STATE.Empty);
        OpenSocial(2);
        Assert.True(Game.WaitFor(() => UIMain.instance.GameAlert.activeSelf));
        // Without a running event an alert opens instead of the comrades screen.
        Assert.Contains("GA_MessageLabel: No event is running now.", Game.Screen());
        Game.Run("click M_GA_ConfirmBtnScript");

        // With an event running: the comrades with their scores, a request accepted, the others
        // rejected, a request sent.
        LogInWithEvent("social-comrades", ACTIVITY_STATE.StatusOn);
        UIMain ui = UIMain.instance;
        OpenSocial(2);
        Assert.True(Game.WaitFor(() => ui.SC_RightPart.gameObject.activeSelf));
        string screen = Game.Screen();
        // The copy starts with one comrade, whose score shows in the list.
        Assert.Contains("SC_ComradeNumLabel: 1/10", screen);
        Assert.Contains("SP_Comrade(Clone)/Score: 1200", screen);
        Game.Run("click M_SC_ApplyProcessBtnScript");
        Assert.True(Game.WaitFor(() => ui.SCM_RightPart.gameObject.activeSelf));
        Game.Run("click M_SCM_AcceptReqBtnScript 2");
        Assert.True(Game.WaitFor(() => ui.SCM_ComradeMessageNumLabel.text == "1/100"));
        Game.Run("click M_SCM_RejectAllBtnScript");
        Assert.True(Game.WaitFor(() => ui.SCM_ComradeMessageNumLabel.text == "0/100"));
        // The accepted request adds 20008 after the existing 20004, and reject-all leaves no
        // pending comrade requests.
        Assert.Equal(new[] { 20004, 20008 }, Server("social-comrades").comrades);
        Assert.Empty(Server("social-comrades").comradeRequests);
        // The client's comrade list holds the same ids in the same order as the server's.
        Assert.Equal(new[] { 20004, 20008 }, GameData.instance.RelationInfo.comrades.players.Select(p => p.ID));

        Game.Run("click M_SCM_BackBtnScript");
        Assert.True(Game.WaitFor(() => ui.SC_RightPart.gameObject.activeSelf));
        Game.Run("click M_SC_AddComradeBtnScript");
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("SP_ComradeRecommend(Clone)/PlayerName: Aria")));
        Game.Run("set UIMain.SCA_InputLabel.text Aria");
        Game.Run("click M_SCA_SendIdNameScript");
        Assert.True(Game.WaitFor(() => ui.GameAlert.activeSelf));
        Assert.Contains("GA_MessageLabel: Comrade request sent.", Game.Screen());
        // The name Aria resolves to id 20001, which is recorded as the sent request.
        Assert.Equal(new[] { 20001 }, Server("social-comrades").sentComradeRequests);
    }
}
