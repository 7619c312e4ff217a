/*
 * Keeps the player's score, tickets, tokens and levels in step with the tsc controller as cards
 * are scored and rounds end, and drives the timed win, loss and level-up effects. Each award adds
 * to the tsc total first, copies that total into this class's own field and then writes it to the
 * on-screen text, so tsc holds the saved value and LoadScores pulls all eight values back from it.
 * Scoring runs once per scoring event and steps a four-state counter that makes each award larger.
 * Win and Loss end a round and hand off to the MultiplierWin and AdventureLoss coroutines, which
 * later call LevelUp or tsc's adventure callbacks. In a net game each path finds the
 * NetScoreController, then either flags a score change or marks the match over, and keeps it in
 * nsc for NetRematch.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Advertisements;
using Firebase;
using Firebase.Auth;
using Firebase.Database;

public partial class Rules : MonoBehaviour
{
    /// <summary>
    /// Passes the current dealCards count on to the deck; call it after dealCards changes so the
    /// deck deals the same number.
    /// </summary>
    public void ChangeDealCards()
    {
        deck.SetDealCards(dealCards);
    }

    public int GetDealCards()
    {
        return dealCards;
    }

    /// <summary>
    /// Grants the end-of-round reward for the active mode and starts the win overlay. Easy quick
    /// game gives +13 tickets, +2 tokens and +130 points. Hard quick game gives the same, doubled
    /// to +26, +4 and +260 when Tcards[21] is set. Totals are saved before the method ends with
    /// HQAddScore, which runs on every call, even when neither mode flag is set.
    /// </summary>
    public void Win()
    {
        if (easyQuickGame)
        {
            // Because tsc's total is updated first and then copied back, the local field and the
            // text show exactly the value that tsc.Save then writes. Unlike the hard branches, the
            // easy win does not write tsc.tokens.text.
            tsc.easyticketScore += 13;
            easyticketScore = tsc.easyticketScore;
            tickets.text = "" + easyticketScore;
            tsc.easytokenScore += 2;
            easytokenScore = tsc.easytokenScore;
            tokens.text = "" + easytokenScore;
            tsc.playerScoreEasy += 130;
            playerScoreEasy = tsc.playerScoreEasy;
            score.text = "" + playerScoreEasy;
            winmultiplier.text = "130";
            StartCoroutine(MultiplierWin());
            tsc.Save();
        }

        // Hard quick game outside an adventure. The two Tcards[21] checks below are exclusive
        // because neither branch changes Tcards, so exactly one runs per call.
        if (hardQuickGame && !tsc.tarotAdventure)
        {
            if (Tcards[21] == false)
            {
                tsc.hardticketScore += 13;
                hardticketScore = tsc.hardticketScore;
                tickets.text = "" + hardticketScore;
                tsc.hardtokenScore += 2;
                hardtokenScore = tsc.hardtokenScore;
                tokens.text = "" + hardtokenScore;
                tsc.tokens.text = "" + hardtokenScore;
                tsc.playerScoreHard += 130;
                playerScoreHard = tsc.playerScoreHard;
                score.text = "" + playerScoreHard;
                winmultiplier.text = "130";
                // ticketbool is read and cleared by Multiplier, which Win does not start, so the
                // flag stays set until the next Scoring call runs Multiplier.
                ticketbool = true;

                if (netGame == true)
                {
                    // The win counts into miniScore only when a NetScoreController exists in the
                    // scene; the found instance is also kept in nsc for NetRematch.
                    nsc = FindObjectOfType<NetScoreController>();
                    if (nsc != null)
                    {
                        miniScore += 130;
                    }
                }

                StartCoroutine(MultiplierWin());
                tsc.Save();
            }
            if (Tcards[21] == true)
            {
                tsc.hardticketScore += 26;
                hardticketScore = tsc.hardticketScore;
                tickets.text = "" + hardticketScore;
                tsc.hardtokenScore += 4;
                hardtokenScore = tsc.hardtokenScore;
                tokens.text = "" + hardtokenScore;
                tsc.tokens.text = "" + hardtokenScore;
                tsc.playerScoreHard += 260;
                playerScoreHard = tsc.playerScoreHard;
                score.text = "" + playerScoreHard;
                winmultiplier.text = "260";
                ticketbool = true;

                if (netGame == true)
                {
                    nsc = FindObjectOfType<NetScoreController>();
                    if (nsc != null)
                    {
                        miniScore += 260;
                    }
                }

                StartCoroutine(MultiplierWin());
                tsc.Save();
            }
        }

        // Inside a tarot adventure the reward matches the branch above, but miniScore is zeroed
        // instead of increased and no net controller is looked up.
        if (hardQuickGame && tsc.tarotAdventure)
        {
            if (Tcards[21] == false)
            {
                tsc.hardticketScore += 13;
                hardticketScore = tsc.hardticketScore;
                tickets.text = "" + hardticketScore;
                tsc.hardtokenScore += 2;
                hardtokenScore = tsc.hardtokenScore;
                tokens.text = "" + hardtokenScore;
                tsc.tokens.text = "" + hardtokenScore;
                tsc.playerScoreHard += 130;
                playerScoreHard = tsc.playerScoreHard;
                score.text = "" + playerScoreHard;
                winmultiplier.text = "130";
                miniScore = 0;
                ticketbool = true;
                StartCoroutine(MultiplierWin());
                tsc.Save();
            }
            if (Tcards[21] == true)
            {
                tsc.hardticketScore += 26;
                hardticketScore = tsc.hardticketScore;
                tickets.text = "" + hardticketScore;
                tsc.hardtokenScore += 4;
                hardtokenScore = tsc.hardtokenScore;
                tokens.text = "" + hardtokenScore;
                tsc.tokens.text = "" + hardtokenScore;
                tsc.playerScoreHard += 260;
                playerScoreHard = tsc.playerScoreHard;
                score.text = "" + playerScoreHard;
                winmultiplier.text = "260";
                miniScore = 0;
                ticketbool = true;
                StartCoroutine(MultiplierWin());
                tsc.Save();
            }
        }
        tsc.HQAddScore();
    }

    /// <summary>
    /// Copies the two levels and six totals from tsc into this class's fields without touching any
    /// UI text. The level checks at the end of Scoring read these local copies for both modes, so
    /// stale copies would delay or repeat nothing but could hold back a level-up until the next
    /// award refreshes them.
    /// </summary>
    public void LoadScores()
    {
        playerLevelEasy = tsc.playerLevelEasy;
        playerLevelHard = tsc.playerLevelHard;
        playerScoreEasy = tsc.playerScoreEasy;
        playerScoreHard = tsc.playerScoreHard;
        easytokenScore = tsc.easytokenScore;
        easyticketScore = tsc.easyticketScore;
        hardtokenScore = tsc.hardtokenScore;
        hardticketScore = tsc.hardticketScore;
    }

    /// <summary>
    /// Ends a lost round without changing any total: it refreshes the hard-mode ticket, token and
    /// score text from tsc, zeros miniScore, saves and starts AdventureLoss. Only hard totals are
    /// shown, whichever mode was active.
    /// </summary>
    public void Loss()
    {
        hardticketScore = tsc.hardticketScore;
        tickets.text = "" + tsc.hardticketScore;
        tokens.text = "" + tsc.hardtokenScore;
        tsc.tokens.text = "" + tsc.hardtokenScore;
        playerScoreHard = tsc.playerScoreHard;
        score.text = "" + playerScoreHard;
        miniScore = 0;
        tsc.Save();
        // AdventureLoss starts after the save, so the totals are already stored even if the loss
        // effect is cut short.
        StartCoroutine(AdventureLoss());
    }

    /// <summary>
    /// Plays the level effect and sound for five seconds, then stops them. If winAdv is still set
    /// at that point, it is cleared along with fivewinadv and tsc.TarotAdventureWin is called; a
    /// second LevelUp running at the same time then finds the flag cleared and skips the callback.
    /// </summary>
    IEnumerator LevelUp()
    {
        levelEffect.Play();
        LevelSound.Play();
        yield return new WaitForSeconds(5f);
        levelEffect.Stop();
        LevelSound.Stop();
        if (winAdv)
        {
            winAdv = false;
            fivewinadv = 0;
            // Reached only after the five-second wait, so stopping the coroutine early, for
            // example by deactivating the GameObject, skips the adventure win callback.
            tsc.TarotAdventureWin();
        }

    }

    /// <summary>
    /// Shows the ScoreMultiplier panel for one second with the sound matching each flag Scoring
    /// set: tokenbool for a token award, ticketbool for a ticket award. After the wait it clears
    /// each flag it finds set and stops that sound, so a flag set during the wait is cleared
    /// without its sound having played. When two runs overlap, the first to finish hides the panel.
    /// </summary>
    IEnumerator Multiplier()
    {
        if (tokenbool)
        {
            TokenSound.Play();
        }
        if (ticketbool)
        {
            TicketSound.Play();
        }
        ScoreMultiplier.SetActive(true);
        yield return new WaitForSeconds(1);
        if (tokenbool)
        {
            tokenbool = false;
            TokenSound.Stop();
        }
        if (ticketbool)
        {
            ticketbool = false;
            TicketSound.Stop();
        }
        ScoreMultiplier.SetActive(false);
    }

    /// <summary>
    /// Blinks the win overlay three times, one second on and one second off, for 6 seconds in all.
    /// Only after that does it reset the net match state and, in an adventure or a won mini game,
    /// start LevelUp.
    /// </summary>
    IEnumerator MultiplierWin()
    {
        // loss is cleared at once, before the first wait; AdventureLoss sets it again only in a
        // net game.
        loss = false;

        // This adventure bookkeeping runs in the same frame as Win's StartCoroutine call, before
        // any blinking. winAdv itself is left set here for LevelUp to clear.
        if (winAdv)
        {
            fivewinadv = 0;
            tcd.Reset();
            pyramid.AdventureWin();
        }
            // The overlay toggles around five one-second waits, ending hidden, so the net and
            // level-up steps below run five seconds after Win.
            WinMultiplier.SetActive(true);
        yield return new WaitForSeconds(1);
        WinMultiplier.SetActive(false);
        yield return new WaitForSeconds(1);
        WinMultiplier.SetActive(true);
        yield return new WaitForSeconds(1);
        WinMultiplier.SetActive(false);
        yield return new WaitForSeconds(1);
        WinMultiplier.SetActive(true);
        yield return new WaitForSeconds(1);
        WinMultiplier.SetActive(false);

        // This only runs in a net game with a NetScoreController in the scene. It marks the net
        // game as over, clears the win and loss flags and asks for a score update. Setting rematch
        // lets a new match be offered.
        if (netGame == true && FindObjectOfType<NetScoreController>() != null)
        {
            nsc = FindObjectOfType<NetScoreController>();
            nsc.gameOver = true;
            miniScore = 0;
            nsc.Iwin = false;
            Uloose = false;
            nsc.match1 = false;
            nsc.scorebool = true;
            rematch = true;
        }

        
        // Only an adventure or a won mini game gets the level-up effect, which then calls
        // tsc.TarotAdventureWin if winAdv is still set.
        if (tsc.tarotAdventure || tsc.minigamewin)
        {
            StartCoroutine(LevelUp());
        }
    }

    /// <summary>
    /// Plays the loss effect and sound for ten seconds in five two-second waits, with tcd.Reset run
    /// after six. looseAdv and fivewinadv are cleared at once. A net game then sets loss and resets
    /// the controller's flags, leaving gameOver false where MultiplierWin sets it true; outside a
    /// net game tsc.TarotAdventureLoss is called instead.
    /// </summary>
    IEnumerator AdventureLoss()
    {
        LossSound.Play();
        LossEffect.Play();
        looseAdv = false;
        fivewinadv = 0;
        yield return new WaitForSeconds(2f);
        yield return new WaitForSeconds(2f);
        yield return new WaitForSeconds(2f);
        tcd.Reset();
        yield return new WaitForSeconds(2f);
        yield return new WaitForSeconds(2f);
        LossSound.Stop();
        LossEffect.Stop();
        if (netGame == true)
        {
            // loss is set before the controller lookup, so it is set even when no
            // NetScoreController is in the scene.
            loss = true;
            nsc = FindObjectOfType<NetScoreController>();
            if (nsc != null)
            {
                miniScore = 0;
                nsc.Iwin = false;
                Uloose = false;
                nsc.gameOver = false;
                nsc.scorebool = true;
            }
        }

        if (!netGame)
        {
            tsc.TarotAdventureLoss();
        }
    }

    /// <summary>
    /// Forwards to nsc.Rematch. nsc is assigned by the FindObjectOfType calls in Win, Scoring,
    /// MultiplierWin and AdventureLoss, so it holds whatever controller was last found and one of
    /// those must have found one first.
    /// </summary>
    public void NetRematch()
    {
        nsc.Rematch();
    }

    /// <summary>
    /// Awards points for one scoring event and advances scoreMultiplier, a four-step counter that
    /// makes consecutive events worth more. In the easy quick game without Tcards[21], four calls
    /// award 13, 26, 39 and 52 points, 130 in all, with 1 ticket on the third and 3 tickets plus 1
    /// token on the fourth, then the cycle restarts at 13. The hard quick game follows the same
    /// pattern with its own tables, then both modes fall through to the level checks, a save and
    /// HQAddScore.
    /// </summary>
    public void Scoring()
    {
        // Steps are checked from 3 down to 0: a branch that raises the counter has already passed
        // the check for its new value, so each call moves one step. Step 3 wraps to 0 and would
        // fall into the 0 branch in the same call; the multiplier flag it sets makes that branch
        // skip its award and only clear the flag.
        if (easyQuickGame)
        {
            // Counter Scoring
            if (scoreMultiplier == 3)
            {
                multiplier = true;
                // tokenbool and ticketbool choose the sound Multiplier plays; this wrap step sets
                // only tokenbool even though it also adds tickets.
                tokenbool = true;
                scoreMultiplier = 0;
                tsc.playerScoreEasy += 52;
                playerScoreEasy = tsc.playerScoreEasy;
                score.text = "" + playerScoreEasy;
                tsc.easyticketScore += 3;
                easyticketScore = tsc.easyticketScore;
                tickets.text = "" + easyticketScore;
                tsc.easytokenScore += 1;
                easytokenScore = tsc.easytokenScore;
                tokens.text = "" + easytokenScore;
                scoremultiplier.text = "52";
                StartCoroutine(Multiplier());
            }

            if (scoreMultiplier == 2)
            {
                scoreMultiplier = 3;
                ticketbool = true;
                tsc.playerScoreEasy += 39;
                playerScoreEasy = tsc.playerScoreEasy;
                score.text = "" + playerScoreEasy;
                tsc.easyticketScore += 1;
                easyticketScore = tsc.easyticketScore;
                tickets.text = "" + easyticketScore;
                scoremultiplier.text = "39";
                StartCoroutine(Multiplier());
            }

            if (scoreMultiplier == 1)
            {
                scoreMultiplier = 2;
                tsc.playerScoreEasy += 26;
                playerScoreEasy = tsc.playerScoreEasy;
                score.text = "" + playerScoreEasy;
                scoremultiplier.text = "26";

                StartCoroutine(Multiplier());
            }

            if (scoreMultiplier == 0)
            {

                if (!multiplier)
                {
                    if (Tcards[21] == false)
                    {
                        scoreMultiplier = 1;
                        tsc.playerScoreEasy += 13;
                        playerScoreEasy = tsc.playerScoreEasy;
                        score.text = "" + playerScoreEasy;
                        scoremultiplier.text = "13";
                        StartCoroutine(Multiplier());
                    }
                    // With Tcards[21] the first step is worth 26 instead of 13 while later steps
                    // are unchanged, so an easy cycle totals 26 + 26 + 39 + 52 = 143.
                    if (Tcards[21] == true)
                    {
                        scoreMultiplier = 1;
                        tsc.playerScoreEasy += 26;
                        playerScoreEasy = tsc.playerScoreEasy;
                        score.text = "" + playerScoreEasy;
                        scoremultiplier.text = "26";
                        // pUps2[21] equal to 1 adds 26 easy tickets on this step, and the shown
                        // award text becomes 52 though the points stay at 26.
                        if (tsc.pUps2[21] == 1)
                        {
                            tsc.easyticketScore += 26;
                            easyticketScore = tsc.easyticketScore;
                            tickets.text = "" + easyticketScore;
                            tsc.tickets.text = "" + tsc.hardticketScore;
                            ticketbool = true;

                            scoremultiplier.text = "52";
                        }
                        StartCoroutine(Multiplier());
                    }
                }

                if (multiplier)
                {
                    multiplier = false;
                }
            }
            // Easy totals are saved here and again after the level checks.
            tsc.Save();
        }

        // Without Tcards[21] a hard cycle is 13, 26, 39, 52 points, 130 in all; with it each step
        // moves one table row up, 26, 39, 52, 65, for 182, with more tickets and tokens and
        // further bonuses when pUps2[21] is 1.
        if (hardQuickGame)
        {
            // Counter Scoring
            if (scoreMultiplier == 3)
            {
                // 52 points, 3 tickets and 1 token. In a tarot mini game the same points also go
                // to miniScore, and score.text then shows miniScore in place of the total.
                if (Tcards[21] == false)
                {
                    multiplier = true;
                    tokenbool = true;
                    scoreMultiplier = 0;
                    tsc.playerScoreHard += 52;
                    playerScoreHard = tsc.playerScoreHard;
                    score.text = "" + playerScoreHard;
                    tsc.hardticketScore += 3;
                    hardticketScore = tsc.hardticketScore;
                    tickets.text = "" + hardticketScore;
                    tsc.tickets.text = "" + hardticketScore;
                    tsc.hardtokenScore += 1;
                    hardtokenScore = tsc.hardtokenScore;
                    tokens.text = "" + hardtokenScore;
                    tsc.tokens.text = "" + hardtokenScore;

                    if (tarotMiniGame)
                    {
                        miniScore += 52;
                        score.text = "" + miniScore;
                    }

                    // In a net game scorebool on the controller is set on each hard-mode award;
                    // nothing happens when no controller is in the scene.
                    if (netGame == true)
                    {
                        nsc = FindObjectOfType<NetScoreController>();
                        if (nsc != null)
                        {
                            nsc.scorebool = true;
                        }
                    }

                    scoremultiplier.text = "52";
                    StopCoroutine(Multiplier());
                    StartCoroutine(Multiplier());
                }
                // 65 points, 4 tickets and 2 tokens; with pUps2[21] at 1, another 8 tickets and 2
                // tokens, 12 tickets and 4 tokens in all.
                if (Tcards[21] == true)
                {
                    multiplier = true;
                    tokenbool = true;
                    scoreMultiplier = 0;
                    tsc.playerScoreHard += 65;
                    playerScoreHard = tsc.playerScoreHard;
                    score.text = "" + playerScoreHard;
                    tsc.hardticketScore += 4;
                    hardticketScore = tsc.hardticketScore;
                    tickets.text = "" + hardticketScore;
                    tsc.tickets.text = "" + hardticketScore;
                    tsc.hardtokenScore += 2;
                    hardtokenScore = tsc.hardtokenScore;
                    tokens.text = "" + hardtokenScore;
                    tsc.tokens.text = "" + hardtokenScore;
                    if (tsc.pUps2[21] == 1)
                    {
                        tsc.hardticketScore += 8;
                        hardticketScore = tsc.hardticketScore;
                        tickets.text = "" + hardticketScore;
                        tsc.tickets.text = "" + hardticketScore;
                        tsc.hardtokenScore += 2;
                        hardtokenScore = tsc.hardtokenScore;
                        tokens.text = "" + hardtokenScore;
                        tsc.tokens.text = "" + hardtokenScore;
                    }

                    if (tarotMiniGame)
                    {
                        miniScore += 65;
                        score.text = "" + miniScore;
                    }

                    if (netGame == true)
                    {
                        nsc = FindObjectOfType<NetScoreController>();
                        if (nsc != null)
                        {
                            nsc.scorebool = true;
                        }
                    }

                    scoremultiplier.text = "65";
                    StopCoroutine(Multiplier());
                    StartCoroutine(Multiplier());
                }
            }

            if (scoreMultiplier == 2)
            {
                if (Tcards[21] == false)
                {
                    scoreMultiplier = 3;
                    ticketbool = true;
                    tsc.playerScoreHard += 39;
                    playerScoreHard = tsc.playerScoreHard;
                    score.text = "" + playerScoreHard;
                    tsc.hardticketScore += 1;
                    hardticketScore = tsc.hardticketScore;
                    tickets.text = "" + hardticketScore;
                    tsc.tickets.text = "" + hardticketScore;

                    if (tarotMiniGame)
                    {
                        miniScore += 39;
                        score.text = "" + miniScore;
                    }

                    if (netGame == true)
                    {
                        nsc = FindObjectOfType<NetScoreController>();
                        if (nsc != null)
                        {
                            nsc.scorebool = true;
                        }
                    }

                    scoremultiplier.text = "39";
                    StopCoroutine(Multiplier());
                    StartCoroutine(Multiplier());
                }
                // With Tcards[21] this step gives 52 points, 3 tickets and 1 token and sets
                // tokenbool, where the plain path gives 39 points and 1 ticket with ticketbool;
                // pUps2[21] at 1 adds 4 tickets and 1 token.
                if (Tcards[21] == true)
                {
                    scoreMultiplier = 3;
                    tokenbool = true;
                    tsc.playerScoreHard += 52;
                    playerScoreHard = tsc.playerScoreHard;
                    score.text = "" + playerScoreHard;
                    tsc.hardticketScore += 3;
                    hardticketScore = tsc.hardticketScore;
                    tickets.text = "" + hardticketScore;
                    tsc.tickets.text = "" + hardticketScore;
                    tsc.hardtokenScore += 1;
                    hardtokenScore = tsc.hardtokenScore;
                    tokens.text = "" + hardtokenScore;
                    tsc.tokens.text = "" + hardtokenScore;
                    if (tsc.pUps2[21] == 1)
                    {
                        tsc.hardticketScore += 4;
                        hardticketScore = tsc.hardticketScore;
                        tickets.text = "" + hardticketScore;
                        tsc.tickets.text = "" + hardticketScore;
                        tsc.hardtokenScore += 1;
                        hardtokenScore = tsc.hardtokenScore;
                        tokens.text = "" + hardtokenScore;
                        tsc.tokens.text = "" + hardtokenScore;
                    }

                    if (tarotMiniGame)
                    {
                        miniScore += 52;
                        score.text = "" + miniScore;
                    }

                    if (netGame == true)
                    {
                        nsc = FindObjectOfType<NetScoreController>();
                        if (nsc != null)
                        {
                            nsc.scorebool = true;
                        }
                    }

                    scoremultiplier.text = "52";
                    StopCoroutine(Multiplier());
                    StartCoroutine(Multiplier());
                }
            }

            if (scoreMultiplier == 1)
            {
                if (Tcards[21] == false)
                {
                    scoreMultiplier = 2;
                    tsc.playerScoreHard += 26;
                    playerScoreHard = tsc.playerScoreHard;
                    score.text = "" + playerScoreHard;

                    if (tarotMiniGame)
                    {
                        miniScore += 26;
                        score.text = "" + miniScore;
                    }

                    if (netGame == true)
                    {
                        nsc = FindObjectOfType<NetScoreController>();
                        if (nsc != null)
                        {
                            nsc.scorebool = true;
                        }
                    }

                    scoremultiplier.text = "26";
                    StopCoroutine(Multiplier());
                    StartCoroutine(Multiplier());
                }
                // With Tcards[21] this step gives 39 points and 1 ticket, plus 3 tickets when
                // pUps2[21] is 1.
                if (Tcards[21] == true)
                {
                    scoreMultiplier = 2;
                    ticketbool = true;
                    tsc.playerScoreHard += 39;
                    playerScoreHard = tsc.playerScoreHard;
                    score.text = "" + playerScoreHard;
                    tsc.hardticketScore += 1;
                    hardticketScore = tsc.hardticketScore;
                    tickets.text = "" + hardticketScore;
                    tsc.tickets.text = "" + hardticketScore;
                    if (tsc.pUps2[21] == 1)
                    {
                        tsc.hardticketScore += 3;
                        hardticketScore = tsc.hardticketScore;
                        tickets.text = "" + hardticketScore;
                        tsc.tickets.text = "" + hardticketScore;
                    }

                    if (tarotMiniGame)
                    {
                        miniScore += 39;
                        score.text = "" + miniScore;
                    }

                    if (netGame == true)
                    {
                        nsc = FindObjectOfType<NetScoreController>();
                        if (nsc != null)
                        {
                            nsc.scorebool = true;
                        }
                    }

                    scoremultiplier.text = "39";
                    StopCoroutine(Multiplier());
                    StartCoroutine(Multiplier());
                }
            }

            if (scoreMultiplier == 0)
            {

                // Both first-step checks carry !multiplier themselves, so right after a wrap from
                // 3 this step awards nothing and the counter stays at 0.
                if (!multiplier && Tcards[21] == false)
                {
                    scoreMultiplier = 1;
                    tsc.playerScoreHard += 13;
                    playerScoreHard = tsc.playerScoreHard;
                    score.text = "" + playerScoreHard;

                    if (tarotMiniGame)
                    {
                        miniScore += 13;
                        score.text = "" + miniScore;
                    }

                    if (netGame == true)
                    {
                        nsc = FindObjectOfType<NetScoreController>();
                        if (nsc != null)
                        {
                            nsc.scorebool = true;
                        }
                    }

                    scoremultiplier.text = "13";
                    StopCoroutine(Multiplier());
                    StartCoroutine(Multiplier());
                }
                // With Tcards[21] the first step gives 26 points and 1 ticket, or 2 tickets when
                // pUps2[21] is 1.
                if (!multiplier && Tcards[21] == true)
                {
                    scoreMultiplier = 1;
                    ticketbool = true;
                    tsc.playerScoreHard += 26;
                    playerScoreHard = tsc.playerScoreHard;
                    score.text = "" + playerScoreHard;
                    tsc.hardticketScore += 1;
                    hardticketScore = tsc.hardticketScore;
                    tickets.text = "" + hardticketScore;
                    tsc.tickets.text = "" + hardticketScore;
                    if (tsc.pUps2[21] == 1)
                    {
                        tsc.hardticketScore += 1;
                        hardticketScore = tsc.hardticketScore;
                        tickets.text = "" + hardticketScore;
                        tsc.tickets.text = "" + hardticketScore;
                    }

                    if (tarotMiniGame)
                    {
                        miniScore += 26;
                        score.text = "" + miniScore;
                    }

                    if (netGame == true)
                    {
                        nsc = FindObjectOfType<NetScoreController>();
                        if (nsc != null)
                        {
                            nsc.scorebool = true;
                        }
                    }

                    scoremultiplier.text = "26";
                    StopCoroutine(Multiplier());
                    StartCoroutine(Multiplier());
                }
            }

            // Cleared outside the 0 branch, unlike the easy path, but with the same effect: the
            // flag never carries into the next call.
            if (multiplier)
            {
                multiplier = false;
            }

            // Tmagic[2] is a one-shot bonus cleared on use. It adds 13 points, or 26 when pUps[2]
            // is 1, on top of the step award, with no tickets or tokens; any other pUps[2] value
            // adds nothing but still restarts Multiplier. It overwrites the award text set by the
            // step above.
            if (Tmagic[2] == true)
            {
                Tmagic[2] = false;
                print("HighPriestess");
                if (tsc.pUps[2] == 0)
                {
                    tsc.playerScoreHard += 13;
                    playerScoreHard = tsc.playerScoreHard;
                    score.text = "" + playerScoreHard;
                    scoremultiplier.text = "26";
                    if (tarotMiniGame)
                    {
                        miniScore += 13;
                        score.text = "" + miniScore;
                    }
                }

                if (tsc.pUps[2] == 1)
                {
                    tsc.playerScoreHard += 26;
                    playerScoreHard = tsc.playerScoreHard;
                    score.text = "" + playerScoreHard;
                    scoremultiplier.text = "39";
                    if (tarotMiniGame)
                    {
                        miniScore += 26;
                        score.text = "" + miniScore;
                    }
                }

                StopCoroutine(Multiplier());
                StartCoroutine(Multiplier());
            }
        }


        // Thresholds double from 2600 to 20800 for levels 1 to 4; each level grants tickets equal
        // to its number plus one token, once, guarded by elvl or hlvl. Both modes are checked on
        // every call in ascending order, so crossing several thresholds at once runs several
        // blocks: a first check at 5300 easy points sets levels 1 and 2, adds 1 + 2 tickets and 2
        // tokens, starts LevelUp twice and leaves level.text at "02".
        if (playerScoreEasy >= 2600 && !elvl[1])
        {
            elvl[1] = true;
            StartCoroutine(LevelUp());
            level.text = "01";
            playerLevelEasy = 1;
            tsc.playerLevelEasy = playerLevelEasy;
            tsc.easyticketScore += 1;
            easyticketScore = tsc.easyticketScore;
            tickets.text = "" + easyticketScore;
            tsc.easytokenScore += 1;
            easytokenScore = tsc.easytokenScore;
            tokens.text = "" + easytokenScore;
        }

        if (playerScoreHard >= 2600 && !hlvl[1])
        {
            hlvl[1] = true;
            StartCoroutine(LevelUp());
            level.text = "01";
            playerLevelHard = 1;
            tsc.playerLevelHard = playerLevelHard;
            tsc.hardticketScore += 1;
            hardticketScore = tsc.hardticketScore;
            tickets.text = "" + hardticketScore;
            tsc.tickets.text = "" + hardticketScore;
            tsc.hardtokenScore += 1;
            hardtokenScore = tsc.hardtokenScore;
            tokens.text = "" + hardtokenScore;
            tsc.tokens.text = "" + hardtokenScore;
        }

        if (playerScoreEasy >= 5200 && !elvl[2])
        {
            elvl[2] = true;
            StartCoroutine(LevelUp());
            level.text = "02";
            playerLevelEasy = 2;
            tsc.playerLevelEasy = playerLevelEasy;
            tsc.easyticketScore += 2;
            easyticketScore = tsc.easyticketScore;
            tickets.text = "" + easyticketScore;
            tsc.easytokenScore += 1;
            easytokenScore = tsc.easytokenScore;
            tokens.text = "" + easytokenScore;
        }

        if (playerScoreHard >= 5200 && !hlvl[2])
        {
            hlvl[2] = true;
            StartCoroutine(LevelUp());
            level.text = "02";
            playerLevelHard = 2;
            tsc.playerLevelHard = playerLevelHard;
            tsc.hardticketScore += 2;
            hardticketScore = tsc.hardticketScore;
            tickets.text = "" + hardticketScore;
            tsc.tickets.text = "" + hardticketScore;
            tsc.hardtokenScore += 1;
            hardtokenScore = tsc.hardtokenScore;
            tokens.text = "" + hardtokenScore;
            tsc.tokens.text = "" + hardtokenScore;
        }

        if (playerScoreEasy >= 10400 && !elvl[3])
        {
            elvl[3] = true;
            StartCoroutine(LevelUp());
            level.text = "03";
            playerLevelEasy = 3;
            tsc.playerLevelEasy = playerLevelEasy;
            tsc.easyticketScore += 3;
            easyticketScore = tsc.easyticketScore;
            tickets.text = "" + easyticketScore;
            tsc.easytokenScore += 1;
            easytokenScore = tsc.easytokenScore;
            tokens.text = "" + easytokenScore;
        }

        if (playerScoreHard >= 10400 && !hlvl[3])
        {
            hlvl[3] = true;
            StartCoroutine(LevelUp());
            level.text = "03";
            playerLevelHard = 3;
            tsc.playerLevelHard = playerLevelHard;
            tsc.hardticketScore += 3;
            hardticketScore = tsc.hardticketScore;
            tickets.text = "" + hardticketScore;
            tsc.tickets.text = "" + hardticketScore;
            tsc.hardtokenScore += 1;
            hardtokenScore = tsc.hardtokenScore;
            tokens.text = "" + hardtokenScore;
            tsc.tokens.text = "" + hardtokenScore;
        }

        if (playerScoreEasy >= 20800 && !elvl[4])
        {
            elvl[4] = true;
            StartCoroutine(LevelUp());
            level.text = "04";
            playerLevelEasy = 4;
            tsc.playerLevelEasy = playerLevelEasy;
            tsc.easyticketScore += 4;
            easyticketScore = tsc.easyticketScore;
            tickets.text = "" + easyticketScore;
            tsc.easytokenScore += 1;
            easytokenScore = tsc.easytokenScore;
            tokens.text = "" + easytokenScore;
        }

        if (playerScoreHard >= 20800 && !hlvl[4])
        {
            hlvl[4] = true;
            StartCoroutine(LevelUp());
            level.text = "04";
            playerLevelHard = 4;
            tsc.playerLevelHard = playerLevelHard;
            tsc.hardticketScore += 4;
            hardticketScore = tsc.hardticketScore;
            tickets.text = "" + hardticketScore;
            tsc.tickets.text = "" + hardticketScore;
            tsc.hardtokenScore += 1;
            hardtokenScore = tsc.hardtokenScore;
            tokens.text = "" + hardtokenScore;
            tsc.tokens.text = "" + hardtokenScore;
        }

        // The save and HQAddScore run on every call, whichever mode is active.
        tsc.Save();
        tsc.HQAddScore();
    }

    /// <summary>
    /// Clears all four suit flags and hides their matching objects.
    /// </summary>
    public void SuitReset()
    {
        cups = false;
        pentacles = false;
        wands = false;
        swords = false;
        Cups.SetActive(false);
        Pentacles.SetActive(false);
        Wands.SetActive(false);
        Swords.SetActive(false);
    }

    /// <summary>
    /// Zeros the Tcardsint counts for indices 0 to 21 except 12, which keeps its value.
    /// </summary>
    public void TrumpReset()
    {
        Tcardsint[0] = 0;
        Tcardsint[1] = 0;
        Tcardsint[2] = 0;
        Tcardsint[3] = 0;
        Tcardsint[4] = 0;
        Tcardsint[5] = 0;
        Tcardsint[6] = 0;
        Tcardsint[7] = 0;
        Tcardsint[8] = 0;
        Tcardsint[9] = 0;
        Tcardsint[10] = 0;
        Tcardsint[11] = 0;
        Tcardsint[13] = 0;
        Tcardsint[14] = 0;
        Tcardsint[15] = 0;
        Tcardsint[16] = 0;
        Tcardsint[17] = 0;
        Tcardsint[18] = 0;
        Tcardsint[19] = 0;
        Tcardsint[20] = 0;
        Tcardsint[21] = 0;
    }
}
