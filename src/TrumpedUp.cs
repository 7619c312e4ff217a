/*
 * Drives one clickable trump card and the per-card use limits behind it. Start finds the Rules and
 * SceneController objects, sets the base limits for cards 0 and 1, and copies four unlock flags
 * from the SceneController into Rules.Tcards. Update looks Rules up again every frame. It stops
 * running effects when Rules.looseAdv is raised, and it raises a card's limit once when the
 * SceneController reports that card's power-up. A click plays a short dealing effect, may step
 * through the displayed trump cards with DealTrumps, and records a use of the card picked by Rank
 * in Rules.Tcardsint and Rules.Tcards. A rank 0 click also starts a ten-second run that sets
 * Rules.dealCards to 1 and then back to 3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TrumpedUp : MonoBehaviour
{
    /// <summary>
    /// Reassigned every frame by Update, so OnMouseDown works with the latest Rules found. It is
    /// null when the scene has no Rules, and then a click only logs and plays the dealing effect.
    /// </summary>
    Rules rules;
    /// <summary>
    /// Found once in Start. It is then read for the per-card unlock flags (tcards), the power-up
    /// flags (pUps), the trumpDeal flag, and it is written at pUps2[21].
    /// </summary>
    SceneController tsc;
    // The Fool effect that is running, so that a new use can stop it.
    IEnumerator foolRun;
    /// <summary>
    /// Index from 0 to 21 of the card this object stands for. An accepted click adds one to
    /// Rules.Tcardsint at this index and sets Rules.Tcards there. A value outside 0 to 21 matches
    /// no branch, so such a click records nothing.
    /// </summary>
    [HideInInspector]
    public int Rank;
    /// <summary>
    /// Compared with TrumpDealCard in OnMouseDown. Only an object with that name makes a click step
    /// through the displayed trump cards.
    /// </summary>
    [HideInInspector]
    public string Name;

    /// <summary>
    /// TrumpEffect and TrumpSound play for the ten-second Fool run. They are stopped when that run
    /// ends or when Update sees Rules.looseAdv raised.
    /// </summary>
    public ParticleSystem TrumpEffect;
    public AudioSource TrumpSound;

    public Card[] cards;
    public int CardInt;

    /// <summary>
    /// Per-card use limits, indexed like Rank. Start and the power-up checks in Update write them.
    /// A use is accepted while Rules.Tcardsint[i] &lt;= tcards[i], so a limit of 2 accepts counts
    /// 0, 1 and 2 and refuses count 3, which makes three uses in all.
    /// </summary>
    public int[] tcards;
    /// <summary>
    /// One entry per power-up index. An entry is set to 1 once that power-up's new limit has been
    /// written into tcards, so each power-up is applied at most once.
    /// </summary>
    public int[] pUps2;


    /// <summary>
    /// cardsEffect and cardsSound are played by Dealing for one second on every click.
    /// </summary>
    public ParticleSystem cardsEffect;
    public AudioSource cardsSound;


    // Start is called before the first frame update
    void Start()
    {
        // Both objects are looked up by type in the scene. Rules is looked up again in Update, but
        // the SceneController found here is kept for the object's lifetime.
        rules = FindObjectOfType<Rules>();
        tsc = FindObjectOfType<SceneController>();

        // These base limits for cards 0 and 1 replace whatever the array held from the Inspector.
        // The other entries keep their array values until a power-up in Update raises them.
        tcards[0] = 2;
        tcards[1] = 1;

        // A 1 in tsc.tcards sets the matching Rules.Tcards flag. A 0 leaves the flag as it is, so
        // this never clears one. Only indexes 2, 7, 11 and 21 are copied here.
        if(rules != null){
            if(tsc.tcards[2] == 1){
                rules.Tcards[2] = true;
            }

            if(tsc.tcards[7] == 1){
                rules.Tcards[7] = true;
            }

            if(tsc.tcards[11] == 1){
                rules.Tcards[11] = true;
            }

            if(tsc.tcards[21] == 1){
                rules.Tcards[21] = true;
            }
        }
          
    }

    // Update is called once per frame
    void Update()
    {
        // Looking Rules up each frame picks up a Rules object that appears after Start. When none
        // exists, the whole body below is skipped, including the power-up checks.
        rules = FindObjectOfType<Rules>();

        if (rules != null)
        {
            // StopAllCoroutines ends a Fool or Dealing run in the middle of its wait, before its
            // own Stop calls are reached. That is why the trump sound and effect are stopped by
            // hand here. Clearing the flag makes this block run once for each time looseAdv is
            // raised.
            if (rules.looseAdv)
            {
                StopAllCoroutines();
                TrumpSound.Stop();
                TrumpEffect.Stop();
                rules.looseAdv = false;
                print(rules.looseAdv);
                
            }
            
            // Each index i is applied on the first frame that tsc.pUps[i] reads 1 while pUps2[i]
            // is still 0, and never again after that. Indexes 0 to 21 are read from tsc.pUps,
            // pUps2 and tcards, so each of these arrays needs at least 22 entries.
            if (tsc.pUps[0] == 1 && pUps2[0] == 0)
            {
                pUps2[0] = 1;
                // Card 0's limit goes from 2 to 4. For example, a card already refused at count 3
                // gets two more uses, at counts 3 and 4, before it is refused at 5.
                tcards[0] = 4;
            }

            if (tsc.pUps[1] == 1 && pUps2[1] == 0)
            {
                pUps2[1] = 1;
                // Card 1's limit goes from its base of 1 up to 3.
                tcards[1] = 3;

            }

            if (tsc.pUps[2] == 1 && pUps2[2] == 0)
            {
                pUps2[2] = 1;
                // Most cards are raised to 3. With the <= check in OnMouseDown this accepts counts
                // 0 to 3, which is four uses in all.
                tcards[2] = 3;

            }

            if (tsc.pUps[3] == 1 && pUps2[3] == 0)
            {
                pUps2[3] = 1;
                tcards[3] = 3;

            }

            if (tsc.pUps[4] == 1 && pUps2[4] == 0)
            {
                pUps2[4] = 1;
                tcards[4] = 3;

            }

            if (tsc.pUps[5] == 1 && pUps2[5] == 0)
            {
                pUps2[5] = 1;
                tcards[5] = 3;

            }

            if (tsc.pUps[6] == 1 && pUps2[6] == 0)
            {
                pUps2[6] = 1;
                tcards[6] = 3;

            }

            if (tsc.pUps[7] == 1 && pUps2[7] == 0)
            {
                pUps2[7] = 1;
                tcards[7] = 3;

            }

            if (tsc.pUps[8] == 1 && pUps2[8] == 0)
            {
                pUps2[8] = 1;
                // Card 8 is raised only to 2, as are cards 13, 19 and 20 below. That gives three
                // uses in all, at counts 0, 1 and 2.
                tcards[8] = 2;

            }

            if (tsc.pUps[9] == 1 && pUps2[9] == 0)
            {
                pUps2[9] = 1;
                tcards[9] = 3;

            }

            if (tsc.pUps[10] == 1 && pUps2[10] == 0)
            {
                pUps2[10] = 1;
                tcards[10] = 3;

            }

            if (tsc.pUps[11] == 1 && pUps2[11] == 0)
            {
                pUps2[11] = 1;
                tcards[11] = 3;

            }

            if (tsc.pUps[12] == 1 && pUps2[12] == 0)
            {
                pUps2[12] = 1;
                tcards[12] = 3;

            }

            if (tsc.pUps[13] == 1 && pUps2[13] == 0)
            {
                pUps2[13] = 1;
                tcards[13] = 2;

            }

            if (tsc.pUps[14] == 1 && pUps2[14] == 0)
            {
                pUps2[14] = 1;
                tcards[14] = 3;

            }

            if (tsc.pUps[15] == 1 && pUps2[15] == 0)
            {
                pUps2[15] = 1;
                tcards[15] = 3;

            }

            if (tsc.pUps[16] == 1 && pUps2[16] == 0)
            {
                pUps2[16] = 1;
                tcards[16] = 3;

            }

            if (tsc.pUps[17] == 1 && pUps2[17] == 0)
            {
                pUps2[17] = 1;
                tcards[17] = 3;

            }

            if (tsc.pUps[18] == 1 && pUps2[18] == 0)
            {
                pUps2[18] = 1;
                tcards[18] = 3;

            }

            if (tsc.pUps[19] == 1 && pUps2[19] == 0)
            {
                pUps2[19] = 1;
                tcards[19] = 2;

            }

            if (tsc.pUps[20] == 1 && pUps2[20] == 0)
            {
                pUps2[20] = 1;
                tcards[20] = 2;

            }

            if (tsc.pUps[21] == 1 && pUps2[21] == 0)
            {
                pUps2[21] = 1;
                // Rules.Scoring reads the applied World power-up on the SceneController.
                tsc.pUps2[21] = 1;
                // Card 21 is raised to 3 like most cards. It is the only index whose application
                // is also recorded on the SceneController.
                tcards[21] = 3;

            }
        }
      

    }

    private void OnMouseDown()
    {
        Debug.Log("clicked :" + Name + ":" + Rank);

        // The dealing effect starts on every click. This happens before the checks below and
        // whatever they decide, even when no Rules object exists.
        StartCoroutine(Dealing());

        // Here rules is the object Update found on the latest frame.
        if (rules != null)
        {
            // Cycling is allowed only while neither Rules.Tcards[0] nor Rules.Tcards[1] is set. A
            // running Fool effect holds Tcards[0] true until it ends, so it blocks cycling for its
            // ten seconds. A rank 1 use sets Tcards[1], and nothing in this class clears it again.
            if (Name == "TrumpDealCard" && rules.Tcards[0] == false && rules.Tcards[1] == false)
            {
                // DealTrumps leaves the index at -1 when it ends a cycle, so this increment brings
                // it back to 0.
                rules.trumpedupCard += 1;

                // The wrap keeps the index inside the 22 entries of rules.trumpedUps. In practice
                // DealTrumps already resets after index 21, so 22 is reached only if some other
                // code sets the index to 21.
                if (rules.trumpedupCard >= 22)
                {
                    rules.trumpedupCard = 0;
                }

                // DealTrumps must run after the increment, because it reads the new index to
                // decide which card to show.
                DealTrumps();
            }

            // Rank 0 is also refused while tsc.trumpDeal is set. For example, with the base limit
            // of 2 a fresh card is accepted at counts 0, 1 and 2. Each of those uses restarts the
            // Fool run below.
            if (Rank == 0 && tsc.trumpDeal == false && rules.Tcardsint[0] <= tcards[0])
            {
                // The count goes up only after the check above, so the check always compares the
                // count from before this click.
                rules.Tcardsint[0]++;
                rules.Tcards[0] = true;

                // A Fool effect still running is stopped, and a new ten-second run begins.
                if (foolRun != null)
                {
                    StopCoroutine(foolRun);
                }
                foolRun = TrumpedUpCardFool();
                StartCoroutine(foolRun);
            }

            // Ranks 1 to 21 follow this same pattern, without the trumpDeal check and without any
            // effect. Each accepted click adds one to the card's count and sets its flag. Nothing
            // in this class clears these flags again.
            if (Rank == 1 && rules.Tcardsint[1] <= tcards[1])
            {
                rules.Tcardsint[1]++;
                rules.Tcards[1] = true;
            }

            if (Rank == 2 && rules.Tcardsint[2] <= tcards[2])
            {
                rules.Tcardsint[2]++;
                // Flag 2 can also be set by Start or by DealTrumps showing card 2. In either case
                // a click here still counts one use against the limit.
                rules.Tcards[2] = true;
            }

            if (Rank == 3 && rules.Tcardsint[3] <= tcards[3])
            {
                rules.Tcardsint[3]++;
                rules.Tcards[3] = true;
            }

            if (Rank == 4 && rules.Tcardsint[4] <= tcards[4])
            {
                rules.Tcardsint[4]++;
                rules.Tcards[4] = true;
            }

            if (Rank == 5 && rules.Tcardsint[5] <= tcards[5])
            {
                rules.Tcardsint[5]++;
                rules.Tcards[5] = true;
            }

            if (Rank == 6 && rules.Tcardsint[6] <= tcards[6])
            {
                rules.Tcardsint[6]++;
                rules.Tcards[6] = true;
            }

            if (Rank == 7 && rules.Tcardsint[7] <= tcards[7])
            {
                rules.Tcardsint[7]++;
                rules.Tcards[7] = true;
            }

            if (Rank == 8 && rules.Tcardsint[8] <= tcards[8])
            {
                rules.Tcardsint[8]++;
                rules.Tcards[8] = true;
            }

            if (Rank == 9 && rules.Tcardsint[9] <= tcards[9])
            {
                rules.Tcardsint[9]++;
                rules.Tcards[9] = true;
            }

            if (Rank == 10 && rules.Tcardsint[10] <= tcards[10])
            {
                rules.Tcardsint[10]++;
                rules.Tcards[10] = true;
            }

            if (Rank == 11 && rules.Tcardsint[11] <= tcards[11])
            {
                rules.Tcardsint[11]++;
                rules.Tcards[11] = true;
            }

            if (Rank == 12 && rules.Tcardsint[12] <= tcards[12])
            {
                rules.Tcardsint[12]++;
                rules.Tcards[12] = true;
            }

            if (Rank == 13 && rules.Tcardsint[13] <= tcards[13])
            {
                rules.Tcardsint[13]++;
                rules.Tcards[13] = true;
            }

            if (Rank == 14 && rules.Tcardsint[14] <= tcards[14])
            {
                rules.Tcardsint[14]++;
                rules.Tcards[14] = true;
            }

            if (Rank == 15 && rules.Tcardsint[15] <= tcards[15])
            {
                rules.Tcardsint[15]++;
                rules.Tcards[15] = true;
            }

            if (Rank == 16 && rules.Tcardsint[16] <= tcards[16])
            {
                rules.Tcardsint[16]++;
                rules.Tcards[16] = true;
            }

            if (Rank == 17 && rules.Tcardsint[17] <= tcards[17])
            {
                rules.Tcardsint[17]++;
                rules.Tcards[17] = true;
            }

            if (Rank == 18 && rules.Tcardsint[18] <= tcards[18])
            {
                rules.Tcardsint[18]++;
                rules.Tcards[18] = true;
            }

            if (Rank == 19 && rules.Tcardsint[19] <= tcards[19])
            {
                rules.Tcardsint[19]++;
                rules.Tcards[19] = true;
            }

            if (Rank == 20 && rules.Tcardsint[20] <= tcards[20])
            {
                rules.Tcardsint[20]++;
                rules.Tcards[20] = true;
            }

            // Flag 21 may already have been set in Start from tsc.tcards[21]. A click still counts
            // one use here and sets the flag again.
            if (Rank == 21 && rules.Tcardsint[21] <= tcards[21])
            {
                rules.Tcardsint[21]++;
                rules.Tcards[21] = true;
            }
        }
       



    }

    private void OnMouseUp()
    {
        
    }

    /// <summary>
    /// Shows the trump card at Rules.trumpedupCard among the 22 objects in rules.trumpedUps and
    /// hides the cards with lower indexes. A card is shown only when its tsc.tcards entry is 1. The
    /// method ends a cycle by setting the index to -1, which the next increment in OnMouseDown
    /// turns back into 0. The blocks are checked in ascending order and -1 matches none of them, so
    /// a reset made in one block never triggers a later block in the same call.
    /// </summary>
    public void DealTrumps()
    {
        // Card 0 needs no unlock check. It hides every other card because it is reached right
        // after a cycle ends, when any higher card may still be showing.
        if (rules.trumpedupCard == 0)
        {
            rules.trumpedUps[0].gameObject.SetActive(true);
            rules.trumpedUps[1].gameObject.SetActive(false);
            rules.trumpedUps[2].gameObject.SetActive(false);
            rules.trumpedUps[3].gameObject.SetActive(false);
            rules.trumpedUps[4].gameObject.SetActive(false);
            rules.trumpedUps[5].gameObject.SetActive(false);
            rules.trumpedUps[6].gameObject.SetActive(false);
            rules.trumpedUps[7].gameObject.SetActive(false);
            rules.trumpedUps[8].gameObject.SetActive(false);
            rules.trumpedUps[9].gameObject.SetActive(false);
            rules.trumpedUps[10].gameObject.SetActive(false);
            rules.trumpedUps[11].gameObject.SetActive(false);
            rules.trumpedUps[12].gameObject.SetActive(false);
            rules.trumpedUps[13].gameObject.SetActive(false);
            rules.trumpedUps[14].gameObject.SetActive(false);
            rules.trumpedUps[15].gameObject.SetActive(false);
            rules.trumpedUps[16].gameObject.SetActive(false);
            rules.trumpedUps[17].gameObject.SetActive(false);
            rules.trumpedUps[18].gameObject.SetActive(false);
            rules.trumpedUps[19].gameObject.SetActive(false);
            rules.trumpedUps[20].gameObject.SetActive(false);
            rules.trumpedUps[21].gameObject.SetActive(false);

            // When card 1 is locked, the next click lands on 0 again, so only card 0 ever shows.
            if (tsc.tcards[1] == 0)
            {
                rules.trumpedupCard = -1;
            }
        }

        // Cases 1 to 20 all follow one pattern. Card n is shown and the lower cards hidden only
        // when tsc.tcards[n] is 1, and the cycle ends when card n+1 is locked. For example, with
        // tsc.tcards[1] and [2] at 1 and [3] at 0, clicks starting from 0 show card 1, then card 2
        // with a reset to -1, then card 0, then card 1 again.
        if (rules.trumpedupCard == 1)
        {
            // Only the cards below card n are hidden here. The cards above it are not showing at
            // this point, because the cycle reaches them only after card n.
            if (tsc.tcards[1] == 1)
            {
                rules.trumpedUps[0].gameObject.SetActive(false);
                rules.trumpedUps[1].gameObject.SetActive(true);
            }

            if (tsc.tcards[2] == 0)
            {
                rules.trumpedupCard = -1;
            }
        }

        if (rules.trumpedupCard == 2)
        {
            if (tsc.tcards[2] == 1)
            {
                rules.trumpedUps[0].gameObject.SetActive(false);
                rules.trumpedUps[1].gameObject.SetActive(false);
                rules.trumpedUps[2].gameObject.SetActive(true);
                // Showing card 2 also sets its Rules.Tcards flag. No other displayed card sets a
                // flag in this method.
                rules.Tcards[2] = true;
            }

            if (tsc.tcards[3] == 0)
            {
                rules.trumpedupCard = -1;
            }
        }

        if (rules.trumpedupCard == 3)
        {
            if (tsc.tcards[3] == 1)
            {
                rules.trumpedUps[0].gameObject.SetActive(false);
                rules.trumpedUps[1].gameObject.SetActive(false);
                rules.trumpedUps[2].gameObject.SetActive(false);
                rules.trumpedUps[3].gameObject.SetActive(true);
            }

            if (tsc.tcards[4] == 0)
            {
                rules.trumpedupCard = -1;
            }
        }

        if (rules.trumpedupCard == 4)
        {
            if (tsc.tcards[4] == 1)
            {
                rules.trumpedUps[0].gameObject.SetActive(false);
                rules.trumpedUps[1].gameObject.SetActive(false);
                rules.trumpedUps[2].gameObject.SetActive(false);
                rules.trumpedUps[3].gameObject.SetActive(false);
                rules.trumpedUps[4].gameObject.SetActive(true);
            }

            if (tsc.tcards[5] == 0)
            {
                rules.trumpedupCard = -1;
            }
        }

        if (rules.trumpedupCard == 5)
        {
            if (tsc.tcards[5] == 1)
            {
                rules.trumpedUps[0].gameObject.SetActive(false);
                rules.trumpedUps[1].gameObject.SetActive(false);
                rules.trumpedUps[2].gameObject.SetActive(false);
                rules.trumpedUps[3].gameObject.SetActive(false);
                rules.trumpedUps[4].gameObject.SetActive(false);
                rules.trumpedUps[5].gameObject.SetActive(true);
            }

            if (tsc.tcards[6] == 0)
            {
                rules.trumpedupCard = -1;
            }
        }

        if (rules.trumpedupCard == 6)
        {
            if (tsc.tcards[6] == 1)
            {
                rules.trumpedUps[0].gameObject.SetActive(false);
                rules.trumpedUps[1].gameObject.SetActive(false);
                rules.trumpedUps[2].gameObject.SetActive(false);
                rules.trumpedUps[3].gameObject.SetActive(false);
                rules.trumpedUps[4].gameObject.SetActive(false);
                rules.trumpedUps[5].gameObject.SetActive(false);
                rules.trumpedUps[6].gameObject.SetActive(true);
            }

            if (tsc.tcards[7] == 0)
            {
                rules.trumpedupCard = -1;
            }
        }

        if (rules.trumpedupCard == 7)
        {
            if (tsc.tcards[7] == 1)
            {
                rules.trumpedUps[0].gameObject.SetActive(false);
                rules.trumpedUps[1].gameObject.SetActive(false);
                rules.trumpedUps[2].gameObject.SetActive(false);
                rules.trumpedUps[3].gameObject.SetActive(false);
                rules.trumpedUps[4].gameObject.SetActive(false);
                rules.trumpedUps[5].gameObject.SetActive(false);
                rules.trumpedUps[6].gameObject.SetActive(false);
                rules.trumpedUps[7].gameObject.SetActive(true);
            }

            if (tsc.tcards[8] == 0)
            {
                rules.trumpedupCard = -1;
            }
        }

        if (rules.trumpedupCard == 8)
        {
            if (tsc.tcards[8] == 1)
            {
                rules.trumpedUps[0].gameObject.SetActive(false);
                rules.trumpedUps[1].gameObject.SetActive(false);
                rules.trumpedUps[2].gameObject.SetActive(false);
                rules.trumpedUps[3].gameObject.SetActive(false);
                rules.trumpedUps[4].gameObject.SetActive(false);
                rules.trumpedUps[5].gameObject.SetActive(false);
                rules.trumpedUps[6].gameObject.SetActive(false);
                rules.trumpedUps[7].gameObject.SetActive(false);
                rules.trumpedUps[8].gameObject.SetActive(true);
            }

            if (tsc.tcards[9] == 0)
            {
                rules.trumpedupCard = -1;
            }
        }

        if (rules.trumpedupCard == 9)
        {
            if (tsc.tcards[9] == 1)
            {
                rules.trumpedUps[0].gameObject.SetActive(false);
                rules.trumpedUps[1].gameObject.SetActive(false);
                rules.trumpedUps[2].gameObject.SetActive(false);
                rules.trumpedUps[3].gameObject.SetActive(false);
                rules.trumpedUps[4].gameObject.SetActive(false);
                rules.trumpedUps[5].gameObject.SetActive(false);
                rules.trumpedUps[6].gameObject.SetActive(false);
                rules.trumpedUps[7].gameObject.SetActive(false);
                rules.trumpedUps[8].gameObject.SetActive(false);
                rules.trumpedUps[9].gameObject.SetActive(true);
            }

            if (tsc.tcards[10] == 0)
            {
                rules.trumpedupCard = -1;
            }
        }

        if (rules.trumpedupCard == 10)
        {
            if (tsc.tcards[10] == 1)
            {
                rules.trumpedUps[0].gameObject.SetActive(false);
                rules.trumpedUps[1].gameObject.SetActive(false);
                rules.trumpedUps[2].gameObject.SetActive(false);
                rules.trumpedUps[3].gameObject.SetActive(false);
                rules.trumpedUps[4].gameObject.SetActive(false);
                rules.trumpedUps[5].gameObject.SetActive(false);
                rules.trumpedUps[6].gameObject.SetActive(false);
                rules.trumpedUps[7].gameObject.SetActive(false);
                rules.trumpedUps[8].gameObject.SetActive(false);
                rules.trumpedUps[9].gameObject.SetActive(false);
                rules.trumpedUps[10].gameObject.SetActive(true);
            }

            if (tsc.tcards[11] == 0)
            {
                rules.trumpedupCard = -1;
            }
        }

        if (rules.trumpedupCard == 11)
        {
            if (tsc.tcards[11] == 1)
            {
                rules.trumpedUps[0].gameObject.SetActive(false);
                rules.trumpedUps[1].gameObject.SetActive(false);
                rules.trumpedUps[2].gameObject.SetActive(false);
                rules.trumpedUps[3].gameObject.SetActive(false);
                rules.trumpedUps[4].gameObject.SetActive(false);
                rules.trumpedUps[5].gameObject.SetActive(false);
                rules.trumpedUps[6].gameObject.SetActive(false);
                rules.trumpedUps[7].gameObject.SetActive(false);
                rules.trumpedUps[8].gameObject.SetActive(false);
                rules.trumpedUps[9].gameObject.SetActive(false);
                rules.trumpedUps[10].gameObject.SetActive(false);
                rules.trumpedUps[11].gameObject.SetActive(true);
            }

            if (tsc.tcards[12] == 0)
            {
                rules.trumpedupCard = -1;
            }
        }

        if (rules.trumpedupCard == 12)
        {
            if (tsc.tcards[12] == 1)
            {
                rules.trumpedUps[0].gameObject.SetActive(false);
                rules.trumpedUps[1].gameObject.SetActive(false);
                rules.trumpedUps[2].gameObject.SetActive(false);
                rules.trumpedUps[3].gameObject.SetActive(false);
                rules.trumpedUps[4].gameObject.SetActive(false);
                rules.trumpedUps[5].gameObject.SetActive(false);
                rules.trumpedUps[6].gameObject.SetActive(false);
                rules.trumpedUps[7].gameObject.SetActive(false);
                rules.trumpedUps[8].gameObject.SetActive(false);
                rules.trumpedUps[9].gameObject.SetActive(false);
                rules.trumpedUps[10].gameObject.SetActive(false);
                rules.trumpedUps[11].gameObject.SetActive(false);
                rules.trumpedUps[12].gameObject.SetActive(true);
            }

            if (tsc.tcards[13] == 0)
            {
                rules.trumpedupCard = -1;
            }
        }

        if (rules.trumpedupCard == 13)
        {
            if (tsc.tcards[13] == 1)
            {
                rules.trumpedUps[0].gameObject.SetActive(false);
                rules.trumpedUps[1].gameObject.SetActive(false);
                rules.trumpedUps[2].gameObject.SetActive(false);
                rules.trumpedUps[3].gameObject.SetActive(false);
                rules.trumpedUps[4].gameObject.SetActive(false);
                rules.trumpedUps[5].gameObject.SetActive(false);
                rules.trumpedUps[6].gameObject.SetActive(false);
                rules.trumpedUps[7].gameObject.SetActive(false);
                rules.trumpedUps[8].gameObject.SetActive(false);
                rules.trumpedUps[9].gameObject.SetActive(false);
                rules.trumpedUps[10].gameObject.SetActive(false);
                rules.trumpedUps[11].gameObject.SetActive(false);
                rules.trumpedUps[12].gameObject.SetActive(false);
                rules.trumpedUps[13].gameObject.SetActive(true);
            }

            if (tsc.tcards[14] == 0)
            {
                rules.trumpedupCard = -1;
            }
        }

        if (rules.trumpedupCard == 14)
        {
            if (tsc.tcards[14] == 1)
            {
                rules.trumpedUps[0].gameObject.SetActive(false);
                rules.trumpedUps[1].gameObject.SetActive(false);
                rules.trumpedUps[2].gameObject.SetActive(false);
                rules.trumpedUps[3].gameObject.SetActive(false);
                rules.trumpedUps[4].gameObject.SetActive(false);
                rules.trumpedUps[5].gameObject.SetActive(false);
                rules.trumpedUps[6].gameObject.SetActive(false);
                rules.trumpedUps[7].gameObject.SetActive(false);
                rules.trumpedUps[8].gameObject.SetActive(false);
                rules.trumpedUps[9].gameObject.SetActive(false);
                rules.trumpedUps[10].gameObject.SetActive(false);
                rules.trumpedUps[11].gameObject.SetActive(false);
                rules.trumpedUps[12].gameObject.SetActive(false);
                rules.trumpedUps[13].gameObject.SetActive(false);
                rules.trumpedUps[14].gameObject.SetActive(true);
            }

            if (tsc.tcards[15] == 0)
            {
                rules.trumpedupCard = -1;
            }
        }

        if (rules.trumpedupCard == 15)
        {
            if (tsc.tcards[15] == 1)
            {
                rules.trumpedUps[0].gameObject.SetActive(false);
                rules.trumpedUps[1].gameObject.SetActive(false);
                rules.trumpedUps[2].gameObject.SetActive(false);
                rules.trumpedUps[3].gameObject.SetActive(false);
                rules.trumpedUps[4].gameObject.SetActive(false);
                rules.trumpedUps[5].gameObject.SetActive(false);
                rules.trumpedUps[6].gameObject.SetActive(false);
                rules.trumpedUps[7].gameObject.SetActive(false);
                rules.trumpedUps[8].gameObject.SetActive(false);
                rules.trumpedUps[9].gameObject.SetActive(false);
                rules.trumpedUps[10].gameObject.SetActive(false);
                rules.trumpedUps[11].gameObject.SetActive(false);
                rules.trumpedUps[12].gameObject.SetActive(false);
                rules.trumpedUps[13].gameObject.SetActive(false);
                rules.trumpedUps[14].gameObject.SetActive(false);
                rules.trumpedUps[15].gameObject.SetActive(true);
            }

            if (tsc.tcards[16] == 0)
            {
                rules.trumpedupCard = -1;
            }
        }

        if (rules.trumpedupCard == 16)
        {
            if (tsc.tcards[16] == 1)
            {
                rules.trumpedUps[0].gameObject.SetActive(false);
                rules.trumpedUps[1].gameObject.SetActive(false);
                rules.trumpedUps[2].gameObject.SetActive(false);
                rules.trumpedUps[3].gameObject.SetActive(false);
                rules.trumpedUps[4].gameObject.SetActive(false);
                rules.trumpedUps[5].gameObject.SetActive(false);
                rules.trumpedUps[6].gameObject.SetActive(false);
                rules.trumpedUps[7].gameObject.SetActive(false);
                rules.trumpedUps[8].gameObject.SetActive(false);
                rules.trumpedUps[9].gameObject.SetActive(false);
                rules.trumpedUps[10].gameObject.SetActive(false);
                rules.trumpedUps[11].gameObject.SetActive(false);
                rules.trumpedUps[12].gameObject.SetActive(false);
                rules.trumpedUps[13].gameObject.SetActive(false);
                rules.trumpedUps[14].gameObject.SetActive(false);
                rules.trumpedUps[15].gameObject.SetActive(false);
                rules.trumpedUps[16].gameObject.SetActive(true);
            }

            if (tsc.tcards[17] == 0)
            {
                rules.trumpedupCard = -1;
            }
        }

        if (rules.trumpedupCard == 17)
        {
            if (tsc.tcards[17] == 1)
            {
                rules.trumpedUps[0].gameObject.SetActive(false);
                rules.trumpedUps[1].gameObject.SetActive(false);
                rules.trumpedUps[2].gameObject.SetActive(false);
                rules.trumpedUps[3].gameObject.SetActive(false);
                rules.trumpedUps[4].gameObject.SetActive(false);
                rules.trumpedUps[5].gameObject.SetActive(false);
                rules.trumpedUps[6].gameObject.SetActive(false);
                rules.trumpedUps[7].gameObject.SetActive(false);
                rules.trumpedUps[8].gameObject.SetActive(false);
                rules.trumpedUps[9].gameObject.SetActive(false);
                rules.trumpedUps[10].gameObject.SetActive(false);
                rules.trumpedUps[11].gameObject.SetActive(false);
                rules.trumpedUps[12].gameObject.SetActive(false);
                rules.trumpedUps[13].gameObject.SetActive(false);
                rules.trumpedUps[14].gameObject.SetActive(false);
                rules.trumpedUps[15].gameObject.SetActive(false);
                rules.trumpedUps[16].gameObject.SetActive(false);
                rules.trumpedUps[17].gameObject.SetActive(true);
            }

            if (tsc.tcards[18] == 0)
            {
                rules.trumpedupCard = -1;
            }
        }

        if (rules.trumpedupCard == 18)
        {
            if (tsc.tcards[18] == 1)
            {
                rules.trumpedUps[0].gameObject.SetActive(false);
                rules.trumpedUps[1].gameObject.SetActive(false);
                rules.trumpedUps[2].gameObject.SetActive(false);
                rules.trumpedUps[3].gameObject.SetActive(false);
                rules.trumpedUps[4].gameObject.SetActive(false);
                rules.trumpedUps[5].gameObject.SetActive(false);
                rules.trumpedUps[6].gameObject.SetActive(false);
                rules.trumpedUps[7].gameObject.SetActive(false);
                rules.trumpedUps[8].gameObject.SetActive(false);
                rules.trumpedUps[9].gameObject.SetActive(false);
                rules.trumpedUps[10].gameObject.SetActive(false);
                rules.trumpedUps[11].gameObject.SetActive(false);
                rules.trumpedUps[12].gameObject.SetActive(false);
                rules.trumpedUps[13].gameObject.SetActive(false);
                rules.trumpedUps[14].gameObject.SetActive(false);
                rules.trumpedUps[15].gameObject.SetActive(false);
                rules.trumpedUps[16].gameObject.SetActive(false);
                rules.trumpedUps[17].gameObject.SetActive(false);
                rules.trumpedUps[18].gameObject.SetActive(true);
            }

            if (tsc.tcards[19] == 0)
            {
                rules.trumpedupCard = -1;
            }
        }

        if (rules.trumpedupCard == 19)
        {
            if (tsc.tcards[19] == 1)
            {
                rules.trumpedUps[0].gameObject.SetActive(false);
                rules.trumpedUps[1].gameObject.SetActive(false);
                rules.trumpedUps[2].gameObject.SetActive(false);
                rules.trumpedUps[3].gameObject.SetActive(false);
                rules.trumpedUps[4].gameObject.SetActive(false);
                rules.trumpedUps[5].gameObject.SetActive(false);
                rules.trumpedUps[6].gameObject.SetActive(false);
                rules.trumpedUps[7].gameObject.SetActive(false);
                rules.trumpedUps[8].gameObject.SetActive(false);
                rules.trumpedUps[9].gameObject.SetActive(false);
                rules.trumpedUps[10].gameObject.SetActive(false);
                rules.trumpedUps[11].gameObject.SetActive(false);
                rules.trumpedUps[12].gameObject.SetActive(false);
                rules.trumpedUps[13].gameObject.SetActive(false);
                rules.trumpedUps[14].gameObject.SetActive(false);
                rules.trumpedUps[15].gameObject.SetActive(false);
                rules.trumpedUps[16].gameObject.SetActive(false);
                rules.trumpedUps[17].gameObject.SetActive(false);
                rules.trumpedUps[18].gameObject.SetActive(false);
                rules.trumpedUps[19].gameObject.SetActive(true);
            }

            if (tsc.tcards[20] == 0)
            {
                rules.trumpedupCard = -1;
            }
        }

        if (rules.trumpedupCard == 20)
        {
            if (tsc.tcards[20] == 1)
            {
                rules.trumpedUps[0].gameObject.SetActive(false);
                rules.trumpedUps[1].gameObject.SetActive(false);
                rules.trumpedUps[2].gameObject.SetActive(false);
                rules.trumpedUps[3].gameObject.SetActive(false);
                rules.trumpedUps[4].gameObject.SetActive(false);
                rules.trumpedUps[5].gameObject.SetActive(false);
                rules.trumpedUps[6].gameObject.SetActive(false);
                rules.trumpedUps[7].gameObject.SetActive(false);
                rules.trumpedUps[8].gameObject.SetActive(false);
                rules.trumpedUps[9].gameObject.SetActive(false);
                rules.trumpedUps[10].gameObject.SetActive(false);
                rules.trumpedUps[11].gameObject.SetActive(false);
                rules.trumpedUps[12].gameObject.SetActive(false);
                rules.trumpedUps[13].gameObject.SetActive(false);
                rules.trumpedUps[14].gameObject.SetActive(false);
                rules.trumpedUps[15].gameObject.SetActive(false);
                rules.trumpedUps[16].gameObject.SetActive(false);
                rules.trumpedUps[17].gameObject.SetActive(false);
                rules.trumpedUps[18].gameObject.SetActive(false);
                rules.trumpedUps[19].gameObject.SetActive(false);
                rules.trumpedUps[20].gameObject.SetActive(true);
            }

            if (tsc.tcards[21] == 0)
            {
                rules.trumpedupCard = -1;
            }
        }

        // The last card always ends the cycle, since there is no card 22 to check. The index goes
        // to -1 whether or not card 21 was shown.
        if (rules.trumpedupCard == 21)
        {
            if (tsc.tcards[21] == 1)
            {
                rules.trumpedUps[0].gameObject.SetActive(false);
                rules.trumpedUps[1].gameObject.SetActive(false);
                rules.trumpedUps[2].gameObject.SetActive(false);
                rules.trumpedUps[3].gameObject.SetActive(false);
                rules.trumpedUps[4].gameObject.SetActive(false);
                rules.trumpedUps[5].gameObject.SetActive(false);
                rules.trumpedUps[6].gameObject.SetActive(false);
                rules.trumpedUps[7].gameObject.SetActive(false);
                rules.trumpedUps[8].gameObject.SetActive(false);
                rules.trumpedUps[9].gameObject.SetActive(false);
                rules.trumpedUps[10].gameObject.SetActive(false);
                rules.trumpedUps[11].gameObject.SetActive(false);
                rules.trumpedUps[12].gameObject.SetActive(false);
                rules.trumpedUps[13].gameObject.SetActive(false);
                rules.trumpedUps[14].gameObject.SetActive(false);
                rules.trumpedUps[15].gameObject.SetActive(false);
                rules.trumpedUps[16].gameObject.SetActive(false);
                rules.trumpedUps[17].gameObject.SetActive(false);
                rules.trumpedUps[18].gameObject.SetActive(false);
                rules.trumpedUps[19].gameObject.SetActive(false);
                rules.trumpedUps[20].gameObject.SetActive(false);
                rules.trumpedUps[21].gameObject.SetActive(true);
            }

            rules.trumpedupCard = -1;
        }
    }

    private void OnCollisionExit()
    {
        
    }

    /// <summary>
    /// The ten-second Fool run. It sets Rules.dealCards to 1 and calls Rules.ChangeDealCards, plays
    /// the trump sound and effect, then sets dealCards back to 3 with a second ChangeDealCards
    /// call. OnMouseDown keeps the running instance in foolRun so that a new rank 0 use can replace
    /// it.
    /// </summary>
    IEnumerator TrumpedUpCardFool()
    {
        if (rules != null)
        {
            // Each change to dealCards is followed by a call to ChangeDealCards. The value is
            // written first, then the call is made.
            rules.dealCards = 1;

            rules.ChangeDealCards();
        }
        
        TrumpSound.Play();
        TrumpEffect.Play();
        // Five two-second waits make up the ten seconds. A StopCoroutine from a new rank 0 click,
        // or StopAllCoroutines from the looseAdv check, ends the run during these waits. In that
        // case the restoring steps below are not reached.
        yield return new WaitForSeconds(2.0f);
        yield return new WaitForSeconds(2.0f);
        yield return new WaitForSeconds(2.0f);
        yield return new WaitForSeconds(2.0f);
        yield return new WaitForSeconds(2.0f);

        if (rules != null)
        {
            // The value 3 restored here is the deal count that holds outside a Fool run.
            rules.dealCards = 3;

            rules.ChangeDealCards();
        }

        TrumpSound.Stop();
        TrumpEffect.Stop();

        // Clearing flag 0 at the end lets TrumpDealCard clicks step through the displayed cards
        // again. OnMouseDown blocks that stepping while this flag is set.
        rules.Tcards[0] = false;
    }

    /// <summary>
    /// Plays the card-dealing sound and particles for one second. OnMouseDown starts a separate run
    /// for each click.
    /// </summary>
    IEnumerator Dealing()
    {
        cardsSound.Play();
        cardsEffect.Play();

        // The effect lasts one second of scaled game time, since WaitForSeconds follows
        // Time.timeScale.
        yield return new WaitForSeconds(1.0f);

        cardsSound.Stop();
        cardsEffect.Stop();

    }

}
