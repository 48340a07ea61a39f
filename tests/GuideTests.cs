using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GuideTests
{
    static bool Shown(string script) => Object.FindObjectsOfType(typeof(GameMain).Assembly.GetType(script)).Length > 0;

    [Fact]
    public void ADoneGuideIsSkippedAndAnOpenOneRunsItsItemsInOrder()
    {
        // The tester has every guide done: the main screen opens without one.
        Game.LogInFresh("guide");
        Player.RunFrames(0.6f);
        Assert.False(GuideManager.instance.IsInGuide());
        Assert.False(Shown("UIStory"));

        // With guide 1 not done on the server, the next start runs it: its story's lines, then its
        // buttons in the table's order; starting it records it again.
        List<int> done = GameServer.Program.State.FindAccount("guide").player.guide.values;
        done.Remove(1);
        Game.ToStartScreen("guide");
        Game.LogIn("guide");
        Assert.True(Game.WaitFor(() => Shown("UIStory"), 2));
        Assert.True(Game.WaitFor(() => done.Contains(1)));
        Assert.Contains("LeftText: Welcome, leader. The land needs you.", Game.Screen());
        Game.Run("click UIStory");
        Assert.Contains("RightText: Where do I begin?", Game.Screen());
        Game.Run("click UIStory");
        Game.Run("click UIStory");
        Assert.True(Game.WaitFor(() => Shown("Guide_1"), 2));
        Game.Run("click Guide_1");
        Assert.True(Game.WaitFor(() => Shown("Guide_2"), 2));
        Assert.False(Shown("Guide_1"));
        Game.Run("click Guide_2");
        Assert.True(Game.WaitFor(() => Shown("Guide_3"), 2));
        Game.Run("click Guide_3");
        // In the stage, guide 2 (done) does not come: the guide is over.
        Assert.True(Game.WaitFor(() => SceneMain.instance.SceneType == SCENE_TYPE.StageScene && UIStage.instance != null, 30));
        Player.RunFrames(0.6f);
        Assert.False(GuideManager.instance.IsInGuide());
        Assert.False(Shown("Guide_4"));
    }
}
