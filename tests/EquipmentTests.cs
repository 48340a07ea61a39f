/*
 * Drives the equipment screens with click commands and checks each result three ways: the labels
 * Game.Screen reports, the client's GameData, and the in-process server account. Every test logs
 * in as "equipment", which LogInFresh copies from the tester account only while no such account
 * exists, so later tests find what earlier ones left; the gold test restores the gold it changes.
 * Helpers turn an item id into the 1-based index a click needs, then wait for the screen that
 * click should open before anything is read.
 */
using System;
using System.Linq;
using Xunit;

public class EquipmentTests
{
    // The N (1 = first) that `click SCRIPT N` needs for the object whose id (equipment, slot) is id.
    static int Icon<T>(Func<T, int> itemId, int id) where T : UnityEngine.Object =>
        Array.FindIndex(UnityEngine.Object.FindObjectsOfType(typeof(T)), o => itemId((T)o) == id) + 1;

    /// <summary>
    /// Reads the server's in-process account directly, so it sees server state without a round
    /// trip; Find gives null when the weapon is absent.
    /// </summary>
    static lanmetia.WeaponProto ServerWeapon(string account, int id) =>
        GameServer.Program.State.FindAccount(account).player.weapons.weapons.Find(w => w.id == id);

    /// <summary>
    /// The client's copy of the same weapon, kept apart from the server's so the tests can compare
    /// both sides.
    /// </summary>
    static C_Weapon Weapon(int id) => GameData.instance.PlayerInfo.Weapons.Weapons.Find(w => w.ItemID == id);

    // Picks a weapon of the leader's held-weapon slot in the leader detail.
    static void EquipSecondWeapon(int id)
    {
        // Clicks the leader-detail slot whose EquipType is SecondWeapon, which opens the selection
        // list.
        Game.Run("click M_LD_EquipItemScript " + Icon<M_LD_EquipItemScript>(s => (int)s.EquipType, (int)EQUIP_TYPE.SecondWeapon));
        // The list fills over frames, so this waits until an icon carries the id.
        Assert.True(Game.WaitFor(() => Icon<M_ES_EquipIconScript>(s => s.itemID, id) > 0, 3));
        Game.Run("click M_ES_EquipIconScript " + Icon<M_ES_EquipIconScript>(s => s.itemID, id));
        // The detail shown and the selection hidden together mean the choice closed the list.
        Assert.True(Game.WaitFor(() => UIMain.instance.LD_LeftPart.gameObject.activeSelf && !UIMain.instance.ES_LeftPart.gameObject.activeSelf, 3));
    }

    // The train screen of a weapon, from the main screen's equipment menu.
    static void OpenTrain(int id)
    {
        Game.Run("click M_FO_EquipBtnScript");
        Game.Run("click M_SO_OperateBtnScript 2");
        Assert.True(Game.WaitFor(() => Icon<M_ES_EquipIconScript>(s => s.itemID, id) > 0, 3));
        Game.Run("click M_ES_EquipIconScript " + Icon<M_ES_EquipIconScript>(s => s.itemID, id));
        Assert.True(Game.WaitFor(() => UIMain.instance.ET_LeftPart.gameObject.activeSelf, 3));
    }

    static void CloseTrain()
    {
        Game.Run("click M_ET_BackBtnScript");
        Assert.True(Game.WaitFor(() => UIMain.instance.ES_LeftPart.gameObject.activeSelf, 3));
        Game.Run("click M_ES_BackBtnScript");
        Assert.True(Game.WaitFor(() => !UIMain.instance.ES_LeftPart.gameObject.activeSelf, 3));
    }

