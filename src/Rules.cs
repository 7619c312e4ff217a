/*
 * Runs the rules side of a card game: Awake and Start gather the deck, pyramid, dealer and
 * adventure controller and copy the saved scores, levels and deal count from the SceneController.
 * Each frame, Update follows that controller's mode flags and starts timed trump effects once. It
 * runs win or loss sequences flagged by other code, and turns pointer hover and clicks into card
 * picks or draws. Selection state is held in selectedCard1 and selectedCard2, which point at a
 * shared placeholder object instead of null when no card is held.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public partial class Rules : MonoBehaviour
{
    /// <summary>
    /// Deck and Pyramid are read from this same GameObject in Awake, while CardDealer and
    /// AdvController are looked up anywhere in the scene.
    /// </summary>
    private Deck deck;
    private Pyramid pyramid;
    private CardDealer tcd;
    private AdvController tac;
    private NetScoreController nsc;
    public Shader normalShader;
    public Shader selectedShader;
    public Shader mouseoverShader;
    /// <summary>
    /// The card currently showing mouseoverShader; Update clears it each frame and sets it again
    /// only if the pointer is still over a card.
    /// </summary>
    private GameObject mouseoverCard;
    /// <summary>
    /// Placeholder created in Start; the selected-card fields hold it when nothing is held, so
    /// checks compare against empty rather than null.
    /// </summary>
    private GameObject empty;
    private GameObject selectedCard1;
    private GameObject selectedCard2;
    public int dealCards;
    public ParticleSystem effect;
    public ParticleSystem levelEffect;
    public ParticleSystem LossEffect;
    public ParticleSystem MagicEffect;
    public ParticleSystem MagicEffect2;

    public AudioSource ScoreSound;
    public AudioSource TicketSound;
    public AudioSource TokenSound;
    public AudioSource LevelSound;
    public AudioSource LossSound;
    public AudioSource MagicSound;

    public TextMeshProUGUI score;
    public TextMeshProUGUI level;
    public TextMeshProUGUI tokens;
    public TextMeshProUGUI tickets;
    public TextMeshProUGUI scoremultiplier;
    public TextMeshProUGUI winmultiplier;
    public TextMeshProUGUI advText;
    public TextMeshProUGUI advText2;
    public TextMeshProUGUI advScoreText;

    public int playerScoreEasy;
    public int playerLevelEasy;
    public int playerScoreHard;
    public int playerLevelHard;
    public int miniScore;
    public int easytokenScore;
    public int easyticketScore;
    public int hardtokenScore;
    public int hardticketScore;

    public bool shuffleDeck;

    private SceneController tsc;

    public bool easyQuickGame;
    public bool hardQuickGame;
    public bool hardStart;
    public bool tarotMiniGame;
    public bool netGame;
    public bool netGameStart;

    public bool[] elvl;
    public bool[] hlvl;

    public bool[] qbool;
    public bool[] kbool;
    public bool[] pbool;
    public bool[] fivebool;
    public bool[] acebool;
    public int qwin;
    public int kwin;
    public int pwin;
    public int fivewin;
    public int fivewinadv;
    public int acewin;
    public int pyramidwin;
    public int qint;
    public int kint;
    public int paint;
    public int fiveint;
    public int justiceint;
    public int aint;
    public int charint;
    public int scoreMultiplier;
    public bool multiplier;
    public bool winning;
    public bool tarotAdvWin;
    public bool tarotAdvLoss;
    public bool adfivewin;
    public bool winAdv;
    public bool looseAdv;
    public bool ticketbool;
    public bool tokenbool;
    public GameObject ScoreMultiplier;
    public GameObject WinMultiplier;
    public GameObject Cups;
    public GameObject Pentacles;
    public GameObject Wands;
    public GameObject Swords;
    public GameObject AdvText;
    public GameObject AdvText2;
    public GameObject TrumpDeck;
    public TrumpedUp[] trumpedUps;
    /// <summary>
    /// Tcards and Tmagic share indices; Update reads indices 1, 4, 15 and 19, so both arrays need
    /// at least 20 elements.
    /// </summary>
    public bool[] Tcards;
    public int[] Tcardsint;
    public int trumpedupCard;
    public bool[] Tmagic;

    public bool Uloose;
    public bool loss;
    public bool match1;
    public bool rematch;
    public bool createNetGame;
    // Suits
    public bool cups;
    public bool pentacles;
    public bool wands;
    public bool swords;
    public int cint;
    public int pint;
    public int wint;
    public int sint;
    public int suitwin;

    /// <summary>
    /// Runs before Start, so deck and pyramid are already set when Start calls deck.SetDealCards.
    /// </summary>
    void Awake()
    {
        tcd = FindObjectOfType<CardDealer>();
        deck = gameObject.GetComponent<Deck>();
        tac = FindObjectOfType<AdvController>();
        pyramid = gameObject.GetComponent<Pyramid>();
    }

    void Start()
    {
        hardStart = false;
        trumpedupCard = 0;
        TrumpDeck.SetActive(true);
        AdvText.SetActive(false);
        fivewinadv = 0;
        tarotMiniGame = false;
        // Found here rather than in Awake; Update reads tsc every frame, so a SceneController must
        // be in the scene.
        tsc = FindObjectOfType<SceneController>();
        dealCards = tsc.dealCards;
        createNetGame = tsc.createNetGame;
        easytokenScore = tsc.easytokenScore;
        easyticketScore = tsc.easyticketScore;
        hardtokenScore = tsc.hardtokenScore;
        hardticketScore = tsc.hardticketScore;
        playerLevelEasy = tsc.playerLevelEasy;
        playerLevelHard = tsc.playerLevelHard;
        playerScoreEasy = tsc.playerScoreEasy;
        playerScoreHard = tsc.playerScoreHard;
        print(playerScoreHard);
        // A net game forces the hard quick game and the tarot mini game on; Update applies the
        // same rule when the flags change.
        if (tsc.netGame) { hardQuickGame = true; tarotMiniGame = true; }
        deck.SetDealCards(dealCards);
        empty = new GameObject("Empty");
        selectedCard1 = empty;
        selectedCard2 = empty;
    }

    public void ResetDeal()
    {
        tcd.Deal();
    }

    public void InsertToPyramid(GameObject[] cards)
    {
        pyramid.InsertCards(cards);
    }

    public void InsertToDeck(GameObject[] cards)
    {
        deck.InsertCards(cards);
    }

    /// <summary>
    /// CardDealer sends this before each deal, and a draw calls it: the held card is let go.
    /// </summary>
    void ResetGame()
    {
        // Only the first held card gets its shader restored; the second is just cleared.
        if (selectedCard1 != empty)
        {
            selectedCard1.GetComponent<Renderer>().material.shader = normalShader;
        }
        selectedCard1 = empty;
        selectedCard2 = empty;
    }

    void Update()
    {
        // The game in play is the one the player chose on the SceneController; Start runs only once.
        if (easyQuickGame != tsc.easyQuickGame || hardQuickGame != tsc.hardQuickGame || netGame != tsc.netGame)
        {
            easyQuickGame = tsc.easyQuickGame;
            hardQuickGame = tsc.hardQuickGame;
            netGame = tsc.netGame;
            if (netGame) { hardQuickGame = true; tarotMiniGame = true; }
            // The new count is stored before ChangeDealCards is called, so that call sees it.
            dealCards = tsc.dealCards;
            ChangeDealCards();
        }

        // The timed trumps start their effect once when raised, marked running in Tmagic first.
        if (Tcards[1] == true && Tmagic[1] == false)
        {
            // Marked before the coroutine starts, so later frames with Tcards[1] still true do not
            // start a second copy.
            Tmagic[1] = true;
            StartCoroutine(MagicianMagic());
        }
        if (Tcards[4] == true && Tmagic[4] == false)
        {
            Tmagic[4] = true;
            StartCoroutine(EmperorMagic());
        }
        if (Tcards[15] == true && Tmagic[15] == false)
        {
            Tmagic[15] = true;
            StartCoroutine(DevilMagic());
        }
        if (Tcards[19] == true && Tmagic[19] == false)
        {
            Tmagic[19] = true;
            StartCoroutine(SunMagic());
        }

        // A stage or mini game that CountDown has won or lost goes through its sequence once.
        if (tarotAdvWin == true)
        {
            // The flag is cleared first so Win runs once per raise, and winAdv is set before Win
            // is called.
            tarotAdvWin = false;
            winAdv = true;
            Win();
        }
        if (tarotAdvLoss == true)
        {
            // Cleared before Loss so the loss sequence runs only once per raise.
            tarotAdvLoss = false;
            Loss();
        }

        // The card under the pointer shows mouseoverShader; a click picks a free card or draws.
        GameObject pointed = null;
        // Casts from the main camera through the pointer; pointed stays null when nothing with a
        // collider is hit.
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {
            pointed = hit.collider.gameObject;
        }
        // The old hover card goes back to normalShader unless the pointer is still on it or it is
        // the held card, whose shader is left alone.
        if (mouseoverCard != null && mouseoverCard != pointed && mouseoverCard != selectedCard1)
        {
            mouseoverCard.GetComponent<Renderer>().material.shader = normalShader;
        }
        mouseoverCard = null;
        // The held card is skipped so its look is not overwritten by the hover shader.
        if (pointed != null && pointed.tag == "Card" && pointed != selectedCard1)
        {
            mouseoverCard = pointed;
            pointed.GetComponent<Renderer>().material.shader = mouseoverShader;
        }
        // GetMouseButtonDown is true only on the frame of the press, so holding the button does
        // not repeat a pick or draw.
        if (Input.GetMouseButtonDown(0) && pointed != null)
        {
            // A card counts as pickable if either the pyramid or the deck reports it free; any
            // other tagged card is ignored unless it is the deck area or a pile card.
            if (pointed.tag == "Card" && (pyramid.IsFree(pointed) || deck.IsFree(pointed)))
            {
                CardSelected(pointed);
            }
            else if (pointed == tcd.deckArea.gameObject || deck.pile.Contains(pointed))
            {
                // The draw covers the waste, so a held card is let go first.
                ResetGame();
                deck.Draw();
            }
        }
    }
}
