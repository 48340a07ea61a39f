/*
 * Drives the client's login path: a known account lands on the main screen with the server's
 * player data, a start with no kept server offers the list's recommended server, and a new account
 * must pass the name checks before the tutorial scene loads.
 */
using System.Collections.Generic;
using System.Reflection;
using Xunit;

public class StartTests
{
    [Fact]
    public void KnownAccountReachesTheMainScreenWithTheServersData()
    {
        Game.LogInFresh("start");
        C_PlayerInfo player = GameData.instance.PlayerInfo;
        Assert.Equal("Tester", player.Name);
        Assert.Equal(125000, player.Gold);
        string screen = Game.Screen();
        Assert.Contains("MI_Name: Tester", screen);
        Assert.Contains("MI_Level: 12", screen);
        Assert.Contains("MI_GoldLabel: 125000", screen);
        Assert.Contains("MI_DiamondLabel: 80", screen);

        // A start with no server played yet (no ServerID kept): the list's last server is offered
        // under the recommended title.
        Game.ToStartScreen("start");
        // Removing ServerID straight from PlayerPrefs' private static prefs dictionary, found by
        // reflection, makes this start look like one on which no server was ever played.
        UnityEngine.PlayerPrefs.HasKey("ServerID");
        ((Dictionary<string, int>)typeof(UnityEngine.PlayerPrefs).GetField("prefs", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Remove("ServerID");
        Game.ShowServers();
        Assert.Contains("EnterPart/CurTitle: Recommended", Game.Screen());
        Game.Run("click G_EP_ServerItemScript 2");
        Game.Run("click G_EP_EnterGameBtnScript");
        Assert.True(Game.WaitFor(() => SceneMain.instance.SceneType == SCENE_TYPE.MainScene, 30), "main scene");
    }

    [Fact]
    public void NewAccountCreatesACharacterAndGoesToTheTutorial()
    {
        // The process id makes the account new on each run, so the login goes to character
        // creation, which the next assert checks.
        string account = "newbie" + System.Environment.ProcessId;
        Game.LogIn(account, SCENE_TYPE.MainScene);
        Assert.Equal(LOGIN_TYPE.CreateChar, GameMain.instance.LoginType);
        Game.Run("set M_CC_CreateCharScript.CC_Name.text A");
        Game.Run("click M_CC_StartBtnScript");
        Assert.Contains("GA_MessageLabel: The name must be 2 to 8 characters long.", Game.Screen());
        Game.Run("click M_GA_ConfirmBtnScript");
        // "scammer" is within 2 to 8 characters, so only the keyword filter refuses it: it holds
        // the banned word "scam".
        Game.Run("set M_CC_CreateCharScript.CC_Name.text scammer");
        Game.Run("click M_CC_StartBtnScript");
        Assert.Contains("GA_MessageLabel: The name contains a word that is not allowed.", Game.Screen());
        Game.Run("click M_GA_ConfirmBtnScript");
        // Alice plus at most two digits from ProcessId % 100 is 5 to 7 characters, within the
        // allowed length, and free of banned words.
        Game.Run("set M_CC_CreateCharScript.CC_Name.text Alice" + System.Environment.ProcessId % 100);
        Game.Run("click M_CC_StartBtnScript");
        Assert.True(Game.WaitFor(() => SceneMain.instance.SceneType == SCENE_TYPE.TutorialScene, 30));
        Assert.StartsWith("Alice", GameData.instance.PlayerInfo.Name);
    }
}