    [Fact]
    public void LeaderEquipsWeaponsAndTheAttributesFollow()
    {
        Game.LogInFresh("equipment");
        Game.Run("click M_MasterInfo_HeroIconBtnResponse");
        Assert.True(Game.WaitFor(() => UIMain.instance.LD_LeftPart.gameObject.activeSelf, 3));
        // Level 12 base 140, Ruby Ring 10; the held-weapon slot is empty.
        Assert.Contains("LD_AtkLabel: 150", Game.Screen());
        // EquippedIDs is indexed by EQUIP_TYPE, and 0 marks an empty slot.
        Assert.Equal(0, GameData.instance.PlayerInfo.Weapons.EquippedIDs[(int)EQUIP_TYPE.SecondWeapon]);

        // Backing out of the choice equips nothing.
        Game.Run("click M_LD_EquipItemScript " + Icon<M_LD_EquipItemScript>(s => (int)s.EquipType, (int)EQUIP_TYPE.SecondWeapon));
        Assert.True(Game.WaitFor(() => UIMain.instance.ES_LeftPart.gameObject.activeSelf, 3));
        Game.Run("click M_ES_BackBtnScript");
        Assert.True(Game.WaitFor(() => UIMain.instance.LD_LeftPart.gameObject.activeSelf, 3));
        Assert.Equal(0, GameData.instance.PlayerInfo.Weapons.EquippedIDs[(int)EQUIP_TYPE.SecondWeapon]);

        // Into the empty slot: Iron Sword, level 1, ATK 30.
        EquipSecondWeapon(501);
        Assert.Equal(501, GameData.instance.PlayerInfo.Weapons.EquippedIDs[(int)EQUIP_TYPE.SecondWeapon]);
        Assert.Contains("LD_AtkLabel: 180", Game.Screen());
        // The server learns of the change asynchronously, so its flag is polled rather than read
        // once.
        Assert.True(Game.WaitFor(() => ServerWeapon("equipment", 501).equipped, 3));

        // In its place: Knight Lance, level 4, ATK 45 + 3 x 4; the sword comes off.
        EquipSecondWeapon(502);
        Assert.Equal(502, GameData.instance.PlayerInfo.Weapons.EquippedIDs[(int)EQUIP_TYPE.SecondWeapon]);
        // Equipping into a filled slot clears the old weapon's flag on the client.
        Assert.False(Weapon(501).Equipped);
        string screen = Game.Screen();
        // 207 = 150 + 45 + 3 x 4, the sword's 30 no longer counted.
        Assert.Contains("LD_AtkLabel: 207", screen);
        Assert.Contains("LD_5EquipLvLabel: 4", screen);
        // The equipment total plus the level-12 base gives the same 207, so the label is base plus
        // equipment.
        Assert.Equal(207, GameData.instance.EquipProperty.ATK + MasterConfig.MasterInfoDict[12].ATK);
        Assert.True(Game.WaitFor(() => ServerWeapon("equipment", 502).equipped && !ServerWeapon("equipment", 501).equipped, 3));

        Game.Run("click M_LD_BackBtnScript");
        Assert.True(Game.WaitFor(() => !UIMain.instance.LD_LeftPart.gameObject.activeSelf, 3));
    }

    [Fact]
    public void TrainingRaisesTheLevelUpToTheLeadersForItsGold()
    {
        Game.LogInFresh("equipment");
        // Snapshots taken before training, so the checks below are relative to this account's
        // current values.
        long gold = GameData.instance.PlayerInfo.Gold;
        C_WeaponAbility ability = GameData.instance.PlayerInfo.Weapons.WeaponAbility;
        int mig = ability.Mig, boxGold = ability.BoxGold;
        // Flame Rod, level 1: at most ten steps at once, 100 + 200 + ... + 1000 gold.
        OpenTrain(2);
        string screen = Game.Screen();
        Assert.Contains("ET_LevelLabel: 1", screen);
        Assert.Contains("ET_MultiLabel1: Train x10", screen);
        // 5500 is 100 x (1 + 2 + ... + 10), the sum for the ten steps.
        Assert.Contains("ET_MultiLabel2: 5500", screen);

        Game.Run("click M_ET_MultiBtnScript");
        // Ten steps from level 1 reach 11.
        Assert.True(Game.WaitFor(() => Weapon(2).LV == 11, 3));
        Assert.Equal(gold - 5500, GameData.instance.PlayerInfo.Gold);
        // Levels 5 and 10 passed unlock MIG +40 and chest gold +10%, on the server too.
        Assert.True(Game.WaitFor(() => ability.Mig == mig + 40 && ability.BoxGold == boxGold + 10, 3));
        Assert.Equal(mig + 40, GameServer.Program.State.FindAccount("equipment").player.weapons.attributeAbility.mig);
        Game.Run("click M_ET_OnceBtnScript");
        Assert.True(Game.WaitFor(() => Weapon(2).LV == 12, 3));
        // The single step from 11 to 12 costs 1100, so 5500 + 1100 = 6600 spent.
        Assert.Equal(gold - 6600, GameData.instance.PlayerInfo.Gold);
        Assert.Contains("ET_LevelLabel: 12", Game.Screen());
        Assert.Equal(12, ServerWeapon("equipment", 2).lv);

        // The leader's level 12 is the limit: an alert, and nothing is sent.
        Game.Run("click M_ET_OnceBtnScript");
        Assert.Contains("GA_MessageLabel: This equipment cannot be trained now.\\nIts level cannot pass your leader level.", Game.Screen());
        Game.Run("click M_GA_ConfirmBtnScript");
        // Gives any request a few frames to reach the server, so the unchanged values below show
        // nothing was sent.
        Player.RunFrames(0.3f);
        Assert.Equal(12, Weapon(2).LV);
        // Server gold still matches the 6600 spent, so the refused step cost nothing.
        Assert.Equal(gold - 6600, GameServer.Program.State.FindAccount("equipment").player.gold);
        CloseTrain();

        // The Traveller's Robe has one ability: the Flame Rod's second row is hidden with its texts.
        OpenTrain(1001);
        Assert.Contains("ET_Ability0/ET_AbilityValue0: +10", Game.Screen());
        // No second ability value appears on the screen at all, not merely blank.
        Assert.DoesNotContain("ET_AbilityValue1", Game.Screen());
        CloseTrain();
    }

