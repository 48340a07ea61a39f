using Xunit;

// PVP in the stage scene: the round's opponents from the login push, an attack on one of them
// through the battle (BattleLogic on the client) to its outcome, recorded by the server.
public class PvpTests
{
    static GameServer.Account Account => GameServer.Program.State.FindAccount("pvp");

    [Fact]
    public void AttackOnTheNextOpponentFightsTheBattleAndRecordsItsOutcome()
    {
        Game.LogInFresh("pvp");
        Game.Run("click M_OPN_CloseBtnScript");
        Game.Run("wait 1");
        Game.Run("click M_ES_ExploreBtnScript");
        Game.Run("wait 1");
        Game.Run("click M_CS_BigStageBtnScript 1");
        Game.Run("wait 1");
        Game.Run("click M_SS_SelectLineUpBtnScript 1");
        Game.Run("click M_SS_StartBtnScript");
        Assert.True(Game.WaitFor(() => SceneMain.instance.SceneType == SCENE_TYPE.StageScene && UIStage.instance != null, 30));
        Game.Run("wait 3");
        Game.Run("click S_NO_PvpBtnScript");
        Game.Run("wait 1");
        string screen = Game.Screen();
        Assert.Contains("PF_Title: PVP  1/3", screen);
        Assert.Contains("PF_PlayerName: Aria", screen);
        Game.Run("click S_PF_NextOpponentBtnScript");
        Assert.Contains("PF_PlayerName: Dario", Game.Screen());
        // A normal attack costs one energy; the battle's outcome comes back from the server, and
        // as a Raidpvp event runs (on the server), the attack's score panel first.
        Account.eventInfo = new lanmetia.EventBriefInfoProto { eventName = "3 vs 3", eventType = (int)ACTIVITY_TYPE.Raidpvp, eventStatus = (int)ACTIVITY_STATE.StatusOn };
        Game.Run("click S_PF_NormalBtnScript");
        Assert.True(Game.WaitFor(() => Account.player.energy == 2));
        Assert.True(Game.WaitFor(() => UIStage.instance.PvpScore.gameObject.activeSelf, 90));
        Assert.Contains("PS_PvpScore/AttackTip: ", Game.Screen());
        Game.Run("click S_PS_ColliderBtnScript");
        Assert.True(Game.WaitFor(() => UIStage.instance.TerminatorDetail.gameObject.activeSelf || Account.pvp.opponents.Count == 1, 90));
        if (Account.pvp.opponents.Count == 1)
        {
            // Won: Dario leaves the round, a win in a row; the panel opens again on Aria.
            Assert.Equal(1, Account.pvp.pvpContNum);
            Assert.True(Game.WaitFor(() => GameData.instance.PvpBrief.Opponents.Count == 1 && UIStage.instance.PvpFight.gameObject.activeSelf, 30));
            Assert.Contains("PF_PlayerName: Aria", Game.Screen());
        }
        else
        {
            // Lost: the round stays, the wins in a row start again; the defender is shown.
            Assert.Equal(0, Account.pvp.pvpContNum);
            Assert.Equal(2, GameData.instance.PvpBrief.Opponents.Count);
            Assert.Contains("TD_Name: Dario", Game.Screen());
        }
    }
}
