/*
 * Drives the game client through the invitation screen with scripted clicks, then checks both the
 * labels shown and the account state held by the in-process server. Every test logs in fresh and
 * opens the screen through OpenInvitation. SetReferee and LogInAs wrap repeated steps. Server
 * reads the stored account directly, so a client label can be compared against what the server
 * kept.
 */
using Xunit;

public class InvitationTests
{
    // Social, then its fifth button (invitation).
    static void OpenInvitation()
    {
        Game.Run("click M_FO_SocialBtnScript");
        Game.Run("click M_SO_OperateBtnScript 5");
        Assert.True(Game.WaitFor(() => UIMain.instance.SI_RightPart.gameObject.activeSelf));
    }

    /// <summary>
    /// Looks the account up on the server side, bypassing the client, so assertions see what the
    /// server actually stored.
    /// </summary>
    static GameServer.Account Server(string account) => GameServer.Program.State.FindAccount(account);

    /// <summary>
    /// Submits an ID as referee and returns the alert's text. The alert is confirmed before
    /// returning, so the next call starts with no alert open.
    /// </summary>
    static string SetReferee(string id)
    {
        Game.Run("set UIMain.SI_InputLabel.text " + id);
        Game.Run("click M_SI_AddRefereeBtnScript");
        // Every outcome, accepted or refused, is expected to end in this alert, and a missing
        // alert fails the assertion.
        Assert.True(Game.WaitFor(() => UIMain.instance.GameAlert.activeSelf));
        string message = UIMain.instance.GA_MessageLabel.text;
        Game.Run("click M_GA_ConfirmBtnScript");
        return message;
    }

    // Logs in as a channel user of the given type (0 guest, 1 member, 2 Facebook).
    static void LogInAs(string account, string userType)
    {
        ChannelActivity.type = userType;
        try
        {
            Game.LogInFresh(account);
        }
        finally
        {
            // ChannelActivity.type is static and read during log-in. Resetting it to "1" in
            // finally keeps a failed log-in from leaving later tests on the wrong user type.
            ChannelActivity.type = "1";
        }
    }

