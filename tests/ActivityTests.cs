using lanmetia;
using Xunit;

public class ActivityTests
{
    // A fresh copy of the tester under `account` whose event of `type` is running (the tester's own
    // event has ended), with `horns` of item 15; logged in to the main screen.
    static GameServer.Account LogInWithEvent(string account, ACTIVITY_TYPE type, int horns = 0)
    {
        Game.Boot();
        GameServer.Account copy = GameServer.Program.State.FindAccount(account);
        if (copy == null)
        {
            copy = GameServer.State.Load(GameServer.Program.StateFile).FindAccount("tester");
            copy.userId = account;
            copy.eventInfo = new EventBriefInfoProto
            {
                eventId = (int)type, eventType = (int)type, eventStatus = (int)ACTIVITY_STATE.StatusOn, eventName = type + " trial",
                score = 1500, rank = 3, anotherRank = 2, nextRewardScoreLeft = -500, nextReward = copy.activity.scoreRewards[0].reward,
            };
            if (horns > 0) copy.player.items.items.Add(new ItemProto { id = 15, num = horns });
            GameServer.Program.State.Data.accounts.Add(copy);
        }
        Game.LogInFresh(account);
        return copy;
    }

    // The activity button, then the rank board's go button.
    static void OpenActivityAndGo(System.Func<bool> entered)
    {
        Game.Run("click M_AW_ActivityBtnScript");
        Assert.True(Game.WaitFor(() => UIMain.instance.AR_CenterPart.gameObject.activeSelf && Game.Screen().Contains("AR_NameLabel: Aria")));
        Game.Run("click M_AR_GoBtnScript");
        Assert.True(Game.WaitFor(entered));
    }

