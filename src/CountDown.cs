/*
 * Drives one timed round at a time for the tarot adventure and its minigames, reading and writing
 * flags on the shared SceneController and Rules objects. A round begins only through TimerReset:
 * Update sees tsc.startTarotAdv or a newly raised tsc.MiniGame slot, sets Minutes and the Rules
 * display and minigame flags, then restarts the clock. Each frame then applies spell cards, ticks
 * the seconds, tests the goal for the current stage or minigame, and rolls the minutes label over.
 * A met goal calls Winning and a spent clock calls Loosing, and both clear the shared counters so
 * the next round starts from zero.
 */
using UnityEngine;
using TMPro;

/// <summary>
/// Runs the round timer as a minutes label plus a seconds counter. It also starts adventure stages
/// and minigames, applies timed card spells, and decides win or loss.
/// </summary>
public class CountDown : MonoBehaviour
{
    public TextMeshProUGUI uiTimer;    //Text UI
    public TextMeshProUGUI uiMinutes;  //Text UI
    /// <summary>
    /// Round length in whole minutes; every round start derives Countdown as Minutes - 1 because
    /// the first minute is shown while its seconds run.
    /// </summary>
    public float Minutes;              //Text UI Max Minutes
    /// <summary>
    /// Counts the minutes begun so far, starting at 1; the loss test compares it with Minutes.
    /// </summary>
    public float CountUp;              //Text UI Add Number
    /// <summary>
    /// Minute digit shown in uiMinutes, falling to 0 as CountUp rises.
    /// </summary>
    public float Countdown;            //Text UI Minus Number
    public float Seconds = 60;         //Timer seconds to count down from.
    /// <summary>
    /// Seconds left in the current minute, refilled to Seconds by TimerReset and by each minute
    /// rollover.
    /// </summary>
    private float timer;               //Timer storage value

    private bool canCount = false;     //Count down active
    /// <summary>
    /// Set once the Strength sound and particles have started, so they are played once rather than
    /// every frame.
    /// </summary>
    private bool effects;              //Strength magic effects
    /// <summary>
    /// Latches the adventure stage the current start picked; all 22 slots are cleared at each start
    /// and by Winning and Loosing, so the array needs at least 22 entries.
    /// </summary>
    public bool[] tadv;
    /// <summary>
    /// Latches each minigame slot 1 to 10, so each start block below runs once while its
    /// tsc.MiniGame flag is set instead of every frame.
    /// </summary>
    public bool[] minigame;
    /// <summary>
    /// Stage index that Winning marks as done in tsc.tadv and tsc.tcards; it is set just before
    /// each adventure Winning call.
    /// </summary>
    public int ADV;
    /// <summary>
    /// Ticket target for stage 9, fixed when that stage starts as the current ticket score plus 24.
    /// </summary>
    public int ticketInt;
    private Rules rules;
    private SceneController tsc;
    //Strength Spell
    public AudioSource strengthSound;
    public ParticleSystem strengthEffect;

    // Start is called before the first frame update
    private void Start()
    {
        tsc = FindObjectOfType<SceneController>();
        rules = FindObjectOfType<Rules>();
        // Start shows the first minute label but leaves canCount false, so the clock stays still
        // until a stage or minigame calls TimerReset.
        Countdown = Minutes - 1;
        CountUp = 1;
        timer = Seconds;
        uiMinutes.text = Countdown + ":";
    }

