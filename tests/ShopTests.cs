/*
 * Drives the shop and menu screens with button presses on a game loaded from a hand-made save or a
 * new user. It then checks the counts on SceneController, the text fields that show them, which
 * panels are active and what the engine log holds. Trades, card and power-up buys, a store that
 * answers paid or unpaid, an ad reward and the menu panels each get their own test.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests
{
    [Fact]
    public void TradesChangeCountsOnlyWhenThereIsEnough()
    {
        using (TestGame game = new TestGame())
        {
            // Save slots are set by index, and the test checks only the counts that loading and
            // trading produce.
            game.LoadSave(stats => { stats[6] = 5; stats[4] = 8; stats[5] = 259; });
            game.Do("press SceneController.TicketExchangeMenu", "press SceneController.TradeTokens");
            // One TradeTokens press leaves 1 hard token and 130 tickets, and the tickets4 field
            // shows the same 130.
            Assert.Equal(1, game.Tsc.hardtokenScore);
            Assert.Equal(130, game.Tsc.hardticketScore);
            Assert.Equal("130", game.Text("tickets4"));
            // This pair of presses moves neither count, so a trade without enough to spend is
            // refused.
            game.Do("press SceneController.TradeTokens", "press SceneController.TradeEasyTickets");
            Assert.Equal(1, game.Tsc.hardtokenScore);
            Assert.Equal(130, game.Tsc.hardticketScore);
            game.Do("press SceneController.TradeEasyTokens", "press SceneController.TradeTickets");
            // After these two presses easy tokens are 0 and hard tokens 5, with tickets still at
            // 130.
            Assert.Equal(0, game.Tsc.easytokenScore);
            Assert.Equal(5, game.Tsc.hardtokenScore);
            Assert.Equal(130, game.Tsc.hardticketScore);
            Assert.Equal("5", game.Text("tokens3"));
        }
    }

    [Fact]
    public void BuyingATrumpAndAPowerUpWithTheShortBranch()
    {
        using (TestGame game = new TestGame())
        {
            game.LoadSave(stats => { stats[6] = 10; stats[7] = 900; });
            game.Do("press SceneController.TrumpPowerUps", "press SceneController.MagicianPup");
            Assert.True(game.Showing("BuyTrumpButton"));
            // The next card is not for sale before the Magician: its buttons go.
            game.Do("press SceneController.HPriestessPup");
            Assert.False(game.Showing("BuyTrumpButton") || game.Showing("ExchangeButton"));
            game.Do("press SceneController.MagicianPup");
            // Pressed before any trade, BuyTrumps shows the button that leads to buying tickets
            // and leaves tcards[1] at 0.
            game.Do("press SceneController.BuyTrumps");
            Assert.True(game.Showing("BuyTicketsButton"));
            Assert.Equal(0, game.Tsc.tcards[1]);
            // Trading first gives enough tickets, so the buy then sets tcards[1] to 1 and leaves
            // 30 tickets.
            game.Do("press SceneController.TicketExchangeMenu", "press SceneController.TradeTokens", "press SceneController.TrumpPowerUps",
                    "press SceneController.MagicianPup", "press SceneController.BuyTrumps");
            Assert.Equal(1, game.Tsc.tcards[1]);
            Assert.Equal(30, game.Tsc.hardticketScore);
            game.Do("press SceneController.MagicianPup", "press SceneController.BuyTrumpPowerUps");
            Assert.True(game.Showing("BuyTicketsButton"));
            Assert.Equal(0, game.Tsc.pUps[1]);
            // Setting the count by hand skips a trade; 200 less the 50 left after the buy puts the
            // power-up at 150 tickets.
            game.Tsc.hardticketScore = 200;
            game.Do("press SceneController.BuyTrumpPowerUps");
            Assert.Equal(1, game.Tsc.pUps[1]);
            Assert.Equal(50, game.Tsc.hardticketScore);
            // Nothing is for sale on a card held with its power-up.
            game.Do("press SceneController.HPriestessPup", "press SceneController.MagicianPup");
            Assert.False(game.Showing("BuyTrumpButton") || game.Showing("ExchangeButton"));
            // Slots 31 and 73 of the written save hold 1, so the buys reach the save file.
            int[] saved = Save_Load.LoadPlayer();
            Assert.Equal(1, saved[31]);
            Assert.Equal(1, saved[73]);
        }
    }

    [Fact]
    public void APaidPurchaseAddsTokensAndTheWholeTrumpDeck()
    {
        using (TestGame game = new TestGame())
        {
            game.NewUser("ann@example.org", "ann");
            // The test store answers this purchase as paid; without this call, as in the next
            // test, the purchase is logged as failed.
            TestStore.AnswerPaid(true);
            // After the short wait the count reads 130 hard tokens and the purchase panel is
            // closed.
            game.Do("press SceneController.BuyTokens", "press PurchaseManager.BuyConsumable", "wait 0.1");
            Assert.Equal(130, game.Tsc.hardtokenScore);
            Assert.Equal("130", game.Text("tokens3"));
            Assert.False(game.Showing("purchasePanel"));
            game.Do("press PurchaseManager.BuyConsumable2", "wait 0.1");
            // The second product fills every trump slot, so no entry of tcards is left at 0.
            Assert.DoesNotContain(0, game.Tsc.tcards);
        }
    }

    [Fact]
    public void TheStoreAnswersUnpaidAndRestoreIsNotSupportedHere()
    {
        using (TestGame game = new TestGame())
        {
            game.Do("wait 0.1", "press PurchaseManager.BuyConsumable", "press PurchaseManager.BuyConsumable2", "wait 0.1",
                    "press PurchaseManager.RestorePurchases");
            Assert.Equal(0, game.Tsc.hardtokenScore);
            Assert.Contains(0, game.Tsc.tcards);
            Assert.True(game.Logged("OnPurchaseFailed: FAIL. Product: '130Tokens'"));
            Assert.True(game.Logged("RestorePurchases FAIL. Not supported on this platform."));
        }
    }

    [Fact]
    public void AnAdWatchedToTheEndAddsFourTokens()
    {
        using (TestGame game = new TestGame())
        {
            game.Do("wait 1.1", "press SceneController.OpenOptionsMenu", "press AdManager.ShowAd1");
            // After a further 0.1 s the finished ad has added 4 hard tokens, which the tokens2
            // field shows.
            game.Do("wait 0.1");
            Assert.Equal(4, game.Tsc.hardtokenScore);
            Assert.Equal("4", game.Text("tokens2"));
        }
    }

    [Fact]
    public void MenuScreensOpenAndTheMainMenuHidesThemAgain()
    {
        using (TestGame game = new TestGame())
        {
            game.NewUser("ann@example.org", "ann");
            game.Do("press SceneController.OpenGRules");
            Assert.True(game.Showing("GRP1") && !game.Showing("GRP2"));
            game.Do("press SceneController.OpenGRules2");
            Assert.True(game.Showing("GRP2") && !game.Showing("GRP1"));
            // SetDealCards sets dealCards to 3, and opening the stats panel hides the trump rules
            // panel.
            game.Do("press SceneController.OpenTcardRules", "press SceneController.OpenPlayerStats", "press SceneController.SetDealCards");
            Assert.True(game.Showing("playerStatsPanel") && !game.Showing("TcardRules"));
            Assert.Equal(3, game.Tsc.dealCards);
            game.Do("press SceneController.MainMenuButtonPressed");
            // The main menu button does not hide the panels at once; they stay active until the
            // 0.5 s wait has run.
            Assert.True(game.Showing("playerStatsPanel"));
            game.Do("wait 0.5");
            Assert.False(game.Showing("GRules") || game.Showing("playerStatsPanel"));
            Assert.True(game.Showing("mainMenu"));
        }
    }
}
