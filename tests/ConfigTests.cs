/*
 * Boots the game, then checks that the hero, stage, equipment and script tables hold the entries
 * this test expects.
 */
using Xunit;

public class ConfigTests
{
    [Fact]
    public void TheStartLoadsTheTablesThroughTheProjectsLoader()
    {
        Game.Boot();
        Assert.Equal("Militia Swordsman", HeroConfig.HeroDict[1001].Name);
        Assert.True(StageConfig.SmallStageDict.Count > 1);
        Assert.True(EquipConfig.EquipDict[501].Type == EQUIP_TYPE.SecondWeapon);
        // Only checks that text 238 exists and is non-empty, not its wording.
        Assert.False(string.IsNullOrEmpty(ScriptConfig.GetText(238)));
    }
}