    // Update is called once per frame
    private void Update()
    {
        // Looked up again each frame; everything below dereferences tsc and indexes tsc.MiniGame
        // by tsc.miniGameint, which must be in range.
        tsc = FindObjectOfType<SceneController>();
        //Tarot Advise Speed Card
        if(tsc.startTarotAdv == true && tsc.MiniGame[tsc.miniGameint] == false)
        {//Reset loop and switch off starttarotadv
            // Clearing the request first makes the stage setup run once per request; while the
            // minigame slot at tsc.miniGameint is on, the request stays pending until that slot
            // clears.
            tsc.startTarotAdv = false;

            // All local latches are cleared before choosing, so every tadv[k] == false guard below
            // passes.
            tadv[0] = false;
            tadv[1] = false;
            tadv[2] = false;
            tadv[3] = false;
            tadv[4] = false;
            tadv[5] = false;
            tadv[6] = false;
            tadv[7] = false;
            tadv[8] = false;
            tadv[9] = false;
            tadv[10] = false;
            tadv[11] = false;
            tadv[12] = false;
            tadv[13] = false;
            tadv[14] = false;
            tadv[15] = false;
            tadv[16] = false;
            tadv[17] = false;
            tadv[18] = false;
            tadv[19] = false;
            tadv[20] = false;
            tadv[21] = false;
            // Each stage starts its score from 0, and the score goals in the win checks, such as
            // 500 or 750, count from there.
            rules.miniScore = 0;

            // tsc.tadv holds 1 for each finished stage. Each block matches when the stage before
            // it is 1 and its own is 0. With progress stored as a run of 1s from index 0, only the
            // first unfinished stage matches; if several match, later blocks overwrite Minutes and
            // the flags. Example: tsc.tadv starting 1,1,0 picks stage 2, a 2 minute round with the
            // minigame on.
            if (tsc.tadv[0] == 0 && tadv[0] == false)
            {//Adv 0 Turn off string & turn off minigame
                tadv[0] = true;
                rules.AdvText.SetActive(false);
                // Stage 0 hides the goal label; its win check needs rules.pyramidwin to be exactly
                // 1.
                Minutes = 3f;
                rules.tarotMiniGame = false;
            }
            if (tsc.tadv[0] == 1 && tsc.tadv[1] == 0 && tadv[1] == false)
            {//Adv 1 Turn on string and turn off minigame
                tadv[1] = true;
                rules.AdvText.SetActive(true);
                // advText names the goal and advScoreText shows 0 over the count the matching win
                // check needs, here 8 for rules.wint.
                rules.advText.text = "Wands:";
                rules.advScoreText.text = "0/8";
                Minutes = 2f;
                rules.tarotMiniGame = false;
            }
            if (tsc.tadv[1] == 1 && tsc.tadv[2] == 0 && tadv[2] == false)
            {//Adv 2 Turn off string and turn on minigame
                tadv[2] = true;
                rules.AdvText.SetActive(false);
                Minutes = 2f;
                // No label here; the win check for stage 2 wants a miniScore of 500.
                rules.tarotMiniGame = true;
            }
            if (tsc.tadv[2] == 1 && tsc.tadv[3] == 0 && tadv[3] == false)
            {//Adv 3 Turn on string and turn on minigame
                // Stage 3's win check needs rules.qwin at 1 and a miniScore of 500 together.
                tadv[3] = true;
                rules.AdvText.SetActive(true);
                rules.advText.text = "Queens:";
                rules.advScoreText.text = "0/4";
                Minutes = 4f;
                rules.tarotMiniGame = true;
            }
            if (tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && tadv[4] == false)
            {//Adv 4 Turn on string and turn off minigame
                tadv[4] = true;
                rules.AdvText.SetActive(true);
                rules.advText.text = "Knights:";
                rules.advScoreText.text = "0/4";
                Minutes = 4f;
                rules.tarotMiniGame = false;
            }
            if (tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && tadv[5] == false)
            {//Adv 5 Turn on string and turn on minigame
                tadv[5] = true;
                rules.AdvText.SetActive(true);
                rules.advText.text = "V Cards:";
                rules.advScoreText.text = "0/4";
                Minutes = 3f;
                rules.tarotMiniGame = true;
            }
            if (tsc.tadv[5] == 1 && tsc.tadv[6] == 0 && tadv[6] == false)
            {//Adv 6 Turn on string and turn off minigame
                tadv[6] = true;
                rules.AdvText.SetActive(true);
                rules.advText.text = "Cups:";
                rules.advScoreText.text = "0/8";
                Minutes = 2f;
                rules.tarotMiniGame = false;
            }
            if (tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && tadv[7] == false)
            {//Adv 7 Turn on string and turn off minigame
                tadv[7] = true;
                rules.AdvText.SetActive(true);
                rules.advText.text = "Ace Cards:";
                rules.advScoreText.text = "0/2";
                Minutes = 3f;
                rules.tarotMiniGame = false;
            }
            if (tsc.tadv[7] == 1 && tsc.tadv[8] == 0 && tadv[8] == false)
            {//Adv 8 Turn on minigame
                tadv[8] = true;
                Minutes = 4f;
                rules.tarotMiniGame = true;
            }
            if (tsc.tadv[8] == 1 && tsc.tadv[9] == 0 && tadv[9] == false)
            {//Adv 9 Turn off minigame
                tadv[9] = true;
                Minutes = 3f;
                rules.tarotMiniGame = false;
                // The stage 9 win check needs hardticketScore to reach this value, so 24 tickets
                // must be earned during the stage; a score of 100 at start gives a target of 124.
                ticketInt = rules.hardticketScore + 24;
            }
            if (tsc.tadv[9] == 1 && tsc.tadv[10] == 0 && tadv[10] == false)
            {//Adv 10 Turn off minigame
                tadv[10] = true;
                Minutes = 6f;
                rules.tarotMiniGame = false;
            }
            if (tsc.tadv[10] == 1 && tsc.tadv[11] == 0 && tadv[11] == false)
            {//Adv 11 Turn off minigame
                tadv[11] = true;
                Minutes = 2f;
                rules.tarotMiniGame = false;
            }
            if (tsc.tadv[11] == 1 && tsc.tadv[12] == 0 && tadv[12] == false)
            {//Adv 12 Turn off minigame, remove deck
                tadv[12] = true;
                Minutes = 4f;
                rules.tarotMiniGame = false;
                // Stage 12 hides the trump deck and zeroes tsc.tcards[12]; stage 13 shows the deck
                // again, and Winning and Loosing both set tsc.tcards[12] back to 1.
                rules.TrumpDeck.SetActive(false);
                tsc.tcards[12] = 0;
            }
            if (tsc.tadv[12] == 1 && tsc.tadv[13] == 0 && tadv[13] == false)
            {//Adv 13 Turn off minigame, turn on deck
                tadv[13] = true;
                Minutes = 2f;
                rules.tarotMiniGame = false;
                rules.TrumpDeck.SetActive(true);
            }
            if (tsc.tadv[13] == 1 && tsc.tadv[14] == 0 && tadv[14] == false)
            {//Adv 14 Turn off minigame
                tadv[14] = true;
                // Stage 14 is the longest at 9 minutes; its win check needs a pyramidwin of 3.
                Minutes = 9f;
                rules.tarotMiniGame = false;
            }
            if (tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && tadv[15] == false)
            {//Adv 15 Turn off minigame
                tadv[15] = true;
                Minutes = 2f;
                rules.tarotMiniGame = false;
            }
            if (tsc.tadv[15] == 1 && tsc.tadv[16] == 0 && tadv[16] == false)
            {//Adv 16 Turn on string, turn off minigame
                tadv[16] = true;
                rules.AdvText.SetActive(true);
                rules.advText.text = "Pentacles:";
                rules.advScoreText.text = "0/8";
                Minutes = 3f;
                rules.tarotMiniGame = false;
            }
            if (tsc.tadv[16] == 1 && tsc.tadv[17] == 0 && tadv[17] == false)
            {//Adv 17 Turn on minigame
                tadv[17] = true;
                Minutes = 3f;
                rules.tarotMiniGame = true;
            }
            if (tsc.tadv[17] == 1 && tsc.tadv[18] == 0 && tadv[18] == false)
            {//Adv 18 Turn off minigame
                tadv[18] = true;
                Minutes = 3f;
                rules.tarotMiniGame = false;
            }
            if (tsc.tadv[18] == 1 && tsc.tadv[19] == 0 && tadv[19] == false)
            {//Adv 19 Turn on minigame
                tadv[19] = true;
                Minutes = 4f;
                rules.tarotMiniGame = true;
            }
            if (tsc.tadv[19] == 1 && tsc.tadv[20] == 0 && tadv[20] == false)
            {//Adv 20 Turn off minigame
                tadv[20] = true;
                // With 1 minute, Countdown starts at 0 and CountUp already equals Minutes, so the
                // first time timer reaches 0 is the loss.
                Minutes = 1f;
                rules.tarotMiniGame = false;
            }
            if (tsc.tadv[20] == 1 && tsc.tadv[21] == 0 && tadv[21] == false)
            {//Adv 21 Turn on minigame
                tadv[21] = true;
                Minutes = 4f;
                rules.tarotMiniGame = true;
            }

            //Intialize
            Countdown = Minutes - 1;
            // Restarts the clock with the chosen Minutes; if every stage is already done, no block
            // matched and the previous Minutes is reused.
            CountUp = 1;
            timer = Seconds;
            uiMinutes.text = Countdown + ":";
            TimerReset();
        }
        //Score Minigame
        if (tsc.MiniGame[1] == true && minigame[1] == false)
        {
            // Minigame 1 runs 3 minutes with minigame mode on and no goal label; its win check
            // further down needs a miniScore of 500.
            minigame[1] = true;
            Minutes = 3;
            rules.tarotMiniGame = true;
            Countdown = Minutes - 1;
            CountUp = 1;
            timer = Seconds;
            uiMinutes.text = Countdown + ":";
            TimerReset();
        }
        //Major Arcana Score Mode
        if (tsc.MiniGame[2] == true && minigame[2] == false)
        {
            // Slot 2 runs 2 minutes with a Queens label and wins when rules.qwin reaches 1.
            minigame[2] = true;
            Minutes = 2;
            rules.tarotMiniGame = true;
            rules.AdvText.SetActive(true);
            rules.advText.text = "Queens:";
            rules.advScoreText.text = "0/4";
            Countdown = Minutes - 1;
            CountUp = 1;
            timer = Seconds;
            uiMinutes.text = Countdown + ":";
            TimerReset();
        }
        //The Fool
        if (tsc.MiniGame[3] == true && minigame[3] == false)
        {
            minigame[3] = true;
            Minutes = 3;
            rules.tarotMiniGame = true;
            Countdown = Minutes - 1;
            CountUp = 1;
            timer = Seconds;
            uiMinutes.text = Countdown + ":";
            TimerReset();
        }
        //Queen Of Cups
        if (tsc.MiniGame[4] == true && minigame[4] == false)
        {
            // The four queen minigames in slots 4 to 7 each run 2 minutes and win when their suit
            // counter reaches 12.
            minigame[4] = true;
            Minutes = 2;
            rules.AdvText.SetActive(true);
            rules.advText.text = "Cups:";
            rules.advScoreText.text = "0/12";
            rules.tarotMiniGame = true;
            Countdown = Minutes - 1;
            CountUp = 1;
            timer = Seconds;
            uiMinutes.text = Countdown + ":";
            TimerReset();
        }
        //Queen Of Pentacles
        if (tsc.MiniGame[5] == true && minigame[5] == false)
        {
            minigame[5] = true;
            Minutes = 2;
            rules.AdvText.SetActive(true);
            rules.advText.text = "Pentacles:";
            rules.advScoreText.text = "0/12";
            rules.tarotMiniGame = true;
            Countdown = Minutes - 1;
            CountUp = 1;
            timer = Seconds;
            uiMinutes.text = Countdown + ":";
            TimerReset();
        }
        //Queen Of Swords
        if (tsc.MiniGame[6] == true && minigame[6] == false)
        {
            minigame[6] = true;
            Minutes = 2;
            rules.AdvText.SetActive(true);
            rules.advText.text = "Swords:";
            rules.advScoreText.text = "0/12";
            rules.tarotMiniGame = true;
            Countdown = Minutes - 1;
            CountUp = 1;
            timer = Seconds;
            uiMinutes.text = Countdown + ":";
            TimerReset();
        }
        //Queen Of Wands
        if (tsc.MiniGame[7] == true && minigame[7] == false)
        {
            minigame[7] = true;
            Minutes = 2;
            rules.AdvText.SetActive(true);
            rules.advText.text = "Wands:";
            rules.advScoreText.text = "0/12";
            rules.tarotMiniGame = true;
            Countdown = Minutes - 1;
            CountUp = 1;
            timer = Seconds;
            uiMinutes.text = Countdown + ":";
            TimerReset();
        }
        //Ace Minigame
        if (tsc.MiniGame[8] == true && minigame[8] == false)
        {
            // Slot 8 wins only when both acewin and kwin reach 1.
            minigame[8] = true;
            Minutes = 3;
            rules.AdvText.SetActive(true);
            rules.advText.text = "Aces:";
            rules.advScoreText.text = "0/4";
            rules.tarotMiniGame = true;
            Countdown = Minutes - 1;
            CountUp = 1;
            timer = Seconds;
            uiMinutes.text = Countdown + ":";
            TimerReset();
        }
        //Knight Minigame
        if (tsc.MiniGame[9] == true && minigame[9] == false)
        {
            // Slot 9 wins when pyramidwin reaches 2.
            minigame[9] = true;
            Minutes = 3;
            rules.tarotMiniGame = true;
            Countdown = Minutes - 1;
            CountUp = 1;
            timer = Seconds;
            uiMinutes.text = Countdown + ":";
            TimerReset();
        }
        //SpeedSir
        if (tsc.MiniGame[10] == true && minigame[10] == false)
        {
            // Slot 10 runs 4 minutes and wins at a miniScore of 1000.
            minigame[10] = true;
            Minutes = 4;
            rules.tarotMiniGame = true;
            Countdown = Minutes - 1;
            CountUp = 1;
            timer = Seconds;
            uiMinutes.text = Countdown + ":";
            TimerReset();
        }

        //Countdown Spells
        if (canCount == true && timer >= 0)
        {//Strength Condition
            // Spells act only while the clock runs. Strength's sound and particles start on the
            // first frame its card is on, and the effects flag keeps them from restarting.
            if (rules.Tcards[8] == true && effects == false)
            {
                effects = true;
                print("Strength");
                strengthSound.Play();
                strengthEffect.Play();
            }
            // When the minute falls to 29.9 seconds the card is spent and 30 seconds are added, so
            // 29.9 goes back to 59.9; a card played below 29.9 starts and stops its effects in the
            // same frame.
            if (rules.Tcards[8] == true && timer <= 29.9f)
            {
                rules.Tcards[8] = false;
                strengthSound.Stop();
                strengthEffect.Stop();
                effects = false;
                timer += 30;
            }
            //5MinMagic Condition 
            if (rules.Tcards[20] == true)
            {
                // Refills only the seconds of the current minute to Seconds; CountUp and Countdown
                // are unchanged.
                rules.Tcards[20] = false;
                TimerReset();
            }
            // Subtracts frame time; once this passes 0, the rollover or loss block at the end
            // handles it.
            timer -= Time.deltaTime;
            if (timer >= 10)
            {
                // F formats two decimals, so 45.3 shows as 45.30; below 9.9 a leading 0 keeps two
                // digits, as in 09.50, and between 9.9 and 10 the label keeps its previous text.
                uiTimer.text = timer.ToString("F");
            }
            if (timer <= 9.9f)
            {
                uiTimer.text = "0" + timer.ToString("F");
            }
        }

        // Adventure win checks only run outside a minigame. Each one needs its stage to be the first
        // unfinished one, plus that stage's goal. Clearing canCount first stops a second check in
        // the same frame from also winning.
        if (!tsc.MiniGame[tsc.miniGameint])
        {
            //Advise Wins//
            //TehFool
            if (canCount == true && tsc.tadv[0] == 0 && rules.pyramidwin == 1)
            {
                // Stage 0 has no earlier stage, so its check is live whenever tsc.tadv[0] is 0;
                // ADV names the slot Winning marks finished.
                canCount = false;
                ADV = 0;
                Winning();
            }
            //Wand4
            if (canCount == true && tsc.tadv[0] == 1 && tsc.tadv[1] == 0 && rules.wint >= 8)
            {
                canCount = false;
                ADV = 1;
                // Zeroing miniScore before Winning means this win adds nothing to
                // tsc.playerScoreHard, since Winning banks whatever miniScore holds; stages 4, 10,
                // 14, 17, 20 and 21 do the same.
                rules.miniScore = 0;
                Winning();
            }
            //Adv3
            if (canCount == true && tsc.tadv[1] == 1 && tsc.tadv[2] == 0 && rules.miniScore >= 500)
            {
                canCount = false;
                ADV = 2;
                Winning();
            }
            //Adv4
            if (canCount == true && tsc.tadv[2] == 1 && tsc.tadv[3] == 0 && rules.qwin == 1 && rules.miniScore >= 500)
            {
                canCount = false;
                ADV = 3;
                Winning();
            }
            //Adv5
            if (canCount == true && tsc.tadv[3] == 1 && tsc.tadv[4] == 0 && rules.kwin == 1 && rules.pyramidwin == 1)
            {
                canCount = false;
                ADV = 4;
                rules.miniScore = 0;
                Winning();
            }
            //Adv6
            if (canCount == true && tsc.tadv[4] == 1 && tsc.tadv[5] == 0 && rules.fivewin == 1 && rules.miniScore >= 750)
            {
                canCount = false;
                // Winning resets fivewin and adfivewin but not this field, so only this stage
                // clears it.
                rules.fivewinadv = 0;
                ADV = 5;
                Winning();
            }
            //Adv7
            if (canCount == true && tsc.tadv[5] == 1 && tsc.tadv[6] == 0 && rules.cint >= 8) 
            {
                canCount = false;
                ADV = 6;
                Winning();
            }
            //Adv8
            if (canCount == true && tsc.tadv[6] == 1 && tsc.tadv[7] == 0 && rules.aint >= 2 && rules.kwin == 1)
            {
                canCount = false;
                ADV = 7;
                Winning();
            }//Adv9
            if (canCount == true && tsc.tadv[7] == 1 && tsc.tadv[8] == 0 && rules.miniScore >= 1000)
            {
                canCount = false;
                ADV = 8;
                Winning();
            }//Adv10
            // Compares with the target set when stage 9 started, so the ticket gain counts from
            // that moment.
            if (canCount == true && tsc.tadv[8] == 1 && tsc.tadv[9] == 0 && rules.hardticketScore >= ticketInt)
            {
                canCount = false;
                ADV = 9;
                Winning();
            }//Adv11
            if (canCount == true && tsc.tadv[9] == 1 && tsc.tadv[10] == 0 && rules.pyramidwin >= 2)
            {
                canCount = false;
                ADV = 10;
                rules.miniScore = 0;
                Winning();
            }//Adv12
            if (canCount == true && tsc.tadv[10] == 1 && tsc.tadv[11] == 0 && rules.sint >= 8)
            {
                canCount = false;
                ADV = 11;
                Winning();
            }//Adv13
            if (canCount == true && tsc.tadv[11] == 1 && tsc.tadv[12] == 0 && rules.pyramidwin >= 1)
            {
                canCount = false;
                ADV = 12;
                Winning();
            }//Adv14
            // Two goals at once: a queen win and a suit win.
            if (canCount == true && tsc.tadv[12] == 1 && tsc.tadv[13] == 0 && rules.qwin >= 1  && rules.suitwin >= 1)
            {
                canCount = false;
                ADV = 13;
                Winning();
            }//Adv15
            if (canCount == true && tsc.tadv[13] == 1 && tsc.tadv[14] == 0 && rules.pyramidwin >= 3)
            {
                canCount = false;
                ADV = 14;
                rules.miniScore = 0;
                Winning();
            }//Adv16
            if (canCount == true && tsc.tadv[14] == 1 && tsc.tadv[15] == 0 && rules.qwin >= 1 && rules.kwin >= 1 && rules.pwin >=1)
            {
                canCount = false;
                ADV = 15;
                Winning();
            }//Adv17
            if (canCount == true && tsc.tadv[15] == 1 && tsc.tadv[16] == 0 && rules.pint >= 8 && rules.miniScore >=750)
            {
                canCount = false;
                ADV = 16;
                Winning();
            }//Adv18
            if (canCount == true && tsc.tadv[16] == 1 && tsc.tadv[17] == 0 && rules.acewin >= 1 && rules.pyramidwin >= 1)
            {
                canCount = false;
                ADV = 17;
                rules.miniScore = 0;
                Winning();
            }//Adv19
            if (canCount == true && tsc.tadv[17] == 1 && tsc.tadv[18] == 0 && rules.kwin >= 1 && rules.suitwin >= 2)
            {
                canCount = false;
                ADV = 18;
                Winning();
            }//Adv20
            if (canCount == true && tsc.tadv[18] == 1 && tsc.tadv[19] == 0 && rules.cint >= 8 && rules.miniScore >= 1000)
            {
                canCount = false;
                ADV = 19;
                Winning();
            }//Adv21
            if (canCount == true && tsc.tadv[19] == 1 && tsc.tadv[20] == 0 && rules.qwin >= 1)
            {
                canCount = false;
                ADV = 20;
                rules.miniScore = 0;
                Winning();
            }//Adv22
            if (canCount == true && tsc.tadv[20] == 1 && tsc.tadv[21] == 0 && rules.pyramidwin >= 2 && rules.miniScore >= 2000)
            {
                canCount = false;
                ADV = 21;
                rules.miniScore = 0;
                Winning();
            }
        }
        //MINIGAMES
        //Score
        if (canCount == true && tsc.MiniGame[1] == true && rules.miniScore >= 500)
        {
            // Minigame goals are tested every frame, inside a minigame or not, and do not set ADV;
            // Winning tells the two kinds apart by tsc.MiniGame[tsc.miniGameint].
            canCount = false;
            Winning();
        }//Queens
        if (canCount == true && tsc.MiniGame[2] == true && rules.qwin >= 1)
        {
            canCount = false;
            Winning();
        }//TheFool
        if (canCount == true && tsc.MiniGame[3] == true && rules.pyramidwin >= 1)
        {
            canCount = false;
            Winning();
        }//QOC
        if (canCount == true && tsc.MiniGame[4] == true && rules.cint >= 12)
        {
            canCount = false;
            Winning();
        }//QOP
        if (canCount == true && tsc.MiniGame[5] == true && rules.pint >= 12)
        {
            canCount = false;
            Winning();
        }//QOS
        if (canCount == true && tsc.MiniGame[6] == true && rules.sint >= 12)
        {
            canCount = false;
            Winning();
        }//QOW
        if (canCount == true && tsc.MiniGame[7] == true && rules.wint >= 12)
        {
            canCount = false;
            Winning();
        }//Aces and Knights
        if (canCount == true && tsc.MiniGame[8] == true && rules.acewin >= 1 && rules.kwin >= 1)
        {
            canCount = false;
            Winning();
        }//PyramidKnights
        if (canCount == true && tsc.MiniGame[9] == true && rules.pyramidwin >= 2)
        {
            canCount = false;
            Winning();
        }//Speedscore
        if (canCount == true && tsc.MiniGame[10] == true && rules.miniScore >= 1000)
        {
            canCount = false;
            Winning();
        }

        // A loss needs the last minute spent. With Minutes 3 and Seconds 60 the label reads 2:,
        // 1:, then 0:, and the third time timer reaches 0 CountUp is 3, so Loosing runs.
        if (canCount == true && timer <= 0 && CountUp >= Minutes)
        {//Stop countdown, switch win condition off, reset timer
            canCount = false;
            // Labels are pinned to zero because the last tick can leave timer slightly negative.
            uiMinutes.text = "0:";
            uiTimer.text = "00.00";
            timer = 0;
            CountUp = 1;
            Loosing();
        }
        else if (timer <= 0 && CountUp <= Minutes && canCount == true)
        {//Increment Text Timer 
            // Otherwise a spent minute rolls over: CountUp 1 becomes 2, the label drops one
            // minute, and TimerReset refills the seconds.
            CountUp += 1;
            Countdown -= 1;
            uiMinutes.text = Countdown + ":";
            TimerReset();
        }
    }
    /// <summary>
    /// The only place canCount turns on; every round start, minute rollover and the Tcards[20]
    /// spell go through it.
    /// </summary>
    public void TimerReset()
    {
        timer = Seconds; //Reset timer
        canCount = true; //start countdown
    }
    /// <summary>
    /// Relies on tsc.miniGameint pointing at the active minigame. If that slot is off, the win
    /// counts as adventure stage ADV and marks tsc.tadv and tsc.tcards at that index; otherwise it
    /// raises tsc.minigamewin. It then banks miniScore into tsc.playerScoreHard, switches minigames
    /// 1 to 10 off, sets miniGameint to 1, and clears the Rules counters, suit flags and local
    /// latches.
    /// </summary>
    public void Winning()
    {
        if (!tsc.MiniGame[tsc.miniGameint])
        {
            tsc.tadv[ADV] = 1;
            tsc.tcards[ADV] = 1;
        }
        //MiniGame Win Bool
        if (tsc.MiniGame[tsc.miniGameint])
        {
            // Set only for a minigame win; stage progress stays untouched.
            tsc.minigamewin = true;
        }
        tsc.playerScoreHard = tsc.playerScoreHard + rules.miniScore;
        rules.miniScore = 0;

        // MiniGame slot 0 is not cleared; only 1 to 10 are.
        tsc.MiniGame[1] = false;
        tsc.MiniGame[2] = false;
        tsc.MiniGame[3] = false;
        tsc.MiniGame[4] = false;
        tsc.MiniGame[5] = false;
        tsc.MiniGame[6] = false;
        tsc.MiniGame[7] = false;
        tsc.MiniGame[8] = false;
        tsc.MiniGame[9] = false;
        tsc.MiniGame[10] = false;
        // After a win miniGameint is left at 1, so the next Update's outside-minigame test reads
        // slot 1, which was just cleared.
        tsc.miniGameint = 1;
        tsc.tcards[12] = 1;

        // Zeroes all Tcardsint slots; the per-card Tcards flags are not touched here.
        rules.FullTrumpReset();

        rules.qwin = 0;
        rules.kwin = 0;
        rules.pwin = 0;
        rules.fivewin = 0;
        rules.acewin = 0;
        rules.qint = 0;
        rules.kint = 0;
        rules.paint = 0;
        rules.cint = 0;
        rules.pint = 0;
        rules.wint = 0;
        rules.sint = 0;
        rules.fiveint = 0;
        rules.aint = 0;
        rules.suitwin = 0;
        rules.pyramidwin = 0;
        rules.adfivewin = false;
        
        //Queens
        rules.qbool[1] = false;
        // Slot 0 of each of these flag arrays is left as it is; only 1 to 4 are cleared.
        rules.qbool[2] = false;
        rules.qbool[3] = false;
        rules.qbool[4] = false;
        //Kings
        rules.kbool[1] = false;
        rules.kbool[2] = false;
        rules.kbool[3] = false;
        rules.kbool[4] = false;
        //Pages
        rules.pbool[1] = false;
        rules.pbool[2] = false;
        rules.pbool[3] = false;
        rules.pbool[4] = false;
        //Fives
        rules.fivebool[1] = false;
        rules.fivebool[2] = false;
        rules.fivebool[3] = false;
        rules.fivebool[4] = false;
        //Aces
        rules.acebool[1] = false;
        rules.acebool[2] = false;
        rules.acebool[3] = false;
        rules.acebool[4] = false;
        //Suits
        rules.cups = false;
        rules.pentacles = false;
        rules.wands = false;
        rules.swords = false;

        rules.AdvText.SetActive(false);
        rules.Cups.SetActive(false);
        rules.Pentacles.SetActive(false);
        rules.Wands.SetActive(false);
        rules.Swords.SetActive(false);

        // Clearing the latches lets the next start choose again from tsc.tadv, which now includes
        // this win.
        tadv[0] = false;
        tadv[1] = false;
        tadv[2] = false;
        tadv[3] = false;
        tadv[4] = false;
        tadv[5] = false;
        tadv[6] = false;
        tadv[7] = false;
        tadv[8] = false;
        tadv[9] = false;
        tadv[10] = false;
        tadv[11] = false;
        tadv[12] = false;
        tadv[13] = false;
        tadv[14] = false;
        tadv[15] = false;
        tadv[16] = false;
        tadv[17] = false;
        tadv[18] = false;
        tadv[19] = false;
        tadv[20] = false;
        tadv[21] = false;

        // Raised for both adventure and minigame wins.
        rules.tarotAdvWin = true;
    }
    /// <summary>
    /// Mirrors Winning's reset but records no stage. It banks miniScore into rules.playerScoreHard
    /// rather than tsc.playerScoreHard, raises tsc.minigameloss only when the slot at miniGameint
    /// is on, leaves miniGameint at 0, and raises rules.looseAdv and rules.tarotAdvLoss.
    /// </summary>
    public void Loosing()
    {
        rules.playerScoreHard = rules.playerScoreHard + rules.miniScore;
        if (tsc.MiniGame[tsc.miniGameint])
        {
            tsc.minigameloss = true;
        }
        tsc.MiniGame[1] = false;
        tsc.MiniGame[2] = false;
        tsc.MiniGame[3] = false;
        tsc.MiniGame[4] = false;
        tsc.MiniGame[5] = false;
        tsc.MiniGame[6] = false;
        tsc.MiniGame[7] = false;
        tsc.MiniGame[8] = false;
        tsc.MiniGame[9] = false;
        tsc.MiniGame[10] = false;
        tsc.miniGameint = 0;
        tsc.tcards[12] = 1;

        rules.FullTrumpReset();
        rules.miniScore = 0;

        rules.qwin = 0;
        rules.kwin = 0;
        rules.pwin = 0;
        rules.fivewin = 0;
        rules.acewin = 0;
        rules.qint = 0;
        rules.kint = 0;
        rules.paint = 0;
        rules.cint = 0;
        rules.pint = 0;
        rules.wint = 0;
        rules.sint = 0;
        rules.fiveint = 0;
        rules.aint = 0;
        rules.suitwin = 0;
        rules.pyramidwin = 0;
        rules.adfivewin = false;

        //Queens
        rules.qbool[1] = false;
        rules.qbool[2] = false;
        rules.qbool[3] = false;
        rules.qbool[4] = false;
        //Kings
        rules.kbool[1] = false;
        rules.kbool[2] = false;
        rules.kbool[3] = false;
        rules.kbool[4] = false;
        //Pages
        rules.pbool[1] = false;
        rules.pbool[2] = false;
        rules.pbool[3] = false;
        rules.pbool[4] = false;
        //Fives
        rules.fivebool[1] = false;
        rules.fivebool[2] = false;
        rules.fivebool[3] = false;
        rules.fivebool[4] = false;
        //Aces
        rules.acebool[1] = false;
        rules.acebool[2] = false;
        rules.acebool[3] = false;
        rules.acebool[4] = false;
        //Suits
        rules.cups = false;
        rules.pentacles = false;
        rules.wands = false;
        rules.swords = false;

        rules.AdvText.SetActive(false);
        rules.Cups.SetActive(false);
        rules.Pentacles.SetActive(false);
        rules.Wands.SetActive(false);
        rules.Swords.SetActive(false);

        tadv[0] = false;
        tadv[1] = false;
        tadv[2] = false;
        tadv[3] = false;
        tadv[4] = false;
        tadv[5] = false;
        tadv[6] = false;
        tadv[7] = false;
        tadv[8] = false;
        tadv[9] = false;
        tadv[10] = false;
        tadv[11] = false;
        tadv[12] = false;
        tadv[13] = false;
        tadv[14] = false;
        tadv[15] = false;
        tadv[16] = false;
        tadv[17] = false;
        tadv[18] = false;
        tadv[19] = false;
        tadv[20] = false;
        tadv[21] = false;

        rules.looseAdv = true;
        rules.tarotAdvLoss = true;
    }
}
