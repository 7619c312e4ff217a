/*
 * Starts a hard or easy quick game from a hand-made save and uses trump cards by clicking them.
 * The tests check card ranks, removals, scores and tickets on Rules, Pyramid, Deck and
 * SceneController. Most tests share AllTrumpsHeld as their save edit. The waits are real time, so
 * effects that last a set number of seconds are checked on both sides of their end.
 */
using UnityEngine;
using Xunit;

public class TrumpTests
{
    static void AllTrumpsHeld(int[] stats)
    {
        // Sets the 22 slots from 52 to 73 and then slot 6, leaving the rest at 0.
        for (int i = 52; i < 74; i++) stats[i] = 1;
        stats[6] = 10;
    }

    [Fact]
    public void TheMagicianMakesHeartsRank13ForFiveSeconds()
    {
        using (TestGame game = new TestGame())
        {
            game.LoadSave(AllTrumpsHeld);
            game.Do("press SceneController.StartQuickGameHard", "wait 3.5");
            Assert.True(game.Rules.Tcards[2] && game.Rules.Tcards[7] && game.Rules.Tcards[11] && game.Rules.Tcards[21]);
            // One press of the deal card moves the shown trump from Trump00 to Trump01.
            game.Do("click TrumpDealCard");
            Assert.True(game.Showing("Trump01"));
            Assert.False(game.Showing("Trump00"));
            game.Do("click Trump01", "wait 0.1");
            Card heart = game.Obj("3h").GetComponent<Card>();
            Assert.Equal(13, heart.rank);
            Assert.True(game.Rules.MagicSound.isPlaying);
            // Pressed while the Magician's effect runs, the deal card leaves trumpedupCard at 1.
            game.Do("click TrumpDealCard");
            Assert.Equal(1, game.Rules.trumpedupCard);
            game.Do("wait 6");
            // After 6 s the effect is over: the heart is back at rank 3 and the sound has stopped.
            Assert.Equal(3, heart.rank);
            Assert.False(game.Rules.Tcards[1] || game.Rules.MagicSound.isPlaying);
        }
    }

    [Fact]
    public void UsesStopAtTheLimitAndABoughtPowerUpRaisesIt()
    {
        using (TestGame game = new TestGame())
        {
            game.LoadSave(AllTrumpsHeld);
            game.Do("press SceneController.StartQuickGameHard", "wait 3.5", "click TrumpDealCard");
            // Three uses are tried but only two count, so Tcardsint[1] ends at 2.
            for (int i = 0; i < 3; i++) game.Do("click Trump01", "wait 6");
            Assert.Equal(2, game.Rules.Tcardsint[1]);
            Assert.False(game.Rules.Tcards[1]);

            game.Tsc.pUps[1] = 1;
            // With pUps[1] at 1, two more uses count, 4 in all, and the third try again adds
            // nothing.
            game.Do("wait 0.1", "click Trump01", "wait 6", "click Trump01", "wait 6", "click Trump01");
            Assert.Equal(4, game.Rules.Tcardsint[1]);
            Assert.False(game.Rules.Tcards[1]);
        }
    }

    [Fact]
    public void DeathRemovesTheNextPickAlone()
    {
        using (TestGame game = new TestGame())
        {
            game.LoadSave(AllTrumpsHeld);
            game.Do("press SceneController.StartQuickGameHard", "wait 3.5");
            // Thirteen presses step the shown trump from Trump00 to Trump13.
            for (int i = 0; i < 13; i++) game.Do("click TrumpDealCard");
            GameObject card = game.Pyramid.cards[27];
            card.GetComponent<Card>().rank = 5;
            game.Do("click Trump13", "click " + EngineHost.PathOf(card));
            // Unity's == treats a destroyed object as equal to null, so this checks that the card
            // was destroyed.
            Assert.True(card == null);
            Assert.False(game.Rules.Tcards[13]);
        }
    }