    [Fact]
    public void TrainingWithTooLittleGoldAlerts()
    {
        Game.LogInFresh("equipment");
        // 250 gold, on the server and as its gold push gives it to the client.
        GameServer.Account account = GameServer.Program.State.FindAccount("equipment");
        // Set on both sides, since the client reads its own gold and the server charges its own.
        long saved = account.player.gold;
        account.player.gold = 250;
        GameData.instance.Handle_Human_Gold_Change(250);
        try
        {
            // Plate Armour, level 1: one step (100) fits, the next (200) does not.
            OpenTrain(1006);
            Game.Run("click M_ET_OnceBtnScript");
            Assert.True(Game.WaitFor(() => Weapon(1006).LV == 2, 3));
            // 250 - 100 = 150, which is less than the 200 the next step needs.
            Assert.Equal(150, GameData.instance.PlayerInfo.Gold);
            Game.Run("click M_ET_MultiBtnScript");
            Assert.Contains("GA_MessageLabel: This equipment cannot be trained now.\\nNot enough gold.", Game.Screen());
            Game.Run("click M_GA_ConfirmBtnScript");
            Player.RunFrames(0.3f);
            Assert.Equal(2, ServerWeapon("equipment", 1006).lv);
            // Level and gold stay at their values after the one paid step, showing the refused
            // train charged nothing.
            Assert.Equal(150, account.player.gold);
            CloseTrain();
        }
        finally
        {
            // Runs even if an assertion fails, so the account that later tests share gets its gold
            // back on both sides.
            account.player.gold = saved;
            GameData.instance.Handle_Human_Gold_Change(saved);
        }
    }

    [Fact]
    public void TheBookListsEveryEquipmentAndGreysWhatIsNotOwned()
    {
        Game.LogInFresh("equipment");
        Game.Run("click M_FO_EquipBtnScript");
        Game.Run("click M_SO_OperateBtnScript 4");
        Assert.True(Game.WaitFor(() => UIMain.instance.EI_LeftPart.gameObject.activeSelf, 3));
        M_EI_EquipIconScript[] icons = UnityEngine.Object.FindObjectsOfType(typeof(M_EI_EquipIconScript)).Cast<M_EI_EquipIconScript>().ToArray();
        // One icon per entry in EquipDict, owned or not.
        Assert.Equal(EquipConfig.EquipDict.Count, icons.Length);
        Assert.False(icons.Single(i => i.itemID == 501).EquipGrey.gameObject.activeSelf);
        Assert.True(icons.Single(i => i.itemID == 3).EquipGrey.gameObject.activeSelf);

        // An equipment not owned shows its level 1 values.
        Game.Run("click M_EI_EquipIconScript " + Icon<M_EI_EquipIconScript>(s => s.itemID, 3));
        string screen = Game.Screen();
        Assert.Contains("ED_NameLabel: Holy Scepter", screen);
        Assert.Contains("ED_MigLabel: 30 (+2.5 per level)", screen);
        Game.Run("click M_ED_ColliderBtnScript");
        // The collider click hides the detail at once, so no wait is needed.
        Assert.False(UIMain.instance.EquipDetail.activeSelf);
        Game.Run("click M_EI_BackBtnScript");
        Assert.True(Game.WaitFor(() => !UIMain.instance.EI_LeftPart.gameObject.activeSelf, 3));
    }
}