    [Fact]
    public void TheEndlessEventRanksStepsDownAndRewardsTheScore()
    {
        GameServer.Account account = LogInWithEvent("activity", ACTIVITY_TYPE.Endless);
        UIMain ui = UIMain.instance;
        Game.Run("click M_AW_ActivityBtnScript");
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("AR_RankItem(Clone)/AR_NameLabel: Fenn")));
        Assert.Contains("AI_ActivityInfo/AI_Score: 1500", Game.Screen());

        // The friends' board holds the character and its friends only; the floor board its own rows.
        Game.Run("click M_AR_RankBtnScript 2");
        Assert.True(Game.WaitFor(() => !Game.Screen().Contains("AR_NameLabel: Fenn")));
        Assert.Contains("AR_NameLabel: Aria", Game.Screen());
        Game.Run("click M_AR_RankBtnScript 3");
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("AR_ScoreValueLabel: 2-4")));
        // A row's face opens that player's details: Fenn, whose details the data file does not
        // hold, leads with his icon's hero, within its level cap.
        Game.Run("click M_AR_FaceBtnScript 2");
        Assert.True(Game.WaitFor(() => ui.otherPlayerDetailPanel.gameObject.activeSelf));
        Assert.Contains("otherPlayerDetailPanel/nameLabel: Fenn", Game.Screen());
        Game.Run("click UIHeroIconRoot 1");
        Assert.Contains("HD_LevelLabel: 10/10", Game.Screen());
        Game.Run("click M_HD_CloseBtnScript");
        Game.Run("click M_OPD_CloseBtnScript");

        // Into the event: its three stages at Normal 1; one step down is Easy 1, on the server too.
        Game.Run("click M_AR_GoBtnScript");
        Assert.True(Game.WaitFor(() => ui.AE_CenterPart.gameObject.activeSelf && Game.Screen().Contains("OptionItemList0/Name: Crypt of Bones")));
        Assert.Contains("AE_ActivityEndless/EndlessName: Normal", Game.Screen());
        Game.Run("click M_AE_BackBtnScript");
        Assert.Contains("GC_MessageLabel: Set difficulty to Easy level 1?", Game.Screen());
        Game.Run("click M_GC_ConfirmBtnScript");
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("AE_ActivityEndless/EndlessName: Easy")));
        Assert.Equal(1, account.activity.endless.difficulty);
        // Easy 1 is the lowest: an alert, nothing sent.
        Game.Run("click M_AE_BackBtnScript");
        Assert.Contains("GA_MessageLabel: This is the lowest difficulty.", Game.Screen());
        Game.Run("click M_GA_ConfirmBtnScript");

        // The score reward: its gold reaches the player and the next reward is shown; past the last
        // one (this copy keeps only the first), the last one again, a further 1000 on.
        account.activity.scoreRewards.RemoveAt(1);
        Game.Run("click M_AI_GetRewardBtnScript");
        Assert.True(Game.WaitFor(() => GameData.instance.PlayerInfo.Gold == 128000));
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("RA_Title: Score reward for reaching 1000 points")));
        Assert.Equal(500, GameData.instance.EventBriefInfo.NextRewardScoreLeft);
        Assert.Equal(3000, GameData.instance.EventBriefInfo.NextReward.Items[0].Num);
        Assert.Equal(1, account.activity.rewardsTaken);
    }

    [Fact]
    public void AnEndlessStageIsEnteredAsTheEventsOwnAndLeftBackToTheEvent()
    {
        GameServer.Account account = LogInWithEvent("activity-stage", ACTIVITY_TYPE.Endless);
        OpenActivityAndGo(() => Game.Screen().Contains("OptionItemList2/Name: High Bridge"));
        Game.Run("click M_AE_ItemBtnScript 3");
        Assert.True(Game.WaitFor(() => SceneMain.instance.SceneType == SCENE_TYPE.StageScene && UIStage.instance != null, 30));
        Assert.Equal(8, GameData.instance.PlayerInfo.StageState.StageID);
        Assert.Equal(ACTIVITY_TYPE.Endless, GameData.instance.PlayerInfo.StageState.StageType);
        // Giving up asks with the tower's own text; leaving goes back to the event's panel.
        Game.Run("wait 3");
        Game.Run("click S_NO_GiveUpBtnScript");
        Assert.Contains("GC_Tips: Leave the tower?", Game.Screen());
        Game.Run("click S_GC_ConfirmBtnScript");
        Assert.True(Game.WaitFor(() => SceneMain.instance.SceneType == SCENE_TYPE.MainScene && Game.Screen().Contains("AE_ActivityEndless/EndlessName: Normal"), 30));
        Assert.Null(account.player.stageState);
    }

    [Fact]
    public void ATreasureRefreshTakesATreasureMapAndIsRefusedWithoutOne()
    {
        GameServer.Account account = LogInWithEvent("activity-treasure", ACTIVITY_TYPE.Treasure, 1);
        OpenActivityAndGo(() => Game.Screen().Contains("stageOptionItems0/stageNameLabel: Plains: Gold Vault"));
        Game.Run("click M_AT_RefreshBtnScript");
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("stageOptionItems0/stageNameLabel: Plains: Siege Field")));
        Assert.Equal(0, account.player.items.items.Find(i => i.id == 15).num);
        Game.Run("click M_AT_RefreshBtnScript");
        Assert.Contains("GA_MessageLabel: You have no Treasure Map.", Game.Screen());
        Assert.Equal(2004, account.activity.treasure.stageList[0].stageId);
        Game.Run("click M_GA_ConfirmBtnScript");
    }

    [Fact]
    public void HegemonyNeighboursTaxDefenceAndHistory()
    {
        GameServer.Account account = LogInWithEvent("activity-hegemony", ACTIVITY_TYPE.Hegemony);
        // A third neighbour, weak enough to beat; the tax is collected before its free time.
        account.activity.hegemony.opponent.list.Add(new HegemonyOpponentProto { playerId = 20009, playerName = "Milo", playerLevel = 5, playerIcon = 1001, nobilityLevel = 1, land = 9, tax = 120, stageId = 2002 });
        account.activity.hegemony.nextPermitGetTaxTime = GameServer.State.Now() + 3600 * 1000L;
        Game.Run("click M_AW_ActivityBtnScript");
        Assert.True(Game.WaitFor(() => UIMain.instance.AR_CenterPart.gameObject.activeSelf && GameData.instance.C_HegemonyStatus != null));
        // Past the refresh time, going in asks for the neighbours first.
        GameData.instance.C_HegemonyStatus.RefreshTime = 0;
        Game.Run("click M_AR_GoBtnScript");
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("AH_ActivityHegemoney/OptionItemList1/Name: Dario")));
        Assert.Contains("AH_ActivityHegemoney/AH_Tax: 600/2000", Game.Screen());

        Game.Run("click M_AH_LineupBtnScript 2");
        Assert.True(Game.WaitFor(() => GameData.instance.C_HegemonyStatus.DefendFormationId == 2));
        Assert.Equal(2, account.activity.hegemony.defendFormationId);

        // Early, the tax costs 10 stamina, on the server too.
        Game.Run("click M_AH_TaxBtnScript");
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("AH_Tax: 0/2000")));
        Assert.Equal(125600, GameData.instance.PlayerInfo.Gold);
        Assert.Equal(14, account.player.stamina);

        // A won attack for land (3 energy) takes the neighbour's land; back on the hegemony panel.
        // With 1 energy, two Small Energy Drinks make up the rest, on the server too.
        account.player.energy = 1;
        GameData.instance.PlayerInfo.Energy = 1;
        account.player.items.items.Add(new ItemProto { id = (int)ITEM_ID.Small_EnergyDrink, num = 2 });
        GameData.instance.Handle_Item_Num_Change((int)ITEM_ID.Small_EnergyDrink, 2);
        Game.Run("click M_AH_OptionBtnScript 3");
        Game.Run("wait 1");
        Assert.Contains("HEA_GetValue3: 9  land", Game.Screen());
        Game.Run("click M_HEA_AttackBtnScript 3");
        Assert.True(Game.WaitFor(() => UIMain.instance.UseHorn.gameObject.activeSelf));
        Game.Run("click M_UH_UseBtnScript 1");
        Assert.True(Game.WaitFor(() => SceneMain.instance.SceneType == SCENE_TYPE.MainScene && Game.Screen().Contains("AH_Territory: 34"), 120));
        Assert.Contains("OptionItemList2/Territory: 0 land", Game.Screen());
        Assert.Equal(34, account.activity.hegemony.land);
        Assert.Equal(0, GameData.instance.GetItemNum(ITEM_ID.Small_EnergyDrink));

        Game.Run("click M_AH_HistroyBtnScript");
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("HER_RecordItem(Clone)/Score: You lost 3 tax.")));
    }
}
