using System;
using System.IO;
using UnityEngine;

// The program as the tests run it: the server stand-in in-process and the player booted once
// (the engine's and the game's state is static), driven by the player's own commands.
static class Game
{
    // GAME_TEST_HTTP_PORT moves both ports (the game server's is the next one).
    static readonly int HttpPort = int.Parse(Environment.GetEnvironmentVariable("GAME_TEST_HTTP_PORT") ?? "19180"), TcpPort = HttpPort + 1;
    static bool booted;
    static string user;

    static string Repo()
    {
        foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
            for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "Game.sln"))) return d.FullName;
        throw new DirectoryNotFoundException("Game.sln");
    }

    public static void Boot()
    {
        if (booted) return;
        booted = true;
        string resources = Path.Combine(Repo(), "Resources");
        GameServer.Program.Start(new[] { "--http-port", HttpPort.ToString(), "--tcp-port", TcpPort.ToString(), "--resources", resources });
        Player.Boot(new PlayerSettings
        {
            LoginAddress = "http://127.0.0.1:" + HttpPort + "/projectl_login/pc",
            ResourcesRoot = resources,
            PlayerPrefsPath = Path.Combine(Path.GetTempPath(), "game-tests-prefs-" + Environment.ProcessId + ".txt"),
        });
        Player.RunFrames(1);
    }

    public static string Run(string command) => Player.Run(command);

    public static string Screen() => Player.Run("screen");

    // Runs frames until the condition holds (or the time is up).
    public static bool WaitFor(Func<bool> condition, float seconds = 15)
    {
        for (float t = 0; t < seconds; t += Player.FrameTime)
        {
            if (condition()) return true;
            Player.Frame();
        }
        return condition();
    }

    // Back on the start screen, signed in to the channel as `account`.
    public static void ToStartScreen(string account)
    {
        Boot();
        if (SceneMain.instance.SceneType != SCENE_TYPE.StartScene)
        {
            GameMain.instance.BackToStartScene();
            Assert(WaitFor(() => SceneMain.instance.SceneType == SCENE_TYPE.StartScene && UIStart.instance != null), "start scene");
        }
        // Another account: the channel signs in again on the next login tap.
        GameMain.instance.ExitToLogin();
        ChannelActivity.user = account;
        user = null;
    }

    // Logs in from the start screen with the open server; returns when the scene it leads to
    // (the main scene, or the tutorial for a new character) has loaded.
    public static void LogIn(string account, SCENE_TYPE expected = SCENE_TYPE.MainScene)
    {
        if (user == account && SceneMain.instance.SceneType == expected) return;
        ToStartScreen(account);
        ShowServers();
        Run("click G_EP_ServerItemScript 2");
        Run("click G_EP_EnterGameBtnScript");
        Assert(WaitFor(() => SceneMain.instance.SceneType == expected, 30), expected.ToString());
        Player.RunFrames(3);
        user = account;
    }

    // Login taps on the start screen until the server list shows.
    public static void ShowServers()
    {
        for (int i = 0; i < 2 && UnityEngine.Object.FindObjectsOfType(typeof(G_EP_ServerItemScript)).Length == 0; i++)
        {
            Run("click G_LG_LoginBtnScript");
            WaitFor(() => UnityEngine.Object.FindObjectsOfType(typeof(G_EP_ServerItemScript)).Length > 0, 5);
        }
    }

    // A fresh copy of the data file's `tester` account under another name, logged in to the main
    // screen: each job's test starts from the same player and leaves the others' untouched.
    public static void LogInFresh(string account)
    {
        Boot();
        GameServer.State state = GameServer.Program.State;
        if (state.FindAccount(account) == null)
        {
            GameServer.Account copy = GameServer.State.Load(GameServer.Program.StateFile).FindAccount("tester");
            copy.userId = account;
            state.Data.accounts.Add(copy);
        }
        LogIn(account);
    }

    static void Assert(bool ok, string what)
    {
        if (!ok) throw new TimeoutException("did not reach " + what);
    }
}
