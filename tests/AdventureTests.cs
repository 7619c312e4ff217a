/*
 * Tarot adventure tests seed a save with LoadSave, using stats[6] as the token count and stats[8 +
 * i] as stage i done. They then open the adventure, answer the Ouija card, start a stage or a mini
 * game, and step time with waits. Checks cover the token cost of a start, the timer text, what a
 * win pays and marks in tadv and tcards, what a loss or a timeout shows, and which screen each
 * ending returns to.
 */
using UnityEngine;
using Xunit;

public class AdventureTests
{
    static void StartStage(TestGame game, int tokens, int stagesDone = 0)
    {
        // stats[8 + i] is set for each of the first stagesDone stages; stagesDone 5 sets indices 8
        // to 12, so stage 5 is next.
        game.LoadSave(stats => { stats[6] = tokens; for (int i = 0; i < stagesDone; i++) stats[8 + i] = 1; });
        game.Do("press SceneController.StartTarotAdventure", "drop OuijaCard Yes");
    }

    /// <summary>Starts mini game <paramref name="number"/>: the board's draw is seeded to give it.</summary>
    static void StartMiniGame(TestGame game, int number)
    {
        // Next(1, 10) yields 1 to 9, so number must lie in that range or the search never ends.
        // For a valid number it stops at the first seed whose first draw matches.
        int seed = 0;
        while (new System.Random(seed).Next(1, 10) != number) seed++;
        // InitState has to run before the presses, because the board draws during them.
        UnityEngine.Random.InitState(seed);
        game.Do("press SceneController.StartMiniGame", "drop OuijaCard Yes", "press SceneController.StartTarotAdventure1", "wait 3.5");
    }

    [Fact]
    public void AStageWonMarksItsTrumpAndShowsTheNextStage()
    {
        using (TestGame game = new TestGame())
        {
            StartStage(game, 10);
            Assert.True(game.Showing("TarotAdvPanel"));
            Assert.Equal("AdvNumber 0", game.Text("AdvNumberText"));
            // Starting the stage takes 4 tokens (10 to 6); the 3.5 s wait covers the deal before
            // the timer text is read.
            game.Do("press SceneController.StartTarotAdventure1", "wait 3.5");
            Assert.Equal(6, game.Tsc.hardtokenScore);
            Assert.Equal("2:", game.Text("uiMinutes"));
            // After 10 s the seconds text starts with 4, so the clock counts down from the minute
            // shown as 2:.
            game.Do("wait 10");
            Assert.StartsWith("4", game.Text("uiTimer"));
            game.ClearPyramid();
            game.Do("wait 0.2");
            Assert.Equal(1, game.Tsc.tadv[0]);
            Assert.Equal(1, game.Tsc.tcards[0]);
            // Seven streaks pay 7 tokens; the cleared pyramid and the stage win 2 each.
            Assert.Equal(6 + 7 + 2 + 2, game.Tsc.hardtokenScore);
            // The win screens follow in order: the Tickets panel after 12 s, then 10 s later the
            // panel for stage 1.
            game.Do("wait 12");
            Assert.True(game.Showing("Tickets"));
            Assert.Equal("WinAdvText 0", game.Text("WinAdvText"));
            game.Do("wait 10");
            Assert.True(game.Showing("TarotAdvPanel"));
            Assert.Equal("AdvNumber 1", game.Text("AdvNumberText"));
            Assert.Equal("AdvText 1", game.Text("AdvText"));
        }
    }

    [Fact]
    public void AStageWonWithTheWorldPaysFourTokens()
    {
        using (TestGame game = new TestGame())
        {
            // stats[71] = 1 is the save entry the test name calls the World. With it, each of the
            // seven streaks pays 3 tokens and the cleared pyramid and the stage pay 4 each: 6 + 21
            // + 4 + 4 = 35.
            game.LoadSave(stats => { stats[6] = 10; stats[71] = 1; });
            game.Do("press SceneController.StartTarotAdventure", "drop OuijaCard Yes", "press SceneController.StartTarotAdventure1", "wait 3.5");
            game.ClearPyramid();
            game.Do("wait 0.2");
            Assert.Equal(6 + 7 * 3 + 4 + 4, game.Tsc.hardtokenScore);
        }
    }

