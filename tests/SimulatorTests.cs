using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class SimulatorTests
{
    // The health bars on screen, in the order the simulator made them: camp A's, then camp B's.
    static List<float> Bars() => Game.Screen().Split('\n').Where(l => l.Contains("/HeroBlood: bar "))
        .Select(l => float.Parse(l.Substring(l.LastIndexOf(' ') + 1), CultureInfo.InvariantCulture)).ToList();

    // The item the GUI drew right after `item` in the last frame.
    static string After(string item) => GUI.Drawn[GUI.Drawn.IndexOf(item) + 1];

    [Fact]
    public void SimulatorSetsUpTwoCampsFromTheSavedDataAndFightsItOut()
    {
        // From the start screen: no stage screen of an earlier test lives on to take the battle's
        // callbacks.
        Game.ToStartScreen("tester");
        try
        {
            Application.LoadLevel("SimulatorScene");
            Assert.True(Game.WaitFor(() => GUI.Drawn.Contains("Button: 开始"), 5));
            // Camp A from simulatorData.bytes: row 1 Militia Swordsman (1001).
            Game.Run("press 阵营A");
            Assert.Equal("Label: Militia Swordsman", After("TextField 0: 1001"));
            // An id the hero table lacks is named as missing; a known one takes its star's
            // awakenings (3) and level (30 + 3 * 5).
            Game.Run("type 6 9999");
            Assert.Equal("Label: 不存在！", After("TextField 6: 9999"));
            Game.Run("type 6 5601");
            Assert.Equal("Label: Zeus", After("TextField 6: 5601"));
            Assert.Contains("TextField 8: 45", GUI.Drawn);
            Game.Run("press 阵营B");
            Assert.Equal("Label: Goblin Raider", After("TextField 0: 1003"));

            Game.Run("press 开始");
            Assert.True(Game.WaitFor(() => Bars().Count == 5 && Bars().Skip(3).All(v => v == 0), 40));
            Assert.Contains(Bars().Take(3), v => v > 0);
        }
        finally
        {
            // Back to the start scene (the simulator's scene doesn't tell SceneMain where it is).
            GameMain.instance.BackToStartScene();
            Assert.True(Game.WaitFor(() => Application.loadedLevelName == GameDefine.START_SCENE, 15));
        }
    }
}
