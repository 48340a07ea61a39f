/*
 * Exercises the client's trading screen: opening and taking down the player's own stall, buying
 * other players' orders, price and hero checks, paged hero searches and a search that finds
 * nothing. The helpers chain clicks through panels in a fixed order and wait on panel visibility
 * or label text before each next step. Card reads the client's owned cards, while the server
 * account and market lists are checked after each change.
 */
using System;
using System.Linq;
using Xunit;

public class MarketTests
{
    // Social, then its third button (trade): the player's stall slots.
    static void OpenMarket()
    {
        Game.Run("click M_FO_SocialBtnScript");
        Game.Run("click M_SO_OperateBtnScript 3");
        // Waiting for the "/4" suffix as well as the panel keeps later steps from running before
        // the stall count is shown.
        Assert.True(Game.WaitFor(() => UIMain.instance.ST_RightPart.gameObject.activeSelf && UIMain.instance.ST_StallNumLabel.text.EndsWith("/4")));
    }

    // Stall 1's detail, priced by the given type button, with the first hero picked to offer.
    static void OfferFirstHero(string typeButton)
    {
        // The order matters. The stall detail opens first, then the price type is chosen, then the
        // offer button opens the hero picker, and picking a hero returns to the detail.
        Game.Run("click M_ST_StallBtnScript 1");
        Game.Run("click " + typeButton);
        Game.Run("click M_StallDetail_ProvideBtnScript");
        Assert.True(Game.WaitFor(() => UIMain.instance.HS_RightPart.gameObject.activeSelf));
        Game.Run("click M_HS_HeroIconScript 1");
        Assert.True(Game.WaitFor(() => UIMain.instance.StallDetail.activeSelf));
    }

    // Taps the first active object carrying T that passes the test.
    static void Click<T>(Func<T, bool> which) where T : UnityEngine.Component
    {
        // Objects are gathered with FindObjectsOfType, and the 1-based position of the first match
        // is passed to the click command after the type name. With no match, FindIndex gives -1,
        // so the index sent is 0.
        T[] all = UnityEngine.Object.FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
        Game.Run("click " + typeof(T).Name + " " + (Array.FindIndex(all, x => which(x)) + 1));
    }

    // A player's stalls, found by name, and the one titled `stall` opened.
    static void OpenOthersStall(string name, string stall)
    {
        UIMain ui = UIMain.instance;
        // The search runs only while the other-player panel is closed, so later calls reuse the
        // list already shown.
        if (!ui.STO_RightPart.gameObject.activeSelf)
        {
            Game.Run("click M_ST_SearchStallBtnScript");
            Assert.True(Game.WaitFor(() => ui.STO_RightPart.gameObject.activeSelf));
            Game.Run("set UIMain.STO_InputLabel.text " + name);
            Game.Run("click M_STO_FindStallBtnScript");
            Assert.True(Game.WaitFor(() => Game.Screen().Contains("StallName: " + name + "'s stall")));
        }
        Click<M_STO_StallOthersBtnScript>(s => s.StallName.text == stall);
        Assert.True(ui.StallAO.activeSelf);
    }

    /// <summary>
    /// Returns null when the card is not among the owned cards, as when it sits in the market.
    /// </summary>
    static C_Card Card(int instanceId) => GameData.instance.PlayerInfo.Cards.Cards.Find(c => c.InstanceID == instanceId);

