using System.Collections.Generic;
using System.Linq;
using Xunit;

// The explore stages: chapter -> stage -> line-up -> the stage scene, its blocks and battles
// (BattleLogic on the client, the result recorded by the server), revive, give-up, recruit, back.
public class StageTests
{
    static GameServer.Account Account => GameServer.Program.State.FindAccount("stage");

    static lanmetia.StageStateBriefProto Brief => Account.player.stageState;

    // From the main screen into the chapter's N-th big stage's N-th stage with the N-th line-up.
    static void Enter(int bigStage, int level, int lineUp)
    {
        Game.LogInFresh("stage");
        Game.Run("click M_OPN_CloseBtnScript");
        Game.Run("wait 1");
        Game.Run("click M_ES_ExploreBtnScript");
        Game.Run("wait 1");
        Game.Run("click M_CS_BigStageBtnScript " + bigStage);
        Game.Run("wait 1");
        Game.Run("click M_SS_SelectLevelBtnScript " + level);
        Game.Run("click M_SS_SelectLineUpBtnScript " + lineUp);
        Game.Run("click M_SS_StartBtnScript");
        Assert.True(Game.WaitFor(() => SceneMain.instance.SceneType == SCENE_TYPE.StageScene && UIStage.instance != null, 30));
        Game.Run("wait 3");
    }

    // Go on to the next block (the step's confirmation, then the walk).
    static void Go()
    {
        Game.Run("click S_MA_GoBtnScript");
        Game.Run("click S_GC_ConfirmBtnScript");
    }

