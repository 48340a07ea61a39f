using Xunit;

// PVP in the stage scene: the round's opponents from the login push, an attack on one of them
// through the battle (BattleLogic on the client) to its outcome, recorded by the server.
public class PvpTests
{
    static GameServer.Account Account => GameServer.Program.State.FindAccount("pvp");

    [Fact]
    public void ForceAttackOnTheWeakestOpponentWinsAndTheRoundGoesOn()
    {
        BossTests.LogInWithHeldWeaponIntoTheStage("pvp");
        Game.Run("click S_NO_PvpBtnScript");
        Game.Run("wait 1");
        string screen = Game.Screen();
        Assert.Contains("PF_Title: PVP  1/3", screen);
        Assert.Contains("PF_PlayerName: Aria", screen);
        Game.Run("click S_PF_NextOpponentBtnScript");
        Game.Run("click S_PF_NextOpponentBtnScript");
        Assert.Contains("PF_PlayerName: Milo", Game.Screen());
        // A force attack costs three energy; the battle's outcome comes back from the server, and
        // as a Raidpvp event runs (on the server), the attack's score panel first, and Milo's 100
        // score twice over (the event's "Score x2") reaches the event score.
        Account.eventInfo = new lanmetia.EventBriefInfoProto { eventName = "3 vs 3", eventType = (int)ACTIVITY_TYPE.Raidpvp, eventStatus = (int)ACTIVITY_STATE.StatusOn, scoreX = 2 };
        Game.Run("click S_PF_ForceBtnScript");
        Assert.True(Game.WaitFor(() => Account.player.energy == 0));
        Assert.True(Game.WaitFor(() => UIStage.instance.PvpScore.gameObject.activeSelf, 90));
        Assert.Contains("PS_PvpScore/AttackTip: ", Game.Screen());
        Assert.Equal(200, GameData.instance.EventBriefInfo.Score);
        Game.Run("click S_PS_ColliderBtnScript");
        // Won: Milo leaves the round, a win in a row; the panel opens again on Aria.
        Assert.True(Game.WaitFor(() => GameData.instance.PvpBrief.Opponents.Count == 2 && UIStage.instance.PvpFight.gameObject.activeSelf, 90));
        Assert.Equal(1, Account.pvp.pvpContNum);
        screen = Game.Screen();
        Assert.Contains("PF_Title: PVP  2/3", screen);
        Assert.Contains("PF_PlayerName: Aria", screen);
        Assert.Contains("Win streak: 1", screen);
    }
}