    [Fact]
    public void APickThatAPowerRemovesIsRemovedOnceAndDeathWaits()
    {
        using (TestGame game = new TestGame())
        {
            game.LoadSave(AllTrumpsHeld);
            game.Do("press SceneController.StartQuickGameHard", "wait 3.5");
            for (int i = 0; i < 13; i++) game.Do("click TrumpDealCard");
            // The Empress armed, as a removed king arms it, and Death in hand.
            game.Rules.Tmagic[3] = true;
            GameObject king = game.Pyramid.cards[27], next = game.Pyramid.cards[26];
            king.GetComponent<Card>().rank = 13;
            next.GetComponent<Card>().rank = 5;
            game.Do("click Trump13", "click " + EngineHost.PathOf(king));
            Assert.True(king == null);
            // Removing the king scores 26 and leaves Tcards[13] set, so Death is spent only on the
            // next pick.
            Assert.Equal(26, game.Tsc.playerScoreHard);
            Assert.True(game.Rules.Tcards[13]);
            game.Do("click " + EngineHost.PathOf(next));
            Assert.True(next == null);
            Assert.False(game.Rules.Tcards[13]);
        }
    }

    [Fact]
    public void TheWorldPowerUpPaysExtraTickets()
    {
        using (TestGame game = new TestGame())
        {
            game.LoadSave(stats => { stats[51] = 1; stats[71] = 1; });
            game.Do("press SceneController.StartQuickGameHard", "wait 3.5");
            GameObject king = game.Pyramid.cards[27];
            king.GetComponent<Card>().rank = 13;
            game.Do("click " + EngineHost.PathOf(king));
            Assert.Equal(26, game.Tsc.playerScoreHard);
            Assert.Equal(2, game.Tsc.hardticketScore);
            // A streak of four pays 26, 39, 52 and 65; the fourth opens no new streak.
            for (int i = 26; i >= 24; i--) game.Pyramid.cards[i].GetComponent<Card>().rank = 13;
            for (int i = 26; i >= 24; i--) game.Do("click " + EngineHost.PathOf(game.Pyramid.cards[i]));
            // The first king scores 26 and the streak adds 39, 52 and 65, for 182; tickets add 4,
            // 7 and 12 to the first 2.
            Assert.Equal(182, game.Tsc.playerScoreHard);
            Assert.Equal(2 + 4 + 7 + 12, game.Tsc.hardticketScore);

            // In an easy game its tickets go to the easy total.
            game.Do("press SceneController.MainMenuButtonPressed", "wait 1", "press SceneController.StartQuickGameEasy", "wait 3.5");
            king = game.Pyramid.cards[23];
            king.GetComponent<Card>().rank = 13;
            game.Do("click " + EngineHost.PathOf(king));
            Assert.Equal(26, game.Tsc.playerScoreEasy);
            // The easy total gets 26 tickets for a king that paid 2 in the hard game, and the hard
            // total stays at 25.
            Assert.Equal(26, game.Tsc.easyticketScore);
            Assert.Equal(2 + 4 + 7 + 12, game.Tsc.hardticketScore);
            Assert.Equal("26", game.Rules.tickets.text);
        }
    }

    [Fact]
    public void CyclingSkipsBackToTheFoolPastATrumpNotHeld()
    {
        using (TestGame game = new TestGame())
        {
            // With only these two slots set, the deal card alternates between Trump01 and Trump00.
            game.LoadSave(stats => { stats[73] = 1; stats[72] = 1; });
            game.Do("press SceneController.StartQuickGameHard", "wait 3.5", "click TrumpDealCard");
            Assert.True(game.Showing("Trump01"));
            game.Do("click TrumpDealCard");
            Assert.True(game.Showing("Trump00"));
            Assert.False(game.Showing("Trump01"));
            game.Do("click TrumpDealCard");
            Assert.True(game.Showing("Trump01"));
        }
    }

    [Fact]
    public void TheFoolDrawsOneCardForTenSecondsThenThree()
    {
        using (TestGame game = new TestGame())
        {
            game.LoadSave(AllTrumpsHeld);
            game.Do("press SceneController.StartQuickGameHard", "wait 3.5", "click Trump00", "click deckArea");
            // While the Fool runs, one deck click puts a single card in the waste.
            Assert.Single(game.Deck.waste);
            game.Do("click TrumpDealCard");
            Assert.True(game.Showing("Trump00"));
            // Used again while it runs, the Fool lasts ten seconds from then.
            game.Do("wait 5", "click Trump00", "wait 7");
            Assert.True(game.Rules.Tcards[0]);
            Assert.Equal(1, game.Rules.dealCards);
            // At 16 s, eleven seconds after the reuse, the Fool has ended, and one deck click adds
            // three cards for four in the waste.
            game.Do("wait 4", "click deckArea");
            Assert.False(game.Rules.Tcards[0]);
            Assert.Equal(4, game.Deck.waste.Count);
        }
    }
}
