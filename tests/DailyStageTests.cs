using System;
using Xunit;

// The daily stages: the Daily menu's options 1-4 -> the daily stage screen (line-up, difficulty)
// -> the attack -> the battle stage (BattleLogic on the client, the result recorded by the
// server) -> the reward -> back to the daily stage screen.
public class DailyStageTests
{
    static GameServer.Account Account(string name) => GameServer.Program.State.FindAccount(name);

    static lanmetia.DailyStageProto Daily(string name, int activity) => Account(name).player.stages.dailyStage.activity.Find(d => d.activityId == activity);

    static C_DailyStage ClientDaily(int activity) => GameData.instance.PlayerInfo.Stages.DailyStageInfo.DailyStageList.Find(d => d.ActivityID == activity);

    // A copy of the test account that has opened stages 6 and 7 (what the gold and training
    // trials wait for), changed by `setup`, on the main screen.
    static void LogIn(string name, Action<lanmetia.EnterGameCharProto> setup)
    {
        Game.Boot();
        if (Account(name) == null)
        {
            GameServer.Account copy = GameServer.State.Load(GameServer.Program.StateFile).FindAccount("tester");
            copy.userId = name;
            copy.player.stages.openedStageList.values.AddRange(new[] { 6, 7 });
            setup(copy.player);
            GameServer.Program.State.Data.accounts.Add(copy);
        }
        Game.LogInFresh(name);
    }

    static void Open(int option)
    {
        Game.Run("click M_FO_DailyBtnScript");
        Game.Run("click M_SO_OperateBtnScript " + option);
        Game.Run("wait 1");
    }

    // The battle runs to its reward; closing the reward leads back to the daily stage screen.
    static void FightAndTakeReward()
    {
        Assert.True(Game.WaitFor(() => SceneMain.instance.SceneType == SCENE_TYPE.StageScene && UIStage.instance != null, 30));
        Assert.True(Game.WaitFor(() => UIStage.instance.BoxAward.gameObject.activeSelf, 120));
        Assert.Contains("BoxAward/BOA_GeneralItem/amountLabel: 500", Game.Screen());
        for (int i = 0; i < 5 && SceneMain.instance.SceneType == SCENE_TYPE.StageScene; i++)
        {
            Game.Run("click S_BOA_CloseBtnScript");
            Game.Run("wait 1");
        }
        Assert.True(Game.WaitFor(() => SceneMain.instance.SceneType == SCENE_TYPE.MainScene && UIMain.instance != null, 30));
        Game.Run("wait 1");
    }

    [Fact]
    public void GoldTrialIsWonAndRewardedThenWaitsForItsNextAttack()
    {
        LogIn("dailystage", p => { });
        Open(1);
        string screen = Game.Screen();
        Assert.Contains("DS_DailyStage/Title: Gold Trial", screen);
        Assert.Contains("DS_DailyStage/AttackTimes: Attacks left:  3/3", screen);
        Assert.Contains("DS_DailyStage/StartTips: Ready to attack", screen);
        long gold = GameData.instance.PlayerInfo.Gold;
        Game.Run("click M_DS_SelectLevelBtnScript 1");
        Game.Run("click M_DS_StartBtnScript");
        FightAndTakeReward();
        // The award of stage 2001 (500 gold, 10 crystal, 2 small grass); a try is used, the wait
        // starts; difficulty 1 was not the highest open one (2), so none opens.
        Assert.Equal(gold + 500, GameData.instance.PlayerInfo.Gold);
        Assert.Equal(2, Daily("dailystage", 1).leftNum);
        Assert.True(Daily("dailystage", 1).nextAttackTime > GameServer.State.Now() + 590000);
        Assert.Equal(2, Daily("dailystage", 1).openedDifficulty);
        screen = Game.Screen();
        Assert.Contains("DS_DailyStage/AttackTimes: Attacks left:  2/3", screen);
        Assert.Contains("DS_DailyStage/StartTips: 09:", screen);
        Assert.Equal(2, ClientDaily(1).OpenedDifficulty);
    }

    // A trial not yet unlocked names the stage to clear; during the wait, with less than 10
    // stamina, the grass dialog opens and the small grass chosen pays for the attack; winning the
    // table's last difficulty (3) opens no fourth (the client's own count would, the server's
    // difficulty change sets it back).
    [Fact]
    public void LockedTrialAlertsAndDuringTheWaitGrassPaysForTheAttack()
    {
        LogIn("dailystagerules", p =>
        {
            p.stamina = 5;
            lanmetia.DailyStageProto training = p.stages.dailyStage.activity.Find(d => d.activityId == 2);
            training.nextAttackTime = GameServer.State.Now() + 600000;
            training.openedDifficulty = 3;
        });
        Open(3);
        Assert.Contains("GA_MessageLabel: Clear chapter 2, stage Ember Gate to unlock this.", Game.Screen());
        Game.Run("click M_GA_ConfirmBtnScript");
        Game.Run("wait 1");

        Open(2);
        Assert.Contains("DS_DailyStage/Title: Training Trial", Game.Screen());
        Game.Run("click M_DS_StartBtnScript");
        Assert.Contains("GC_MessageLabel: Use 10 stamina to attack again now? Stamina: 5", Game.Screen());
        Game.Run("click M_GC_ConfirmBtnScript");
        Assert.True(Game.WaitFor(() => UIMain.instance.UseGrass.gameObject.activeSelf));
        Assert.Contains("UseGrass/UG_SmallNum: 5", Game.Screen());
        Game.Run("click M_UG_UseBtnScript 1");
        FightAndTakeReward();
        Assert.Equal(5, Account("dailystagerules").player.stamina);
        // 5 small grass, one used for the attack, two won.
        Assert.Equal(6, GameData.instance.GetItemNum(ITEM_ID.Small_Grass));
        Assert.Equal(1, Daily("dailystagerules", 2).leftNum);
        Assert.Equal(3, Daily("dailystagerules", 2).openedDifficulty);
        Assert.Equal(3, ClientDaily(2).OpenedDifficulty);
        Assert.Contains("DS_DailyStage/AttackTimes: Attacks left:  1/3", Game.Screen());
    }
}
