using Xunit;

// World bosses in the stage scene: the list from the login push, an attack on the player's own
// boss (its outcome in the server's reply, the battle shown by BattleLogic), the horn dialog when
// energy is short, a force attack (the leader's skill) to the kill, and the reward of a boss that
// another player killed.
public class BossTests
{
    static GameServer.Account Account => GameServer.Program.State.FindAccount("boss");

    // Logs in a fresh copy of the test account, equips the held weapon (slot 5, Iron Sword:
    // the leader's skill that a force attack fires) through leader detail, and enters stage 1.
    internal static void LogInWithHeldWeaponIntoTheStage(string name)
    {
        Game.LogInFresh(name);
        Game.Run("click M_OPN_CloseBtnScript");
        Game.Run("wait 1");
        Game.Run("click M_MasterInfo_HeroIconBtnResponse");
        Game.Run("wait 1");
        Game.Run("click M_LD_EquipItemScript 5");
        Game.Run("wait 1");
        Game.Run("click M_ES_EquipIconScript 1");
        Assert.True(Game.WaitFor(() => GameServer.Program.State.FindAccount(name).player.weapons.weapons.Exists(w => w.id == 501 && w.equipped)));
        Game.Run("click M_LD_BackBtnScript");
        Game.Run("wait 1");
        Game.Run("click M_ES_ExploreBtnScript");
        Game.Run("wait 1");
        Game.Run("click M_CS_BigStageBtnScript 1");
        Game.Run("wait 1");
        Game.Run("click M_SS_SelectLineUpBtnScript 1");
        Game.Run("click M_SS_StartBtnScript");
        Assert.True(Game.WaitFor(() => SceneMain.instance.SceneType == SCENE_TYPE.StageScene && UIStage.instance != null, 30));
        Game.Run("wait 3");
    }

    [Fact]
    public void NormalAttackHalvesTheBossShortEnergyOffersTheHornsForceAttackKillsItAndADeadBossGivesItsReward()
    {
        LogInWithHeldWeaponIntoTheStage("boss");
        Game.Run("click S_NO_BossBtnScript");
        Game.Run("wait 1");
        string screen = Game.Screen();
        Assert.Contains("BF_MyBossItem(Clone)/BF_BossName: Skeleton Soldier   Lv.10", screen);
        Assert.Contains("BF_BossName: Ares   Lv.15", screen);
        Assert.Contains("BF_BossName: Shield Captain   Lv.12", screen);
        Game.Run("click S_BF_MyBossItemScript");
        Game.Run("wait 1");
        Assert.Contains("BD_BossHp: 2280/2280", Game.Screen());
        // A normal attack takes half the boss's health; after the battle (as a Raidboss event
        // runs on the server, its score panel first, the damage twice over in the event score as
        // the event's "Score x2") the boss's detail shows again.
        Account.eventInfo = new lanmetia.EventBriefInfoProto { eventName = "World boss", eventType = (int)ACTIVITY_TYPE.Raidboss, eventStatus = (int)ACTIVITY_STATE.StatusOn, scoreX = 2 };
        Game.Run("click S_BD_NormalBtnScript");
        Assert.True(Game.WaitFor(() => Account.boss.myBoss.curHP == 1140 && Account.player.energy == 2));
        Assert.True(Game.WaitFor(() => UIStage.instance.Fight_Part.activeSelf, 30));
        Account.eventInfo = new lanmetia.EventBriefInfoProto { eventName = "", eventStatus = 3 };
        Assert.True(Game.WaitFor(() => UIStage.instance.BossScore.gameObject.activeSelf, 90));
        Assert.Contains("BS_BossScore/HurtScore: ", Game.Screen());
        Assert.Equal(2280, GameData.instance.EventBriefInfo.Score);
        Game.Run("click S_BS_ColliderScript");
        Assert.True(Game.WaitFor(() => UIStage.instance.BossDetail.gameObject.activeSelf, 90));
        Game.Run("wait 1");
        screen = Game.Screen();
        Assert.Contains("BD_BossHp: 1140/2280", screen);
        Assert.Contains("BD_RecordList0/Damage: 1140", screen);
        // Two energy are short of a force attack: the horn dialog offers the horns; closing it
        // attacks nothing.
        Game.Run("click S_BD_ForceBtnScript");
        Game.Run("wait 1");
        screen = Game.Screen();
        Assert.Contains("UH_TipsLabel: Drink to recover 1 energy?", screen);
        Assert.Contains("UH_SmallNum: 3", screen);
        Game.Run("click S_UH_CloseBtnScript");
        Game.Run("wait 1");
        Assert.False(UIStage.instance.UseHorn.gameObject.activeSelf);
        Assert.Equal(1140, Account.boss.myBoss.curHP);
        // Again, with a Small Horn for the missing energy: the force attack's battle kills the boss.
        Game.Run("click S_BD_ForceBtnScript");
        Game.Run("click S_UH_UseBtnScript 1");
        Assert.True(Game.WaitFor(() => Account.boss.myBoss == null && Account.player.energy == 0));
        Assert.True(Game.WaitFor(() => UIStage.instance.BoxAward.gameObject.activeSelf, 90));
        Assert.Contains("BOA_Title: Attack reward", Game.Screen());
        // The list again: Ares, killed by Dario, gives this player its attack reward.
        long gold = Account.player.gold;
        Game.Run("click S_NO_BossBtnScript");
        Game.Run("wait 1");
        Game.Run("click S_BF_OtherBossItemScript 1");
        Game.Run("wait 1");
        Assert.Contains("BD_BossName: Ares      Lv.15", Game.Screen());
        Game.Run("click S_BD_FinishBtnScript");
        Assert.True(Game.WaitFor(() => !Account.boss.bossList.Exists(b => b.instId == 103)));
        Assert.Equal(gold + 2000, Account.player.gold);
        Assert.True(Game.WaitFor(() => GameData.instance.BossListDetail.BossList.Count == 1));
    }
}