    [Fact]
    public void TimeRunOutLosesTheStageAndThePanelComesBack()
    {
        using (TestGame game = new TestGame())
        {
            StartStage(game, 10);
            // After 179 s the minutes text reads 0:; two more seconds run past the end of the
            // clock.
            game.Do("press SceneController.StartTarotAdventure1", "wait 179");
            Assert.Equal("0:", game.Text("uiMinutes"));
            game.Do("wait 2");
            // A timeout leaves tadv[0] at 0 and plays the loss sound on Rules.
            Assert.Equal(0, game.Tsc.tadv[0]);
            Assert.True(game.Rules.LossSound.isPlaying);
            game.Do("wait 11");
            // At this point either the loss text or the loss sound is accepted. The board scene
            // stays hidden, and 5 s later the stage panel returns for another try.
            Assert.True(game.Showing("LossText") || game.Tsc.LossSound.isPlaying);
            Assert.False(game.Showing("mainScene"));
            game.Do("wait 5");
            Assert.True(game.Showing("TarotAdvPanel"));
        }
    }

    [Fact]
    public void TooFewTokensShowBuyTokensAndNoOneOnTheBoard()
    {
        using (TestGame game = new TestGame())
        {
            // 3 tokens are fewer than the 4 a start takes, so the start is refused and nothing is
            // charged.
            StartStage(game, 3);
            game.Do("press SceneController.StartTarotAdventure1");
            Assert.True(game.Showing("BuyTokensButton"));
            Assert.False(game.Showing("mainScene"));
            Assert.Equal(3, game.Tsc.hardtokenScore);
            // Answering No on the Ouija card returns to the main menu with the board hidden.
            game.Do("press SceneController.StartTarotAdventure", "drop OuijaCard No");
            Assert.True(game.Showing("mainMenu"));
            Assert.False(game.Showing("wigiBoard"));
        }
    }

    [Fact]
    public void StageFiveIsWonWithASetOfFivesAnd750Points()
    {
        using (TestGame game = new TestGame())
        {
            // With stages 0 to 4 marked done, the stage shown is 5, whose goal text reads V
            // Cards:.
            StartStage(game, 10, 5);
            game.Do("press SceneController.StartTarotAdventure1", "wait 3.5");
            Assert.Equal("V Cards:", game.Rules.advText.text);
            // Both win conditions are set directly on Rules; a short wait lets the game see them
            // and mark tadv[5].
            game.Rules.fivewin = 1;
            game.Rules.miniScore = 750;
            game.Do("wait 0.1");
            Assert.Equal(1, game.Tsc.tadv[5]);
        }
    }

    [Fact]
    public void AMiniGameWonEndsOnTheMainMenu()
    {
        using (TestGame game = new TestGame())
        {
            game.LoadSave(stats => stats[6] = 10);
            // Mini game 1 takes 4 tokens like a stage (10 to 6) and shows a 2: timer.
            StartMiniGame(game, 1);
            Assert.Equal("MiniGameText 1", game.Text("AdvText"));
            Assert.Equal(6, game.Tsc.hardtokenScore);
            Assert.Equal("2:", game.Text("uiMinutes"));
            // A mini-game score of 500 wins. Unlike a stage win, it ends on the main menu and
            // marks no stage, so tadv[0] stays 0.
            game.Rules.miniScore = 500;
            game.Do("wait 12");
            Assert.StartsWith("Mini Game Win", game.Text("WinAdvText"));
            game.Do("wait 11");
            Assert.True(game.Showing("mainMenu"));
            Assert.False(game.Showing("mainScene"));
            Assert.Equal(0, game.Tsc.tadv[0]);
        }
    }

    [Fact]
    public void ALostMiniGameChosenAgainStartsItsTimerAndGoalAgain()
    {
        using (TestGame game = new TestGame())
        {
            game.LoadSave(stats => stats[6] = 16);
            // The second pass checks the timer and goal again after a loss, so each start of mini
            // game 2 must reset them; 16 tokens cover both starts.
            for (int i = 0; i < 2; i++)
            {
                StartMiniGame(game, 2);
                Assert.Equal("1:", game.Text("uiMinutes"));
                Assert.StartsWith("56", game.Text("uiTimer"));
                Assert.True(game.Rules.AdvText.activeSelf);
                Assert.Equal("Queens:", game.Rules.advText.text);
                // 135 s runs past the timer, which loses the game and brings back the main menu.
                game.Do("wait 135");
                Assert.True(game.Showing("mainMenu"));
            }
        }
    }
}
