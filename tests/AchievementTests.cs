/*
 * Drives the game client end to end through the daily, vitality, achievement, coupon, sign-in,
 * notice, season and settings screens. Each test logs an account in, feeds UI commands as strings
 * to Game.Run and checks the text from Game.Screen. It also checks the client's GameData and the
 * same account's record in GameServer.Program.State, so a result must be both shown and kept.
 * Game.WaitFor is asserted wherever the outcome hangs on a server reply; an answer the client
 * gives by itself is read right after the click. The tests share one server state, so each uses
 * its own account name, and a test that edits shared server data restores it.
 */
using Xunit;

public class AchievementTests
{
    /// <summary>
    /// Looks up the server-side record by user id; the last test relies on it giving null when no
    /// such account exists yet.
    /// </summary>
    static GameServer.Account Account(string name) => GameServer.Program.State.FindAccount(name);

    [Fact]
    public void VitalityBoxAndAchievementRewardAreClaimedAndKept()
    {
        Game.LogInFresh("daily");
        Game.Run("click M_FO_DailyBtnScript");
        Game.Run("click M_SO_OperateBtnScript 6");
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("theVitalityPanel/totalVitalityValueLabel: 40")));
        // Gold is asserted as an exact total, so it rests on the fresh account's starting gold
        // plus this box's reward; a change to either data file moves the number.
        Game.Run("click VitalityPanelGoldBox 1");
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("RA_Title: Vitality reward")));
        Assert.Equal(128000, GameData.instance.PlayerInfo.Gold);
        // Checking the server record as well proves the claim was stored, not only shown in the
        // reward pop-up.
        Assert.True(Account("daily").vitality.rewards[0].gotten);

        Game.Run("click M_RA_CloseBtnScript");
        Game.Run("click M_VitalityPanelCloseBtnScript");
        // Lets the closed panel finish before the next button is clicked; the same wait follows
        // each panel close in these tests.
        Game.Run("wait 0.5");
        Game.Run("click M_FO_OtherBtnScript");
        Game.Run("click M_SO_OperateBtnScript 3");
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("achievementNameLabel: First steps")));
        Assert.Contains("tabBtns1/tabBtnNameLabel: Battle power", Game.Screen());
        Game.Run("click AchievementPanelAchievementItem 1");
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("RA_Title: Achievement reward")));
        // Between the two totals only the achievement was claimed, so its reward is the 2000 gold
        // from 128000 to 130000.
        Assert.Equal(130000, GameData.instance.PlayerInfo.Gold);
        Assert.True(Account("daily").achievements.series[0].items[0].gotten);
    }

    // The mistakes the client checks before asking: a box or achievement not reached shows its
    // reward, a short coupon code and a second code within 5 s are refused, a second sign-in on
    // the same day is not sent.
    [Fact]
    public void UnreachedRewardsShortCouponsAndASecondSignInAreNotSent()
    {
        Game.LogInFresh("dailyrules");
        GameServer.Account account = Account("dailyrules");
        Game.Run("click M_FO_DailyBtnScript");
        Game.Run("click M_SO_OperateBtnScript 6");
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("totalVitalityValueLabel: 40")));
        // Box 2 is not reached at 40 vitality, so the click only shows its reward list, and the
        // server flag stays false.
        Game.Run("click VitalityPanelGoldBox 2");
        Assert.Contains("rewardItemLabel: Small Grassx1", Game.Screen());
        Assert.False(account.vitality.rewards[1].gotten);
        // The gold trial's jump: its stage is not open yet.
        Game.Run("click M_VitalityItemJumpBtnScript 2");
        Assert.Contains("GA_MessageLabel: Clear chapter 1, stage Misty Hollow to unlock this.", Game.Screen());
        Game.Run("click M_GA_ConfirmBtnScript");
        Game.Run("click M_VitalityPanelCloseBtnScript");
        Game.Run("wait 0.5");

        Game.Run("click M_FO_OtherBtnScript");
        Game.Run("click M_SO_OperateBtnScript 3");
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("achievementNameLabel: Explorer")));
        // The second achievement is not reached either: its click opens the item detail instead of
        // a claim.
        Game.Run("click AchievementPanelAchievementItem 2");
        Assert.Contains("popUpItemDetailPanel/nameLabel: Small Grass", Game.Screen());
        Assert.False(account.achievements.series[0].items[1].gotten);
        Game.Run("click M_AchievementPanelCloseBtnScript");
        Game.Run("wait 0.5");

        Game.Run("click M_MP_CouponBtnScript");
        // A three-letter code is refused by the client before any request, so no WaitFor is needed
        // for the message.
        Game.Run("set UIMain.OPC_InputLabel.text ABC");
        Game.Run("click M_OPC_ConfirmBtnScript");
        Assert.Contains("GA_MessageLabel: The coupon code is not valid.", Game.Screen());
        Game.Run("click M_GA_ConfirmBtnScript");
        Game.Run("set UIMain.OPC_InputLabel.text WELCOME2025");
        Game.Run("click M_OPC_ConfirmBtnScript");
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("RA_Title: Reward claimed")));
        Assert.Equal(110, GameData.instance.PlayerInfo.Diamond);
        Assert.Contains("WELCOME2025", account.usedCoupons);
        Game.Run("click M_RA_CloseBtnScript");
        // Sent right after the accepted code, so the refusal comes from the time limit, not from
        // the code itself.
        Game.Run("set UIMain.OPC_InputLabel.text WELCOME2026");
        Game.Run("click M_OPC_ConfirmBtnScript");
        Assert.Contains("GA_MessageLabel: Please wait a moment before trying again.", Game.Screen());
        Game.Run("click M_GA_ConfirmBtnScript");
        Game.Run("click M_OPC_CloseBtnScript");
        Game.Run("wait 0.5");

        Game.Run("click M_MP_ContSignBtnScript");
        Game.Run("click M_ContSign_RewardBtnScript 1");
        // Waits on the client's count, then checks the server's, so both sides agree on 4 days.
        Assert.True(Game.WaitFor(() => GameData.instance.PlayerInfo.ContSign.SignNum == 4));
        Assert.Contains("ContSign_DescLabel: You have signed in 4 days in a row.", Game.Screen());
        Assert.Equal(4, account.player.contSign.signNum);
        Game.Run("click M_RA_CloseBtnScript");
        // A refused second sign-in gives no signal to wait for, so a fixed wait is followed by
        // checking that the server count did not move.
        Game.Run("click M_ContSign_RewardBtnScript 1");
        Game.Run("wait 0.5");
        Assert.Equal(4, account.player.contSign.signNum);
    }

    [Fact]
    public void NoticeSeasonAndSettingsPanelsShowWhatTheServerSent()
    {
        Game.LogInFresh("dailynotice");
        Game.Run("click M_MP_NoticeBtnScript");
        Game.Run("click M_OPN_ItemPanelScript 2");
        // Read once so the three checks see the same screen.
        string screen = Game.Screen();
        Assert.Contains("SimpleNoticeDetailPanel/titleLabel: Daily trials", screen);
        Assert.Contains("SimpleNoticeDetailPanel/contentLabel: Gold, experience and awakening trials.", screen);
        Assert.Contains("MP_BroadcastLabel: Welcome to the test server!", screen);
        Game.Run("click M_ND_SimpleNoticePanelCloseBtnScript");
        Game.Run("click M_OPN_CloseBtnScript");
        Game.Run("wait 0.5");

        // The operator's notice and broadcast reach the player at once; taken down, they go again.
        GameServer.State state = GameServer.Program.State;
        // The counts below go from 2 notices and 1 broadcast to 3 and 2, one added of each;
        // removing them brings the counts back.
        GameServer.Announcements.AddNotice(state, new lanmetia.NoticeProto { id = 3, tag = 2, type = 1, title = "Maintenance", content = "Tonight at 2:00.", status = 1 });
        GameServer.Announcements.AddBroadcast(state, new lanmetia.BroadcastProto { id = 2, endTime = 4102444800000, playFrequent = 60, playNum = 3, content = "Double gold today!" });
        Assert.True(Game.WaitFor(() => GameData.instance.WorldNotice.Notices.Count == 3 && GameData.instance.WorldBroadcast.Broadcasts.Count == 2));
        Game.Run("click M_MP_NoticeBtnScript");
        Assert.Contains("OPN_Notice(Clone)/OPN_NameLabel: Maintenance", Game.Screen());
        // The count check only shows the data arrived; this one shows the new broadcast actually
        // reaches the label.
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("MP_BroadcastLabel: Double gold today!"), 30));
        GameServer.Announcements.RemoveNotice(state, 3);
        GameServer.Announcements.RemoveBroadcast(state, 2);
        Assert.True(Game.WaitFor(() => GameData.instance.WorldNotice.Notices.Count == 2 && GameData.instance.WorldBroadcast.Broadcasts.Count == 1));
        Game.Run("click M_OPN_CloseBtnScript");
        Game.Run("wait 0.5");

        Game.Run("click M_FO_SeasonBtnScript");
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("theSeasonPanel/OPA_NoticeListParent/parent/OPN_Notice(Clone)/OPN_NameLabel: Week 1: Boss rush")));
        Assert.Equal(2, GameData.instance.SeasonNotice.eventNotices.Count);
        Game.Run("click M_OPA_CloseBtnScript");
        Game.Run("wait 0.5");

        Game.Run("click M_FO_OtherBtnScript");
        Game.Run("click M_SO_OperateBtnScript 2");
        // Only music is muted: the music source is muted while the sound volume stays at 1, so the
        // two settings are kept apart.
        Game.Run("set UIMain.musicIsMuteCheckBox.isChecked true");
        Game.Run("click M_OPS_CloseBtnScript");
        Assert.True(MusicManager.instance.BG_Audio.mute);
        Assert.Equal(1f, NGUITools.soundVolume);

        // Before the season's first week runs, the season's row opens its rank list, whose faces
        // open the players' details.
        lanmetia.NoticeProto firstWeek = state.Data.seasonNotice.eventNotices[0];
        firstWeek.status = 1;
        try
        {
            Game.Run("wait 0.5");
            Game.Run("click M_FO_SeasonBtnScript");
            Assert.True(Game.WaitFor(() => Game.Screen().Contains("OPN_NameLabel: Season 1")));
            Game.Run("click M_OPN_ItemPanelScript 1");
            Assert.True(Game.WaitFor(() => Game.Screen().Contains("AR_SeasonRankItem(Clone)/AR_NameLabel: Dario")));
            Game.Run("click M_AR_SeasonFaceBtnScript 2");
            Assert.True(Game.WaitFor(() => Game.Screen().Contains("otherPlayerDetailPanel/nameLabel: Dario")));
        }
        finally
        {
            firstWeek.status = 2;
        }
    }

    // A line-up of six awakened level-45 heroes (above 5000 battle power): the main screen sends the
    // milestone, the server marks the battle power achievement reached and the pop-up shows it.
    [Fact]
    public void BattlePowerMilestoneReachesTheAchievement()
    {
        // Boots without logging in, so the server state can be searched and the account added
        // before the first login.
        Game.Boot();
        // Built only once per server state; later runs reuse the stored account.
        if (Account("dailypower") == null)
        {
            // Read again from the state file, so the edits below change a copy and not the live
            // tester account.
            GameServer.Account copy = GameServer.State.Load(GameServer.Program.StateFile).FindAccount("tester");
            copy.userId = "dailypower";
            foreach (lanmetia.CardProto card in copy.player.cards.cards)
            {
                card.level = 45;
                card.awakeTime = 6;
            }
            lanmetia.VariableValuesProto slots = copy.player.formations.formations[0].slotCards;
            // Fills the first line-up up to six slots: with two already set, it adds ids 2 to 5
            // with values 3 to 6.
            for (int i = slots.values.Count; i < 6; i++) slots.values.Add(new lanmetia.VariableValueProto { id = i, value = i + 1 });
            GameServer.Program.State.Data.accounts.Add(copy);
        }
        Game.LogIn("dailypower");
        Assert.True(Game.WaitFor(() => GameData.instance.AchievementAlertNum == 2, 5));
        // The first battle power step is reached and the next is not, which pins the line-up's
        // power between the two.
        Assert.True(Account("dailypower").achievements.series[1].items[0].achieved);
        Assert.False(Account("dailypower").achievements.series[1].items[1].achieved);
        // The pop-up waits for the main screen to come back from a panel.
        Game.Run("click M_FO_OtherBtnScript");
        Game.Run("click M_SO_OperateBtnScript 2");
        Game.Run("click M_OPS_CloseBtnScript");
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("theAchievementPopUp/achievmentItem/achievementNameLabel: Rising power"), 5));
    }
}
