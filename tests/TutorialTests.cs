using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialTests
{
    static bool Shown(string script) => Object.FindObjectsOfType(typeof(GameMain).Assembly.GetType(script)).Length > 0;

    // Taps each story line and each guided button of the tutorial battle until the main scene loads.
    static void PlayTutorial()
    {
        Assert.True(Game.WaitFor(() =>
        {
            if (SceneMain.instance.SceneType == SCENE_TYPE.MainScene && UIMain.instance != null) return true;
            foreach (string script in new[] { "UIStory", "Guide_105", "Guide_107" })
                if (Shown(script)) Game.Run("click " + script);
            return false;
        }, 120), "tutorial's end");
    }

    [Fact]
    public void NewCharacterPlaysTheTutorialThenTheGuideLeadsToTheStage()
    {
        string account = "tutorial" + System.Environment.ProcessId;
        Game.LogIn(account, SCENE_TYPE.MainScene);
        Game.Run("set M_CC_CreateCharScript.CC_Name.text Tutor" + System.Environment.ProcessId % 100);
        Game.Run("click M_CC_StartBtnScript");
        Assert.True(Game.WaitFor(() => Shown("UIStory"), 30));
        Assert.Equal(SCENE_TYPE.TutorialScene, SceneMain.instance.SceneType);
        Assert.Contains("GameStory(Clone)/RightText: The gods fall tonight!", Game.Screen());

        PlayTutorial();
        Assert.Subset(GameData.instance.PlayerInfo.GuideList.ToHashSet(), new[] { 101, 103, 105, 106, 107, 110, 112 }.ToHashSet());

        // Guide 1: its story, reported to the server as it starts, then the explore button.
        Assert.True(Game.WaitFor(() => Shown("UIStory")));
        Assert.Contains("GameStory(Clone)/LeftText: Welcome, leader. The land needs you.", Game.Screen());
        Assert.True(Game.WaitFor(() => GameServer.Program.State.FindAccount(account).player.guide.values.Contains(1)));
        for (int i = 0; i < 3; i++) Game.Run("click UIStory");
        Assert.True(Game.WaitFor(() => Shown("Guide_1"), 2));
        // A tap beside the guided button lands on the guide's collider: nothing moves on.
        Assert.Same(UIMain.instance.GG_Collider, ((Component)Object.FindObjectsOfType(typeof(BoxCollider))[0]).gameObject);
        Game.Run("click BoxCollider");
        Assert.True(Shown("Guide_1"));
        Assert.DoesNotContain("CS_ChapterName", Game.Screen());
        Game.Run("click Guide_1");
        Assert.True(Game.WaitFor(() => Shown("Guide_2"), 2));
        Assert.Contains("CS_ChapterName: The Green Vale", Game.Screen());
        Game.Run("click Guide_2");
        Assert.True(Game.WaitFor(() => Shown("Guide_3"), 2));
        Assert.Contains("SS_Title: Meadow Road", Game.Screen());
        Game.Run("click Guide_3");
        // Guide 2 in the stage: the go button, then the guide is over.
        Assert.True(Game.WaitFor(() => SceneMain.instance.SceneType == SCENE_TYPE.StageScene && Shown("Guide_4"), 30));
        Game.Run("click Guide_4");
        Assert.False(GuideManager.instance.IsInGuide());
        Assert.True(Game.WaitFor(() => GameServer.Program.State.FindAccount(account).player.guide.values.Contains(2)));

        // On the next start the finished guide does not come again.
        Game.ToStartScreen(account);
        Game.LogIn(account);
        Player.RunFrames(0.6f);
        Assert.False(Shown("UIStory"));
        Assert.False(GuideManager.instance.IsInGuide());
    }
}