    [Fact]
    public void ARefereeIsSetAndAnInvitationRewardTaken()
    {
        Game.LogInFresh("invite");
        OpenInvitation();
        string screen = Game.Screen();
        // Game.Screen() lists labels as "name: text", which is why these checks look for such
        // substrings.
        Assert.Contains("SI_IDLabel: 10001", screen);
        Assert.Contains("SP_Invite(Clone)/Invite_Desc: Invite a friend who reaches level 10", screen);
        Assert.Contains("SP_Invite(Clone)/Invite_PlayerNum: 1/3", screen);

        // Aria as referee: her reward (2000 gold, one item 1), then the alert naming her.
        Game.Run("set UIMain.SI_InputLabel.text 20001");
        Game.Run("click M_SI_AddRefereeBtnScript");
        Assert.True(Game.WaitFor(() => GameData.instance.PlayerInfo.Gold == 127000));
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("RA_Num: ×2000")));
        Assert.Equal(6, GameData.instance.PlayerInfo.Items.Items.Find(i => i.ItemID == 1).Num);
        Assert.Equal("Aria", Server("invite").invitation.refereeName);
        // The reward screen shows one reward at a time. Closing the gold entry (×2000) brings up
        // the item entry (×1), and closing that one lets the referee alert appear.
        Game.Run("click M_RA_CloseBtnScript");
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("RA_Num: ×1")));
        Game.Run("click M_RA_CloseBtnScript");
        Assert.True(Game.WaitFor(() => UIMain.instance.GameAlert.activeSelf));
        Assert.Contains("GA_MessageLabel: 20001 is now your referee.", Game.Screen());
        Game.Run("click M_GA_ConfirmBtnScript");

        // The first series is ready: its 50 diamonds; the second is not, so it only shows its reward.
        Game.Run("click M_SI_InviteBtnScript 1");
        // Waiting on the diamond total confirms that the 50-diamond claim reached the client.
        Assert.True(Game.WaitFor(() => GameData.instance.PlayerInfo.Diamond == 130));
        // After the claim, the server records the first series with status 3, and
        // invitationRewardNum is 0.
        Assert.Equal(3, Server("invite").invitation.status[0].status);
        Assert.Equal(0, Server("invite").invitationRewardNum);
    }

    [Fact]
    public void ARefereeIsRefusedForOneselfAWrongIdAndAnEmptyInput()
    {
        Game.LogInFresh("invite-referee");
        OpenInvitation();
        // The four refusals run in this order, and SetReferee closes each alert. The player's own
        // ID, an unknown numeric ID, a non-numeric ID and empty input each get their own message.
        Assert.Equal("You cannot set yourself as your referee.", SetReferee("10001"));
        Assert.Equal("No player has that ID.", SetReferee("99999"));
        Assert.Equal("The referee ID is not valid.", SetReferee("Aria"));
        Assert.Equal("Enter a referee ID.", SetReferee(""));
        // After all four refusals, the server still holds no referee (0).
        Assert.Equal(0, Server("invite-referee").invitation.referee);
    }

    [Fact]
    public void AGuestIsAskedToBindBeforeAShareOrAPurchaseAndAFacebookShareShowsTheShareShortcut()
    {
        // A guest's share asks to bind first and reaches nobody.
        LogInAs("invite-guest", "0");
        OpenInvitation();
        Game.Run("click M_SI_FaceBookBtnScript");
        Assert.Contains("GC_MessageLabel: Bind your account to keep your progress?", Game.Screen());
        Game.Run("click M_GC_CancelBtnScript");
        // Cancelling the bind prompt means the share never happens, so the server flag stays
        // false.
        Assert.False(Server("invite-guest").fbShared);

        // A guest must bind before a store purchase. After the bind is confirmed, CheckShowBind
        // turns false, and the same purchase opens no confirm dialog.
        Assert.True(GameMain.instance.CheckShowBind());
        Game.Run("click M_Store_ChargeBtnScript");
        Game.Run("click M_ChargePanelBuyBtnScript");
        Assert.Contains("GC_MessageLabel: Bind your account to keep your progress?", Game.Screen());
        Game.Run("click M_GC_ConfirmBtnScript");
        Assert.True(Game.WaitFor(() => !GameMain.instance.CheckShowBind()));
        Game.Run("click M_ChargePanelBuyBtnScript");
        Assert.False(UIMain.instance.GameConfirm.activeSelf);

        // A Facebook user shares: the channel reports it and nothing is credited; from the next
        // login on, the main screen's share shortcut shows and opens the invitation screen.
        LogInAs("invite-share", "2");
        Assert.False(UIMain.instance.MP_Etc_FBShareBtnRoot.activeSelf);
        OpenInvitation();
        Game.Run("click M_SI_FaceBookBtnScript");
        Assert.True(Game.WaitFor(() => Server("invite-share").fbShared));
        // The short wait gives any late credit time to arrive before the diamonds are checked
        // against the unchanged 80.
        Game.Run("wait 0.3");
        Assert.Equal(80, GameData.instance.PlayerInfo.Diamond);
        Game.ToStartScreen("invite-share");
        LogInAs("invite-share", "2");
        Assert.True(UIMain.instance.MP_Etc_FBShareBtnRoot.activeSelf);
        // A popup may cover the main screen after log-in, so it is closed when present. The wait
        // then lets the screen settle before the shortcut is tapped.
        if (Game.Screen().Contains("OPN_NameLabel")) Game.Run("click M_OPN_CloseBtnScript");
        Game.Run("wait 0.5");
        Game.Run("click M_MP_FBShareButtonScript");
        Assert.True(Game.WaitFor(() => UIMain.instance.SI_RightPart.gameObject.activeSelf));
    }
}
