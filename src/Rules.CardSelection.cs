/*
 * Handles each card click for the Rules component. A first click either removes the card at once,
 * through an armed one-pick power or because it is rank 13, or leaves it highlighted; a second
 * click pairs it with the held card and removes both when their ranks add up to 13. Apart from the
 * Tmagic[7] path, every removal first runs one shared tally: suit flags toward a run of all four
 * suits, per-suit counts, and four-slot groups for the Q, J, 5 and A names, with progress text
 * chosen by thresholds and by tsc adventure and minigame state. The Tmagic and Tcards arrays carry
 * powers from one click to a later one, so the order of the tests in the first-pick branch decides
 * which power acts first. Each removal notifies NotifyCardRemoval receivers, destroys the card
 * objects, puts the selection back to empty and calls Scoring.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Networking;

public partial class Rules : MonoBehaviour
{

    /// <summary>
    /// Called with the clicked card's GameObject and returns nothing. Its results are the destroyed
    /// cards, the counters and flags it raises, the progress text it writes and the Scoring call
    /// that ends each removal. The whole selection lives in selectedCard1 and selectedCard2, which
    /// hold the empty sentinel when no card is picked. Several powers are armed by one call and
    /// spent by a later one, so the order of clicks matters as much as the order of the blocks
    /// inside a single call.
    /// </summary>
    private void CardSelected(GameObject card)
    {

        // First-pick branch, entered when nothing is held. The blocks below are tested in a fixed
        // order: Tmagic[3], then Tmagic[7], then Tcards[13], then the rank-13 test. Each block
        // after the first also checks that selectedCard1 is still held, so at most one of them
        // removes the card. Once the card is gone, later blocks are skipped and keep their charges
        // for the next pick.
        if (selectedCard1 == empty)
        {
            // The card is stored before any power is tested, so every removal path below can
            // destroy it through selectedCard1 and then set selectedCard1 back to empty.
            selectedCard1 = card;
            Card c1;
            // c1 is read once here and used by all the later blocks in this call. Destroy in Unity
            // takes effect at the end of the frame, so reading c1.rank in the rank-13 test after
            // an earlier block has destroyed the card still works. The empty check next to it is
            // what stops a second removal.
            c1 = selectedCard1.GetComponent<Card>();
            // Tmagic[3] is a one-pick charge armed by the rank-13 block on an earlier pick while
            // Tcards[3] is set. It removes the picked card alone, with no partner. Because it is
            // tested first, a king picked while the charge is live is removed here and the rank-13
            // block is skipped. That king then adds nothing to qbool or qint and does not re-arm
            // Tmagic[2] or Tmagic[3].
            if (Tmagic[3] == true)
            {
                // Both flags are cleared before the rank test, so the charge is spent even when
                // the card turns out not to be removable.
                Tmagic[3] = false;
                Tcards[3] = false;
                // Only cards of rank 1 or more are removed. A card of rank 0 or below spends the
                // charge, stays selected and goes on through the blocks below. Unless another
                // power removes it, the else branch at the end of this pick highlights it.
                if (c1.rank >= 1)
                {
                    // Suit run tests, in the same repeat-then-set order as the pair branch. A suit
                    // whose flag is already true calls SuitReset, and a suit whose flag is false
                    // has it raised and its marker object shown. For example, with cups already
                    // true, a Club calls SuitReset first. The very next test reads cups again, so
                    // whether the Club's flag is raised afresh depends on the value SuitReset
                    // leaves in cups.
                    if (cups == true && c1.suit == Card.Suit.Club)
                    {
                        SuitReset();
                    }
                    // Cups, Pentacles, Wands and Swords are the GameObjects that mark which suits
                    // of the current run are in. Each is activated in the same step that raises
                    // its flag.
                    if (cups == false && c1.suit == Card.Suit.Club)
                    {
                        cups = true;
                        Cups.SetActive(true);
                    }
                    // Diamonds use the pentacles flag and the Pentacles marker. The repeat test
                    // still comes before the set test, for the same reason as the Club pair above.
                    if (pentacles == true && c1.suit == Card.Suit.Diamond)
                    {
                        SuitReset();
                    }
                    if (pentacles == false && c1.suit == Card.Suit.Diamond)
                    {
                        pentacles = true;
                        Pentacles.SetActive(true);
                    }
                    // Hearts use the wands flag, Spades below use swords. Each suit has its own
                    // pair of tests, so a card of any one suit touches only its own flag unless
                    // SuitReset changes others.
                    if (wands == true && c1.suit == Card.Suit.Heart)
                    {
                        SuitReset();
                    }
                    if (wands == false && c1.suit == Card.Suit.Heart)
                    {
                        wands = true;
                        Wands.SetActive(true);
                    }
                    if (swords == true && c1.suit == Card.Suit.Spade)
                    {
                        SuitReset();
                    }
                    if (swords == false && c1.suit == Card.Suit.Spade)
                    {
                        swords = true;
                        Swords.SetActive(true);
                    }
                    // A run is complete once all four suit flags are true. SuitReset is called
                    // before suitwin rises, and the panel then shows the new suitwin total with
                    // The Hermit on the second line. Because this check comes after the set tests,
                    // the card that fills the fourth suit is the one that scores the run.
                    if (cups == true && pentacles == true && wands == true && swords == true)
                    {
                        SuitReset();
                        // suitwin only rises in this method. For example, with suitwin at 2,
                        // completing a run makes it 3 and the score line reads 3. The suit-count
                        // texts that follow may overwrite this line on the same card if their own
                        // thresholds are met.
                        suitwin += 1;
                        AdvText.SetActive(true);
                        advText.text = "Suit Win:";
                        advScoreText.text = "" + suitwin;
                        AdvText2.SetActive(true);
                        advText2.text = "The Hermit";
                    }

                    // Per-suit count: each removed Club adds 1 to cint, which this method never
                    // lowers. The text blocks below all write the same AdvText fields, so the last
                    // test that passes wins. An active MiniGame[4] beats an active adventure
                    // stage, which beats the plain threshold text.
                    if (c1.suit == Card.Suit.Club)
                    {
                        cint += 1;
                        // At cint 8 the panel reads 8/8 with Lovers on the second line. From 9 on,
                        // the next test overwrites the score line with the count out of 12, so
                        // cint 9 reads 9/12 and cint 14 reads 14/12.
                        if (cint >= 8)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Cups:";
                            advScoreText.text = cint + "/8";
                            AdvText2.SetActive(true);
                            advText2.text = "Lovers";
                        }
                        // Both threshold tests pass from 9 upward. This second one is the one
                        // whose text stays, unless an adventure or minigame test below also
                        // passes.
                        if (cint >= 9)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Cups:";
                            advScoreText.text = cint + "/12";
                            AdvText2.SetActive(true);
                            advText2.text = "Lovers";
                        }
                        // Adventure display: shown while tsc.tarotAdventure is on, tadv[5] is 1
                        // and tadv[6] is still 0. cint was raised just above, so the cint >= 1
                        // part always holds here, and the count appears from the first Club as a
                        // count out of 8.
                        if (cint >= 1 && tsc.tadv[5] == 1 && tsc.tadv[6] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Cups";
                            advScoreText.text = cint + "/8";
                            AdvText2.SetActive(true);
                            advText2.text = "Lovers";
                        }
                        // MiniGame[4] shows the Club count out of 12 from the first Club. It
                        // leaves AdvText2 as the earlier tests set it, so Lovers may still be
                        // showing underneath.
                        if (tsc.MiniGame[4] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Cups";
                            advScoreText.text = cint + "/12";
                        }
                    }
                    // Diamonds feed pint. Unlike the Club tests, the 9-or-more test here does not
                    // touch AdvText2. So at pint 9 the panel reads 9/12 with The Tower still on
                    // the second line, left by the 8-or-more test just above it.
                    if (c1.suit == Card.Suit.Diamond)
                    {
                        pint += 1;
                        // At pint 8 exactly, this is the last threshold text written, reading 8/8
                        // with The Tower, unless an adventure stage or MiniGame[5] overwrites it.
                        if (pint >= 8)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Pentacles:";
                            advScoreText.text = pint + "/8";
                            AdvText2.SetActive(true);
                            advText2.text = "The Tower";
                        }
                        if (pint >= 9)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Pentacles:";
                            advScoreText.text = pint + "/12";
                        }
                        // Shown while tadv[15] is 1 and tadv[16] is 0 during tsc.tarotAdventure,
                        // as a count out of 8. When MiniGame[5] is also on, the test after this
                        // one replaces it with the count out of 12.
                        if (pint >= 1 && tsc.tadv[15] == 1 && tsc.tadv[16] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Pentacles";
                            advScoreText.text = pint + "/8";
                        }
                        // MiniGame[5] is the Diamond counterpart of MiniGame[4] for Clubs. It
                        // writes only the two lines of the first panel.
                        if (tsc.MiniGame[5] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Pentacles";
                            advScoreText.text = pint + "/12";
                        }
                    }
                    // Hearts feed wint. None of the Heart texts set AdvText2, so whatever the
                    // second line was showing before this card stays on screen.
                    if (c1.suit == Card.Suit.Heart)
                    {
                        wint += 1;
                        // Same thresholds as the other suits: wint 8 reads 8/8, wint 9 and above
                        // read the count out of 12.
                        if (wint >= 8)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Wands:";
                            advScoreText.text = wint + "/8";
                        }
                        if (wint >= 9)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Wands:";
                            advScoreText.text = wint + "/12";
                        }
                        // The Heart count is shown from the first Heart while tadv[0] is 1 and
                        // tadv[1] is 0. These are the lowest stage indices tested in this method.
                        if (wint >= 1 && tsc.tadv[0] == 1 && tsc.tadv[1] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Wands:";
                            advScoreText.text = wint + "/8";
                        }
                        // The Heart count answers to MiniGame[7]. The Spade count below tests the
                        // same index, so with MiniGame[7] on, either suit shows its own count out
                        // of 12 when one of its cards is removed.
                        if (tsc.MiniGame[7] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Wands";
                            advScoreText.text = wint + "/12";
                        }
                    }
                    // Spades feed sint. This path leaves justiceint alone; only the pair branch
                    // changes it.
                    if (c1.suit == Card.Suit.Spade)
                    {
                        sint += 1;
                        // sint follows the same 8 and 9 thresholds as the other suit counts. The
                        // Spade texts do not set AdvText2 either.
                        if (sint >= 8)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Swords:";
                            advScoreText.text = sint + "/8";
                        }
                        if (sint >= 9)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Swords:";
                            advScoreText.text = sint + "/12";
                        }
                        // The Spade adventure text reads tadv[10] and tadv[11], with the usual
                        // pattern: the first index is 1 and the next is still 0.
                        if (sint >= 1 && tsc.tadv[10] == 1 && tsc.tadv[11] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Swords:";
                            advScoreText.text = sint + "/8";
                        }
                        // The second MiniGame[7] test. Only one suit block runs for a given card,
                        // so the Heart and Spade texts never overwrite each other in one call.
                        if (tsc.MiniGame[7] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Swords";
                            advScoreText.text = sint + "/12";
                        }
                    }
                    // The four Q names share one group. Each sets its own kbool slot, numbered 1
                    // to 4 (slot 0 is not used here), and adds 1 to kint. kint only rises, so
                    // after the fourth such removal each later one shows The Moon. A repeat of a
                    // name already counted still adds to kint while its slot just stays true.
                    if (c1.name == "Qc")
                    {
                        kbool[1] = true;
                        kint += 1;
                        // Reached on the fourth Q-name removal and on every one after it. The
                        // score line is cleared instead of showing kint.
                        if (kint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "The Moon";
                            advScoreText.text = "";
                        }
                        // Three adventure stages show the knight count out of 4: tadv[3] set with
                        // tadv[4] clear, tadv[6] with tadv[7], and tadv[14] with tadv[15]. All
                        // three write the same text, so it makes no difference which of them
                        // matches.
                        if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        // The tadv[6] and tadv[7] stage is also the one that shows the ace count
                        // further down, so both groups show progress while that stage is active.
                        if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        // The tadv[14] and tadv[15] stage also drives the J-name text below and
                        // the queen text in the rank-13 block.
                        if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        // MiniGame[8] shows the same knight count out of 4. The ace tally tests
                        // the same index.
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                    }
                    // Worked example: from kint 2 with slots 1 and 3 set, removing Qh gives kint 3
                    // and slots 1 to 3. No The Moon yet, and the group test below still waits for
                    // slot 4.
                    if (c1.name == "Qh")
                    {
                        kbool[2] = true;
                        kint += 1;
                        // Because kint counts every Q-name removal rather than distinct names, two
                        // Qh removals and one Qc removal already give kint 3 with only two slots
                        // filled.
                        if (kint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "The Moon";
                            advScoreText.text = "";
                        }
                        if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                    }
                    // Slot 3. Names are compared as exact strings against the GameObject's name,
                    // so a card whose object name differs in any way matches none of these tests
                    // and counts only toward its suit.
                    if (c1.name == "Qd")
                    {
                        kbool[3] = true;
                        kint += 1;
                        if (kint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "The Moon";
                            advScoreText.text = "";
                        }
                        if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                    }
                    // Slot 4. Once it is set together with the other three, the group test just
                    // below closes the group in this same call.
                    if (c1.name == "Qs")
                    {
                        kbool[4] = true;
                        kint += 1;
                        if (kint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "The Moon";
                            advScoreText.text = "";
                        }
                        if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                    }
                    // Group completion: when all four kbool slots are true, they are cleared
                    // together and kwin rises by 1. Example: slots 1, 2 and 4 already true, then
                    // Qd is removed and sets slot 3. All four are now true, so kwin goes from 0 to
                    // 1 and every slot is false again for the next group.
                    if (kbool[1] == true && kbool[2] == true && kbool[3] == true && kbool[4] == true)
                    {
                        kbool[1] = false;
                        kbool[2] = false;
                        kbool[3] = false;
                        kbool[4] = false;
                        // kwin is raised without any panel text on this path. The knight text
                        // shown is whatever the name test above wrote.
                        kwin += 1;
                    }
                    // J names fill pbool and paint in the same way, and paint also only rises.
                    // From 4 on, the panel shows the running count out of 4, so paint 6 reads 6/4.
                    if (c1.name == "Jc")
                    {
                        pbool[1] = true;
                        paint += 1;
                        // The J threshold text keeps the count rather than switching to a card
                        // title, unlike the Q and A groups on this path.
                        if (paint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                        // Shown from the first J-name removal while tadv[14] is 1 and tadv[15] is
                        // 0.
                        if (paint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                    }
                    // Jh is slot 2. As with the Q names, a repeat removal of the same name adds to
                    // paint but fills no new slot.
                    if (c1.name == "Jh")
                    {
                        pbool[2] = true;
                        paint += 1;
                        if (paint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                        if (paint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                    }
                    // Jd is slot 3. The four J tests run one after another, and only the one whose
                    // name matches changes anything.
                    if (c1.name == "Jd")
                    {
                        pbool[3] = true;
                        paint += 1;
                        if (paint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                        if (paint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                    }
                    // Js is slot 4. If it completes the group, the test just below clears all four
                    // slots in this same call.
                    if (c1.name == "Js")
                    {
                        pbool[4] = true;
                        paint += 1;
                        if (paint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                        if (paint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                    }
                    // When all four pbool slots are true, they are cleared and pwin rises by 1. No
                    // text is set for this group on any path in this method.
                    if (pbool[1] == true && pbool[2] == true && pbool[3] == true && pbool[4] == true)
                    {
                        pbool[1] = false;
                        pbool[2] = false;
                        pbool[3] = false;
                        pbool[4] = false;
                        // Example: Jc, Jh and Jd removed earlier, then Js here. pbool 1 to 4 are
                        // all true, so pwin goes up by one and the slots start empty for the next
                        // group, while paint carries on from 4.
                        pwin += 1;
                    }
                    // The 5 names feed fivebool and fiveint, shown as V Cards. Their adventure
                    // text appears while tadv[4] is 1 and tadv[5] is 0.
                    if (c1.name == "5c")
                    {
                        fivebool[1] = true;
                        fiveint += 1;
                        // From the fourth 5-name removal on, the panel shows fiveint out of 4, for
                        // example 5/4 after a fifth one.
                        if (fiveint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                        // The stage test reads tadv[4] and tadv[5], so it can be live at the same
                        // time as the knight stage that reads tadv[3] and tadv[4]. Whichever test
                        // runs later in this call sets the text that stays.
                        if (fiveint >= 1 && tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                    }
                    if (c1.name == "5h")
                    {
                        fivebool[2] = true;
                        fiveint += 1;
                        if (fiveint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                        if (fiveint >= 1 && tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                    }
                    if (c1.name == "5d")
                    {
                        fivebool[3] = true;
                        fiveint += 1;
                        if (fiveint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                        if (fiveint >= 1 && tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                    }
                    if (c1.name == "5s")
                    {
                        fivebool[4] = true;
                        fiveint += 1;
                        if (fiveint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                        if (fiveint >= 1 && tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                    }
                    // A full fivebool group raises fivewin and shows Hierophant with an empty
                    // score line. It is tested after all four 5-name tests, so it overwrites the V
                    // Cards count that the completing card has just set.
                    if (fivebool[1] == true && fivebool[2] == true && fivebool[3] == true && fivebool[4] == true)
                    {
                        fivebool[1] = false;
                        fivebool[2] = false;
                        fivebool[3] = false;
                        fivebool[4] = false;
                        // fivewin only rises. The Hierophant text here may itself be replaced by
                        // the ace tests that follow if their own conditions pass.
                        fivewin += 1;
                        AdvText.SetActive(true);
                        advText.text = "Hierophant";
                        advScoreText.text = "";
                    }
                    // Ace names fill acebool and aint. On this path, the fourth and later ace
                    // removals show The Star. In the pair branch the same threshold shows the Aces
                    // count instead, and The Star appears there only when a group is completed.
                    if (c1.name == "Ac")
                    {
                        acebool[1] = true;
                        aint += 1;
                        // Example: aint 3 before this card, 4 after, so The Star is shown with an
                        // empty score line.
                        if (aint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "The Star";
                            advScoreText.text = "";
                        }
                        // Shown from the first ace while tadv[6] is 1 and tadv[7] is 0, the same
                        // stage test the knight count uses above.
                        if (aint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        // MiniGame[8] is tested after the threshold text, so with it on, the panel
                        // shows the Aces count out of 4 instead of The Star.
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces";
                            advScoreText.text = aint + "/4";
                        }
                    }
                    if (c1.name == "Ah")
                    {
                        acebool[2] = true;
                        aint += 1;
                        if (aint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "The Star";
                            advScoreText.text = "";
                        }
                        if (aint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces";
                            advScoreText.text = aint + "/4";
                        }
                    }
                    if (c1.name == "Ad")
                    {
                        acebool[3] = true;
                        aint += 1;
                        if (aint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "The Star";
                            advScoreText.text = "";
                        }
                        if (aint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces";
                            advScoreText.text = aint + "/4";
                        }
                    }
                    if (c1.name == "As")
                    {
                        acebool[4] = true;
                        aint += 1;
                        if (aint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "The Star";
                            advScoreText.text = "";
                        }
                        if (aint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces";
                            advScoreText.text = aint + "/4";
                        }
                    }
                    // Completing acebool clears the four slots and raises acewin. No text is
                    // written for the group on this path.
                    if (acebool[1] == true && acebool[2] == true && acebool[3] == true && acebool[4] == true)
                    {
                        acebool[1] = false;
                        acebool[2] = false;
                        acebool[3] = false;
                        acebool[4] = false;
                        // acewin, like the other group totals, is only raised here. How the totals
                        // are used is up to Scoring and the code that reads them.
                        acewin += 1;
                    }

                    // Removal sequence: the effect plays, NotifyCardRemoval is sent while
                    // selectedCard1 still points at the card, the object is destroyed, the
                    // selection goes back to empty, and only then is Scoring called. By that point
                    // every counter above is up to date.
                    effect.Play();
                    // SendMessage calls NotifyCardRemoval on the components of this Rules object,
                    // passing the card. It is sent before selectedCard1 is reset, so receivers get
                    // the card and not the empty sentinel.
                    SendMessage("NotifyCardRemoval", selectedCard1);
                    Destroy(selectedCard1);
                    // Setting selectedCard1 back to empty is what makes the later blocks in this
                    // call skip: each of them tests selectedCard1 != empty.
                    selectedCard1 = empty;
                    // The next click after this one arrives with nothing held, so it is handled as
                    // a fresh first pick.
                    ScoreSound.Play();
                    // Scoring runs once per removal and after the tally, so it sees the flags and
                    // counters this card has just changed.
                    Scoring();

                }
            }
            // Tmagic[7] is armed by the Chariot count in the pair branch. It is cleared before the
            // name test. A first pick that is not one of the four Q cards therefore uses up the
            // charge, removes nothing, and goes on to the king test and the highlight below. A pick
            // that the Empress has just removed leaves the charge for the next pick.
            if (Tmagic[7] == true && selectedCard1 != empty)
            {
                Tmagic[7] = false;
                // The panel is hidden when the charge is used, whatever it was showing, including
                // any Chariot text left from when the charge was armed.
                AdvText.SetActive(false);
                print("TheChariot");
                // card and selectedCard1 are the same object here, so card.name is the held card's
                // name. This path raises only the knight tally: suit flags, suit counts and the
                // other name groups stay as they were, and no effect is played.
                if (card.name == "Qc")
                {
                    kbool[1] = true;
                    kint += 1;
                    // From 4 on, this path shows the knight count out of 4 instead of The Moon.
                    // The panel is hidden again after the removal below, so this path ends with
                    // AdvText off.
                    if (kint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights:";
                        advScoreText.text = kint + "/4";
                    }
                    // The stage tests match those on the other paths. They still write the text
                    // fields even though the panel is turned off a few steps later.
                    if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    // Removal as on the other paths, minus effect.Play. ScoreSound and Scoring
                    // still run.
                    SendMessage("NotifyCardRemoval", selectedCard1);
                    Destroy(selectedCard1);
                    selectedCard1 = empty;
                    // Hiding AdvText after the removal is the last panel change on this path, so
                    // Scoring starts with the first panel off.
                    AdvText.SetActive(false);
                    ScoreSound.Play();
                    Scoring();
                }
                // Qh uses slot 2. This path has no kbool group test. If all four slots end up true
                // here, the group is counted by the next removal that runs a full tally, since
                // that test does not depend on the card being removed.
                if (card.name == "Qh")
                {
                    kbool[2] = true;
                    kint += 1;
                    if (kint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights:";
                        advScoreText.text = kint + "/4";
                    }
                    if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    SendMessage("NotifyCardRemoval", selectedCard1);
                    Destroy(selectedCard1);
                    selectedCard1 = empty;
                    AdvText.SetActive(false);
                    ScoreSound.Play();
                    Scoring();
                }
                // Qd fills slot 3. A Q name picked while the charge is live is removed here, so
                // the Death block and the rank test after it find selectedCard1 empty and leave
                // Tcards[13] for the next pick.
                if (card.name == "Qd")
                {
                    kbool[3] = true;
                    kint += 1;
                    if (kint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights:";
                        advScoreText.text = kint + "/4";
                    }
                    if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    SendMessage("NotifyCardRemoval", selectedCard1);
                    Destroy(selectedCard1);
                    selectedCard1 = empty;
                    AdvText.SetActive(false);
                    ScoreSound.Play();
                    Scoring();
                }
                // Qs fills slot 4. card.name can equal at most one of the four strings, so at most
                // one removal happens in this block.
                if (card.name == "Qs")
                {
                    kbool[4] = true;
                    kint += 1;
                    if (kint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights:";
                        advScoreText.text = kint + "/4";
                    }
                    if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    SendMessage("NotifyCardRemoval", selectedCard1);
                    Destroy(selectedCard1);
                    selectedCard1 = empty;
                    AdvText.SetActive(false);
                    ScoreSound.Play();
                    Scoring();
                }
            }
            // Tcards[13] marks Death in hand, and the next first pick that is still held uses it:
            // a pick that a power above has removed leaves Death for the next one. Tcards[13] is
            // cleared at once. Tmagic[13] is held true only for the length of this block, so
            // SuitReset, the NotifyCardRemoval receivers and Scoring, all called inside it, can
            // tell a Death removal apart.
            if (Tcards[13] == true && selectedCard1 != empty)
            {
                // Death removes any card of rank 1 or more with one pick and runs the same full
                // tally as the Tmagic[3] block first. A king removed here skips the rank-13 block,
                // so it adds nothing to the queen group and arms neither Tmagic[2] nor Tmagic[3].
                print("Death");
                Tcards[13] = false;
                // Raised before the tally, so SuitReset, when it is called below, already sees the
                // flag set.
                Tmagic[13] = true;
                // Same rank guard as the Tmagic[3] block. A card below rank 1 uses up Death, is
                // not removed, and is highlighted later in this pick.
                if (c1.rank >= 1)
                {
                    // The suit run tests match those above: the repeat test calls SuitReset, then
                    // the set test raises the flag.
                    if (cups == true && c1.suit == Card.Suit.Club)
                    {
                        SuitReset();
                    }
                    if (cups == false && c1.suit == Card.Suit.Club)
                    {
                        cups = true;
                        Cups.SetActive(true);
                    }
                    if (pentacles == true && c1.suit == Card.Suit.Diamond)
                    {
                        SuitReset();
                    }
                    if (pentacles == false && c1.suit == Card.Suit.Diamond)
                    {
                        pentacles = true;
                        Pentacles.SetActive(true);
                    }
                    if (wands == true && c1.suit == Card.Suit.Heart)
                    {
                        SuitReset();
                    }
                    if (wands == false && c1.suit == Card.Suit.Heart)
                    {
                        wands = true;
                        Wands.SetActive(true);
                    }
                    if (swords == true && c1.suit == Card.Suit.Spade)
                    {
                        SuitReset();
                    }
                    if (swords == false && c1.suit == Card.Suit.Spade)
                    {
                        swords = true;
                        Swords.SetActive(true);
                    }
                    // Full-run test, placed after this card's own suit flag is set, so the card
                    // that fills the fourth suit scores the run.
                    if (cups == true && pentacles == true && wands == true && swords == true)
                    {
                        SuitReset();
                        suitwin += 1;
                        AdvText.SetActive(true);
                        advText.text = "Suit Win:";
                        advScoreText.text = "" + suitwin;
                        AdvText2.SetActive(true);
                        advText2.text = "The Hermit";
                    }

                    // From here to the removal, the counts and texts match the Tmagic[3] block.
                    // The only differences are the scoreMultiplier reset before Scoring and the
                    // Tmagic[13] flag held around the whole block.
                    if (c1.suit == Card.Suit.Club)
                    {
                        cint += 1;
                        if (cint >= 8)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Cups:";
                            advScoreText.text = cint + "/8";
                            AdvText2.SetActive(true);
                            advText2.text = "Lovers";
                        }
                        if (cint >= 9)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Cups:";
                            advScoreText.text = cint + "/12";
                            AdvText2.SetActive(true);
                            advText2.text = "Lovers";
                        }
                        // Cups adventure stage tadv[5] with tadv[6], as on the other paths. Its
                        // text still gives way to MiniGame[4] just after it.
                        if (cint >= 1 && tsc.tadv[5] == 1 && tsc.tadv[6] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Cups";
                            advScoreText.text = cint + "/8";
                            AdvText2.SetActive(true);
                            advText2.text = "Lovers";
                        }
                        if (tsc.MiniGame[4] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Cups";
                            advScoreText.text = cint + "/12";
                        }
                    }
                    // The Diamond count gets the same The Tower and count out of 12 texts as on
                    // the other paths.
                    if (c1.suit == Card.Suit.Diamond)
                    {
                        pint += 1;
                        if (pint >= 8)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Pentacles:";
                            advScoreText.text = pint + "/8";
                            AdvText2.SetActive(true);
                            advText2.text = "The Tower";
                        }
                        if (pint >= 9)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Pentacles:";
                            advScoreText.text = pint + "/12";
                        }
                        if (pint >= 1 && tsc.tadv[15] == 1 && tsc.tadv[16] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Pentacles";
                            advScoreText.text = pint + "/8";
                        }
                        if (tsc.MiniGame[5] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Pentacles";
                            advScoreText.text = pint + "/12";
                        }
                    }
                    // The Heart count. None of its texts touch AdvText2.
                    if (c1.suit == Card.Suit.Heart)
                    {
                        wint += 1;
                        if (wint >= 8)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Wands:";
                            advScoreText.text = wint + "/8";
                        }
                        if (wint >= 9)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Wands:";
                            advScoreText.text = wint + "/12";
                        }
                        if (wint >= 1 && tsc.tadv[0] == 1 && tsc.tadv[1] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Wands:";
                            advScoreText.text = wint + "/8";
                        }
                        if (tsc.MiniGame[7] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Wands";
                            advScoreText.text = wint + "/12";
                        }
                    }
                    // The Spade count. Death leaves justiceint alone, so a Spade removed here does
                    // not move toward Justice.
                    if (c1.suit == Card.Suit.Spade)
                    {
                        sint += 1;
                        if (sint >= 8)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Swords:";
                            advScoreText.text = sint + "/8";
                        }
                        if (sint >= 9)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Swords:";
                            advScoreText.text = sint + "/12";
                        }
                        if (sint >= 1 && tsc.tadv[10] == 1 && tsc.tadv[11] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Swords:";
                            advScoreText.text = sint + "/8";
                        }
                        if (tsc.MiniGame[7] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Swords";
                            advScoreText.text = sint + "/12";
                        }
                    }
                    // The Q-name group shows The Moon from the fourth removal on, as in the
                    // Tmagic[3] block.
                    if (c1.name == "Qc")
                    {
                        kbool[1] = true;
                        kint += 1;
                        if (kint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "The Moon";
                            advScoreText.text = "";
                        }
                        if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                    }
                    if (c1.name == "Qh")
                    {
                        kbool[2] = true;
                        kint += 1;
                        if (kint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "The Moon";
                            advScoreText.text = "";
                        }
                        if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                    }
                    if (c1.name == "Qd")
                    {
                        kbool[3] = true;
                        kint += 1;
                        if (kint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "The Moon";
                            advScoreText.text = "";
                        }
                        if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                    }
                    if (c1.name == "Qs")
                    {
                        kbool[4] = true;
                        kint += 1;
                        if (kint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "The Moon";
                            advScoreText.text = "";
                        }
                        if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                    }
                    // The knight group test after all four Q names, closing a group that this card
                    // or the Tmagic[7] path has filled.
                    if (kbool[1] == true && kbool[2] == true && kbool[3] == true && kbool[4] == true)
                    {
                        kbool[1] = false;
                        kbool[2] = false;
                        kbool[3] = false;
                        kbool[4] = false;
                        kwin += 1;
                    }
                    if (c1.name == "Jc")
                    {
                        pbool[1] = true;
                        paint += 1;
                        if (paint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                        if (paint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                    }
                    if (c1.name == "Jh")
                    {
                        pbool[2] = true;
                        paint += 1;
                        if (paint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                        if (paint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                    }
                    if (c1.name == "Jd")
                    {
                        pbool[3] = true;
                        paint += 1;
                        if (paint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                        if (paint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                    }
                    if (c1.name == "Js")
                    {
                        pbool[4] = true;
                        paint += 1;
                        if (paint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                        if (paint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                    }
                    // The J-name group test. pwin rises and the slots clear with no text.
                    if (pbool[1] == true && pbool[2] == true && pbool[3] == true && pbool[4] == true)
                    {
                        pbool[1] = false;
                        pbool[2] = false;
                        pbool[3] = false;
                        pbool[4] = false;
                        pwin += 1;
                    }
                    if (c1.name == "5c")
                    {
                        fivebool[1] = true;
                        fiveint += 1;
                        if (fiveint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                        if (fiveint >= 1 && tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                    }
                    if (c1.name == "5h")
                    {
                        fivebool[2] = true;
                        fiveint += 1;
                        if (fiveint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                        if (fiveint >= 1 && tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                    }
                    if (c1.name == "5d")
                    {
                        fivebool[3] = true;
                        fiveint += 1;
                        if (fiveint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                        if (fiveint >= 1 && tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                    }
                    if (c1.name == "5s")
                    {
                        fivebool[4] = true;
                        fiveint += 1;
                        if (fiveint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                        if (fiveint >= 1 && tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                    }
                    // The 5-name group test. It shows Hierophant and clears the score line.
                    if (fivebool[1] == true && fivebool[2] == true && fivebool[3] == true && fivebool[4] == true)
                    {
                        fivebool[1] = false;
                        fivebool[2] = false;
                        fivebool[3] = false;
                        fivebool[4] = false;
                        fivewin += 1;
                        AdvText.SetActive(true);
                        advText.text = "Hierophant";
                        advScoreText.text = "";
                    }
                    if (c1.name == "Ac")
                    {
                        acebool[1] = true;
                        aint += 1;
                        if (aint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "The Star";
                            advScoreText.text = "";
                        }
                        if (aint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces";
                            advScoreText.text = aint + "/4";
                        }
                    }
                    if (c1.name == "Ah")
                    {
                        acebool[2] = true;
                        aint += 1;
                        if (aint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "The Star";
                            advScoreText.text = "";
                        }
                        if (aint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces";
                            advScoreText.text = aint + "/4";
                        }
                    }
                    if (c1.name == "Ad")
                    {
                        acebool[3] = true;
                        aint += 1;
                        if (aint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "The Star";
                            advScoreText.text = "";
                        }
                        if (aint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces";
                            advScoreText.text = aint + "/4";
                        }
                    }
                    if (c1.name == "As")
                    {
                        acebool[4] = true;
                        aint += 1;
                        if (aint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "The Star";
                            advScoreText.text = "";
                        }
                        if (aint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces";
                            advScoreText.text = aint + "/4";
                        }
                    }
                    // The ace group test. On this path it raises acewin without any text.
                    if (acebool[1] == true && acebool[2] == true && acebool[3] == true && acebool[4] == true)
                    {
                        acebool[1] = false;
                        acebool[2] = false;
                        acebool[3] = false;
                        acebool[4] = false;
                        acewin += 1;
                    }
                    // Removal as in the Tmagic[3] block, with one difference at the end.
                    effect.Play();
                    SendMessage("NotifyCardRemoval", selectedCard1);
                    Destroy(selectedCard1);
                    selectedCard1 = empty;
                    ScoreSound.Play();
                    // scoreMultiplier is set to 0 after NotifyCardRemoval and just before Scoring.
                    // The receivers see the value it had before, while Scoring sees 0 for this
                    // removal.
                    scoreMultiplier = 0;
                    Scoring();
                }
                // Tmagic[13] goes back to false whether or not the card was removed, so the flag
                // is only true while this block runs.
                Tmagic[13] = false;
            }
            // Kings (rank 13) make 13 on their own and are removed with a single pick. A king that
            // a power above has already removed is not removed or counted again.
            if (c1.rank == 13 && selectedCard1 != empty)
            {
                // King tally, in this order: suit run, suit counts, then the Kc to Ks names that
                // feed the queen group and arm Tmagic[2] and Tmagic[3], then the same Q, J, 5 and
                // A name tests as the other paths.
                if (cups == true && c1.suit == Card.Suit.Club)
                {
                    SuitReset();
                }
                if (cups == false && c1.suit == Card.Suit.Club)
                {
                    cups = true;
                    Cups.SetActive(true);
                }
                if (pentacles == true && c1.suit == Card.Suit.Diamond)
                {
                    SuitReset();
                }
                if (pentacles == false && c1.suit == Card.Suit.Diamond)
                {
                    pentacles = true;
                    Pentacles.SetActive(true);
                }
                if (wands == true && c1.suit == Card.Suit.Heart)
                {
                    SuitReset();
                }
                if (wands == false && c1.suit == Card.Suit.Heart)
                {
                    wands = true;
                    Wands.SetActive(true);
                }
                if (swords == true && c1.suit == Card.Suit.Spade)
                {
                    SuitReset();
                }
                if (swords == false && c1.suit == Card.Suit.Spade)
                {
                    swords = true;
                    Swords.SetActive(true);
                }
                // The full-run test comes after the king's own suit flag is raised, as on every
                // other path.
                if (cups == true && pentacles == true && wands == true && swords == true)
                {
                    SuitReset();
                    suitwin += 1;
                    AdvText.SetActive(true);
                    advText.text = "Suit Win";
                    advScoreText.text = "" + suitwin;
                    AdvText2.SetActive(true);
                    advText2.text = "The Hermit";
                }

                // A king adds to its suit's count like any removed card, so the per-suit totals
                // include kings.
                if (c1.suit == Card.Suit.Club)
                {
                    cint += 1;
                    if (cint >= 8)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Cups:";
                        advScoreText.text = cint + "/8";
                        AdvText2.SetActive(true);
                        advText2.text = "Lovers";
                    }
                    if (cint >= 9)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Cups:";
                        advScoreText.text = cint + "/12";
                        AdvText2.SetActive(true);
                        advText2.text = "Lovers";
                    }
                    if (cint >= 1 && tsc.tadv[5] == 1 && tsc.tadv[6] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Cups";
                        advScoreText.text = cint + "/8";
                        AdvText2.SetActive(true);
                        advText2.text = "Lovers";
                    }
                    if (tsc.MiniGame[4] == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Cups";
                        advScoreText.text = cint + "/12";
                    }
                }
                // The Diamond count for a king, with The Tower on the second line at 8 or more.
                if (c1.suit == Card.Suit.Diamond)
                {
                    pint += 1;
                    if (pint >= 8)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Pentacles:";
                        advScoreText.text = pint + "/8";
                        AdvText2.SetActive(true);
                        advText2.text = "The Tower";
                    }
                    if (pint >= 9)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Pentacles:";
                        advScoreText.text = pint + "/12";
                    }
                    if (pint >= 1 && tsc.tadv[15] == 1 && tsc.tadv[16] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Pentacles";
                        advScoreText.text = pint + "/8";
                    }
                    if (tsc.MiniGame[5] == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Pentacles";
                        advScoreText.text = pint + "/12";
                    }
                }
                if (c1.suit == Card.Suit.Heart)
                {
                    wint += 1;
                    if (wint >= 8)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Wands:";
                        advScoreText.text = wint + "/8";
                    }
                    if (wint >= 9)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Wands:";
                        advScoreText.text = wint + "/12";
                    }
                    if (wint >= 1 && tsc.tadv[0] == 1 && tsc.tadv[1] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Wands:";
                        advScoreText.text = wint + "/8";
                    }
                    if (tsc.MiniGame[7] == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Wands";
                        advScoreText.text = wint + "/12";
                    }
                }
                if (c1.suit == Card.Suit.Spade)
                {
                    sint += 1;
                    if (sint >= 8)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Swords:";
                        advScoreText.text = sint + "/8";
                    }
                    if (sint >= 9)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Swords:";
                        advScoreText.text = sint + "/12";
                    }
                    if (sint >= 1 && tsc.tadv[10] == 1 && tsc.tadv[11] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Swords:";
                        advScoreText.text = sint + "/8";
                    }
                    if (tsc.MiniGame[7] == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Swords";
                        advScoreText.text = sint + "/12";
                    }
                }
                // Kc sets qbool slot 1 and adds to qint, which only rises. From 4 on, the panel
                // shows the count out of 4, so a fifth king reads 5/4.
                if (c1.name == "Kc")
                {
                    qbool[1] = true;
                    qint += 1;
                    // The queen count keeps showing the number at every threshold. The group title
                    // High Priestess comes only from the group test below.
                    if (qint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Queens:";
                        advScoreText.text = qint + "/4";
                    }
                    // These stage tests have no qint >= 1 part, but qint was raised just above, so
                    // the count always shows while one of tadv[2] and tadv[3], tadv[12] and
                    // tadv[13], or tadv[14] and tadv[15] is in the set-then-clear pattern.
                    if (tsc.tadv[2] == 1 && tsc.tadv[3] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Queens:";
                        advScoreText.text = qint + "/4";
                    }
                    if (tsc.tadv[12] == 1 && tsc.tadv[13] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Queens:";
                        advScoreText.text = qint + "/4";
                    }
                    if (tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Queens:";
                        advScoreText.text = qint + "/4";
                    }
                    // Only the Kc test checks MiniGame[2]. A king with another name leaves
                    // whatever text the tests before it wrote.
                    if (tsc.MiniGame[2] == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Queens:";
                        advScoreText.text = qint + "/4";
                    }
                    // Tmagic[2] is raised only while Tcards[2] is set and Tmagic[2] is still
                    // false, so a second king while it is already true changes nothing. Nothing in
                    // this method clears Tmagic[2].
                    if (Tcards[2] == true && Tmagic[2] == false)
                    {
                        Tmagic[2] = true;
                    }
                    // Kc turns Tcards[3] into a live Tmagic[3] charge and clears Tcards[3], so one
                    // Kc arms it only once. The charge waits for the next first pick, because the
                    // Tmagic[3] test has already run at the top of this call.
                    if (Tcards[3] == true)
                    {
                        Tcards[3] = false;
                        Tmagic[3] = true;
                    }
                }
                // Kh fills qbool slot 2 and adds to qint, with the same threshold and stage texts
                // as Kc.
                if (c1.name == "Kh")
                {
                    qbool[2] = true;
                    qint += 1;
                    if (qint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Queens:";
                        advScoreText.text = qint + "/4";
                    }
                    if (tsc.tadv[2] == 1 && tsc.tadv[3] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Queens:";
                        advScoreText.text = qint + "/4";
                    }
                    if (tsc.tadv[12] == 1 && tsc.tadv[13] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Queens:";
                        advScoreText.text = qint + "/4";
                    }
                    if (tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Queens:";
                        advScoreText.text = qint + "/4";
                    }
                    // Tmagic[2] is armed by any of the four king names while Tcards[2] is set. The
                    // first one to run this test does it.
                    if (Tcards[2] == true && Tmagic[2] == false)
                    {
                        Tmagic[2] = true;
                    }
                    // Tmagic[3] is raised here, but Tcards[3] is left set, unlike in the Kc test.
                    // The Tmagic[3] block clears Tcards[3] when it spends the charge, and until
                    // then each Kh, Kd or Ks removal sets Tmagic[3] true again.
                    if (Tcards[3] == true)
                    {
                        Tmagic[3] = true;
                    }
                }
                // Kd fills slot 3. As with the Q names, a repeated king name adds to qint but
                // fills no new slot.
                if (c1.name == "Kd")
                {
                    qbool[3] = true;
                    qint += 1;
                    if (qint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Queens:";
                        advScoreText.text = qint + "/4";
                    }
                    if (tsc.tadv[2] == 1 && tsc.tadv[3] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Queens:";
                        advScoreText.text = qint + "/4";
                    }
                    if (tsc.tadv[12] == 1 && tsc.tadv[13] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Queens:";
                        advScoreText.text = qint + "/4";
                    }
                    if (tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Queens:";
                        advScoreText.text = qint + "/4";
                    }
                    if (Tcards[2] == true && Tmagic[2] == false)
                    {
                        Tmagic[2] = true;
                    }
                    if (Tcards[3] == true)
                    {
                        Tmagic[3] = true;
                    }
                }
                // Ks fills slot 4, and the group test follows directly after it.
                if (c1.name == "Ks")
                {
                    qbool[4] = true;
                    qint += 1;
                    if (qint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Queens:";
                        advScoreText.text = qint + "/4";
                    }
                    if (tsc.tadv[2] == 1 && tsc.tadv[3] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Queens:";
                        advScoreText.text = qint + "/4";
                    }
                    if (tsc.tadv[12] == 1 && tsc.tadv[13] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Queens:";
                        advScoreText.text = qint + "/4";
                    }
                    if (tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Queens:";
                        advScoreText.text = qint + "/4";
                    }
                    if (Tcards[2] == true && Tmagic[2] == false)
                    {
                        Tmagic[2] = true;
                    }
                    if (Tcards[3] == true)
                    {
                        Tmagic[3] = true;
                    }
                }
                // Queen group: when all four qbool slots are true, they are cleared, qwin rises
                // and High Priestess is shown. Example: Kc, Kd and Ks removed over three picks,
                // then Kh fills slot 2 and completes the group in the same call.
                if (qbool[1] == true && qbool[2] == true && qbool[3] == true && qbool[4] == true)
                {
                    qbool[1] = false;
                    qbool[2] = false;
                    qbool[3] = false;
                    qbool[4] = false;
                    // qwin only rises. The High Priestess text can still be overwritten by the
                    // name tests below if their conditions pass for this card.
                    qwin += 1;
                    AdvText.SetActive(true);
                    advText.text = "High Priestess";
                    advScoreText.text = "";
                }
                // The name tests below repeat those on the other paths, so a removal by king keeps
                // every group updated in the same order as any other removal.
                if (c1.name == "Qc")
                {
                    kbool[1] = true;
                    kint += 1;
                    if (kint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "The Moon";
                        advScoreText.text = "";
                    }
                    if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    if (tsc.MiniGame[8] == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                }
                if (c1.name == "Qh")
                {
                    kbool[2] = true;
                    kint += 1;
                    if (kint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "The Moon";
                        advScoreText.text = "";
                    }
                    if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    if (tsc.MiniGame[8] == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                }
                if (c1.name == "Qd")
                {
                    kbool[3] = true;
                    kint += 1;
                    if (kint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "The Moon";
                        advScoreText.text = "";
                    }
                    if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    if (tsc.MiniGame[8] == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                }
                if (c1.name == "Qs")
                {
                    kbool[4] = true;
                    kint += 1;
                    if (kint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "The Moon";
                        advScoreText.text = "";
                    }
                    if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                    if (tsc.MiniGame[8] == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Knights";
                        advScoreText.text = kint + "/4";
                    }
                }
                // The knight group test, which also closes a group left full by the Tmagic[7]
                // path.
                if (kbool[1] == true && kbool[2] == true && kbool[3] == true && kbool[4] == true)
                {
                    kbool[1] = false;
                    kbool[2] = false;
                    kbool[3] = false;
                    kbool[4] = false;
                    kwin += 1;
                }
                if (c1.name == "Jc")
                {
                    pbool[1] = true;
                    paint += 1;
                    if (paint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Paiges:";
                        advScoreText.text = paint + "/4";
                    }
                    if (paint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Paiges:";
                        advScoreText.text = paint + "/4";
                    }
                }
                if (c1.name == "Jh")
                {
                    pbool[2] = true;
                    paint += 1;
                    if (paint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Paiges:";
                        advScoreText.text = paint + "/4";
                    }
                    if (paint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Paiges:";
                        advScoreText.text = paint + "/4";
                    }
                }
                if (c1.name == "Jd")
                {
                    pbool[3] = true;
                    paint += 1;
                    if (paint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Paiges:";
                        advScoreText.text = paint + "/4";
                    }
                    if (paint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Paiges:";
                        advScoreText.text = paint + "/4";
                    }
                }
                if (c1.name == "Js")
                {
                    pbool[4] = true;
                    paint += 1;
                    if (paint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Paiges:";
                        advScoreText.text = paint + "/4";
                    }
                    if (paint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Paiges:";
                        advScoreText.text = paint + "/4";
                    }
                }
                // The J-name group test on the king path.
                if (pbool[1] == true && pbool[2] == true && pbool[3] == true && pbool[4] == true)
                {
                    pbool[1] = false;
                    pbool[2] = false;
                    pbool[3] = false;
                    pbool[4] = false;
                    pwin += 1;
                }
                if (c1.name == "5c")
                {
                    fivebool[1] = true;
                    fiveint += 1;
                    if (fiveint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "V Cards:";
                        advScoreText.text = fiveint + "/4";
                    }
                    if (fiveint >= 1 && tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "V Cards:";
                        advScoreText.text = fiveint + "/4";
                    }
                }
                if (c1.name == "5h")
                {
                    fivebool[2] = true;
                    fiveint += 1;
                    if (fiveint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "V Cards:";
                        advScoreText.text = fiveint + "/4";
                    }
                    if (fiveint >= 1 && tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "V Cards:";
                        advScoreText.text = fiveint + "/4";
                    }
                }
                if (c1.name == "5d")
                {
                    fivebool[3] = true;
                    fiveint += 1;
                    if (fiveint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "V Cards:";
                        advScoreText.text = fiveint + "/4";
                    }
                    if (fiveint >= 1 && tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "V Cards:";
                        advScoreText.text = fiveint + "/4";
                    }
                }
                if (c1.name == "5s")
                {
                    fivebool[4] = true;
                    fiveint += 1;
                    if (fiveint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "V Cards:";
                        advScoreText.text = fiveint + "/4";
                    }
                    if (fiveint >= 1 && tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "V Cards:";
                        advScoreText.text = fiveint + "/4";
                    }
                }
                // The 5-name group test on the king path, with the Hierophant text.
                if (fivebool[1] == true && fivebool[2] == true && fivebool[3] == true && fivebool[4] == true)
                {
                    fivebool[1] = false;
                    fivebool[2] = false;
                    fivebool[3] = false;
                    fivebool[4] = false;
                    fivewin += 1;
                    AdvText.SetActive(true);
                    advText.text = "Hierophant";
                    advScoreText.text = "";
                }
                if (c1.name == "Ac")
                {
                    acebool[1] = true;
                    aint += 1;
                    if (aint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "The Star";
                        advScoreText.text = "";
                    }
                    if (aint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Aces:";
                        advScoreText.text = aint + "/4";
                    }
                    if (tsc.MiniGame[8] == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Aces";
                        advScoreText.text = aint + "/4";
                    }
                }
                if (c1.name == "Ah")
                {
                    acebool[2] = true;
                    aint += 1;
                    if (aint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "The Star";
                        advScoreText.text = "";
                    }
                    if (aint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Aces:";
                        advScoreText.text = aint + "/4";
                    }
                    if (tsc.MiniGame[8] == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Aces";
                        advScoreText.text = aint + "/4";
                    }
                }
                if (c1.name == "Ad")
                {
                    acebool[3] = true;
                    aint += 1;
                    if (aint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "The Star";
                        advScoreText.text = "";
                    }
                    if (aint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Aces:";
                        advScoreText.text = aint + "/4";
                    }
                    if (tsc.MiniGame[8] == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Aces";
                        advScoreText.text = aint + "/4";
                    }
                }
                if (c1.name == "As")
                {
                    acebool[4] = true;
                    aint += 1;
                    if (aint >= 4)
                    {
                        AdvText.SetActive(true);
                        advText.text = "The Star";
                        advScoreText.text = "";
                    }
                    if (aint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Aces:";
                        advScoreText.text = aint + "/4";
                    }
                    if (tsc.MiniGame[8] == true)
                    {
                        AdvText.SetActive(true);
                        advText.text = "Aces";
                        advScoreText.text = aint + "/4";
                    }
                }
                // The ace group test on the king path, with no text, as on the other one-pick
                // paths.
                if (acebool[1] == true && acebool[2] == true && acebool[3] == true && acebool[4] == true)
                {
                    acebool[1] = false;
                    acebool[2] = false;
                    acebool[3] = false;
                    acebool[4] = false;
                    acewin += 1;
                }
                // Removal for a king: the effect, the notice, Destroy, the reset to empty, the
                // sound, then Scoring with the king's tallies in place.
                effect.Play();
                SendMessage("NotifyCardRemoval", selectedCard1);
                Destroy(selectedCard1);
                selectedCard1 = empty;
                ScoreSound.Play();
                Scoring();
            }
            else if (selectedCard1 != empty)
            {
                // A card that no block removed stays held and is marked with selectedShader, and
                // the next click goes to the pair branch. A card that has already been removed is
                // skipped here, because selectedCard1 is empty.
                selectedCard1.GetComponent<Renderer>().material.shader = selectedShader;
            }
        }
        else
        {
            // Second pick. Clicking the held card again fails this test and falls through to the
            // reset at the end, which restores the normal shader and empties the selection, so a
            // repeat click cancels the pick.
            if (card != selectedCard1)
            {
                // The second card is highlighted at once. If the pair fails, the reset below puts
                // the normal shader back on both cards.
                selectedCard2 = card;
                selectedCard2.GetComponent<Renderer>().material.shader = selectedShader;

                Card c1;
                Card c2;
                c1 = selectedCard1.GetComponent<Card>();
                // c1 is the held card. It is not rank 13 as long as its rank has not changed since
                // its first pick, because the rank test there removes any held king.
                c2 = selectedCard2.GetComponent<Card>();

                // Temperance: a pair that does not make 13 can still be forced. If either card is
                // a Club, the ranks are rewritten to 6 and 7, so the test below passes. Example: 4
                // of Clubs with 2 of Hearts sums 6; a Club is present, the ranks become 6 and 7,
                // the total is 13, and both cards are removed. Without a Club, the ranks are left
                // as they were and the pair fails.
                if (c1.rank + c2.rank != 13 && Tcards[14] == true)
                {
                    print("Temperance");
                    // Both Club tests write the same values, so c1 gets 6 and c2 gets 7 whichever
                    // card is the Club, and a pair of two Clubs ends the same way.
                    if (c1.suit == Card.Suit.Club)
                    {
                        c1.rank = 6;
                        c2.rank = 7;
                    }
                    // The rewritten ranks are stored on the Card components. Since the total then
                    // makes 13, both cards are destroyed in this call.
                    if (c2.suit == Card.Suit.Club)
                    {
                        c1.rank = 6;
                        c2.rank = 7;
                    }
                    // Tcards[14] is cleared once it has been tested on a pair that does not make
                    // 13, Club or not. A pair that already makes 13 does not spend it.
                    Tcards[14] = false;
                }

                // Match: the two ranks add up to 13. The tally runs for c1 in full and then checks
                // for a full run; then it runs for c2 in full and checks again; only after that
                // are both cards removed.
                if (c1.rank + c2.rank == 13)
                {

                    // While Tcards[7] is set, charint counts the Q and A names in the pair, one
                    // for each card that carries one. It keeps its value from one pair to the next
                    // until it reaches 2.
                    if (Tcards[7] == true)
                    {
                        if (c1.name == "Qc")
                        {
                            charint += 1;
                        }
                        if (c1.name == "Qh")
                        {
                            charint += 1;
                        }
                        if (c1.name == "Qd")
                        {
                            charint += 1;
                        }
                        if (c1.name == "Qs")
                        {
                            charint += 1;
                        }
                        if (c1.name == "Ac")
                        {
                            charint += 1;
                        }
                        if (c1.name == "Ah")
                        {
                            charint += 1;
                        }
                        if (c1.name == "Ad")
                        {
                            charint += 1;
                        }
                        if (c1.name == "As")
                        {
                            charint += 1;
                        }
                        // c2 is checked against the same eight names, so a pair in which both
                        // cards carry one adds 2 in one call.
                        if (c2.name == "Qc")
                        {
                            charint += 1;
                        }
                        if (c2.name == "Qh")
                        {
                            charint += 1;
                        }
                        if (c2.name == "Qd")
                        {
                            charint += 1;
                        }
                        if (c2.name == "Qs")
                        {
                            charint += 1;
                        }
                        if (c2.name == "Ac")
                        {
                            charint += 1;
                        }
                        if (c2.name == "Ah")
                        {
                            charint += 1;
                        }
                        if (c2.name == "Ad")
                        {
                            charint += 1;
                        }
                        if (c2.name == "As")
                        {
                            charint += 1;
                        }
                        // Two counted names arm Tmagic[7]. That happens either in one pair holding
                        // two of them or across pairs holding one each. Example: charint is 1 from
                        // an earlier pair and this pair adds 1, making 2, so Tmagic[7] is armed
                        // for the next first pick and Chariot is shown.
                        if (charint >= 2)
                        {
                            // charint starts again from 0, so each Tmagic[7] charge needs two new
                            // counted names.
                            charint = 0;
                            // Both cards are removed at the end of this branch, so the next click
                            // is a first pick, and the Tmagic[7] block there spends the charge.
                            Tmagic[7] = true;
                            AdvText.SetActive(true);
                            advText.text = "Chariot";
                        }
                    }
                    // The repeat test must stay ahead of the set test for each suit. In the other
                    // order, the first card of a suit would set the flag and then at once meet the
                    // repeat test and call SuitReset. Here c1 goes through both tests first. The
                    // run-of-four check follows c1's counts, before c2 can repeat a suit, and again
                    // after c2's, near the end of this branch.
                    if (cups == true && c1.suit == Card.Suit.Club)
                    {
                        SuitReset();
                    }
                    if (cups == false && c1.suit == Card.Suit.Club)
                    {
                        cups = true;
                        Cups.SetActive(true);
                    }
                    if (pentacles == true && c1.suit == Card.Suit.Diamond)
                    {
                        SuitReset();
                    }
                    if (pentacles == false && c1.suit == Card.Suit.Diamond)
                    {
                        pentacles = true;
                        Pentacles.SetActive(true);
                    }
                    if (wands == true && c1.suit == Card.Suit.Heart)
                    {
                        SuitReset();
                    }
                    if (wands == false && c1.suit == Card.Suit.Heart)
                    {
                        wands = true;
                        Wands.SetActive(true);
                    }
                    if (swords == true && c1.suit == Card.Suit.Spade)
                    {
                        SuitReset();
                    }
                    if (swords == false && c1.suit == Card.Suit.Spade)
                    {
                        swords = true;
                        Swords.SetActive(true);
                    }

                    // c1's suit count, with the same texts and precedence as on the one-pick
                    // paths.
                    if (c1.suit == Card.Suit.Club)
                    {
                        cint += 1;
                        if (cint >= 8)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Cups:";
                            advScoreText.text = cint + "/8";
                            AdvText2.SetActive(true);
                            advText2.text = "Lovers";
                        }
                        if (cint >= 9)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Cups:";
                            advScoreText.text = cint + "/12";
                            AdvText2.SetActive(true);
                            advText2.text = "Lovers";
                        }
                        if (cint >= 1 && tsc.tadv[5] == 1 && tsc.tadv[6] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Cups";
                            advScoreText.text = cint + "/8";
                            AdvText2.SetActive(true);
                            advText2.text = "Lovers";
                        }
                        if (tsc.MiniGame[4] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Cups";
                            advScoreText.text = cint + "/12";
                        }
                    }
                    // c1's Diamond count. At pint 8 it also writes The Tower to the second line.
                    if (c1.suit == Card.Suit.Diamond)
                    {
                        pint += 1;
                        if (pint >= 8)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Pentacles:";
                            advScoreText.text = pint + "/8";
                            AdvText2.SetActive(true);
                            advText2.text = "The Tower";
                        }
                        if (pint >= 9)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Pentacles:";
                            advScoreText.text = pint + "/12";
                        }
                        if (pint >= 1 && tsc.tadv[15] == 1 && tsc.tadv[16] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Pentacles";
                            advScoreText.text = pint + "/8";
                        }
                        if (tsc.MiniGame[5] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Pentacles";
                            advScoreText.text = pint + "/12";
                        }
                    }
                    // c1's Heart count, which leaves AdvText2 alone.
                    if (c1.suit == Card.Suit.Heart)
                    {
                        wint += 1;
                        if (wint >= 8)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Wands:";
                            advScoreText.text = wint + "/8";
                        }
                        if (wint >= 9)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Wands:";
                            advScoreText.text = wint + "/12";
                        }
                        if (wint >= 1 && tsc.tadv[0] == 1 && tsc.tadv[1] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Wands:";
                            advScoreText.text = wint + "/8";
                        }
                        if (tsc.MiniGame[7] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Wands";
                            advScoreText.text = wint + "/12";
                        }
                    }
                    // A Spade as c1 feeds sint and also resets and restarts the Justice count.
                    if (c1.suit == Card.Suit.Spade)
                    {
                        // A Spade as c1 always leaves justiceint at 1: any value of 1 or more is
                        // cleared first, and then 1 is added. Only a Spade as c2 adds on top of
                        // that.
                        if (justiceint >= 1)
                        {
                            justiceint = 0;
                        }
                        // Example: a pair of two Spades takes justiceint to 1 here and to 2 at
                        // c2's Spade test. A Heart c1 with a Spade c2 adds 1 to whatever was left
                        // from earlier pairs.
                        justiceint += 1;
                        // sint counts the Spade whether or not Justice is in play.
                        sint += 1;
                        if (sint >= 8)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Swords:";
                            advScoreText.text = sint + "/8";
                        }
                        if (sint >= 9)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Swords:";
                            advScoreText.text = sint + "/12";
                        }
                        if (sint >= 1 && tsc.tadv[10] == 1 && tsc.tadv[11] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Swords:";
                            advScoreText.text = sint + "/8";
                        }
                        if (tsc.MiniGame[7] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Swords";
                            advScoreText.text = sint + "/12";
                        }
                    }
                    // In this branch, the fourth and later Q-name removals show the knight count
                    // out of 4, where the one-pick paths show The Moon.
                    if (c1.name == "Qc")
                    {
                        kbool[1] = true;
                        kint += 1;
                        if (kint >= 4)
                        {
                            // kint counts both cards of a pair separately, so a pair holding two Q
                            // names moves it by 2 in one call.
                            AdvText.SetActive(true);
                            advText.text = "Knights:";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                    }
                    if (c1.name == "Qh")
                    {
                        kbool[2] = true;
                        kint += 1;
                        if (kint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights:";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                    }
                    if (c1.name == "Qd")
                    {
                        kbool[3] = true;
                        kint += 1;
                        if (kint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights:";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                    }
                    if (c1.name == "Qs")
                    {
                        kbool[4] = true;
                        kint += 1;
                        if (kint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights:";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                    }
                    // Tested after c1's names, so a group that c1 completes is closed before c2
                    // can fill a slot in the next group.
                    if (kbool[1] == true && kbool[2] == true && kbool[3] == true && kbool[4] == true)
                    {
                        kbool[1] = false;
                        kbool[2] = false;
                        kbool[3] = false;
                        kbool[4] = false;
                        kwin += 1;
                    }
                    // c1's J names, with the same slots and texts as on the other paths.
                    if (c1.name == "Jc")
                    {
                        pbool[1] = true;
                        paint += 1;
                        if (paint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                        if (paint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                    }
                    if (c1.name == "Jh")
                    {
                        pbool[2] = true;
                        paint += 1;
                        if (paint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                        if (paint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                    }
                    if (c1.name == "Jd")
                    {
                        pbool[3] = true;
                        paint += 1;
                        if (paint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                        if (paint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                    }
                    if (c1.name == "Js")
                    {
                        pbool[4] = true;
                        paint += 1;
                        if (paint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                        if (paint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                    }
                    if (pbool[1] == true && pbool[2] == true && pbool[3] == true && pbool[4] == true)
                    {
                        pbool[1] = false;
                        pbool[2] = false;
                        pbool[3] = false;
                        pbool[4] = false;
                        pwin += 1;
                    }
                    // c1's 5 names. The group test after them shows Hierophant when it completes a
                    // group.
                    if (c1.name == "5c")
                    {
                        fivebool[1] = true;
                        fiveint += 1;
                        if (fiveint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                        if (fiveint >= 1 && tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                    }
                    if (c1.name == "5h")
                    {
                        fivebool[2] = true;
                        fiveint += 1;
                        if (fiveint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                        if (fiveint >= 1 && tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                    }
                    if (c1.name == "5d")
                    {
                        fivebool[3] = true;
                        fiveint += 1;
                        if (fiveint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                        if (fiveint >= 1 && tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                    }
                    if (c1.name == "5s")
                    {
                        fivebool[4] = true;
                        fiveint += 1;
                        if (fiveint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                        if (fiveint >= 1 && tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                    }
                    // Closing the 5-name group here, before c2's names, keeps a second 5 in the
                    // pair from landing in the group that c1 completed.
                    if (fivebool[1] == true && fivebool[2] == true && fivebool[3] == true && fivebool[4] == true)
                    {
                        fivebool[1] = false;
                        fivebool[2] = false;
                        fivebool[3] = false;
                        fivebool[4] = false;
                        fivewin += 1;
                        AdvText.SetActive(true);
                        advText.text = "Hierophant";
                        advScoreText.text = "";
                    }
                    // Aces in this branch: from 4 on, the panel shows the count out of 4, and The
                    // Star is shown only by the group test below.
                    if (c1.name == "Ac")
                    {
                        acebool[1] = true;
                        aint += 1;
                        if (aint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (aint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces";
                            advScoreText.text = aint + "/4";
                        }
                    }
                    if (c1.name == "Ah")
                    {
                        acebool[2] = true;
                        aint += 1;
                        if (aint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (aint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces";
                            advScoreText.text = aint + "/4";
                        }
                    }
                    if (c1.name == "Ad")
                    {
                        acebool[3] = true;
                        aint += 1;
                        if (aint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (aint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces";
                            advScoreText.text = aint + "/4";
                        }
                    }
                    if (c1.name == "As")
                    {
                        acebool[4] = true;
                        aint += 1;
                        if (aint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (aint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces";
                            advScoreText.text = aint + "/4";
                        }
                    }
                    // Completing the ace group here raises acewin and shows The Star, overwriting
                    // any Aces count just set for this card.
                    if (acebool[1] == true && acebool[2] == true && acebool[3] == true && acebool[4] == true)
                    {
                        acebool[1] = false;
                        acebool[2] = false;
                        acebool[3] = false;
                        acebool[4] = false;
                        acewin += 1;
                        AdvText.SetActive(true);
                        advText.text = "The Star";
                        advScoreText.text = "";
                    }
                    // A run that c1 completed is scored before c2's tests; c2 then opens the next run.
                    if (cups == true && pentacles == true && wands == true && swords == true)
                    {
                        SuitReset();
                        suitwin += 1;
                        AdvText.SetActive(true);
                        advText.text = "Suit Win:";
                        advScoreText.text = "" + suitwin;
                        AdvText2.SetActive(true);
                        advText2.text = "The Hermit";
                    }
                    // c2 goes through the same repeat-then-set suit tests, now against flags that
                    // c1 may have just raised or that the run check above has just passed to
                    // SuitReset. Example: c1 is a Club and raises cups; if c2 is also a Club,
                    // SuitReset is called for it.
                    if (cups == true && c2.suit == Card.Suit.Club)
                    {
                        SuitReset();
                    }
                    if (cups == false && c2.suit == Card.Suit.Club)
                    {
                        cups = true;
                        Cups.SetActive(true);
                    }
                    if (pentacles == true && c2.suit == Card.Suit.Diamond)
                    {
                        SuitReset();
                    }
                    if (pentacles == false && c2.suit == Card.Suit.Diamond)
                    {
                        pentacles = true;
                        Pentacles.SetActive(true);
                    }
                    if (wands == true && c2.suit == Card.Suit.Heart)
                    {
                        SuitReset();
                    }
                    if (wands == false && c2.suit == Card.Suit.Heart)
                    {
                        wands = true;
                        Wands.SetActive(true);
                    }
                    if (swords == true && c2.suit == Card.Suit.Spade)
                    {
                        SuitReset();
                    }
                    if (swords == false && c2.suit == Card.Suit.Spade)
                    {
                        swords = true;
                        Swords.SetActive(true);
                    }
                    // c2's count. Its texts come after c1's, so after a pair the panel shows the
                    // last text that passed among c2's tests, or c1's if none of c2's passed.
                    if (c2.suit == Card.Suit.Club)
                    {
                        cint += 1;
                        if (cint >= 8)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Cups:";
                            advScoreText.text = cint + "/8";
                            AdvText2.SetActive(true);
                            advText2.text = "Lovers";
                        }
                        if (cint >= 9)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Cups:";
                            advScoreText.text = cint + "/12";
                            AdvText2.SetActive(true);
                            advText2.text = "Lovers";
                        }
                        if (cint >= 1 && tsc.tadv[5] == 1 && tsc.tadv[6] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Cups";
                            advScoreText.text = cint + "/8";
                            AdvText2.SetActive(true);
                            advText2.text = "Lovers";
                        }
                        if (tsc.MiniGame[4] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Cups";
                            advScoreText.text = cint + "/12";
                        }
                    }
                    // c2's Diamond count, with the same thresholds and The Tower text.
                    if (c2.suit == Card.Suit.Diamond)
                    {
                        pint += 1;
                        if (pint >= 8)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Pentacles:";
                            advScoreText.text = pint + "/8";
                            AdvText2.SetActive(true);
                            advText2.text = "The Tower";
                        }
                        if (pint >= 9)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Pentacles:";
                            advScoreText.text = pint + "/12";
                        }
                        if (pint >= 1 && tsc.tadv[15] == 1 && tsc.tadv[16] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Pentacles";
                            advScoreText.text = pint + "/8";
                        }
                        if (tsc.MiniGame[5] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Pentacles";
                            advScoreText.text = pint + "/12";
                        }
                    }
                    // c2's Heart count.
                    if (c2.suit == Card.Suit.Heart)
                    {
                        wint += 1;
                        if (wint >= 8)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Wands:";
                            advScoreText.text = wint + "/8";
                        }
                        if (wint >= 9)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Wands:";
                            advScoreText.text = wint + "/12";
                        }
                        if (wint >= 1 && tsc.tadv[0] == 1 && tsc.tadv[1] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Wands:";
                            advScoreText.text = wint + "/8";
                        }
                        if (tsc.MiniGame[7] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Wands";
                            advScoreText.text = wint + "/12";
                        }
                    }
                    // A Spade as c2 adds to Justice without the reset that a Spade as c1 gets.
                    if (c2.suit == Card.Suit.Spade)
                    {
                        // Unlike the c1 test, there is no clear before the increment here, so
                        // values left by earlier pairs carry over.
                        justiceint += 1;
                        sint += 1;
                        if (sint >= 8)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Swords:";
                            advScoreText.text = sint + "/8";
                        }
                        if (sint >= 9)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Swords:";
                            advScoreText.text = sint + "/12";
                        }
                        if (sint >= 1 && tsc.tadv[10] == 1 && tsc.tadv[11] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Swords:";
                            advScoreText.text = sint + "/8";
                        }
                        if (tsc.MiniGame[7] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Swords";
                            advScoreText.text = sint + "/12";
                        }
                        // Justice fires at 2 or more while Tcards[11] is set. With Tcards[11] not
                        // set, justiceint keeps rising at this test until a Spade as c1 puts it
                        // back to 1.
                        if (justiceint >= 2 && Tcards[11] == true)
                        {
                            // Clearing justiceint means the next Justice needs a fresh count from
                            // 0.
                            justiceint = 0;
                            AdvText2.SetActive(true);
                            advText2.text = "Justice";
                            // Tmagic[11] is raised before the coroutine starts, so JusticeMagic
                            // can already see it on its first step.
                            Tmagic[11] = true;
                            // StartCoroutine runs JusticeMagic up to its first yield right away,
                            // before this pair's cards are removed below, and runs the rest on
                            // later frames.
                            StartCoroutine(JusticeMagic());
                        }
                    }
                    // c2's names run through the knight, J, 5 and ace groups in the same way as
                    // c1's did.
                    if (c2.name == "Qc")
                    {
                        kbool[1] = true;
                        kint += 1;
                        if (kint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights:";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                    }
                    if (c2.name == "Qh")
                    {
                        kbool[2] = true;
                        kint += 1;
                        if (kint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights:";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                    }
                    if (c2.name == "Qd")
                    {
                        kbool[3] = true;
                        kint += 1;
                        if (kint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights:";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                    }
                    if (c2.name == "Qs")
                    {
                        kbool[4] = true;
                        kint += 1;
                        if (kint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights:";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (kint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Knights";
                            advScoreText.text = kint + "/4";
                        }
                    }
                    // The second knight group test, for a slot that c2 has just filled.
                    if (kbool[1] == true && kbool[2] == true && kbool[3] == true && kbool[4] == true)
                    {
                        kbool[1] = false;
                        kbool[2] = false;
                        kbool[3] = false;
                        kbool[4] = false;
                        kwin += 1;
                    }
                    // c2's J names, followed by their own group test.
                    if (c2.name == "Jc")
                    {
                        pbool[1] = true;
                        paint += 1;
                        if (paint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                        if (paint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                    }
                    if (c2.name == "Jh")
                    {
                        pbool[2] = true;
                        paint += 1;
                        if (paint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                        if (paint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                    }
                    if (c2.name == "Jd")
                    {
                        pbool[3] = true;
                        paint += 1;
                        if (paint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                        if (paint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                    }
                    if (c2.name == "Js")
                    {
                        pbool[4] = true;
                        paint += 1;
                        if (paint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                        if (paint >= 1 && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Paiges:";
                            advScoreText.text = paint + "/4";
                        }
                    }
                    // The J-name group test for c2.
                    if (pbool[1] == true && pbool[2] == true && pbool[3] == true && pbool[4] == true)
                    {
                        pbool[1] = false;
                        pbool[2] = false;
                        pbool[3] = false;
                        pbool[4] = false;
                        pwin += 1;
                    }
                    // c2's 5 names. Their adventure text uses tadv[4] and tadv[5], as for c1.
                    if (c2.name == "5c")
                    {
                        fivebool[1] = true;
                        fiveint += 1;
                        if (fiveint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                        if (fiveint >= 1 && tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                    }
                    if (c2.name == "5h")
                    {
                        fivebool[2] = true;
                        fiveint += 1;
                        if (fiveint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                        if (fiveint >= 1 && tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                    }
                    if (c2.name == "5d")
                    {
                        fivebool[3] = true;
                        fiveint += 1;
                        if (fiveint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                        if (fiveint >= 1 && tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                    }
                    if (c2.name == "5s")
                    {
                        fivebool[4] = true;
                        fiveint += 1;
                        if (fiveint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                        if (fiveint >= 1 && tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "V Cards:";
                            advScoreText.text = fiveint + "/4";
                        }
                    }
                    // The second 5-name group test. Hierophant is shown when c2 completes the
                    // group.
                    if (fivebool[1] == true && fivebool[2] == true && fivebool[3] == true && fivebool[4] == true)
                    {
                        fivebool[1] = false;
                        fivebool[2] = false;
                        fivebool[3] = false;
                        fivebool[4] = false;
                        fivewin += 1;
                        AdvText.SetActive(true);
                        advText.text = "Hierophant";
                        advScoreText.text = "";
                    }
                    // c2's aces use the pair branch's texts: the Aces count at 4 or more, with The
                    // Star left to the group test.
                    if (c2.name == "Ac")
                    {
                        acebool[1] = true;
                        aint += 1;
                        if (aint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (aint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces";
                            advScoreText.text = aint + "/4";
                        }
                    }
                    if (c2.name == "Ah")
                    {
                        acebool[2] = true;
                        aint += 1;
                        if (aint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (aint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces";
                            advScoreText.text = aint + "/4";
                        }
                    }
                    if (c2.name == "Ad")
                    {
                        acebool[3] = true;
                        aint += 1;
                        if (aint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (aint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces";
                            advScoreText.text = aint + "/4";
                        }
                    }
                    if (c2.name == "As")
                    {
                        acebool[4] = true;
                        aint += 1;
                        if (aint >= 4)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (aint >= 1 && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tsc.tarotAdventure == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces:";
                            advScoreText.text = aint + "/4";
                        }
                        if (tsc.MiniGame[8] == true)
                        {
                            AdvText.SetActive(true);
                            advText.text = "Aces";
                            advScoreText.text = aint + "/4";
                        }
                    }
                    // The second ace group test, for a group that c2 completes.
                    if (acebool[1] == true && acebool[2] == true && acebool[3] == true && acebool[4] == true)
                    {
                        acebool[1] = false;
                        acebool[2] = false;
                        acebool[3] = false;
                        acebool[4] = false;
                        acewin += 1;
                        AdvText.SetActive(true);
                        advText.text = "The Star";
                        advScoreText.text = "";
                    }
                    // The second run-of-four check, for a run that c2 completed.
                    if (cups == true && pentacles == true && wands == true && swords == true)
                    {
                        SuitReset();
                        suitwin += 1;
                        AdvText.SetActive(true);
                        advText.text = "Suit Win:";
                        advScoreText.text = "" + suitwin;
                        AdvText2.SetActive(true);
                        advText2.text = "The Hermit";
                    }
                    // Removal of both cards. Both are notified before either is destroyed, and
                    // both selections are reset before Scoring, which therefore sees the tallies
                    // of both cards.
                    effect.Play();
                    // Each card is sent in its own NotifyCardRemoval call, c1 first, so receivers
                    // handle a pair as two single removals.
                    SendMessage("NotifyCardRemoval", selectedCard1);
                    SendMessage("NotifyCardRemoval", selectedCard2);
                    // Both objects are destroyed in the same call. They remain in memory until the
                    // end of the frame, but selectedCard1 and selectedCard2 stop pointing at them
                    // on the next two lines.
                    Destroy(selectedCard1);
                    Destroy(selectedCard2);
                    // With both selections at empty, the shader reset below skips both cards.
                    selectedCard1 = empty;
                    selectedCard2 = empty;
                    // ScoreSound plays once per card.
                    ScoreSound.Play();
                    ScoreSound.Play();
                    // Scoring is called once for the whole pair, after both cards' tallies and
                    // both run checks.
                    Scoring();

                }
            }
            // Reached for a failed pair and for a repeat click on the held card. The normal shader
            // is put back on whatever card is still held.
            if (selectedCard1 != empty)
            {
                // This undoes the selectedShader set at the first pick, or at the top of this
                // branch for the second card.
                selectedCard1.GetComponent<Renderer>().material.shader = normalShader;
            }
            if (selectedCard2 != empty)
            {
                selectedCard2.GetComponent<Renderer>().material.shader = normalShader;
            }
            // The selection is always cleared after a second pick, matched or not, so the next
            // click starts a new first pick.
            selectedCard1 = empty;
            selectedCard2 = empty;
        }
    }
}
