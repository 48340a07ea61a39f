/*
 * Runs the client's recharge, first-recharge reward, recharge activity, exchange and flash-sale
 * flows against the in-process GameServer, and checks both the client's PlayerInfo and the
 * server's account record after each step. ChannelCalls wraps Engine.JavaCall to log the calls
 * made to the payment channel, such as PurchaseGood and ConsumeGood, while still passing them on.
 * Pay marks an order as paid on the server and queues a signed record for the channel to return,
 * so only the next buy click completes a purchase. Each test logs in a fresh account and reaches
 * its panels through MainScreen, which closes the login notices first.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RechargeTests
{
	/// <summary>
	/// Player is the client's copy of the player and Account is the server's record, so a test can
	/// check that the two agree.
	/// </summary>
	static C_PlayerInfo Player => GameData.instance.PlayerInfo;

	static GameServer.Account Account(string name) => GameServer.Program.State.FindAccount(name);

	// The channel calls made while `run` runs, as "Method(args)"; `run` sees them as they come.
	static List<string> ChannelCalls(System.Action<List<string>> run)
	{
		List<string> calls = new List<string>();
		var channel = Engine.JavaCall;
		// The wrapper logs the call and then passes it to the previous handler, so the purchase
		// flow runs as it would without it; a call is logged as, for example, "ConsumeGood(1)".
		Engine.JavaCall = (c, m, a) => { calls.Add(m + "(" + string.Join(", ", a) + ")"); return channel(c, m, a); };
		try { run(calls); }
		finally { Engine.JavaCall = channel; }
		return calls;
	}

	/// <summary>
	/// The Num of every entry with this id is added up, so an item split over several entries is
	/// counted as one total, and an item the player lacks counts as 0.
	/// </summary>
	static int ItemNum(int id) => Player.Items.Items.Where(i => i.ItemID == id).Sum(i => i.Num);

	// The login's notices close first, when they are shown.
	static void MainScreen()
	{
		if (Game.Screen().Contains("OPN_NameLabel")) Game.Run("click M_OPN_CloseBtnScript");
		Game.Run("wait 0.5");
	}

	static void OpenChargePanel()
	{
		MainScreen();
		Game.Run("click M_Store_ChargeBtnScript");
		// The panel's first price label showing is the sign that the panel has loaded before any
		// buy button is clicked.
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("theChargePanel/priceLabels1: NT$ 150")), "charge panel");
	}

	// A Google Play purchase record as the channel signs it; the server's receipt check finds its order paid.
	static void Pay(string productId, string orderId)
	{
		GameServer.Handlers.PaidOrders.Add(orderId);
		// The payload "2|" + Player.ID has the same form as the one the client passes to
		// PurchaseGood in AnUnpaidPurchaseCreditsNothing.
		string signed = "{\"orderId\":\"" + orderId + "\",\"packageName\":\"test.package\",\"productId\":\"" + productId + "\",\"purchaseState\":0,\"developerPayload\":\"2|" + Player.ID + "\"}";
		ChannelActivity.PayNextPurchase(signed, "signature", "test.package", orderId, productId);
	}

	[Fact]
	public void AnUnpaidPurchaseCreditsNothing()
	{
		Game.LogInFresh("recharge");
		OpenChargePanel();
		// No Pay is queued, so the channel call is made but no paid purchase comes back.
		List<string> calls = ChannelCalls(_ => Game.Run("click M_ChargePanelBuyBtnScript 2"));
		Game.Run("wait 0.5");
		Assert.Contains("PurchaseGood(2, 2|" + Player.ID + ")", calls);
		// ConsumeGood is only called once a purchase has been credited, so it must be absent here.
		Assert.DoesNotContain(calls, c => c.StartsWith("ConsumeGood"));
		Assert.Equal(80, Player.Diamond);
		Assert.Equal(0, Player.totalRecharge);
		Assert.Equal(80, Account("recharge").player.diamond);
		Assert.Equal(0, Account("recharge").player.totalRecharge);
		Assert.Contains("MI_DiamondLabel: 80", Game.Screen());
	}

	[Fact]
	public void APaidOrderIsCreditedOnceAndItsRechargeEarnsTheFirstRechargeAndActivityRewards()
	{
		Game.LogInFresh("recharge2");
		OpenChargePanel();
		Pay("diamond_60", "GPA.0001");
		List<string> calls = ChannelCalls(made =>
		{
			Game.Run("click M_ChargePanelBuyBtnScript 1");
			// Diamonds go from the fresh account's 80 to 140 with diamond_60's 60.
			Assert.True(Game.WaitFor(() => Player.Diamond == 140), "credited");
			// The consume comes after the credit, so it is waited for inside run, while the
			// logging is still active.
			Assert.True(Game.WaitFor(() => made.Contains("ConsumeGood(1)")), "consumed");
		});
		Assert.Equal(50, Player.totalRecharge);
		Assert.Contains("ConsumeGood(1)", calls);
		// The same order again is not credited.
		Pay("diamond_60", "GPA.0001");
		Game.Run("click M_ChargePanelBuyBtnScript 1");
		Game.Run("wait 1");
		// The check is made on the server's record, which stays at 140 and 50 whatever the client
		// shows.
		Assert.Equal(140, Account("recharge2").player.diamond);
		Assert.Equal(50, Account("recharge2").player.totalRecharge);

		// First recharge: the "any recharge" tier is reached and claimed once.
		Game.Run("click M_FC_CloseBtnScript");
		Game.Run("wait 0.5");
		Game.Run("click M_MP_FirstrechargeBtnScript");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("theFirstChargePanel/recentChargeAmountLabel: 50")), "first recharge");
		int grass = ItemNum(1);
		Game.Run("click M_FirstCharge_ClaimRewardBtn");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("RA_Title: Recharge reward")), "claimed");
		// The first-recharge reward adds 100, taking diamonds from 140 to 240, plus 3 of item 1.
		Assert.Equal(240, Player.Diamond);
		Assert.Equal(grass + 3, ItemNum(1));
		Assert.Contains(1, Player.rechargeRecordsList);
		Assert.False(UIMain.instance.theFirstChargePanel.claimRewardBtn.activeSelf);
		Game.Run("click M_RA_CloseBtnScript");

		// The recharge activity counted the 50: its first reward is claimed, the second not reached.
		Game.Run("click M_FC_CloseBtnScript");
		Game.Run("wait 0.5");
		Game.Run("click M_MP_LTA_RechargeBtnScript");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("rechargeThresholdLabel:  (50/50)")), "recharge activity");
		int bigGrass = ItemNum(2);
		Game.Run("click M_TLA_RechargeItemClaimRewardBtnScript 1");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("RA_Title: Reward")), "activity reward");
		// The activity's first reward adds 50, from 240 to 290.
		Assert.Equal(290, Player.Diamond);
		Assert.Equal(bigGrass + 1, ItemNum(2));
		Game.Run("click M_RA_CloseBtnScript");
		Game.Run("click M_FC_CloseBtnScript");
	}

	[Fact]
	public void AGuestBindsBeforePaying()
	{
		ChannelActivity.type = "0";
		try
		{
			Game.LogInFresh("recharge3");
			OpenChargePanel();
			Game.Run("click M_ChargePanelBuyBtnScript 1");
			Assert.Contains("GC_MessageLabel: Bind your account to keep your progress?", Game.Screen());
			Game.Run("click M_GC_ConfirmBtnScript");
			Assert.True(Game.WaitFor(() => !GameMain.instance.CheckShowBind()), "bound");
			Game.Run("click M_ChargePanelBuyBtnScript 1");
			Game.Run("wait 0.5");
			// The buy after binding has no Pay queued, so the account keeps 80.
			Assert.Equal(80, Account("recharge3").player.diamond);
			Assert.Equal(0, Player.totalRecharge);
		}
		finally
		{
			// The channel type is reset even when the test fails, because the other tests expect
			// the default type "1".
			ChannelActivity.type = "1";
		}
	}

	[Fact]
	public void ExchangesAndFlashSalesTakeTheirPriceWithinTheirLimits()
	{
		Game.LogInFresh("recharge4");
		MainScreen();
		Game.Run("click M_MP_LTA_ExchangeBtnScript");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("exchangeItemLeftLabel: 3/3")), "exchange");
		int bigGrass = ItemNum(2), grass = ItemNum(1);
		Game.Run("click TLActivityExchangeItem 1");
		Assert.Contains("GC_MessageLabel: Exchange them for Big Grass?", Game.Screen());
		Game.Run("click M_GC_ConfirmBtnScript");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("exchangeItemLeftLabel: 2/3")), "exchanged");
		Assert.Equal(250, Player.Crystal);
		Assert.Equal(grass - 1, ItemNum(1));
		Assert.Equal(bigGrass + 1, ItemNum(2));
		Game.Run("click M_RA_CloseBtnScript");
		// The second exchange is used up: the client refuses it.
		Game.Run("click TLActivityExchangeItem 2");
		Assert.Contains("GA_MessageLabel: The exchange limit has been reached.", Game.Screen());
		Game.Run("click M_GA_ConfirmBtnScript");
		Game.Run("click M_FC_CloseBtnScript");
		Game.Run("wait 0.5");

		Game.Run("click M_MP_LTA_SecKillBtnScript");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("restNumLabel: 7/10")), "flash sale");
		Game.Run("click TLActivitySecKillItem 2");
		Assert.Contains("GA_MessageLabel: The sale has not started yet.", Game.Screen());
		Game.Run("click M_GA_ConfirmBtnScript");
		Game.Run("click TLActivitySecKillItem 1");
		Game.Run("click M_GC_ConfirmBtnScript");
		Assert.True(Game.WaitFor(() => Game.Screen().Contains("restNumLabel: 6/10")), "bought");
		// The flash sale takes 30 diamonds, from 80 to 50.
		Assert.Equal(50, Player.Diamond);
		// This is plus 2 because the exchange earlier in this test already added one of item 2 and
		// the flash sale adds another.
		Assert.Equal(bigGrass + 2, ItemNum(2));
		Game.Run("click M_RA_CloseBtnScript");
		// Bought once: the client refuses another.
		Game.Run("click TLActivitySecKillItem 1");
		Assert.Contains("GA_MessageLabel: You have already bought this.", Game.Screen());
		Game.Run("click M_GA_ConfirmBtnScript");
		Game.Run("click M_FC_CloseBtnScript");
	}
}