    [Fact]
    public void AStallOpensAnOrderIsBoughtAndTheStallCloses()
    {
        Game.LogInFresh("market");
        UIMain ui = UIMain.instance;
        C_PlayerInfo player = GameData.instance.PlayerInfo;
        OpenMarket();
        string screen = Game.Screen();
        Assert.Contains("ST_StallNumLabel: 0/4", screen);
        Assert.Contains("SP_StallClosed(Clone)/Tips: Opens at level 20", screen);

        // Stall 1 offers Athena (in line-up 1) for 50 diamonds: she waits in the market, out of the line-up.
        OfferFirstHero("M_StallTypeSelect_DiamondBtnScript");
        // The back key closes the detail that the pick came back to, and the market stays.
        Game.Run("send GameMain TaiWan_KeyBackEvent");
        Assert.False(ui.StallDetail.activeSelf);
        Assert.True(ui.ST_RightPart.gameObject.activeSelf);
        OfferFirstHero("M_StallTypeSelect_DiamondBtnScript");
        Game.Run("set M_StallDetail_PanelScript.RequireItemNumLabel.text 50");
        Game.Run("click M_StallDetail_SubmitBtnScript");
        Assert.True(Game.WaitFor(() => ui.ST_StallNumLabel.text == "1/4"));
        screen = Game.Screen();
        Assert.Contains("SP_Stall(Clone)/HeroName: Athena", screen);
        Assert.Contains("SP_Stall(Clone)/RequireNum: 50", screen);
        // Once offered, the card leaves the owned list and line-up 1 and appears under
        // CardsInMarket.
        Assert.Null(Card(1));
        Assert.Contains(player.Cards.CardsInMarket, c => c.InstanceID == 1);
        Assert.DoesNotContain(player.Formations.Formations[0].SlotCards, p => p.Value == 1);
        GameServer.Account account = GameServer.Program.State.FindAccount("market");
        Assert.Equal(50, account.stalls.Single().require.num);

        // Aria's Zeus for 30 diamonds: bought, and gone from her stalls.
        OpenOthersStall("Aria", "Aria's stall1");
        Game.Run("click M_StallAO_AcceptBtnScript");
        // 50 diamonds are left after the 30-diamond purchase.
        Assert.True(Game.WaitFor(() => player.Diamond == 50));
        Assert.True(Game.WaitFor(() => !Game.Screen().Contains("Aria's stall1")));
        Assert.Contains(player.Cards.Cards, c => c.ItemID == 5601);
        // The bought order 30001 is also gone from the server's first market list.
        Assert.DoesNotContain(GameServer.Program.State.Data.market[0].stalls, s => s.orderId == 30001);

        // Taken down, the stall gives Athena back.
        Game.Run("click M_STO_BackBtnScript");
        Assert.True(Game.WaitFor(() => ui.ST_RightPart.gameObject.activeSelf));
        // Taking down a stall asks first. After confirming, the count returns to 0/4, the card is
        // owned again and the server holds no stalls.
        Game.Run("click M_ST_DelBtnScript 1");
        Assert.Contains("GC_MessageLabel: Take down this stall?", Game.Screen());
        Game.Run("click M_GC_ConfirmBtnScript");
        Assert.True(Game.WaitFor(() => ui.ST_StallNumLabel.text == "0/4"));
        Assert.NotNull(Card(1));
        Assert.Empty(account.stalls);
    }

    [Fact]
    public void AnOrderNeedsItsPriceAndItsHeroWhichLeavesTheLineUp()
    {
        Game.LogInFresh("market-rules");
        C_PlayerInfo player = GameData.instance.PlayerInfo;
        OpenMarket();

        // 500 diamonds with 80: the recharge question, nothing sent.
        OpenOthersStall("Aria", "Aria's stall2");
        // The stall view warns before any click. Accepting then offers a recharge, and cancelling
        // sends nothing, so the diamonds stay at 80.
        Assert.Contains("RequireDiamondDesc: Not enough diamonds.", Game.Screen());
        Game.Run("click M_StallAO_AcceptBtnScript");
        Assert.Contains("GC_MessageLabel: Not enough diamonds. Recharge now?", Game.Screen());
        Game.Run("click M_GC_CancelBtnScript");
        Game.Run("click M_StallAO_CloseBtnScript");
        Assert.Equal(80, player.Diamond);

        // Hephaestus asked, none owned.
        OpenOthersStall("Aria", "Aria's stall3");
        // A hero request the player cannot meet ends in an alert, with no trade.
        Game.Run("click M_StallAO_AcceptBtnScript");
        Assert.Contains("GA_MessageLabel: You do not have the hero this stall asks for.", Game.Screen());
        Game.Run("click M_GA_ConfirmBtnScript");
        Game.Run("click M_StallAO_CloseBtnScript");

        // Forest Archer asked: the only one (line-up 2) is given for Artemis.
        OpenOthersStall("Aria", "Aria's stall4");
        Assert.Contains("RequireLevel: 5", Game.Screen());
        Game.Run("click M_StallAO_AcceptBtnScript");
        // The trade shows as done when the new card appears. The given card 4 then leaves both the
        // owned list and line-up 2 (index 1), on client and server, and no diamonds change.
        Assert.True(Game.WaitFor(() => player.Cards.Cards.Exists(c => c.ItemID == 5501)));
        Assert.Null(Card(4));
        Assert.DoesNotContain(player.Formations.Formations[1].SlotCards, p => p.Value == 4);
        GameServer.Account account = GameServer.Program.State.FindAccount("market-rules");
        Assert.DoesNotContain(account.player.cards.cards, c => c.instId == 4);
        Assert.DoesNotContain(account.player.formations.formations[1].slotCards.values, v => v.value == 4);
        Assert.Equal(80, player.Diamond);
    }

