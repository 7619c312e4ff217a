/*
 * Lays out a shuffled set of cards as a 28-slot pyramid plus a deck, both at startup and whenever
 * Rules raises shuffleDeck. Awake gathers the slot transforms and puts them in order. Start or
 * Deal then instantiates every card prefab at the deck area and shuffles them. They hand the last
 * 28 cards to Rules.InsertToPyramid and animate them into the slots, then give the remaining cards
 * to Rules.InsertToDeck. Deal first clears Rules' per-round counters and applies the quick-game
 * score penalty held on SceneController.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CardDealer : MonoBehaviour
{
    public Transform cards;
    public Transform playingArea;
    public Transform deckArea;
    private NetScoreController nsc;
    private SceneController tsc;

    private List<Transform> pyramidPositions = new List<Transform>();

    /// <summary>
    /// SendMessage calls ResetGame on every component of this GameObject that defines it. Start and
    /// Deal both call this before creating new cards.
    /// </summary>
    public void Reset()
    {
        SendMessage("ResetGame");
    } 

    void Awake()
    {
        foreach (Transform holder in playingArea)
        {
            // Only children tagged "Holder" become slots, and their order after sorting decides
            // which card lands where.
            if (holder.tag == "Holder")
                pyramidPositions.Add(holder);
        }

        // Sorted by name with string.Compare, so digits compare as text: "Holder10" comes before
        // "Holder2". After sorting, list index i receives pyramid card i.
        pyramidPositions.Sort(delegate (Transform x, Transform y) {
            return string.Compare(x.name, y.name);
        }
        );
    }

    public List<GameObject> playingCards;

    private Rules rules;
    private Card theCards;
    public ParticleSystem cardsEffect;
    public AudioSource cardsSound;

    public void Start()
    {
        rules = gameObject.GetComponent<Rules>(); 
        theCards = FindObjectOfType<Card>();
        tsc = FindObjectOfType<SceneController>();

        // A pending network start is used up here, and this Start deals no cards.
        if (tsc.netGameStart == true)
        {
            tsc.netGameStart = false;
        }
        else
        {
            Reset();

            List<GameObject> instantiatedCards = new List<GameObject>();
            foreach (GameObject card in playingCards)
            {
                GameObject cardInstance = Instantiate(card, deckArea.position, Quaternion.identity);
                cardInstance.name = card.name;
                cardInstance.tag = card.tag;
                cardInstance.transform.parent = cards;
                cardInstance.transform.rotation = Quaternion.Euler(90f, 0f, 0f);

                instantiatedCards.Add(cardInstance);
            }

            Shuffle(instantiatedCards);
            
            GameObject[] pyramidCards = new GameObject[28];
            int index = 0;
            // Takes indices 51 down to 24, which is 28 cards, so playingCards must hold at least
            // 52 prefabs. Removing from the end keeps the lower indices valid: pyramidCards[0] is
            // card 51, pyramidCards[27] is card 24, and indices 0 to 23 remain for the deck.
            for (int i = 51; i > 23; i--)
            {

                pyramidCards[index] = instantiatedCards[i];
                instantiatedCards.RemoveAt(i);
                index++;
                
            }

            // Rules receives the pyramid before the moves are scheduled and the deck right after;
            // iTween carries out the moves over later frames.
            rules.InsertToPyramid(pyramidCards);
            MoveToPyramidAnimation(pyramidCards);
            rules.InsertToDeck(instantiatedCards.ToArray());
        }
    }

    void MoveToPyramidAnimation(GameObject[] pyramidCards)
    {
        int j = 0;
        
        float waitingTime = 0.0f;
        // Needs at least 28 slots. j always equals i, so card i goes to slot i. Each move lasts
        // 0.5 s and starts 0.1 s after the one before, so card 27 starts at 2.7 s and lands at 3.2
        // s.
        for (int i = 0; i < 28; i++)
        {
            Vector3[] path = new Vector3[2];
            float midpos_x = (pyramidCards[i].transform.position.x + pyramidPositions[j].position.x) / 2;
            float midpos_z = (pyramidCards[i].transform.position.z + pyramidPositions[j].position.z) / 2;

            // Midpoint between the start and the slot, raised to height 0.2, so the path arcs
            // through that point.
            path[0] = new Vector3(midpos_x, .2f, midpos_z);
            path[1] = pyramidPositions[j].position;

            // The onstart hook invokes Reveal on the moving card with 0.1 as its wait.
            iTween.MoveTo(pyramidCards[i], iTween.Hash("position", pyramidPositions[j].position, "path", path, "time", 0.5f, "delay",
                waitingTime, "easetype", "easeInOutSine", "onstarttarget", pyramidCards[i], "onstartparams", .1f, "onstart", "Reveal"));
            waitingTime += 0.1f;
            j++;
        }
    }
    void Update()
    {
        if (rules.shuffleDeck == true)
        {
            // Cleared before Deal runs, so one request produces exactly one deal.
            rules.shuffleDeck = false;
            Deal();
        }
    }
    void ShuffleDeckAnimation(List<GameObject> deck)
    {
    }

    public void Shuffle(List<GameObject> deck)
    {
        System.Random rnd = new System.Random();
        // Fisher–Yates shuffle: each position, working from the end, swaps with a random index
        // from 0 up to and including itself, because the bound passed to Next is exclusive.
        for (int cardNum = deck.Count - 1; cardNum > 0; cardNum--)
        {
            int rndIndex = rnd.Next(cardNum + 1);
            GameObject temp = deck[cardNum];
            deck[cardNum] = deck[rndIndex];
            deck[rndIndex] = temp;
        }
    }

    public void Deal()
    {
        StartCoroutine(Dealing());
        // Clears Rules' per-round counters, flags and UI objects before scoring is applied.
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
        rules.adfivewin = false;
        rules.qbool[1] = false;
        rules.qbool[2] = false;
        rules.qbool[3] = false;
        rules.qbool[4] = false;

        rules.kbool[1] = false;
        rules.kbool[2] = false;
        rules.kbool[3] = false;
        rules.kbool[4] = false;

        rules.pbool[1] = false;
        rules.pbool[2] = false;
        rules.pbool[3] = false;
        rules.pbool[4] = false;

        rules.fivebool[1] = false;
        rules.fivebool[2] = false;
        rules.fivebool[3] = false;
        rules.fivebool[4] = false;

        rules.acebool[1] = false;
        rules.acebool[2] = false;
        rules.acebool[3] = false;
        rules.acebool[4] = false;
        rules.cups = false;
        rules.pentacles = false;
        rules.wands = false;
        rules.swords = false;
        rules.AdvText.SetActive(false);
        rules.AdvText2.SetActive(false);

        rules.Cups.SetActive(false);
        rules.Pentacles.SetActive(false);
        rules.Wands.SetActive(false);
        rules.Swords.SetActive(false);

        if (rules.miniScore <= 0)
        {
            if (rules.tarotMiniGame == true)
            {
                rules.miniScore = 0;
                rules.score.text = "" + rules.miniScore;
            }
        }

        // A hard quick game that ends without a win costs 39 points. With the tarot mini game on,
        // the mini score also drops by 39 and its text replaces the shown score. Example: a score
        // of 20 becomes -19 here and is clamped to 0 further down.
        if (rules.hardQuickGame == true)
        {
            if (rules.winning == false)
            {
                tsc.playerScoreHard = tsc.playerScoreHard - 39;
                rules.score.text = "" + tsc.playerScoreHard;

                if (rules.tarotMiniGame == true)
                {
                    rules.miniScore = rules.miniScore - 39;
                    rules.score.text = "" + rules.miniScore;
                }

                // In a network game the mini score is kept at 0 or above, and NetScoreController,
                // if one exists, is signalled through scorebool.
                if (rules.netGame == true)
                {
                    nsc = FindObjectOfType<NetScoreController>();

                    if (rules.miniScore <= 0)
                    {
                        rules.miniScore = 0;
                        rules.score.text = "" + rules.miniScore;
                        if (rules.miniScore <= 0)
                        {
                            rules.miniScore = 0;
                        }
                    }

                    if (nsc != null)
                    {
                        nsc.scorebool = true;
                    }
                }

            }
        }


        if (rules.easyQuickGame == true)
        {
            if (rules.winning == false)
            {
                tsc.playerScoreEasy = tsc.playerScoreEasy - 39;
                rules.score.text = "" + tsc.playerScoreEasy;
            }
        }

        // winning is reset only after the penalty checks above, so a round that was won is not
        // charged.
        if (rules.hardQuickGame == true)
        {
            if (rules.winning == true)
            {
                rules.winning = false;
            }
        }

        if (rules.easyQuickGame == true)
        {
            if (rules.winning == true)
            {
                rules.winning = false;
            }
        }

        // These clamps run after the penalties and apply only to the mode that is active.
        if (tsc.playerScoreEasy <= 0)
        {
            if (rules.easyQuickGame == true)
            {
                tsc.playerScoreEasy = 0;
                rules.score.text = "" + tsc.playerScoreEasy;
            }
        }

        if (tsc.playerScoreHard <= 0)
        {
            if (rules.hardQuickGame == true)
            {
                tsc.playerScoreHard = 0;
                rules.score.text = "" + tsc.playerScoreHard;
            }
        }

        // Repeats the same dealing steps as Start, with Rules and the card lookup fetched again.
        Reset();
        rules = gameObject.GetComponent<Rules>();
        theCards = FindObjectOfType<Card>();

        List<GameObject> instantiatedCards = new List<GameObject>();
        foreach (GameObject card in playingCards)
        {
            GameObject cardInstance = Instantiate(card, deckArea.position, Quaternion.identity);
            cardInstance.name = card.name;
            cardInstance.tag = card.tag;
            cardInstance.transform.parent = cards;
            cardInstance.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
            instantiatedCards.Add(cardInstance);
        }

        Shuffle(instantiatedCards);

        GameObject[] pyramidCards = new GameObject[28];
        int index = 0;
        for (int i = 51; i > 23; i--)
        {
            pyramidCards[index] = instantiatedCards[i];
            instantiatedCards.RemoveAt(i);
            index++;
        }

        rules.InsertToPyramid(pyramidCards);
        MoveToPyramidAnimation(pyramidCards);
        rules.InsertToDeck(instantiatedCards.ToArray());
    }

    /// <summary>
    /// Plays the dealing sound and particles for 1.8 s, running alongside the rest of Deal.
    /// </summary>
    IEnumerator Dealing()
    {
        cardsSound.Play();
        cardsEffect.Play();

        yield return new WaitForSeconds(1.8f);

        cardsSound.Stop();
        cardsEffect.Stop();

        //Done Dealing!
    }
}
