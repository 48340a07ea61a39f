/*
 * Drives the store and the shops from the main screen against the game server, whose state the
 * tests read and edit directly: card bags drawn with diamonds or tickets, items bought, too few
 * diamonds caught on the client or refused by the server, and the secret shop with its refresh and
 * the Big Grass bought for the training trial. Each test uses its own account, so one test's
 * spending doesn't change another's balance. The trial accounts are copies of the saved tester
 * account, adjusted before their first login.
 */
using System.Linq;
using Xunit;

public class StoreTests
{
	/// <summary>
	/// A drawn card's ItemID must be in the list for the bag it came from.
	/// </summary>
	static readonly int[] HeroBag = { 2001, 2002, 3001, 5101, 5201 }, BronzeBag = { 1001, 1002, 1003, 1004, 2001, 2002 };

	static C_PlayerInfo Player => GameData.instance.PlayerInfo;

	/// <summary>
	/// Sums Num over every stack with that id, so split stacks count together and an item not held
	/// gives 0.
	/// </summary>
	static int ItemNum(int id) => Player.Items.Items.Where(i => i.ItemID == id).Sum(i => i.Num);

	static void OpenStore()
	{
		Game.Run("click M_FO_StoreBtnScript");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("ItemName: Legend Bag")), "store");
	}

	[Fact]
	public void DrawingFromACardBagForDiamondsAddsADrawnHeroOfTheBag()
	{
		Game.LogInFresh("store");
		OpenStore();
		int cards = Player.Cards.Cards.Count;
		Game.Run("click M_Store_ItemBtnScript 2");
		Assert.Contains("StoreDetailForCard/itemNameLabel: Hero Bag", Game.Screen());
		Game.Run("click M_SD_BuyBtnScript 1");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("SCD_HeroDetailPanel/nameLabel")), "drawn hero");
		Assert.Equal(50, Player.Diamond);
		Assert.Equal(cards + 1, Player.Cards.Cards.Count);
		// Takes the new card as the last one, so the card must be appended to the end of the list.
		C_Card drawn = Player.Cards.Cards.Last();
		Assert.Contains(drawn.ItemID, HeroBag);
		Assert.Contains("SCD_HeroDetailPanel/nameLabel: " + HeroConfig.HeroDict[drawn.ItemID].Name, Game.Screen());
		Game.Run("click M_SCD_BackBtnScript");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("Store_DiamondNumLabel: 50")), "back in the store");

		// Three tickets, not skipped: each rotation step's clip event lights the next card, the
		// last one opens the browse panel.
		Game.Run("click M_Store_ItemBtnScript 1");
		// The skip button exists only while the draw animation runs; once the detail panel shows,
		// it must be gone and the first three card slots lit.
		Game.Run("click M_SD_BuyBtnScript 2");
		Assert.True(Game.WaitFor(() => UnityEngine.Object.FindObjectsOfType(typeof(M_SCD_SkipAnimationBtn)).Length > 0), "skip button");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("SCD_HeroDetailPanel/nameLabel")), "drawn heroes");
		Assert.Empty(UnityEngine.Object.FindObjectsOfType(typeof(M_SCD_SkipAnimationBtn)));
		Assert.All(UIMain.instance.theCardDrawedAnimManager.cardDrawedPosiList.Take(3), slot => Assert.True(slot.activeSelf));
		Game.Run("click M_SCD_BackBtnScript");
	}

	[Fact]
	public void TicketsDrawAsManyAsOwnedAndItemsAreBoughtWhileDiamondsLast()
	{
		Game.LogInFresh("store2");
		OpenStore();
		int cards = Player.Cards.Cards.Count;
		// Three tickets: the multi-draw takes all three, then the draw-again buttons stay hidden.
		Game.Run("click M_Store_ItemBtnScript 1");
		// The multi-draw button is sized to the tickets held, here three.
		Assert.Contains("buyButton2AmountLabel: Draw 3", Game.Screen());
		Game.Run("click M_SD_BuyBtnScript 2");
		Assert.True(Game.WaitFor(() => UnityEngine.Object.FindObjectsOfType(typeof(M_SCD_SkipAnimationBtn)).Length > 0), "skip button");
		Game.Run("click M_SCD_SkipAnimationBtn");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("SCD_HeroDetailPanel/nameLabel")), "drawn heroes");
		// Item 12 is the tickets: all three are spent.
		Assert.Equal(0, ItemNum(12));
		Assert.Equal(cards + 3, Player.Cards.Cards.Count);
		Assert.All(Player.Cards.Cards.Skip(cards), c => Assert.Contains(c.ItemID, BronzeBag));
		// With no tickets left, no draw-again button is created.
		Assert.Empty(UnityEngine.Object.FindObjectsOfType(typeof(M_SCD_AnotherDrawBtnScript)));
		Game.Run("click M_SCD_BackBtnScript");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("CoinNumLabel: Owned: 0")), "back in the store");

		// Items: one Small Grass for 20 of the 80 diamonds.
		Game.Run("click M_Store_GetItemsBtnScript");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("ItemName: Small Grass")), "item list");
		int grass = ItemNum(1);
		Game.Run("click M_Store_ItemItemBtnScript 1");
		Game.Run("click M_SD_BuyBtnScript 1");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("GA_MessageLabel: Purchase complete")), "bought");
		// 80 - 20 = 60 diamonds.
		Assert.Equal(60, Player.Diamond);
		Assert.Equal(grass + 1, ItemNum(1));
		Game.Run("click M_GA_ConfirmBtnScript");
		// Five for 90 is more than the 60 left: the client offers a recharge and sends nothing.
		Game.Run("click M_SD_BuyBtnScript 2");
		Assert.Contains("GC_MessageLabel: Not enough diamonds. Recharge now?", Game.Screen());
		Game.Run("click M_GC_CancelBtnScript");
		// Spent elsewhere meanwhile: the server refuses the draw with NOT_ENOUGH_DIAMOND.
		GameServer.Program.State.FindAccount("store2").player.diamond = 10;
		Game.Run("click M_Store_GetCardBagBtnScript");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("ItemName: Hero Bag")), "card bags");
		cards = Player.Cards.Cards.Count;
		Game.Run("click M_Store_ItemBtnScript 2");
		Game.Run("click M_SD_BuyBtnScript 1");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("GA_MessageLabel: Not enough diamonds.")), "refused");
		Assert.Equal(cards, Player.Cards.Cards.Count);
		Game.Run("click M_GA_ConfirmBtnScript");
	}

	// The secret shop opens once stage 8 is cleared; the training trial (stage 7) waits for its
	// next attack, with 5 stamina, no Big Grass and the diamonds given.
	static void LogInWithTheTrialWaiting(string account, int diamond)
	{
		Game.Boot();
		// The copy is added to the server's accounts, so later calls in the same process skip this
		// and only log in.
		if (GameServer.Program.State.FindAccount(account) == null)
		{
			// Loading the state file again gives a separate tester account to change, leaving the
			// live tester account as it is.
			GameServer.Account copy = GameServer.State.Load(GameServer.Program.StateFile).FindAccount("tester");
			copy.userId = account;
			copy.player.stages.openedStageList.values.AddRange(new[] { 6, 7, 8 });
			copy.player.stamina = 5;
			copy.player.diamond = diamond;
			// Activity 2, the training trial, gets a next attack time ahead of now, so an attack
			// falls during its wait.
			copy.player.stages.dailyStage.activity.Find(d => d.activityId == 2).nextAttackTime = GameServer.State.Now() + 600000;
			// Item 2 is the Big Grass: with none held, choosing it leads to the diamond panel.
			copy.player.items.items.RemoveAll(i => i.id == 2);
			GameServer.Program.State.Data.accounts.Add(copy);
		}
		Game.LogInFresh(account);
	}

	// Attacking the trial during its wait, the Big Grass is chosen but none is held: the diamond
	// panel's confirm buys one.
	static void BuyBigGrassForTheTrial()
	{
		Game.Run("click M_FO_DailyBtnScript");
		// Operate button 2 opens the daily stage; button 5 opens the secret shop.
		Game.Run("click M_SO_OperateBtnScript 2");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("DS_DailyStage/Title: Training Trial")), "daily stage");
		Game.Run("click M_DS_StartBtnScript");
		Game.Run("click M_GC_ConfirmBtnScript");
		Assert.True(Game.WaitFor(() => UIMain.instance.UseGrass.gameObject.activeSelf), "grass");
		// Use button 2 chooses the Big Grass.
		Game.Run("click M_UG_UseBtnScript 2");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("UD_Tips: Use Big Grass? Buy one for 50 diamonds if you have no Big Grass.")), "diamond panel");
		Game.Run("click M_UD_ConfirmBtnScript");
	}

	[Fact]
	public void TooFewDiamondsOfferARechargeOverTheBlockedScreen()
	{
		// 30 diamonds is less than the 50 for a Big Grass: the recharge offer shows over the
		// blocking collider, and neither the client's nor the server's balance changes.
		LogInWithTheTrialWaiting("store4", 30);
		BuyBigGrassForTheTrial();
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("GC_MessageLabel: Not enough diamonds. Recharge now?")), "recharge offer");
		Assert.True(UIMain.instance.GC_Collider.activeSelf);
		Game.Run("click M_GC_CancelBtnScript");
		Assert.Equal(30, Player.Diamond);
		Assert.Equal(30, GameServer.Program.State.FindAccount("store4").player.diamond);
	}

	[Fact]
	public void TheSecretShopSellsAGoodOnceAndRefreshesAndTheExchangeBuysTheMissingGrass()
	{
		LogInWithTheTrialWaiting("store3", 80);
		Game.Run("click M_FO_DailyBtnScript");
		Game.Run("click M_SO_OperateBtnScript 5");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("theSecretShopPanel/refreshCostLabel: 10")), "secret shop");
		// A good priced in gold is chosen so that the price read from its label comes off Gold,
		// leaving the diamonds for the refresh check.
		SecretShopItem good = UIMain.instance.theSecretShopPanel.secretShopItems.First(g => g.currencySprite.spriteName == "Gold");
		long gold = Player.Gold;
		int price = int.Parse(good.currencyNumLabel.text);
		good.buyButtonScript.SendMessage("OnClick");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("RA_Title: Purchase complete")), "bought");
		Assert.Equal(gold - price, Player.Gold);
		Assert.True(good.soldOutMark.activeSelf);
		Assert.False(good.buyButtonBC.enabled);

		Game.Run("click M_SecretShopRefreshBtnScript");
		// The refresh costs 10 diamonds: 80 - 10 = 70.
		Assert.True(Game.WaitFor(() => Player.Diamond == 70), "refreshed");
		Assert.True(Game.WaitFor(() => UIMain.instance.theSecretShopPanel.secretShopItems.All(g => !g.soldOutMark.activeSelf)), "new goods");

		// The exchange: the diamond panel buys the Big Grass (50 diamonds) and its use pays for
		// the attack.
		BuyBigGrassForTheTrial();
		Assert.True(Game.WaitFor(() => SceneMain.instance.SceneType == SCENE_TYPE.StageScene), "attack");
		// 70 - 50 = 20 diamonds; the bought grass is used at once, so none is held, and stamina
		// stays at 5 because the grass pays for the attack.
		Assert.Equal(20, Player.Diamond);
		Assert.Equal(20, GameServer.Program.State.FindAccount("store3").player.diamond);
		Assert.Equal(0, ItemNum(2));
		Assert.Equal(5, GameServer.Program.State.FindAccount("store3").player.stamina);
	}
}