    [Fact]
    public void SearchesPageOwnStallsAreNotForSaleAndUnknownPlayersFindNothing()
    {
        Game.LogInFresh("market-search");
        UIMain ui = UIMain.instance;
        OpenMarket();

        // A stall asking for a hero: Athena for an Apprentice Mage.
        OfferFirstHero("M_StallTypeSelect_HeroBtnScript");
        // For a hero-priced stall, the required hero is chosen from the hero list by item ID, and
        // the server stores that ID as require.id.
        Game.Run("click M_StallDetail_RequireBtnScript");
        Assert.True(Game.WaitFor(() => ui.HI_RightPart.gameObject.activeSelf));
        Click<M_HI_HeroIconScript>(h => h.itemID == 1002);
        Assert.True(Game.WaitFor(() => ui.StallDetail.activeSelf));
        Assert.Contains("RequireHeroNameLabel: Apprentice Mage", Game.Screen());
        Game.Run("click M_StallDetail_SubmitBtnScript");
        Assert.True(Game.WaitFor(() => ui.ST_StallNumLabel.text == "1/4"));
        GameServer.Account account = GameServer.Program.State.FindAccount("market-search");
        Assert.Equal(1002, account.stalls.Single().require.id);

        // 22 stalls offer Athena: two pages of 20; next stops at the last, previous at the first.
        Game.Run("click M_ST_SearchCardBtnScript");
        Assert.True(Game.WaitFor(() => ui.HI_RightPart.gameObject.activeSelf));
        // Searching by a hero lists the stalls that offer it, twenty per page, so 22 stalls make
        // two pages.
        Click<M_HI_HeroIconScript>(h => h.itemID == 5002);
        Assert.True(Game.WaitFor(() => ui.STS_PageNumLabel.text == "1/2"));
        Assert.Equal(20, UnityEngine.Object.FindObjectsOfType(typeof(M_STS_StallSearchBtnScript)).Length);
        Game.Run("click M_ST_NextStorePageBtn");
        Assert.True(Game.WaitFor(() => ui.STS_PageNumLabel.text == "2/2"));
        Game.Run("click M_ST_NextStorePageBtn");
        // Next on the last page starts no request, so the wait indicator stays off.
        Assert.False(ui.GameWait.InGameWait());
        Game.Run("click M_ST_PreviousStorePageBtn");
        Assert.True(Game.WaitFor(() => ui.STS_PageNumLabel.text == "1/2"));
        Game.Run("click M_STS_BackBtnScript");
        Assert.True(Game.WaitFor(() => ui.HI_RightPart.gameObject.activeSelf));
        Game.Run("click M_HI_BackBtnScript");
        Assert.True(Game.WaitFor(() => ui.ST_RightPart.gameObject.activeSelf));

        // The newest stall is the player's own: the server refuses it.
        Game.Run("click M_ST_SearchNewBtnScript");
        // The newest-stall list is waited on until the player's own stall shows, and that stall is
        // then picked as the first entry.
        Assert.True(Game.WaitFor(() => ui.ST_NewStallRightPart.gameObject.activeSelf && Game.Screen().Contains("StallName: Tester's stall")));
        Game.Run("click M_STS_StallSearchBtnScript 1");
        Game.Run("click M_StallAO_AcceptBtnScript");
        // The server refuses the purchase of the player's own stall, and afterwards that stall is
        // still the account's only one.
        Assert.True(Game.WaitFor(() => Game.Screen().Contains("GA_MessageLabel: This item is not on sale now.")));
        Game.Run("click M_GA_ConfirmBtnScript");
        Game.Run("click M_StallAO_CloseBtnScript");
        Assert.Single(account.stalls);
        Game.Run("click M_ST_NewStall_BackBtn");
        Assert.True(Game.WaitFor(() => ui.ST_RightPart.gameObject.activeSelf));

        // Nobody by that name: the wait ends and no list comes.
        Game.Run("click M_ST_SearchStallBtnScript");
        Assert.True(Game.WaitFor(() => ui.STO_RightPart.gameObject.activeSelf));
        Game.Run("set UIMain.STO_InputLabel.text Nobody");
        Game.Run("click M_STO_FindStallBtnScript");
        // For an unknown name, the wait indicator ends and no stall buttons are created.
        Assert.True(Game.WaitFor(() => !ui.GameWait.InGameWait()));
        Assert.Empty(UnityEngine.Object.FindObjectsOfType(typeof(M_STO_StallOthersBtnScript)));
    }
}
