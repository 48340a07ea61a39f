using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class HeroesTests
{
    static bool funded;

    // The tester's copy, with the crystal and diamonds that a normal and a forced training cost.
    static void LogInWithFunds()
    {
        Game.LogInFresh("heroes");
        if (funded) return;
        funded = true;
        ServerPlayer("heroes").crystal = 5000;
        ServerPlayer("heroes").diamond = 300;
        Game.ToStartScreen("heroes");
        Game.LogIn("heroes");
    }

    static lanmetia.EnterGameCharProto ServerPlayer(string account) => GameServer.Program.State.FindAccount(account).player;

    static lanmetia.CardProto ServerCard(string account, int instId) => ServerPlayer(account).cards.cards.Find(c => c.instId == instId);

    static C_Card Card(int instId) => GameData.instance.PlayerInfo.Cards.Cards.Find(c => c.InstanceID == instId);

    // The N (1 = first) that `click SCRIPT N` needs for the icon of that card.
    static int Icon<T>(Func<T, int> instanceId, int id) where T : UnityEngine.Object =>
        Array.FindIndex(UnityEngine.Object.FindObjectsOfType(typeof(T)), o => instanceId((T)o) == id) + 1;

    // One of the hero menu's screens (operateID: 1 view, 2 awaken, 3 train, 4 line-up, 5 free).
    static void Open(int operateId, UnityEngine.Component part)
    {
        Game.Run("click M_FO_HeroBtnScript");
        Game.Run("click M_SO_OperateBtnScript " + operateId);
        Assert.True(Game.WaitFor(() => part.gameObject.activeSelf, 3));
    }

    static void Back(string backButton, UnityEngine.Component part)
    {
        Game.Run("click " + backButton);
        Assert.True(Game.WaitFor(() => !part.gameObject.activeSelf, 3));
    }

    static void Pick(int instId, UnityEngine.Component next)
    {
        Game.Run("click M_HS_HeroIconScript " + Icon<M_HS_HeroIconScript>(s => s.instanceID, instId));
        Assert.True(Game.WaitFor(() => next.gameObject.activeSelf, 3));
    }

    [Fact]
    public void HeroesAreViewedTrainedAwakenedFreedAndLinedUp()
    {
        LogInWithFunds();
        UIMain ui = UIMain.instance;

        // The catalogue's hero shows no trade state; an own hero opened after it shows its own.
        Open(6, ui.HI_LeftPart);
        Game.Run("click M_HI_HeroIconScript");
        Assert.True(Game.WaitFor(() => ui.HD_LeftPart.gameObject.activeSelf, 3));
        Assert.False(ui.HD_Trade.gameObject.activeSelf);
        Game.Run("click M_HD_BackBtnScript");
        Assert.True(Game.WaitFor(() => ui.HI_LeftPart.gameObject.activeSelf, 3));
        Back("M_HI_BackBtnScript", ui.HI_LeftPart);

        // The list holds every card; Shield Captain's detail.
        Open(1, ui.HS_LeftPart);
        Assert.Equal(7, UnityEngine.Object.FindObjectsOfType(typeof(M_HS_HeroIconScript)).Length);
        Assert.Contains("HS_ShowNumLabelInNormalShowNumRoot: 7/60", Game.Screen());
        Pick(2, ui.HD_LeftPart);
        string screen = Game.Screen();
        Assert.Contains("HD_NameLabel: Shield Captain", screen);
        Assert.Contains("HD_LevelLabel: 8/20", screen);
        Assert.True(ui.HD_Trade.gameObject.activeSelf);
        Game.Run("click M_HD_BackBtnScript");
        Assert.True(Game.WaitFor(() => ui.HS_LeftPart.gameObject.activeSelf, 3));
        Back("M_HS_BackBtnScript", ui.HS_LeftPart);

        // Athena: a normal training for 1000 crystal, a forced one for 100 diamonds; the trained
        // values are the server's, and the screen shows them when the hero is opened again.
        Open(3, ui.HS_LeftPart);
        Pick(1, ui.HT_LeftPart);
        Game.Run("click M_HT_NormalTrainBtnScript");
        Assert.True(Game.WaitFor(() => GameData.instance.PlayerInfo.Crystal == 4000, 3));
        Game.Run("click M_HT_ForceTrainBtnScript");
        Assert.True(Game.WaitFor(() => GameData.instance.PlayerInfo.Diamond == 200, 3));
        lanmetia.CardProto trained = ServerCard("heroes", 1);
        Assert.True(Game.WaitFor(() => Card(1).ATKTrain == trained.ATKTrain && Card(1).HPTrain == trained.HPTrain, 3));
        Assert.True(trained.ATKTrain + trained.DEFTrain + trained.AGITrain + trained.MIGTrain + trained.HPTrain > 0);
        Assert.Equal((4000, 200), (ServerPlayer("heroes").crystal, ServerPlayer("heroes").diamond));
        Game.Run("click M_HT_BackBtnScript");
        Assert.True(Game.WaitFor(() => ui.HS_LeftPart.gameObject.activeSelf, 3));
        Pick(1, ui.HT_LeftPart);
        screen = Game.Screen();
        Assert.Contains("HT_AtkLabel: " + trained.ATKTrain + "/", screen);
        Assert.Contains("MI_CrystalLabel: 4000", screen);
        Assert.Contains("MI_DiamondLabel: 200", screen);
        Game.Run("click M_HT_BackBtnScript");
        Assert.True(Game.WaitFor(() => ui.HS_LeftPart.gameObject.activeSelf, 3));
        Back("M_HS_BackBtnScript", ui.HS_LeftPart);

        // Militia Swordsman (5) awakens with its spare copy (7) for the star's 1000 gold.
        Open(2, ui.HS_LeftPart);
        Assert.Contains("HS_ShowNumLabel: 7/60", Game.Screen());
        Pick(5, ui.HA_LeftPart);
        Game.Run("click M_HA_QuickSelectAwakeBtnScript");
        Game.Run("click M_HA_AwakeBtnScript");
        Assert.True(Game.WaitFor(() => Card(5).AwakeTime == 1, 3));
        Assert.Null(Card(7));
        Assert.Null(ServerCard("heroes", 7));
        Assert.Equal(124000, GameData.instance.PlayerInfo.Gold);
        Assert.Contains("HA_AwakeTimes: 1/1", Game.Screen());
        Game.Run("click M_HA_BackBtnScript");
        Assert.True(Game.WaitFor(() => ui.HS_LeftPart.gameObject.activeSelf, 3));
        Back("M_HS_BackBtnScript", ui.HS_LeftPart);

        // Apprentice Mage (6, level 1) is freed for 100 gold and leaves the list. The awakened
        // Swordsman stands in a line-up, so no hero is counted as ready for the perfect release.
        Open(5, ui.HF_LeftPart);
        Assert.False(ui.HF_AlertOnPerfectFree.activeSelf);
        Game.Run("click M_HF_HeroIconScript " + Icon<M_HF_HeroIconScript>(s => s.instanceID, 6));
        Game.Run("click M_HF_ConfirmBtnScript");
        Game.Run("click M_GC_ConfirmBtnScript");
        Assert.True(Game.WaitFor(() => Card(6) == null, 3));
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("RA_Num: ×100"), 3));
        Assert.Equal(124100, GameData.instance.PlayerInfo.Gold);
        Assert.Null(ServerCard("heroes", 6));
        Assert.Equal(0, Icon<M_HF_HeroIconScript>(s => s.instanceID, 6));
        screen = Game.Screen();
        Assert.Contains("MI_GoldLabel: 124100", screen);
        Game.Run("click M_RA_CloseBtnScript");
        Back("M_HF_BackBtnScript", ui.HF_LeftPart);

        // The second line-up: its first two places exchange (what a drag from one model to the
        // other does), then the reset empties it; a tap on the first place (what the 3D tap calls)
        // opens the list with the blank icon first: Forest Archer (4) fills the place and the
        // blank icon empties it again. The server keeps each change.
        Open(4, ui.HL_LeftPart);
        Game.Run("send UIPopupList Select 1");
        ui.Input_LineupExchangeResponse(0, 1);
        C_Formation second = GameData.instance.PlayerInfo.Formations.Formations[1];
        Assert.Equal(new[] { (0, 5L), (1, 4L) }, second.SlotCards.Select(s => (s.ID, s.Value)));
        List<lanmetia.VariableValueProto> slots() => ServerPlayer("heroes").formations.formations[1].slotCards.values;
        Assert.True(Game.WaitFor(() => slots().Exists(s => s.id == 0 && s.value == 5) && slots().Exists(s => s.id == 1 && s.value == 4), 3));
        Game.Run("click M_HL_ResetBtnScript");
        Assert.Empty(second.SlotCards);
        Assert.True(Game.WaitFor(() => slots().Count == 0, 3));
        Game.Run("send UIMain Input_LineupChangeHeroResponse 0");
        Assert.True(Game.WaitFor(() => ui.HS_LeftPart.gameObject.activeSelf, 3));
        Pick(4, ui.HL_LeftPart);
        Assert.Equal(new[] { (0, 4L) }, second.SlotCards.Select(s => (s.ID, s.Value)));
        Assert.True(Game.WaitFor(() => slots().Exists(s => s.id == 0 && s.value == 4), 3));
        Game.Run("send UIMain Input_LineupChangeHeroResponse 0");
        Assert.True(Game.WaitFor(() => ui.HS_LeftPart.gameObject.activeSelf, 3));
        Assert.Equal((-1, "border_remove"), (Shown()[0].instanceID, Shown()[0].HeroStar.spriteName));
        Assert.Contains("HS_ShowNumLabelInNormalShowNumRoot: 6/60", Game.Screen());
        Pick(-1, ui.HL_LeftPart);
        Assert.Empty(second.SlotCards);
        Assert.True(Game.WaitFor(() => slots().Count == 0, 3));
        Back("M_HL_BackBtnScript", ui.HL_LeftPart);
    }

    // The list's order as shown: by rows, left to right.
    static List<M_HS_HeroIconScript> Shown() =>
        UnityEngine.Object.FindObjectsOfType(typeof(M_HS_HeroIconScript)).Cast<M_HS_HeroIconScript>()
            .OrderBy(i => -Math.Round(i.transform.localPosition.y)).ThenBy(i => i.transform.localPosition.x).ToList();

    [Fact]
    public void SortButtonsOrderTheListWithinItsGroups()
    {
        LogInWithFunds();
        UIMain ui = UIMain.instance;
        Open(1, ui.HS_LeftPart);
        HashSet<int> lined = new HashSet<int>(GameData.instance.PlayerInfo.Formations.Formations.SelectMany(f => f.SlotCards).Select(s => (int)s.Value));

        // Each sort key, read from the card as the chooser names it; heroes in a line-up come first.
        void Check(int choice, Func<C_Card, int> key, bool down)
        {
            Game.Run("send UIPopupList Select " + choice);
            Game.Run("wait 0.3");
            List<M_HS_HeroIconScript> shown = Shown();
            Assert.Equal(GameData.instance.PlayerInfo.Cards.Cards.Count, shown.Count);
            List<C_Card> cards = shown.Select(i => Card(i.instanceID)).ToList();
            int lineUp = cards.Count(c => lined.Contains(c.InstanceID));
            Assert.All(cards.Take(lineUp), c => Assert.Contains(c.InstanceID, lined));
            foreach (List<C_Card> group in new[] { cards.Take(lineUp).ToList(), cards.Skip(lineUp).ToList() })
                for (int i = 1; i < group.Count; i++)
                    Assert.True(down ? key(group[i - 1]) >= key(group[i]) : key(group[i - 1]) <= key(group[i]), "choice " + choice);
        }
        Func<C_Card, int> star = c => HeroConfig.HeroDict[c.ItemID].Star;
        Check(1, c => c.Level, true);
        Check(0, star, true);
        Check(2, c => c.InstanceID, true);
        Check(3, c => (int)DataProcessing.GetFinalHeroATK(c, GameData.instance.MasterProperty), true);
        Assert.Contains("HeroValue: " + DataProcessing.GetFinalHeroATK(Card(1), GameData.instance.MasterProperty), Game.Screen());
        Game.Run("click M_HS_UpDownBtnScript");
        Check(1, c => c.Level, false);
        Assert.Contains("HS_UpDownLabel: Ascending", Game.Screen());
        Game.Run("click M_HS_UpDownBtnScript");
        Back("M_HS_BackBtnScript", ui.HS_LeftPart);
    }

    [Fact]
    public void TrainAwakenAndFreeRefuseWhatTheirCodeChecks()
    {
        Game.LogInFresh("heroes-checks");
        UIMain ui = UIMain.instance;

        // 350 crystal and 80 diamonds pay for no training: nothing is asked of the server.
        Open(3, ui.HS_LeftPart);
        Pick(1, ui.HT_LeftPart);
        Game.Run("click M_HT_NormalTrainBtnScript");
        Assert.Contains("GA_MessageLabel: Not enough crystals or diamonds.", Game.Screen());
        Game.Run("click M_GA_ConfirmBtnScript");
        Game.Run("click M_HT_ForceTrainBtnScript");
        Assert.Contains("GA_MessageLabel: Not enough crystals or diamonds.", Game.Screen());
        Game.Run("click M_GA_ConfirmBtnScript");
        Game.Run("wait 0.3");
        Assert.Equal((350, 80), (ServerPlayer("heroes-checks").crystal, ServerPlayer("heroes-checks").diamond));
        Assert.Equal(0, Card(1).ATKTrain + Card(1).HPTrain);
        Game.Run("click M_HT_BackBtnScript");
        Assert.True(Game.WaitFor(() => ui.HS_LeftPart.gameObject.activeSelf, 3));
        Back("M_HS_BackBtnScript", ui.HS_LeftPart);

        // Awakening with no hero offered.
        Open(2, ui.HS_LeftPart);
        Pick(5, ui.HA_LeftPart);
        Game.Run("click M_HA_AwakeBtnScript");
        Assert.Contains("GA_MessageLabel: Choose a hero to offer first.", Game.Screen());
        Game.Run("click M_GA_ConfirmBtnScript");
        Assert.Equal(0, Card(5).AwakeTime);
        Game.Run("click M_HA_BackBtnScript");
        Assert.True(Game.WaitFor(() => ui.HS_LeftPart.gameObject.activeSelf, 3));

        // The quick awakening takes the spare copy in no line-up (7) for Militia Swordsman (5);
        // then no hero has a spare copy left.
        Game.Run("click M_HS_QuickAwakeBtnScript");
        Game.Run("click M_GC_ConfirmBtnScript");
        Assert.True(Game.WaitFor(() => Card(7) == null, 3));
        Assert.Equal(1, Card(5).AwakeTime);
        Assert.Equal(1, ServerCard("heroes-checks", 5).awakeTime);
        Assert.Equal(124000, GameData.instance.PlayerInfo.Gold);
        Game.Run("click M_GA_ConfirmBtnScript");
        Game.Run("click M_HS_QuickAwakeBtnScript");
        Assert.Contains("GA_MessageLabel: No hero has a spare copy to awaken it with.", Game.Screen());
        Game.Run("click M_GA_ConfirmBtnScript");
        Back("M_HS_BackBtnScript", ui.HS_LeftPart);

        // A hero in a line-up cannot be chosen to free, and nothing chosen frees nothing (the
        // normal mode lists the 5 heroes not fully awake).
        Open(5, ui.HF_LeftPart);
        Game.Run("click M_HF_HeroIconScript " + Icon<M_HF_HeroIconScript>(s => s.instanceID, 1));
        Assert.Contains("HF_SelectedNumLabelInNormalMode: 0/5", Game.Screen());
        Game.Run("click M_HF_ConfirmBtnScript");
        Assert.False(ui.GameConfirm.activeSelf);
        Assert.NotNull(Card(1));
        Back("M_HF_BackBtnScript", ui.HF_LeftPart);
    }
}
