using Xunit;

public class ReloginTests
{
    // The server drops the connection: the wait overlay shows, then the loading scene, where
    // ReloginManager re-creates Global, signs in again and enters the same server.
    [Fact]
    public void LostConnectionLogsInAgainToTheMainScreen()
    {
        Game.LogInFresh("relogin");
        GameMain before = GameMain.instance;
        Assert.Equal(1, GameServer.Drops.Drop("relogin", 0));
        Assert.True(Game.WaitFor(() => UIMain.instance != null && UIMain.instance.SystemWait.gameObject.activeSelf, 2), "wait overlay");
        Assert.True(Game.WaitFor(() => ReloginManager.instance != null && ReloginManager.instance.enabled, 3), "relogin");
        Assert.True(Game.WaitFor(() => GameMain.instance != null && GameMain.instance != before && SceneMain.instance.SceneType == SCENE_TYPE.MainScene, 15), "main scene");
        Game.Run("wait 0.1");
        Assert.Equal(2, GameMain.instance.mServerID);
        Assert.Contains("MI_Name: Tester", Game.Screen());
    }

    // A drop with a reason (2: closed by the server) asks first; the confirm goes back to the
    // start screen, signed out of the channel.
    [Fact]
    public void DropWithAReasonGoesBackToTheStartScreen()
    {
        Game.LogInFresh("relogin");
        GameServer.Drops.Drop("relogin", 2);
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("SYC_Tips: The server closed the connection."), 3));
        Game.Run("click M_SYC_ConfirmBtnScript");
        Assert.True(Game.WaitFor(() => SceneMain.instance.SceneType == SCENE_TYPE.StartScene && UIStart.instance != null, 10));
        Assert.False(GameMain.instance.GetChanenelIsLogined());
    }
}
