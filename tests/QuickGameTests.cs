/*
 * Pyramid solitaire tests deal a quick game, set chosen cards' ranks and suits, and click them.
 * They check pairs summing to 13, rank-13 cards taken alone, selection shaders, scoring, run and
 * clear wins, redeal charges, and the draw and waste piles. The 28 pyramid cards run from cards[0]
 * at the apex to cards[27], with the bottom row at 21 to 27. FreePyramidCard picks uncovered cards
 * from the bottom up so a test can click cards it knows are free.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class QuickGameTests
{
    /// <summary>
    /// Scans from cards[27] down and returns the free card that comes after skip other free ones,
    /// or null if there are fewer. skip-- runs only for a free non-null card because &amp;&amp;
    /// stops early. With skip 1, the first free card tests 1 == 0 and drops skip to 0, so the
    /// second free card is returned.
    /// </summary>
    static GameObject FreePyramidCard(TestGame game, int skip = 0)
    {
        for (int i = 27; i >= 0; i--)
            if (game.Pyramid.cards[i] != null && game.Pyramid.IsFree(game.Pyramid.cards[i]) && skip-- == 0) return game.Pyramid.cards[i];
        return null;
    }

    [Fact]
    public void HardQuickGameDealsAndScoresAPairAndARank13Card()
    {
        using (TestGame game = new TestGame())
        {
            game.NewUser("ann@example.org", "ann");
            game.Do("press SceneController.StartQuickGameHard", "wait 3.5");
            // 28 cards in the pyramid and 24 in the draw pile make up 52.
            Assert.Equal(28, new List<GameObject>(game.Pyramid.cards).FindAll(c => c != null).Count);
            Assert.Equal(24, game.Deck.pile.Count);
            Transform apex = game.Pyramid.cards[0].transform;
            // Position and angles are compared as their ToString text, which rounds them, so tiny
            // float differences don't fail the check.
            Assert.Equal(EngineHost.FindObject("Holder00").transform.position.ToString(), apex.position.ToString());
            Assert.Equal(Quaternion.Euler(90f, 180f, 0f).eulerAngles.ToString(), apex.eulerAngles.ToString());

            GameObject a = FreePyramidCard(game), b = FreePyramidCard(game, 1);
            // 6 + 7 = 13 is a pair. The first click only selects (selectedShader), and the second
            // removes both cards and scores 13.
            a.GetComponent<Card>().rank = 6;
            b.GetComponent<Card>().rank = 7;
            game.Do("click " + EngineHost.PathOf(a));
            Assert.Equal("selectedShader", a.GetComponent<Renderer>().material.shader.name);
            game.Do("click " + EngineHost.PathOf(b));
            Assert.True(a == null && b == null);
            Assert.Equal("13", game.Text("score"));

            // A rank-13 card is removed alone. As the second scoring removal it pays 26, giving 13
            // + 26, and the multiplier text shows 26.
            GameObject k = FreePyramidCard(game);
            k.GetComponent<Card>().rank = 13;
            game.Do("click " + EngineHost.PathOf(k));
            Assert.True(k == null);
            Assert.Equal(13 + 26, game.Tsc.playerScoreHard);
            Assert.Equal("26", game.Text("scoremultiplier"));
        }
    }

    [Fact]
    public void AMissedPairACoveredCardAndThePointer()
    {
        using (TestGame game = new TestGame())
        {
            game.Do("press SceneController.StartQuickGameEasy", "wait 3.5");
            GameObject a = FreePyramidCard(game), b = FreePyramidCard(game, 1);
            // 2 + 3 = 5 is no pair: both cards stay, the last one clicked keeps the hover shader,
            // and the first loses its selection.
            a.GetComponent<Card>().rank = 2;
            b.GetComponent<Card>().rank = 3;
            game.Do("click " + EngineHost.PathOf(a), "click " + EngineHost.PathOf(b), "wait 0.1");
            Assert.True(a != null && b != null);
            Assert.Equal("mouseoverShader", b.GetComponent<Renderer>().material.shader.name);
            Assert.Equal("normalShader", a.GetComponent<Renderer>().material.shader.name);
            GameObject apex = game.Pyramid.cards[0];
            // The apex is covered, so even a rank-13 card there cannot be taken, and the easy
            // score stays 0.
            apex.GetComponent<Card>().rank = 13;
            game.Do("click " + EngineHost.PathOf(apex));
            Assert.True(apex != null);
            Assert.Equal(0, game.Tsc.playerScoreEasy);

            // An easy redeal charges 39 but not below 0.
            a.GetComponent<Card>().rank = 13;
            game.Do("click " + EngineHost.PathOf(a), "press Rules.ResetDeal");
            Assert.Equal(0, game.Tsc.playerScoreEasy);
        }
    }

    [Fact]
    public void APairWhoseFirstCardEndsARunOfFourSuitsScoresTheRun()
    {
        using (TestGame game = new TestGame())
        {
            game.Do("press SceneController.StartQuickGameHard", "wait 3.5");
            // The five cards are cards[27] down to cards[23], all in the bottom row and so all
            // free. Three kings are removed singly, then the spade 6 and the club 7 pair. The 6 is
            // the fourth different suit in a row (club, diamond, heart, spade), so the pair scores
            // the run: suitwin becomes 1, cups is set and swords is not.
            Card.Suit[] suits = { Card.Suit.Club, Card.Suit.Diamond, Card.Suit.Heart, Card.Suit.Spade, Card.Suit.Club };
            int[] ranks = { 13, 13, 13, 6, 7 };
            for (int i = 0; i < 5; i++)
            {
                Card c = game.Pyramid.cards[27 - i].GetComponent<Card>();
                c.suit = suits[i];
                c.rank = ranks[i];
                game.Do("click " + EngineHost.PathOf(c.gameObject));
            }
            Assert.Equal(1, game.Rules.suitwin);
            Assert.True(game.Rules.cups);
            Assert.False(game.Rules.swords);
        }
    }

    [Fact]
    public void AHeldCardIsLetGoByADrawAndByARedeal()
    {
        using (TestGame game = new TestGame())
        {
            game.Do("press SceneController.StartQuickGameHard", "wait 3.5", "click deckArea");
            // With three cards turned, waste[2] is the top card and the only free one in the
            // waste.
            GameObject held = game.Deck.waste[2], a = FreePyramidCard(game);
            held.GetComponent<Card>().rank = 6;
            a.GetComponent<Card>().rank = 7;
            // Drawing while the 6 is held lets it go, so the 7 clicked next is selected alone:
            // neither card is removed and the 6 is back to normalShader.
            game.Do("click " + EngineHost.PathOf(held), "click deckArea", "click " + EngineHost.PathOf(a));
            Assert.True(held != null && a != null);
            Assert.Equal("normalShader", held.GetComponent<Renderer>().material.shader.name);

            // A redeal also clears selection, so a fresh 6 and 7 pair at once.
            game.Do("press Rules.ResetDeal", "wait 3.5");
            GameObject b = FreePyramidCard(game), c = FreePyramidCard(game, 1);
            b.GetComponent<Card>().rank = 6;
            c.GetComponent<Card>().rank = 7;
            game.Do("click " + EngineHost.PathOf(b), "click " + EngineHost.PathOf(c));
            Assert.True(b == null && c == null);
        }
    }

    [Fact]
    public void ClearedPyramidPaysDealsAgainFreeThenARedealCosts39()
    {
        using (TestGame game = new TestGame())
        {
            game.NewUser("ann@example.org", "ann");
            game.Do("press SceneController.StartQuickGameHard", "wait 3.5");
            GameObject first = game.Pyramid.cards[0];
            // ClearPyramid removes all 28 cards; the expected totals are 1040 points, 41 tickets
            // and 9 tokens.
            game.ClearPyramid();
            Assert.Equal(1, game.Rules.pyramidwin);
            Assert.Equal("130", game.Text("winmultiplier"));
            Assert.True(game.Showing("WinMultiplier"));
            int scoreAfterWin = game.Tsc.playerScoreHard;
            // 28 removals pay seven full streaks of 130, 21 tickets and 7 tokens; the win 130, 13 and 2.
            Assert.Equal(7 * 130 + 130, scoreAfterWin);
            Assert.Equal(7 * 3 + 7 * 1 + 13, game.Tsc.hardticketScore);
            Assert.Equal(7 + 2, game.Tsc.hardtokenScore);
            Assert.True(game.Logged("Transaction complete."));
            // A second later a new pyramid replaces the old one with no charge; the first redeal
            // after that costs 39.
            game.Do("wait 1");
            Assert.Equal(28, new List<GameObject>(game.Pyramid.cards).FindAll(c => c != null).Count);
            Assert.True(first == null);
            Assert.Equal(scoreAfterWin, game.Tsc.playerScoreHard);
            Assert.False(game.Rules.winning);
            game.Do("press Rules.ResetDeal");
            Assert.Equal(scoreAfterWin - 39, game.Tsc.playerScoreHard);
        }
    }

    [Fact]
    public void DrawPileTurnsOneOrThreeOnlyTheTopIsFreeAndTheWasteTurnsBack()
    {
        using (TestGame game = new TestGame())
        {
            game.Do("press SceneController.StartQuickGameHard", "wait 3.5", "click deckArea");
            Assert.Equal(3, game.Deck.waste.Count);
            Assert.True(game.Deck.IsFree(game.Deck.waste[2]));
            Assert.False(game.Deck.IsFree(game.Deck.waste[1]));
            GameObject firstDrawn = game.Deck.waste[0];
            // 24 cards take eight draws of three: the draw above plus seven here empty the pile.
            for (int i = 0; i < 7; i++) game.Do("click deckArea");
            Assert.Empty(game.Deck.pile);
            // A draw on an empty pile turns all 24 waste cards back in order, so after a wait the
            // next draw brings the first drawn card back to waste[0].
            game.Do("click deckArea");
            Assert.Equal(24, game.Deck.pile.Count);
            Assert.Empty(game.Deck.waste);
            game.Do("wait 1", "click deckArea");
            Assert.Same(firstDrawn, game.Deck.waste[0]);

            // The bottom row is free; a card is freed when both cards covering it are gone.
            Pyramid p = game.Pyramid;
            Assert.True(p.IsFree(p.cards[21]) && p.IsFree(p.cards[27]));
            // cards[15] sits in a higher row and is still covered.
            Assert.False(p.IsFree(p.cards[15]));
            game.Do("press SceneController.MainMenuButtonPressed", "wait 1", "press SceneController.StartQuickGameEasy", "click deckArea");
            Assert.Equal(4, game.Deck.waste.Count);
        }
    }
}
