using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The battle rules as BattleLogic applies them (damage, a status's turns, target choice), in
// battles that the simulator sets up and BattleManager runs, as a stage does; no leaders, no
// awakenings. The expected numbers come by hand from the table rows and the seed's draws.
public class BattleRuleTests
{
    // One battle from the simulator's start button: camps of (set, hero id, level). Returns the
    // hurt numbers the battle shows, in order, until `count` are shown; `onHurt` hears each count.
    static List<SHOW_UI_HURT_INFO> Fight(int seed, (int set, int id, int level)[] a, (int set, int id, int level)[] b, int count, Action<int> onHurt = null)
    {
        // From the start screen: no stage screen of an earlier test lives on to take the battle's
        // callbacks.
        Game.ToStartScreen("tester");
        List<SHOW_UI_HURT_INFO> hurts = new List<SHOW_UI_HURT_INFO>();
        try
        {
            Application.LoadLevel("SimulatorScene");
            Assert.True(Game.WaitFor(() => GUI.Drawn.Contains("Button: 开始"), 5));
            SimulatorManager.instance.mSeed = seed;
            SimulatorManager.instance.mCampAMaster.Level = 0;
            Place(SimulatorManager.instance.mCampAHeroList, a);
            Place(SimulatorManager.instance.mCampBHeroList, b);
            Game.Run("press 开始");
            BattleManager.instance.Delegate_SendHeroHurtData += (hurt, fix) => { hurts.Add(hurt); onHurt?.Invoke(hurts.Count); };
            // The battle's clock is the frames': they are stepped without waiting for the wall clock.
            for (int i = 0; i < 30 * 300 && hurts.Count < count; i++) Engine.Step(Player.FrameTime);
        }
        finally
        {
            GameMain.instance.BackToStartScene();
            Assert.True(Game.WaitFor(() => Application.loadedLevelName == GameDefine.START_SCENE, 15));
        }
        Assert.True(hurts.Count >= count, hurts.Count + " hurts");
        return hurts;
    }

    static void Place(List<SimulatorManager.C_HERO_DATA> slots, (int set, int id, int level)[] heroes)
    {
        foreach (SimulatorManager.C_HERO_DATA slot in slots)
        {
            var hero = heroes.FirstOrDefault(h => h.set == slot.Set);
            slot.ItemID = hero.id;
            slot.Level = hero.level;
            slot.AwakeTimes = 0;
        }
    }

    static string Hurt(SHOW_UI_HURT_INFO h) => h.Camp + " " + h.Set + " " + h.AffectValue + " " + h.HitProperty + " " + h.PropertyX + " " + h.ShowTips;

    // Seed 12345: an Apprentice Mage (level 5, MIG 140 + 14·4 = 196) against a Goblin Raider (level 5,
    // set 0) before a Fire Salamander (level 1, set 3; MagicResX 20, FireResX 50). A magic hit is
    // (MIG − (target MIG + DEF)/4) · HurtX · (100 − MagicResX)(100 − element's ResX)/10000 · (90 + roll)%,
    // roll = the seed's NextInt(21), a crit ×1.5; the goblin's guard is (112 + 84)/4 = 49, the
    // salamander's (40 + 80)/4 = 30. The mage's third turn is its Fireball (3 energy).
    static readonly Lazy<List<SHOW_UI_HURT_INFO>> MageBattle = new Lazy<List<SHOW_UI_HURT_INFO>>(() =>
        Fight(12345, new[] { (0, 1002, 5) }, new[] { (0, 1003, 5), (3, 1005, 1) }, 25));

    [Fact]
    public void DamageTakesTheHitsElementAndTheTargetsResistances()
    {
        List<SHOW_UI_HURT_INFO> h = MageBattle.Value;
        // Magic Bolt (no element) on the goblin: 147 · 96% = 141.
        Assert.Equal("Camp_B 0 -141 Null 0 0", Hurt(h[1]));
        // Fireball (fire, HurtX 1.8) on the goblin, no fire resistance: 264.6 · 97% · 1.5 (crit) = 384.99.
        Assert.Equal("Camp_B 0 -384 Fire 0 3", Hurt(h[6]));
        // Its splash (HurtX 0.5, the column behind the goblin) on both: 73.5 · 100% = 73; on the
        // salamander 166 · 0.5 · 80% · 50% · 91% = 30.2.
        Assert.Equal("Camp_B 0 -73 Fire 0 0", Hurt(h[7]));
        Assert.Equal("Camp_B 3 -30 Fire 50 0", Hurt(h[8]));
        // The goblin down, the next Fireball falls on the salamander: 166 · 1.8 · 80% · 50% · 110% = 131.5;
        // a Magic Bolt there meets the magic resistance only: 166 · 80% · 91% = 120.8.
        Assert.Equal("Camp_B 3 -131 Fire 50 0", Hurt(h[20]));
        Assert.Equal("Camp_B 3 -120 Null 0 0", Hurt(h[24]));
    }

    [Fact]
    public void BurnTicksOnItsTargetsNextTwoTurnsAndThenEnds()
    {
        List<SHOW_UI_HURT_INFO> h = MageBattle.Value;
        // The Fireball (hurt 6) burns the goblin (Per 0.5: the seed's NextInt(100) is 12) for
        // ContinueRound 2 of its turns: 50 + 0.3 · 196 = 108.8 after its own hit on the mage on each
        // of the two (hurts 9 and 11), none after the third (hurt 15).
        Assert.Equal(new[] { 10, 12 }, Enumerable.Range(0, h.Count).Where(i => Hurt(h[i]) == "Camp_B 0 -108 Null 0 0"));
        Assert.Equal("Camp_A 0 -115 Null 0 0", Hurt(h[15]));
        // The salamander's Burn from hurt 20's Fireball meets its fire resistance: 108.8 · 50% = 54.4.
        Assert.Equal("Camp_B 3 -54 Null 0 0", Hurt(h[23]));
    }

    [Fact]
    public void HitsGoToTheLowestSetThenToTheChosenEnemyAndARowSkillToItsRow()
    {
        // A Militia Swordsman (level 10, the quickest) against goblins at sets 1 and 5 and a
        // salamander at set 4. Its first Slash takes the lowest set; the player then picks set 4
        // (as a tap on that enemy does), and its third turn's Whirlwind (AttackMode Row) takes set 4
        // and the rest of the back row, set 5, not set 1.
        List<SHOW_UI_HURT_INFO> h = Fight(12345, new[] { (0, 1001, 10) }, new[] { (1, 1003, 1), (4, 1005, 1), (5, 1003, 1) }, 12,
            n => { if (n == 1) BattleManager.instance.CHANGE_SELECT_SET(4); });
        Assert.Equal(new[] { 1, 4, 4, 5, 4 }, h.Where(x => x.Camp == BATTLE_CAMP.Camp_B).Select(x => x.Set));
    }
}