    [Fact]
    public void WonStageGoesThroughItsBlocksAndBattlesToTheEndAndBackToMainAndFightsTheSameFromTheSameSeed()
    {
        Enter(1, 1, 1);
        int stageId = GameData.instance.PlayerInfo.StageState.StageID;
        Assert.Equal(1, stageId);
        Assert.Equal(6, GameData.instance.PlayerInfo.StageState.Blocks.Count);
        int explored = GameData.instance.PlayerInfo.Stages.SmallStageExploreNum.GetValueOrDefault(1);
        int cards = GameData.instance.PlayerInfo.Cards.Cards.Count;

        Go();
        Assert.True(Game.WaitFor(() => Brief.currentBlockIndex == 1));
        Game.Run("wait 3");
        // Block 2 holds the stage's goblin: the battle runs to a win and the leader stands there.
        // Block 2 fields the stage's preview hero (SmallStageConfig.PreviewIcon: 1003).
        Assert.Equal(1003, GameData.instance.PlayerInfo.StageState.Blocks[2].EnemyID);
        Go();
        Assert.True(Game.WaitFor(() => Brief.currentBlockIndex == 2, 60));
        Assert.Contains(Brief.curHps.values, hp => hp.value > 0);
        long[] firstHps = Brief.curHps.values.Select(hp => hp.value).ToArray();
        Assert.True(Game.WaitFor(() => UIStage.instance.Normal_Part.activeSelf, 30));
        Game.Run("wait 2");
        Go();
        Assert.True(Game.WaitFor(() => Brief.currentBlockIndex == 3));
        Game.Run("wait 3");
        // The last enemy block drops its hero: recruiting it adds a card or fails.
        Go();
        Assert.True(Game.WaitFor(() => UIStage.instance.HeroRecruit.gameObject.activeSelf, 60));
        Assert.Contains("HR_Name: Goblin Raider", Game.Screen());
        Game.Run("click S_HR_RecruitBtnScript");
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("HR_NormalBtnName: Leave")));
        Assert.InRange(GameData.instance.PlayerInfo.Cards.Cards.Count, cards, cards + 1);
        Game.Run("click S_HR_RecruitBtnScript");
        Assert.True(Game.WaitFor(() => UIStage.instance.Normal_Part.activeSelf, 30));
        Game.Run("wait 2");
        // The end block: the stage is complete, explored once more, the next stage already open.
        Go();
        Assert.True(Game.WaitFor(() => GameData.instance.PlayerInfo.StageState.StageID == -1, 30));
        Assert.Null(Brief);
        Assert.Equal(explored + 1, Account.player.stages.stageIdExploreNum.Find(e => e.intValue1 == 1).intValue2);
        Game.Run("wait 2");
        Game.Run("click S_NO_ReturnBtnScript");
        Assert.True(Game.WaitFor(() => SceneMain.instance.SceneType == SCENE_TYPE.MainScene && UIMain.instance != null, 30));
        Game.Run("wait 2");
        Assert.Contains("SS_BarTips: Explored", Game.Screen());
        Assert.Equal(explored + 1, GameData.instance.PlayerInfo.Stages.SmallStageExploreNum[1]);
        // On the stage list, an own hero opened after an enemy's preview shows again whether it
        // can be traded.
        Game.Run("click M_SS_HeroIcon 7");
        Assert.Contains("HD_NameLabel: Goblin Raider", Game.Screen());
        Assert.False(UIMain.instance.popUpHeroDetailPanel.HD_Trade.gameObject.activeSelf);
        Game.Run("click M_HD_CloseBtnScript");
        Game.Run("wait 1");
        Game.Run("click M_SS_HeroIcon 1");
        Assert.Contains("HD_NameLabel: Athena", Game.Screen());
        Assert.True(UIMain.instance.popUpHeroDetailPanel.HD_Trade.gameObject.activeSelf);
        Game.Run("click M_HD_CloseBtnScript");
        Game.Run("wait 1");

        // The same block again, from the same seed and line-up: the battle ends the same.
        Game.Run("click M_SS_StartBtnScript");
        Assert.True(Game.WaitFor(() => SceneMain.instance.SceneType == SCENE_TYPE.StageScene && UIStage.instance != null, 30));
        Game.Run("wait 3");
        Go();
        Assert.True(Game.WaitFor(() => Brief.currentBlockIndex == 1));
        Game.Run("wait 3");
        Go();
        Assert.True(Game.WaitFor(() => Brief.currentBlockIndex == 2, 60));
        Assert.Equal(firstHps, Brief.curHps.values.Select(hp => hp.value).ToArray());
        Assert.True(Game.WaitFor(() => UIStage.instance.Normal_Part.activeSelf, 30));
        Game.Run("click S_NO_GiveUpBtnScript");
        Game.Run("click S_GC_ConfirmBtnScript");
        Assert.True(Game.WaitFor(() => SceneMain.instance.SceneType == SCENE_TYPE.MainScene && UIMain.instance != null, 30));
    }

    [Fact]
    public void LostBattleRevivesWithAFeatherAndWinsThenTheStageIsGivenUp()
    {
        // The second line-up (a level 5 and a level 3 hero) against stage 5's level 8 pair.
        Enter(2, 2, 2);
        Assert.Equal(5, Brief.stageId);
        Assert.Equal(2, Brief.formationId);
        Go();
        Assert.True(Game.WaitFor(() => Brief.currentBlockIndex == 1));
        Game.Run("wait 3");
        Go();
        Assert.True(Game.WaitFor(() => UIStage.instance.BattleRevive.gameObject.activeSelf, 90));
        Assert.Equal(1, Brief.currentBlockIndex);
        Assert.All(Brief.curHps.values, hp => Assert.Equal(0, hp.value));
        Assert.Contains("BRE_Num: 1", Game.Screen());
        // A Phoenix Feather revives the line-up for the same block, at full health. Giving up
        // (after a first "no") leaves the stage.
        Game.Run("click S_BRE_OKBtnScript");
        Assert.True(Game.WaitFor(() => GameData.instance.GetItemNum(ITEM_ID.Revive) == 0));
        Assert.True(Game.WaitFor(() => Brief.curHps.values.All(hp => hp.value == -1)));
        // The enemies fight on with the health they were left with: this time the line-up wins.
        Assert.True(Game.WaitFor(() => Brief.currentBlockIndex == 2, 90));
        Assert.True(Game.WaitFor(() => UIStage.instance.Normal_Part.activeSelf, 30));
        Game.Run("wait 3");
        Game.Run("click S_NO_GiveUpBtnScript");
        Assert.Contains("GC_Tips: Give up this stage?", Game.Screen());
        Game.Run("click S_GC_CancelBtnScript");
        Assert.NotNull(Brief);
        Game.Run("click S_NO_GiveUpBtnScript");
        Game.Run("click S_GC_ConfirmBtnScript");
        Assert.True(Game.WaitFor(() => SceneMain.instance.SceneType == SCENE_TYPE.MainScene && UIMain.instance != null, 30));
        Assert.Null(Brief);
        Assert.Equal(-1, GameData.instance.PlayerInfo.StageState.StageID);
    }

    [Fact]
    public void SkippedBattleInAnExploredStageWinsTheBlockWithTheLineUpAsItWas()
    {
        Enter(1, 1, 1);
        Go();
        Assert.True(Game.WaitFor(() => Brief.currentBlockIndex == 1));
        Game.Run("wait 3");
        Go();
        // Skip as soon as the fight runs (a tap before it does nothing): the server answers the
        // block as won, the line-up's health untouched (a fought battle reports what it lost).
        Assert.True(Game.WaitFor(() => UIStage.instance.SkipBattle.activeInHierarchy, 30));
        Assert.True(Game.WaitFor(() =>
        {
            Game.Run("click S_MF_SkipBattleBtnScript");
            return Brief.currentBlockIndex == 2;
        }, 10));
        Assert.All(Brief.curHps.values, hp => Assert.Equal(-1, hp.value));
        Assert.All(GameData.instance.PlayerInfo.StageState.CurHps, hp => Assert.Equal(-1, hp.Value));
        Assert.True(Game.WaitFor(() => UIStage.instance.Normal_Part.activeSelf, 15));
        Game.Run("click S_NO_GiveUpBtnScript");
        Game.Run("click S_GC_ConfirmBtnScript");
        Assert.True(Game.WaitFor(() => SceneMain.instance.SceneType == SCENE_TYPE.MainScene && UIMain.instance != null, 30));
    }
}
