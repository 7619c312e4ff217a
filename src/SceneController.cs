/*
 * Runs the game's menus and the player's progress. Public methods switch panels on and off with
 * SetActive, set mode flags and deal counts, and spend or trade tokens and tickets. Scores,
 * currencies, adventure levels, trump cards and power-ups live in this component's fields and are
 * kept in three places: a Firebase Realtime Database node per userId, a local save through
 * Save_Load, and PlayerPrefs for the login strings. About two seconds after Start,
 * InitializeFirebase runs StartListener to follow the hard leaderboard and the stats node; Save,
 * Load and SetUserID call it again, and the handlers are swapped, not stacked. Load and SetUserID
 * set fireStart, so the next stats snapshot overwrites local values, saves them, and makes Update
 * replay adventure progress into tadv and tcards one step per frame.
 */
using System;
using Firebase.Database;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Networking;
using Firebase;
using Firebase.Auth;
using Firebase.Unity.Editor;

/// <summary>
/// Most GameObject fields are panels, buttons or labels that the methods below turn on and off with
/// SetActive. Any of them touched by a called method must be assigned in the inspector, or that
/// call throws before it reaches its remaining steps.
/// </summary>
public class SceneController : MonoBehaviour 
{
    
    /// <summary>
    /// Scene1, mainScene, fortuneTeller and wigiBoard act as the screens. Quick and net games
    /// activate mainScene and hide Scene1, while adventure and mini-game setup show wigiBoard.
    /// MainMenuButton restores Scene1 and the fortune teller and hides the others.
    /// </summary>
    public GameObject Scene1;
    public GameObject mainScene;
    public GameObject fortuneTeller;
    public GameObject wigiBoard;
    public GameObject TarotQueensText1;

    /// <summary>
    /// Shown when a start method finds too few hard tokens: fewer than 4 for an adventure or mini
    /// game, or fewer than 16 for the multiplayer menu. It is hidden again once a paid start
    /// succeeds or the menu resets.
    /// </summary>
    public GameObject BuyTokensButton;

    public GameObject LossText;
    public GameObject WinText;

    public GameObject ExchangeButton;
    public GameObject NetOptionsPanel;

    public GameObject exitButton;
    public GameObject userName;
    public GameObject hticketExchange;
    public GameObject BuyTrumpButton;

    public GameObject Login;
    public GameObject mainMenu;
    public GameObject optionsMenu;
    public GameObject Camera1;
    public GameObject Camera2;
    public GameObject TarotAdvPanel;
    /// <summary>
    /// Holds the CountDown component. StartMiniGame1 changes its minigame array before activating
    /// it, and win, loss and the main menu all deactivate it.
    /// </summary>
    public GameObject CountDown120;
    public GameObject Tickets;
    public GameObject TicketExchange;
    public GameObject TEpanel1;
    public GameObject TEpanel2;
    public GameObject BuyTicketsButton;
    public GameObject netExitButton;
    public GameObject TcardRules;
    public GameObject unityads;

    public GameObject GRules;
    public GameObject GRP1;
    public GameObject GRP2;
    public GameObject GRNext;
    public GameObject GrBack;
    public GameObject playerStatsPanel;
    public GameObject retrieveUserButton;
    public GameObject retrieveUsuerInput;
    public GameObject purchasePanel;

    /// <summary>
    /// Number of cards a round deals: 1 for the easy quick game and 3 for hard, net and adventure
    /// rounds. SetDealCards flips it between these two values.
    /// </summary>
    public int dealCards;
    /// <summary>
    /// Indexed by adventure level in AdventureWin: entries 1 up to the level just passed are hidden
    /// and entry level+1 is shown. A win at level 20 reaches index 21, so the array needs at least
    /// 22 entries.
    /// </summary>
    public TrumpedUp[] trumpedUps;

    public bool easyQuickGame;
    public bool hardQuickGame;
    public bool easyQuickGame2;
    public bool hardQuickGame2;
    public bool tarotAdventure;
    public bool startTarotAdv;
    public bool wintarotAdv;
    public bool ticketsbool;
    public bool createNetGame = false;
    public bool netGameStart = false;
    /// <summary>
    /// Set by Load and SetUserID. The stats handler reads it to tell an ordinary refresh from the
    /// one-time restore, which also saves and starts the progress replay in Update.
    /// </summary>
    public bool fireStart = false;
    /// <summary>
    /// lvlStart and trumptStart drive the two replay phases in Update. The first walks lvlCounter
    /// down from advLevel and the second walks trumpCounter down from trumpLevel, with one step per
    /// frame.
    /// </summary>
    public bool lvlStart = false;
    public bool trumptStart = false;
    public int playerScoreEasy;
    public int playerLevelEasy;
    public int playerScoreHard;
    public int playerLevelHard;
    public int miniScore;
    public int advLevel;
    /// <summary>
    /// Countdown for the adventure replay phase. The restoring snapshot copies it from advLevel,
    /// and it returns to 0 when the phase ends.
    /// </summary>
    public int lvlCounter=0;
    public int userNumber;
    /// <summary>
    /// trumpLevel is the index of the last trump bought, set by BuyTrumps and stored in the
    /// database. trumpCounter is its working copy, counted down by Update during a restore.
    /// </summary>
    public int trumpLevel;
    public int trumpCounter;
    public int purchaseTrumps;
    /// <summary>
    /// Easy and hard tokens and tickets are kept apart. Only the hard ones are spent on adventures,
    /// multiplayer, trumps and power-ups; the easy ones can only be traded into hard tickets.
    /// </summary>
    public int easytokenScore;
    public int easyticketScore;
    public int hardtokenScore;
    public int hardticketScore;
    /// <summary>
    /// playername holds the email used for Firebase sign-in, and username is the display name also
    /// written as the leaderboard name. userId comes from CreateUser or the retrieve field and
    /// selects the database stats node.
    /// </summary>
    public string playername;
    public string password;
    public string username;
    public string userId;
    /// <summary>
    /// Its text is passed as the email to sign-up and sign-in, copied into playername by Save, and
    /// checked by HQAddScore before any score is sent.
    /// </summary>
    public InputField EmailAddress;
    public InputField Password;
    public InputField UserName;
    public InputField RetrieveUserInput;
    public TextMeshProUGUI tokens;
    public TextMeshProUGUI tokens2;
    public TextMeshProUGUI tokens3;
    public TextMeshProUGUI tickets;
    public TextMeshProUGUI tickets2;
    public TextMeshProUGUI tickets3;
    public TextMeshProUGUI tickets4;
    public TextMeshProUGUI AdvNumberText;
    public TextMeshProUGUI AdvText;
    public TextMeshProUGUI AdvTimeText;
    public TextMeshProUGUI WinAdvText;
    public TextMeshProUGUI PupText;
    public TextMeshProUGUI UserNameText;
    public TextMeshProUGUI psPlayerName;
    public TextMeshProUGUI psUserName;
    public TextMeshProUGUI psEscore;
    public TextMeshProUGUI psElevel;
    public TextMeshProUGUI psEtickets;
    public TextMeshProUGUI psEtokens;
    public TextMeshProUGUI psHscore;
    public TextMeshProUGUI psHlevel;
    public TextMeshProUGUI psHtickets;
    public TextMeshProUGUI psHtokens;
    public bool trumpDeal;
    public bool trumpPowerUp;
    public bool netGame= false;
    /// <summary>
    /// One slot per adventure level, set to 1 once the level is passed. Update's unlock chain and
    /// AdventureWin read consecutive pairs, so indexes 0 to 21 are used, and Load fills them from
    /// save entries 8 to 29.
    /// </summary>
    public int[] tadv;
    /// <summary>
    /// Ownership flags for trump cards 0 to 21. The Pup methods choose which buttons to show from
    /// them, BuyTrumps sets one, and Update sets them during replay and when a level unlocks.
    /// </summary>
    public int[] tcards;
    /// <summary>
    /// Selection flags. Every Pup method sets its own index to true and the other 21 to false, so
    /// afterwards exactly one entry is true. BuyTrumps and BuyTrumpPowerUps act on that index.
    /// </summary>
    public bool[] tcardsbool;
    /// <summary>
    /// Marks that the unlock block for a level has already run and shown its texts. MainMenuButton
    /// clears all 22, so the current level's texts are written again on the next visit.
    /// </summary>
    public bool[] tadvStart;
    /// <summary>
    /// Owned power-ups, 0 or 1 per trump index. The order matches the card keys written to and read
    /// from the database: index 0 is Fool and index 21 is World.
    /// </summary>
    public int[] pUps;
    public int[] pUps2;
    /// <summary>
    /// Prompts the Pup methods show for an unowned card. buyTrumosText[n-1] is used when the card
    /// before it is also unowned, and buyTrumosText2[n] when that earlier card is owned and this
    /// one can be bought.
    /// </summary>
    public string[] buyTrumosText;
    public string[] buyTrumosText2;
    /// <summary>
    /// pUpsText[n] describes the power-up of an owned card whose power-up is not yet bought. Of the
    /// second array only entry 0 is read; it is shown once a power-up is owned or bought.
    /// </summary>
    public string[] pUpsText;
    public string[] pUpsText2;
    /// <summary>
    /// Found once in Awake and possibly null. MainMenuButton checks for null before it resets the
    /// Rules mini-game state.
    /// </summary>
    private Rules rules;
    public AudioSource ScoreSound;
    public AudioSource TicketSound;
    public AudioSource TokenSound;
    public AudioSource LossSound;
    public ParticleSystem puEffect;
    /// <summary>
    /// Source of the adventure texts AdvNumber, AdvText, AdvTimeText and WinAdvText. Update and
    /// AdventureWin use it without a null check, so an AdvController must exist in the scene.
    /// </summary>
    private AdvController tac;
    /// <summary>
    /// Flags a mini game as pending for the index StartMiniGame picks, 1 to 9. StartTarotAdventure1
    /// routes to the mini game when the current index is flagged. MainMenuButton clears indexes 1
    /// to 10, so the array needs at least 11 entries.
    /// </summary>
    public bool[] MiniGame;
    public string[] MiniGameNum;
    public string[] MiniGameText;
    public string[] MiniGameTime;
    /// <summary>
    /// Index of the current mini game: 1 to 9 after StartMiniGame and 0 after MainMenuButton. It
    /// also selects the entry of CountDown's minigame array that StartMiniGame1 resets.
    /// </summary>
    public int miniGameint;
    /// <summary>
    /// Read when a win or loss sequence ends. If set, the sequence clears it and returns to the
    /// main menu instead of reopening the adventure panel, and a win shows a fixed mini-game
    /// message instead of the level text.
    /// </summary>
    public bool minigamewin = false;
    public bool minigameloss = false;



    /// <summary>
    /// Index 0 holds a title row added in Awake. Each handler run keeps only that row and rebuilds
    /// the rest from the snapshot, so the title survives every refresh.
    /// </summary>
    private System.Collections.ArrayList leaderBoard = new System.Collections.ArrayList();
    private System.Collections.ArrayList playerStats1 = new System.Collections.ArrayList();
    public TextMeshProUGUI LeaderBoard;
    public TextMeshProUGUI LeaderBoard2;
    public GameObject leaderboard1;
    public GameObject leaderboard2;
    /// <summary>
    /// Cap on the hard leaderboard size in the transaction, and part of the title row, which reads
    /// "Tarot Queens Top 10 Scores".
    /// </summary>
    const int MaxScores = 10;
    private string LogText = string.Empty;
    /// <summary>
    /// Upper bound on LogText length in characters. DebugLog trims whole lines from the front until
    /// the text fits.
    /// </summary>
    const int kMaxLogSize = 16382;
    // The queries and handlers that StartListener added last; it takes them off before it listens again.
    private Query hqLeaders;
    private Query pStats;
    /// <summary>
    /// The handlers are stored because each run of StartListener creates new lambda delegates.
    /// Removing one later with -= only works with the same instance that was added.
    /// </summary>
    private EventHandler<ValueChangedEventArgs> hqLeadersChanged;
    private EventHandler<ValueChangedEventArgs> pStatsChanged;


    /// <summary>
    /// Holds UnavailableOther until the asynchronous dependency check in Awake writes its result.
    /// </summary>
    Firebase.DependencyStatus dependencyStatus = Firebase.DependencyStatus.UnavailableOther;

    // When the app starts, check to make sure that we have
    // the required dependencies to use Firebase, and if not,
    // add them if possible.
    void Awake()
    {
                // Both lookups happen once here. Later methods reuse these references instead of
                // searching the scene again.
                rules = FindObjectOfType<Rules>();
                tac  = FindObjectOfType<AdvController>();

                fortuneTeller.SetActive(true);

                // These labels show the inspector values at this point, because nothing has been
                // loaded yet. Load and the stats handler rewrite them later.
                tokens.text =string.Empty + hardtokenScore;
                tickets.text =string.Empty + hardticketScore;
                tickets2.text = string.Empty + hardticketScore;
                // The name label stays hidden until CreateUser, Load or a return to the menu shows
                // it.
                userName.SetActive(false);

                LeaderBoard.text = string.Empty;
                LeaderBoard2.text = string.Empty;
                // Both lists are emptied before their title rows are added, so index 0 is always
                // the title the listeners copy.
                leaderBoard.Clear();
                playerStats1.Clear();
                leaderBoard.Add( "Tarot Queens Top " + MaxScores + " Scores" );
                playerStats1.Add( " Tarot Queens Player Stats" );
            


        // The continuation only records the status and logs an error when dependencies are not
        // available. Firebase setup itself proceeds separately through Start and BeginAds.
        FirebaseApp.CheckAndFixDependenciesAsync().ContinueWith(task =>
      {
          dependencyStatus = task.Result;
          if (dependencyStatus == Firebase.DependencyStatus.Available)
          {
          }
          else
          {
              Debug.LogError(
                "Could not resolve all Firebase dependencies: " + dependencyStatus);
          }
      });
     }
    void Start()
    {
      StartCoroutine(BeginAds());
    }
    /// <summary>
    /// Called from BeginAds, Save, Load and SetUserID. Each call repeats the URL setup and rebuilds
    /// both listeners, so the stats listener always follows the current userId.
    /// </summary>
    void InitializeFirebase()
    {
        FirebaseApp app = FirebaseApp.DefaultInstance;
        // NOTE: You'll need to replace this url with your Firebase App's database
        // path in order for the database connection to work correctly in editor.
        app.SetEditorDatabaseUrl("https://tarot-game-db.example/");
        // When the app's configuration has its own database URL, it replaces the one set just
        // above.
        if (app.Options.DatabaseUrl != null)
            app.SetEditorDatabaseUrl(app.Options.DatabaseUrl);
        StartListener();
    }
   
  /// <summary>
  /// Detaches the previous handlers, then builds the leaderboard and stats queries and attaches new
  /// handlers. Without the detach, every Save would add another pair and each change would be
  /// handled several times. Both queries are always assigned together, so a non-null hqLeaders
  /// means pStats is set as well.
  /// </summary>
  void StartListener() {
    if (hqLeaders != null)
    {
        hqLeaders.ValueChanged -= hqLeadersChanged;
        pStats.ValueChanged -= pStatsChanged;
    }
    // Ordering by score makes the snapshot's children arrive lowest first. The insert at index 1
    // below turns that into a highest-first list.
    hqLeaders = FirebaseDatabase.DefaultInstance
      .GetReference("HQuickGameLeaders")
      .OrderByChild("score");
    // Assigning the lambda to the field inside the += keeps the exact delegate that was added,
    // which the next StartListener call then removes.
    hqLeaders.ValueChanged += hqLeadersChanged = (object sender2, ValueChangedEventArgs e2) => {
        if (e2.DatabaseError != null) {
                        Debug.LogError(e2.DatabaseError.Message);
          return;
        }
                    Debug.Log("Received values for Hard Quick Game.");
                string title = leaderBoard[0].ToString();
                leaderBoard.Clear();
                leaderBoard.Add(title );
                // Worked example: children with scores 10, 30 and 50 arrive in that order, and
                // inserting each at index 1 gives title, 50, 30, 10. A child without a score ends
                // the loop, but rows inserted before it are kept.
                if (e2.Snapshot != null && e2.Snapshot.ChildrenCount > 0)
                {
                        foreach (var childSnapshot in e2.Snapshot.Children)
                        {
                          if (childSnapshot.Child("score") == null
                           || childSnapshot.Child("score").Value == null)
                          {
                            Debug.LogError("Bad data in sample.  Did you forget to call SetEditorDatabaseUrl with your project id?");
                            break;
                          }
                            Debug.Log(" " + childSnapshot.Child("email").Value.ToString() + " - " + childSnapshot.Child("score").Value.ToString());
                           // Each row is the score, two spaces, then the name stored under the
                           // email key, which HQAddScoreTransaction fills with username.
                           leaderBoard.Insert(1,childSnapshot.Child("score").Value.ToString() + "  " + childSnapshot.Child("email").Value.ToString());

                           // Both boxes are cleared and rewritten after every inserted child, so
                           // after the loop they show the whole list. Each row is preceded by a
                           // newline and seven spaces.
                           ResetText();
                                foreach (string item in leaderBoard)
                                {
                                    LeaderBoard.text += "\n       " + item; 
                                    LeaderBoard2.text += "\n       " + item;
                                }
                        }
                }

      };
   

      // The node name is the fixed prefix plus the userId at the moment StartListener runs.
      // PStatsAddScore writes to the same name, so the two must change together.
      pStats = FirebaseDatabase.DefaultInstance
      .GetReference("Player Stats  " + userId)
      .OrderByChild("userName");
      pStats.ValueChanged += pStatsChanged = (object sender3, ValueChangedEventArgs e3) => {
        if (e3.DatabaseError != null) {
          Debug.LogError(e3.DatabaseError.Message);
          return;
        }
          Debug.Log("Received values for Player Stats.");
          // The list is reset to its title row on each snapshot, and no other rows are added to it
          // here.
          string title = playerStats1[0].ToString();
          playerStats1.Clear();
          playerStats1.Add(title);
          // The node holds the single-entry list that PStatsAddScoreTransaction writes, so this
          // loop normally sees one child.
          if (e3.Snapshot != null)
          {
                    foreach (var childSnapshot in e3.Snapshot.Children)
                    {
                        // A record without userId stops the loop before any other field is read.
                        if (childSnapshot.Child("userId") == null
                         || childSnapshot.Child("userId").Value == null)
                        {
                          Debug.LogError("Bad data in sample.  Did you forget to call SetEditorDatabaseUrl with your project id?");
                          break;
                        }
                        // The log reads each named field with Value.ToString, so every one of
                        // these keys must be present in the stored map.
                        Debug.Log("Tarot Queens Player Stats " + childSnapshot.Child("userId").Value.ToString() + " - " + childSnapshot.Child("userName").Value.ToString() + " - " + childSnapshot.Child("playerScoreEasy").Value.ToString() + " - " + childSnapshot.Child("playerLevelEasy").Value.ToString() + " - " + childSnapshot.Child("playerScoreHard").Value.ToString() + " - " + childSnapshot.Child("playerLevelHard").Value.ToString() + " - " + childSnapshot.Child("easytokenScore").Value.ToString() + " - " +  childSnapshot.Child("easyticketScore").Value.ToString() + " - " + childSnapshot.Child("hardtokenScore").Value.ToString() + " - " +  childSnapshot.Child("hardticketScore").Value.ToString()+" - "+ childSnapshot.Child("advLevel").Value.ToString());

                        // Ordinary refresh: whenever the node changes after the restore, server
                        // values replace the local scores, currencies, power-ups, purchase count
                        // and adventure level, and the stats panel is redrawn. trumpLevel is not
                        // read here and nothing is saved.
                        if (fireStart == false)
                        {
                            // int.Parse needs each stored value to print as a plain integer, which
                            // matches the ints PStatsAddScoreTransaction writes.
                            playerScoreEasy = int.Parse(childSnapshot.Child("playerScoreEasy").Value.ToString());
                            playerLevelEasy = int.Parse(childSnapshot.Child("playerLevelEasy").Value.ToString());
                            playerScoreHard = int.Parse(childSnapshot.Child("playerScoreHard").Value.ToString());
                            playerLevelHard = int.Parse(childSnapshot.Child("playerLevelHard").Value.ToString());
                            easytokenScore = int.Parse(childSnapshot.Child("easytokenScore").Value.ToString());
                            easyticketScore = int.Parse(childSnapshot.Child("easyticketScore").Value.ToString());
                            hardtokenScore = int.Parse(childSnapshot.Child("hardtokenScore").Value.ToString());
                            hardticketScore = int.Parse(childSnapshot.Child("hardticketScore").Value.ToString());
                            // Power-up keys map to pUps in the same index order
                            // PStatsAddScoreTransaction uses, from Fool at 0 to World at 21.
                            pUps[0] = int.Parse(childSnapshot.Child("Fool").Value.ToString());
                            pUps[1] = int.Parse(childSnapshot.Child("Magician").Value.ToString());
                            pUps[2] = int.Parse(childSnapshot.Child("HighPriestess").Value.ToString());
                            pUps[3] = int.Parse(childSnapshot.Child("Empress").Value.ToString());
                            pUps[4] = int.Parse(childSnapshot.Child("Emperor").Value.ToString());
                            pUps[5] = int.Parse(childSnapshot.Child("Hierophant").Value.ToString());
                            pUps[6] = int.Parse(childSnapshot.Child("Lovers").Value.ToString());
                            pUps[7] = int.Parse(childSnapshot.Child("Chariot").Value.ToString());
                            pUps[8] = int.Parse(childSnapshot.Child("Strength").Value.ToString());
                            pUps[9] = int.Parse(childSnapshot.Child("Hermit").Value.ToString());
                            pUps[10] = int.Parse(childSnapshot.Child("Wheel").Value.ToString());
                            pUps[11] = int.Parse(childSnapshot.Child("Justice").Value.ToString());
                            pUps[12] = int.Parse(childSnapshot.Child("HangedMan").Value.ToString());
                            pUps[13] = int.Parse(childSnapshot.Child("Death").Value.ToString());
                            pUps[14] = int.Parse(childSnapshot.Child("Temperance").Value.ToString());
                            pUps[15] = int.Parse(childSnapshot.Child("Devil").Value.ToString());
                            pUps[16] = int.Parse(childSnapshot.Child("Tower").Value.ToString());
                            pUps[17] = int.Parse(childSnapshot.Child("Star").Value.ToString());
                            pUps[18] = int.Parse(childSnapshot.Child("Moon").Value.ToString());
                            pUps[19] = int.Parse(childSnapshot.Child("Sun").Value.ToString());
                            pUps[20] = int.Parse(childSnapshot.Child("Judgement").Value.ToString());
                            pUps[21] = int.Parse(childSnapshot.Child("World").Value.ToString());
                            purchaseTrumps = int.Parse(childSnapshot.Child("purchaseTrumps").Value.ToString());
                            advLevel = int.Parse(childSnapshot.Child("advLevel").Value.ToString());
                            // psPlayerName shows the userId and psUserName the display name.
                            psPlayerName.text = string.Empty + userId;
                            psUserName.text = string.Empty + username;
                            psEscore.text = string.Empty + playerScoreEasy;
                            psElevel.text = string.Empty + playerLevelEasy;
                            psEtickets.text = string.Empty + easyticketScore;
                            psEtokens.text = string.Empty + easytokenScore;
                            psHscore.text = string.Empty + playerScoreHard;
                            psHlevel.text = string.Empty + playerLevelHard;
                            psHtickets.text = string.Empty + hardticketScore;
                            psHtokens.text = string.Empty + hardtokenScore;
                        }


                            // One-time restore after Load or SetUserID. It clears fireStart first,
                            // so only this snapshot takes the branch. It also loads trumpLevel,
                            // calls Save and starts the replay in Update. In this pass the branch
                            // above was skipped, because fireStart was still true when it was
                            // tested.
                            if (fireStart == true)
                            {
                                fireStart = false;
                                // Save reads username back from the UserName field, so the field
                                // is filled first to keep the same name through that save.
                                UserName.text = string.Empty + username;
                                playerScoreEasy = int.Parse(childSnapshot.Child("playerScoreEasy").Value.ToString());
                                playerLevelEasy = int.Parse(childSnapshot.Child("playerLevelEasy").Value.ToString());
                                playerScoreHard = int.Parse(childSnapshot.Child("playerScoreHard").Value.ToString());
                                playerLevelHard = int.Parse(childSnapshot.Child("playerLevelHard").Value.ToString());
                                easytokenScore = int.Parse(childSnapshot.Child("easytokenScore").Value.ToString());
                                easyticketScore = int.Parse(childSnapshot.Child("easyticketScore").Value.ToString());
                                hardtokenScore = int.Parse(childSnapshot.Child("hardtokenScore").Value.ToString());
                                hardticketScore = int.Parse(childSnapshot.Child("hardticketScore").Value.ToString());
                                trumpLevel = int.Parse(childSnapshot.Child("trumpLevel").Value.ToString());
                                pUps[0] = int.Parse(childSnapshot.Child("Fool").Value.ToString());
                                pUps[1] = int.Parse(childSnapshot.Child("Magician").Value.ToString());
                                pUps[2] = int.Parse(childSnapshot.Child("HighPriestess").Value.ToString());
                                pUps[3] = int.Parse(childSnapshot.Child("Empress").Value.ToString());
                                pUps[4] = int.Parse(childSnapshot.Child("Emperor").Value.ToString());
                                pUps[5] = int.Parse(childSnapshot.Child("Hierophant").Value.ToString());
                                pUps[6] = int.Parse(childSnapshot.Child("Lovers").Value.ToString());
                                pUps[7] = int.Parse(childSnapshot.Child("Chariot").Value.ToString());
                                pUps[8] = int.Parse(childSnapshot.Child("Strength").Value.ToString());
                                pUps[9] = int.Parse(childSnapshot.Child("Hermit").Value.ToString());
                                pUps[10] = int.Parse(childSnapshot.Child("Wheel").Value.ToString());
                                pUps[11] = int.Parse(childSnapshot.Child("Justice").Value.ToString());
                                pUps[12] = int.Parse(childSnapshot.Child("HangedMan").Value.ToString());
                                pUps[13] = int.Parse(childSnapshot.Child("Death").Value.ToString());
                                pUps[14] = int.Parse(childSnapshot.Child("Temperance").Value.ToString());
                                pUps[15] = int.Parse(childSnapshot.Child("Devil").Value.ToString());
                                pUps[16] = int.Parse(childSnapshot.Child("Tower").Value.ToString());
                                pUps[17] = int.Parse(childSnapshot.Child("Star").Value.ToString());
                                pUps[18] = int.Parse(childSnapshot.Child("Moon").Value.ToString());
                                pUps[19] = int.Parse(childSnapshot.Child("Sun").Value.ToString());
                                pUps[20] = int.Parse(childSnapshot.Child("Judgement").Value.ToString());
                                pUps[21] = int.Parse(childSnapshot.Child("World").Value.ToString());
                                purchaseTrumps = int.Parse(childSnapshot.Child("purchaseTrumps").Value.ToString());
                                advLevel = int.Parse(childSnapshot.Child("advLevel").Value.ToString());
                                // Save writes these values straight back to the database and the
                                // local save, then rebuilds the listeners. The new stats handler
                                // takes the ordinary branch, because fireStart is now false.
                                Save();
                                psPlayerName.text = string.Empty + userId;
                                psUserName.text = string.Empty + username;
                                psEscore.text = string.Empty + playerScoreEasy;
                                psElevel.text = string.Empty + playerLevelEasy;
                                psEtickets.text = string.Empty + easyticketScore;
                                psEtokens.text = string.Empty + easytokenScore;
                                psHscore.text = string.Empty + playerScoreHard;
                                psHlevel.text = string.Empty + playerLevelHard;
                                psHtickets.text = string.Empty + hardticketScore;
                                psHtokens.text = string.Empty + hardtokenScore;
                                // The counters start at the stored levels, and Update counts them
                                // down to rebuild tadv and tcards, as traced in Update.
                                lvlCounter = advLevel;
                                trumpCounter = trumpLevel;
                                lvlStart = true;
                            }               
                    }
          }
      };
    }
               /// <summary>
               /// Both leaderboard boxes are emptied before each rebuild, because the handler
               /// appends rows with +=.
               /// </summary>
               private void ResetText()
               {
                    LeaderBoard.text = string.Empty;
                    LeaderBoard2.text = string.Empty;
               }
                /// <summary>
                /// Logs to the Unity console and keeps a rolling copy in LogText. When the copy
                /// grows past kMaxLogSize, the oldest lines are dropped one at a time. A single
                /// message longer than the limit is eventually removed whole, because the last
                /// newline found is its own trailing one.
                /// </summary>
                public void DebugLog(string s)
                {
                      Debug.Log(s);
                      LogText += s + "\n";

                      while (LogText.Length > kMaxLogSize)
                      {
                        int index = LogText.IndexOf("\n", System.StringComparison.Ordinal);
                        LogText = LogText.Substring(index + 1);
                      }
                }
                /// <summary>
                /// Runs inside a Firebase transaction on the whole leaderboard node, and Firebase
                /// may run it again if the node changes meanwhile, so it works only from
                /// mutableData and the current fields. An empty node, or one that is not a list,
                /// starts a new list.
                /// </summary>
                TransactionResult HQAddScoreTransaction(MutableData mutableData)
                {
                                    List<object> leaders = mutableData.Value as List<object>;
                                    if (leaders == null)
                                    {
                                      leaders = new List<object>();
                                    }
                                    else if (mutableData.ChildrenCount >= MaxScores)
                                    {
                                      // Starting at long.MaxValue ensures the first map entry
                                      // becomes the running minimum.
                                      long minScore = long.MaxValue;
                                      object minVal = null;
                                      foreach (var child in leaders)
                                      {
                                        // Entries that are not string-keyed maps are skipped in
                                        // the search for the lowest score.
                                        if (!(child is Dictionary<string, object>))
                                           continue;
                                        // The cast expects the stored score to come back as a
                                        // long.
                                        long childScore = (long)((Dictionary<string, object>)child)["score"];
                                        if (childScore < minScore)
                                        {
                                            minScore = childScore;
                                            minVal = child;
                                        }
                                    }
                                        // Worked example: on a full board whose lowest score is
                                        // 40, a hard score of 40 replaces that entry, while 39
                                        // aborts without writing. A tie therefore displaces the
                                        // existing lowest entry.
                                        if (minScore > playerScoreHard)
                                        {
                                          // The new score is lower than the existing top scores, abort.
                                          return TransactionResult.Abort();
                                        }

                                        // Remove the lowest score.
                                        leaders.Remove(minVal);
                                    }

                                    // Add the new high score.
                                    Dictionary<string, object> newScoreMap = new Dictionary<string, object>();
                                    // The score is the current playerScoreHard, and the name slot,
                                    // keyed email, holds username. The leaderboard listener reads
                                    // these same two keys.
                                    newScoreMap["score"] = playerScoreHard;
                                    newScoreMap["email"] = username;
                                    leaders.Add(newScoreMap);
                                    // Returning Success with the edited data asks Firebase to
                                    // commit the whole list.
                                    mutableData.Value = leaders;
                                    return TransactionResult.Success(mutableData);
                }
                /// <summary>
                /// Replaces whatever the stats node held with a list containing one map of the
                /// current fields, so each write overwrites the player's whole record. The stats
                /// handler reads these exact keys back, so a key renamed here must be renamed there
                /// too.
                /// </summary>
                TransactionResult PStatsAddScoreTransaction(MutableData mutableData)
                {
                                    List<object> stats = mutableData.Value as List<object>;
                                    if (stats == null)
                                    {
                                      stats = new List<object>();
                                    }
                                    // Clearing first discards any older entries, so the node never
                                    // holds more than the one map added below.
                                    stats.Clear();
                                    Dictionary<string, object> newScoreMap = new Dictionary<string, object>();
                                    newScoreMap["userId"] = userId;
                                    newScoreMap["userName"] = username;
                                    newScoreMap["playerScoreEasy"] = playerScoreEasy;
                                    newScoreMap["playerLevelEasy"] = playerLevelEasy;
                                    newScoreMap["playerScoreHard"] = playerScoreHard;
                                    newScoreMap["playerLevelHard"] = playerLevelHard;
                                    newScoreMap["easytokenScore"] = easytokenScore;
                                    newScoreMap["easyticketScore"] = easyticketScore;
                                    newScoreMap["hardtokenScore"] = hardtokenScore;
                                    newScoreMap["hardticketScore"] = hardticketScore;

                                    // advLevel and trumpLevel let the restore branch rebuild
                                    // adventure and trump progress through Update. The 22 card
                                    // keys that follow store pUps in index order.
                                    newScoreMap["advLevel"] = advLevel;
                                    newScoreMap["trumpLevel"] = trumpLevel;
                                    newScoreMap["Fool"] = pUps[0];
                                    newScoreMap["Magician"] = pUps[1];
                                    newScoreMap["HighPriestess"] = pUps[2];
                                    newScoreMap["Empress"] = pUps[3];
                                    newScoreMap["Emperor"] = pUps[4];
                                    newScoreMap["Hierophant"] = pUps[5];
                                    newScoreMap["Lovers"] = pUps[6];
                                    newScoreMap["Chariot"] = pUps[7];
                                    newScoreMap["Strength"] = pUps[8];
                                    newScoreMap["Hermit"] = pUps[9];
                                    newScoreMap["Wheel"] = pUps[10];
                                    newScoreMap["Justice"] = pUps[11];
                                    newScoreMap["HangedMan"] = pUps[12];
                                    newScoreMap["Death"] = pUps[13];
                                    newScoreMap["Temperance"] = pUps[14];
                                    newScoreMap["Devil"] = pUps[15];
                                    newScoreMap["Tower"] = pUps[16];
                                    newScoreMap["Star"] = pUps[17];
                                    newScoreMap["Moon"] = pUps[18];
                                    newScoreMap["Sun"] = pUps[19];
                                    newScoreMap["Judgement"] = pUps[20];
                                    newScoreMap["World"] = pUps[21];
                                    newScoreMap["purchaseTrumps"] = purchaseTrumps;

                                    stats.Add(newScoreMap);
                                    mutableData.Value = stats;
                                    return TransactionResult.Success(mutableData);
                }
                /// <summary>
                /// Submits playerScoreHard to the hard leaderboard through HQAddScoreTransaction. A
                /// zero score or an empty email field stops it with a log message before any
                /// database call; otherwise the outcome is only logged.
                /// </summary>
                public void HQAddScore()
                {
                    if (playerScoreHard == 0 || string.IsNullOrEmpty(EmailAddress.text))
                    {
                                                DebugLog("invalid score or email.");
                      return;
                    }
                    // The message shows the email field, while the stored name comes from
                    // username.
                    DebugLog(String.Format(
                      "Attempting to add score {0} {1}", EmailAddress.text, playerScoreHard.ToString()));

                    DatabaseReference reference = FirebaseDatabase.DefaultInstance
                      .GetReference("HQuickGameLeaders");
                    // Use a transaction to ensure that we do not encounter issues with
                    // simultaneous updates that otherwise might create more than MaxScores top scores.
                    DebugLog("Running Transaction...");
                    // ContinueWith does not return to Unity's main thread by itself, so the
                    // continuation only writes through DebugLog and touches no scene object.
                    reference.RunTransaction(HQAddScoreTransaction).ContinueWith(task => {
                          if (task.Exception != null)
                          {
                            DebugLog(task.Exception.ToString());
                          }
                          else if (task.IsCompleted)
                          {
                            DebugLog("Transaction complete.");
                          }
                    });
                }
                /// <summary>
                /// Writes the full player record under the current userId through
                /// PStatsAddScoreTransaction. Save calls it first, so every save also updates the
                /// database when userId is set; an empty userId skips only this step.
                /// </summary>
                public void PStatsAddScore()
                {
                                    if (string.IsNullOrEmpty(userId))
                                    {
                                                        DebugLog("invalid score or email.");
                                      return;
                                    }
                                    DebugLog(String.Format(
                                      "Attempting to add score {0} {1}", userName, userId.ToString()));

                                    // Same node name the stats listener watches, so a committed
                                    // write also fires that listener.
                                    DatabaseReference reference = FirebaseDatabase.DefaultInstance
                                      .GetReference("Player Stats  " + userId);
                                    DebugLog("Running Transaction...");
                                    // Failures are logged, not retried, and the local values stay
                                    // as they are either way.
                                    reference.RunTransaction(PStatsAddScoreTransaction).ContinueWith(task => {
                                          if (task.Exception != null)
                                          {
                                            DebugLog(task.Exception.ToString());
                                          }
                                          else if (task.IsCompleted)
                                          {
                                            DebugLog("Transaction complete.");
                                          }
                                    });
                }
    /// <summary>
    /// Runs three jobs each frame: a replay of adventure levels, then a replay of trump cards, each
    /// advancing one index per frame and returning early; then the unlock chain. Worked example for
    /// advLevel 3 and trumpLevel 2: frames one to three set tadv[2], [1], [0] with tcards[3], [2],
    /// [1]; frame four ends the first phase and sets tcards[2]; frames five and six set tcards[1]
    /// and [0]; frame seven ends the replay.
    /// </summary>
    void Update()
    {
                if (lvlStart == true)
                {
                    // The early return means nothing else in Update runs while this phase still
                    // has levels to mark.
                    if(lvlCounter>=1)
                    {
                        tadv[lvlCounter-1] =1;
                        tcards[lvlCounter]=1;
                        lvlCounter-=1;
                        return;
                    }

                    // Reached only with lvlCounter at 0 or below. The switch to the trump phase
                    // happens in the same frame, so its first step runs just below.
                    if(lvlCounter<=0)
                    {
                    
                        lvlStart=false;
                        lvlCounter=0;

                        trumptStart = true;
                    }
    
                }
                if (trumptStart == true)
                {
                    // The test includes 0, so tcards[0] is always marked before the phase ends.
                    // The phase stops on the frame after the counter drops below 0, and the
                    // counter is reset to 0.
                    if(trumpCounter>=0)
                    {
                        tcards[trumpCounter]=1;
                        trumpCounter-=1;
                        return;
                    }

                    if(trumpCounter<=0)
                    {
                   
                        trumptStart=false;
                        trumpCounter=0;
                    }
    
                }
                 // Unlock chain: a level's block fires when the level before it is passed and this
                 // one is not, and only once until MainMenuButton clears tadvStart. When the
                 // passed levels form an unbroken run from 0, at most one block fires. It marks
                 // that level's card as owned and shows the level's number, text and time from
                 // AdvController. Level 0 needs only tadv[0] to be 0.
                 if(tadv[0]==0 && tadvStart[0]==false)
                 {
                      tadvStart[0]=true;
                      tcards[0] = 1;
                            AdvNumberText.text=string.Empty + tac.AdvNumber[0];
                            AdvText.text=string.Empty + tac.AdvText[0];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[0];
                }
                 // Example: tadv[0] is 1 and tadv[1] is 0, so level 1 is shown and tcards[1]
                 // becomes owned.
                 if(tadv[0]==1 && tadv[1]==0 && tadvStart[1]==false)
                 {
                     tadvStart[1]=true;
                     tcards[1]=1;
                            AdvNumberText.text=string.Empty + tac.AdvNumber[1];
                            AdvText.text=string.Empty + tac.AdvText[1];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[1];
                            
                 }
                 if(tadv[1]==1 && tadv[2]==0 && tadvStart[2]==false)
                 {
                     tadvStart[2]=true;
                     tcards[2]=1;

                            AdvNumberText.text=string.Empty + tac.AdvNumber[2];
                            AdvText.text=string.Empty + tac.AdvText[2];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[2];
                 }
                 if(tadv[2]==1 && tadv[3]==0 && tadvStart[3]==false)
                 {
                     tadvStart[3]=true;
                     tcards[3]=1;

                            AdvNumberText.text=string.Empty + tac.AdvNumber[3];
                            AdvText.text=string.Empty + tac.AdvText[3];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[3];
                 }
                 if(tadv[3]==1 && tadv[4]==0 && tadvStart[4]==false)
                 {
                      tadvStart[4]=true;
                      tcards[4]=1;

                            AdvNumberText.text=string.Empty + tac.AdvNumber[4];
                            AdvText.text=string.Empty + tac.AdvText[4];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[4];
                 }
                 if(tadv[4]==1 && tadv[5]==0 && tadvStart[5]==false)
                 {
                     tadvStart[5]=true;
                     tcards[5]=1;

                            AdvNumberText.text=string.Empty + tac.AdvNumber[5];
                            AdvText.text=string.Empty + tac.AdvText[5];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[5];
                 }
                 if(tadv[5]==1 && tadv[6]==0 && tadvStart[6]==false)
                 {
                     tadvStart[6]=true;
                     tcards[6]=1;

                            AdvNumberText.text=string.Empty + tac.AdvNumber[6];
                            AdvText.text=string.Empty + tac.AdvText[6];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[6];
                 }
                 if(tadv[6]==1 && tadv[7]==0 && tadvStart[7]==false)
                 {
                     tadvStart[7]=true;
                     tcards[7]=1;

                            AdvNumberText.text=string.Empty + tac.AdvNumber[7];
                            AdvText.text=string.Empty + tac.AdvText[7];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[7];
                 }
                 if(tadv[7]==1 && tadv[8]==0 && tadvStart[8]==false)
                 {
                     tadvStart[8]=true;
                     tcards[8]=1;

                            AdvNumberText.text=string.Empty + tac.AdvNumber[8];
                            AdvText.text=string.Empty + tac.AdvText[8];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[8];
                 }
                 if(tadv[8]==1 && tadv[9]==0 && tadvStart[9]==false)
                 {
                     tadvStart[9]=true;
                     tcards[9]=1;

                            AdvNumberText.text=string.Empty + tac.AdvNumber[9];
                            AdvText.text=string.Empty + tac.AdvText[9];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[9];
                 }
                 if(tadv[9]==1 && tadv[10]==0 && tadvStart[10]==false)
                 {
                     tadvStart[10]=true;
                     tcards[10]=1;

                            AdvNumberText.text=string.Empty + tac.AdvNumber[10];
                            AdvText.text=string.Empty + tac.AdvText[10];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[10];
                 }
                 if(tadv[10]==1 && tadv[11]==0 && tadvStart[11]==false)
                 {
                     tadvStart[11]=true;
                     tcards[11]=1;

                            AdvNumberText.text=string.Empty + tac.AdvNumber[11];
                            AdvText.text=string.Empty + tac.AdvText[11];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[11];
                 }
                 if(tadv[11]==1 && tadv[12]==0 && tadvStart[12]==false)
                 {
                     tadvStart[12]=true;
                     tcards[12]=1;

                            AdvNumberText.text=string.Empty + tac.AdvNumber[12];
                            AdvText.text=string.Empty + tac.AdvText[12];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[12];
                 }
                 if(tadv[12]==1 && tadv[13]==0 && tadvStart[13]==false)
                 {
                     tadvStart[13]=true;
                     tcards[13]=1;

                            AdvNumberText.text=string.Empty + tac.AdvNumber[13];
                            AdvText.text=string.Empty + tac.AdvText[13];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[13];
                 }
                 if(tadv[13]==1 && tadv[14]==0 && tadvStart[14]==false)
                 {
                     tadvStart[14]=true;
                     tcards[14]=1;

                            AdvNumberText.text=string.Empty + tac.AdvNumber[14];
                            AdvText.text=string.Empty + tac.AdvText[14];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[14];
                 }
                 if(tadv[14]==1 && tadv[15]==0 && tadvStart[15]==false)
                 {
                     tadvStart[15]=true;
                     tcards[15]=1;

                            AdvNumberText.text=string.Empty + tac.AdvNumber[15];
                            AdvText.text=string.Empty + tac.AdvText[15];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[15];
                 }
                 if(tadv[15]==1 && tadv[16]==0 && tadvStart[16]==false)
                 {
                     tadvStart[16]=true;
                     tcards[16]=1;

                            AdvNumberText.text=string.Empty + tac.AdvNumber[16];
                            AdvText.text=string.Empty + tac.AdvText[16];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[16];
                 }
                 if(tadv[16]==1 && tadv[17]==0 && tadvStart[17]==false)
                 {
                     tadvStart[17]=true;
                     tcards[17]=1;

                            AdvNumberText.text=string.Empty + tac.AdvNumber[17];
                            AdvText.text=string.Empty + tac.AdvText[17];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[17];
                 }
                 if(tadv[17]==1 && tadv[18]==0 && tadvStart[18]==false)
                 {
                     tadvStart[18]=true;
                     tcards[18]=1;

                            AdvNumberText.text=string.Empty + tac.AdvNumber[18];
                            AdvText.text=string.Empty + tac.AdvText[18];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[18];
                 }
                 if(tadv[18]==1 && tadv[19]==0 && tadvStart[19]==false)
                 {
                     tadvStart[19]=true;
                     tcards[19]=1;

                            AdvNumberText.text=string.Empty + tac.AdvNumber[19];
                            AdvText.text=string.Empty + tac.AdvText[19];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[19];
                 }
                 if(tadv[19]==1 && tadv[20]==0 && tadvStart[20]==false)
                 {
                     tadvStart[20]=true;
                     tcards[20]=1;

                            AdvNumberText.text=string.Empty + tac.AdvNumber[20];
                            AdvText.text=string.Empty + tac.AdvText[20];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[20];
                 }
                 // Last block; once tadv[0] through tadv[21] are all 1, no block fires and the
                 // labels keep their last texts.
                 if(tadv[20]==1 && tadv[21]==0 && tadvStart[21]==false)
                 {
                     tadvStart[21]=true;
                     tcards[21]=1;

                            AdvNumberText.text=string.Empty + tac.AdvNumber[21];
                            AdvText.text=string.Empty + tac.AdvText[21];
                            AdvTimeText.text=string.Empty + tac.AdvTimeText[21];
                 }
              
    }
    /// <summary>
    /// Sets up a new account. It reads the three fields, shows the main menu at once, and builds
    /// userId as username plus a random number from 1 to 10420, since Random.Range excludes its int
    /// upper bound. It then starts Firebase sign-up without waiting on or checking the result, and
    /// saves. Example: username ann and number 517 give userId ann517.
    /// </summary>
    public  void CreateUser()
    {
                Login.SetActive(false);
                mainMenu.SetActive(true);
                Login.SetActive(false);
                mainMenu.SetActive(true);
                leaderboard1.SetActive(false);
                leaderboard2.SetActive(true);
                playername = EmailAddress.text;
                password = Password.text;
                username = UserName.text;
                UserNameText.text = username;
                userName.SetActive(true);
                userNumber = UnityEngine.Random.Range(1,10421);
                userId = username + string.Empty + userNumber;
                FirebaseAuth.DefaultInstance.CreateUserWithEmailAndPasswordAsync(playername, password).ContinueWith(obj=>
                        {

                        });
                // Save pushes the current in-memory stats under the new userId, stores the login
                // strings in PlayerPrefs and starts listening on the new stats node.
                Save();
   }
   /// <summary>
   /// Restores the saved player with Load, which also requests the one-time server restore, then
   /// signs in with Firebase. The menu appears straight away, and the sign-in result is neither
   /// awaited nor checked.
   /// </summary>
   public  void LoadUser()
    {
                // Typed credentials sign in; Load fills the fields only where nothing was typed.
                string typedName = EmailAddress.text;
                string typedPassword = Password.text;
                // Load overwrites the email and password fields from PlayerPrefs. Save always
                // stores an empty password, so sign-in only receives a password if one was typed.
                Load();
                if (typedName != string.Empty)
                {
                    EmailAddress.text = typedName;
                }
                if (typedPassword != string.Empty)
                {
                    Password.text = typedPassword;
                }
                playername = EmailAddress.text;
                password = Password.text;
                Login.SetActive(false);
                mainMenu.SetActive(true);
                leaderboard1.SetActive(false);
                leaderboard2.SetActive(true);

        FirebaseAuth.DefaultInstance.SignInWithEmailAndPasswordAsync(playername, password).ContinueWith(obj=>
                        {

                        });
    }
    /// <summary>
    /// Shows the input for typing an existing userId, which SetUserID then reads.
    /// </summary>
    public  void RetrievUserID()
    {
        retrieveUsuerInput.SetActive(true);
        retrieveUserButton.SetActive(false);  
    }
    /// <summary>
    /// Switches the component to another player's database record. The typed text becomes userId,
    /// fireStart makes the next stats snapshot replace and save local values, and
    /// InitializeFirebase re-subscribes the stats listener to the new node name.
    /// </summary>
    public void SetUserID()
    {
      userId =  RetrieveUserInput.text;
      fireStart = true;
      retrieveUsuerInput.SetActive(false);
      retrieveUserButton.SetActive(false);
      InitializeFirebase();
    }
    public void MainMenuButtonPressed()
    {
      StartCoroutine(MainMenuButton());
        
    }
    /// <summary>
    /// Starts the easy quick game: easy flags, one dealt card, gameplay scene on and menus off.
    /// netGameStart is cleared so the round is not treated as a network game.
    /// </summary>
    public void StartQuickGameEasy()
    {
        easyQuickGame = true;
        easyQuickGame2 = true;
        hardQuickGame = false;
        dealCards=1;
        optionsMenu.SetActive(false);
        Scene1.SetActive(false);
        mainScene.SetActive(true);
        exitButton.SetActive(true);
        netGameStart = false;
        leaderboard1.SetActive(false);
        leaderboard2.SetActive(false);


    }
    /// <summary>
    /// Hard variant with the same screen changes, dealCards set to 3 and the hard flags set.
    /// </summary>
    public void StartQuickGameHard()
    {
        easyQuickGame = false;
        hardQuickGame = true;
        hardQuickGame2 = true;
        dealCards=3;
        optionsMenu.SetActive(false);
        Scene1.SetActive(false);
        mainScene.SetActive(true);
         exitButton.SetActive(true);
         netGameStart = false;
        leaderboard1.SetActive(false);
        leaderboard2.SetActive(false);
    }
    /// <summary>
    /// Shows the adventure board. The level's texts come from Update's unlock chain, which fills
    /// them while tadvStart for the current level is clear.
    /// </summary>
    public void StartTarotAdventure()
    {
                        mainMenu.SetActive(false);
                        userName.SetActive(false);
                        optionsMenu.SetActive(false);
                        TarotQueensText1.SetActive(false);
                        leaderboard1.SetActive(false);
                        leaderboard2.SetActive(false);
                        fortuneTeller.SetActive(false);
                        wigiBoard.SetActive(true);
    }
    /// <summary>
    /// Same round setup as the hard quick game, plus netGame and netGameStart. No tokens are
    /// charged here; the 16-token charge is in OpenMultiPlayerMenu.
    /// </summary>
    public void StartNetGame()
    {
        easyQuickGame = false;
        hardQuickGame = true;
        hardQuickGame2 = true;
        dealCards=3;
        netGame = true;
        netGameStart = true;
        mainMenu.SetActive(false);
        userName.SetActive(false);
        optionsMenu.SetActive(false);
        Scene1.SetActive(false);
        fortuneTeller.SetActive(false);
        leaderboard1.SetActive(false);
        leaderboard2.SetActive(false);
        NetOptionsPanel.SetActive(false);

        mainScene.SetActive(true);
         netExitButton.SetActive(true);
    }
                /// <summary>
                /// Starts a paid adventure round. If a mini game is pending for miniGameint, it
                /// hands over to StartMiniGame1, which charges its own tokens. Otherwise it needs
                /// at least 4 hard tokens: 3 or fewer shows the buy button and stops, and 5 leaves
                /// 1 after the charge. startTarotAdv and the countdown then begin the timed round.
                /// </summary>
                public void StartTarotAdventure1()
                {
                        if(MiniGame[miniGameint]==true)
                        {     
                            StartMiniGame1();  
                            return; 
                        }

                        if(hardtokenScore<=3)
                        {
                            BuyTokensButton.SetActive(true);
                         return;
                        }

                        hardtokenScore-=4;

                        tokens.text =string.Empty + hardtokenScore;

                        easyQuickGame = false;
                        hardQuickGame = true;
                        dealCards=3;
                        BuyTokensButton.SetActive(false);
                        optionsMenu.SetActive(false);
                        Scene1.SetActive(false);
                        TarotAdvPanel.SetActive(false);

                        mainScene.SetActive(true);
                        exitButton.SetActive(true);
                        startTarotAdv = true;
                        CountDown120.SetActive(true);
                        
                }
    /// <summary>
    /// Picks a random mini game with Random.Range(1,10), so miniGameint is 1 to 9, marks it pending
    /// and shows its number, text and time in the adventure labels. MiniGameNum, MiniGameText and
    /// MiniGameTime need entries up to index 9.
    /// </summary>
    public void StartMiniGame()
    {
                       mainMenu.SetActive(false);
                        userName.SetActive(false);
                        optionsMenu.SetActive(false);
                        TarotQueensText1.SetActive(false);
                        leaderboard1.SetActive(false);
                        leaderboard2.SetActive(false);
                        fortuneTeller.SetActive(false);
                        wigiBoard.SetActive(true);
                        miniGameint = UnityEngine.Random.Range(1,10);
                        MiniGame[miniGameint]=true;

                        AdvNumberText.text=string.Empty + MiniGameNum[miniGameint];
                        AdvText.text=string.Empty + MiniGameText[miniGameint];
                        AdvTimeText.text=string.Empty + MiniGameTime[miniGameint];

    }
    /// <summary>
    /// Mini-game start with the same 4-token rule as StartTarotAdventure1. The charge is saved at
    /// once, which also writes it to the database.
    /// </summary>
    public void StartMiniGame1()
    {
                        if(hardtokenScore<=3)
                        {
                            BuyTokensButton.SetActive(true);
                         return;
                        }
                        
                        hardtokenScore-=4;
                        Save();
                        tokens.text =string.Empty + hardtokenScore;

                        easyQuickGame = false;
                        hardQuickGame = true;
                        dealCards=3;
                        BuyTokensButton.SetActive(false);
                        optionsMenu.SetActive(false);
                        Scene1.SetActive(false);
                        TarotAdvPanel.SetActive(false);

                        mainScene.SetActive(true);
                        exitButton.SetActive(true);
                        // CountDown sets the chosen mini game up again: its timer and goal start anew.
                        CountDown120.GetComponent<CountDown>().minigame[miniGameint] = false;
                        CountDown120.SetActive(true);
    }
     /// <summary>
     /// Opens the player stats panel with the retrieve-user button. The stats listener fills the
     /// panel's texts.
     /// </summary>
     public void OpenPlayerStats()
    {
                mainMenu.SetActive(false);
                userName.SetActive(false);
                TarotQueensText1.SetActive(false);
                leaderboard1.SetActive(false);
                leaderboard2.SetActive(false);
                TcardRules.SetActive(false);

                playerStatsPanel.SetActive(true);
                retrieveUserButton.SetActive(true);
    }
     /// <summary>
     /// Shows the trump-card rules and hides the menus, the fortune teller and the stats panel.
     /// </summary>
     public void OpenTcardRules()
    {
                mainMenu.SetActive(false);
                userName.SetActive(false);
                optionsMenu.SetActive(false);
                fortuneTeller.SetActive(false);
                TarotQueensText1.SetActive(false);
                leaderboard1.SetActive(false);
                leaderboard2.SetActive(false);


                playerStatsPanel.SetActive(false);
                retrieveUserButton.SetActive(false);


                playerStatsPanel.SetActive(false);
                retrieveUserButton.SetActive(false);
                TcardRules.SetActive(true);

    }
    /// <summary>
    /// First page of the game rules: page one with Next shown and Back hidden. OpenGRules2 shows
    /// page two with the opposite buttons.
    /// </summary>
    public void OpenGRules()
    {
                mainMenu.SetActive(false);
                userName.SetActive(false);
                optionsMenu.SetActive(false);
                fortuneTeller.SetActive(false);
                TarotQueensText1.SetActive(false);
                leaderboard1.SetActive(false);
                leaderboard2.SetActive(false);
                GRules.SetActive(true);
                GRNext.SetActive(true);
                GrBack.SetActive(false);

                playerStatsPanel.SetActive(false);
                retrieveUserButton.SetActive(false);
                GRP1.SetActive(true);
                GRP2.SetActive(false);
    }
    /// <summary>
    /// Unlike OpenGRules, this leaves the userName label as it is.
    /// </summary>
    public void OpenGRules2()
    {
                mainMenu.SetActive(false);
                optionsMenu.SetActive(false);
                fortuneTeller.SetActive(false);
                TarotQueensText1.SetActive(false);
                leaderboard1.SetActive(false);
                leaderboard2.SetActive(false);
                GRules.SetActive(true);
                GRNext.SetActive(false);
                GrBack.SetActive(true);

                playerStatsPanel.SetActive(false);
                retrieveUserButton.SetActive(false);
                GRP1.SetActive(false);
                GRP2.SetActive(true);
                
    }
    /// <summary>
    /// Delegates to AdventureWin, which takes about ten seconds before reopening the adventure
    /// panel or returning to the menu.
    /// </summary>
    public void TarotAdventureWin()
    {
        StartCoroutine(AdventureWin());
    }
    /// <summary>
    /// Hides the board, menus, countdown and gameplay scene at once, then runs the five-second loss
    /// sequence.
    /// </summary>
    public void TarotAdventureLoss()
    {
                wigiBoard.SetActive(false);

                mainMenu.SetActive(false);
                        optionsMenu.SetActive(false);
                        CountDown120.SetActive(false);
                        mainScene.SetActive(false);
        StartCoroutine(AdventureLoss());
    }
    /// <summary>
    /// Refreshes the token and ticket counts in the options menu from the hard balances each time
    /// it opens.
    /// </summary>
    public void OpenOptionsMenu()
    {
        optionsMenu.SetActive(true);
        leaderboard1.SetActive(false);
        leaderboard2.SetActive(false);
        tokens2.text = string.Empty + hardtokenScore;
        tickets3.text = string.Empty + hardticketScore;
    }
    /// <summary>
    /// Multiplayer costs 16 hard tokens, so 15 or fewer shows the buy button and stops. The fee is
    /// taken before the net options panel appears and is not saved here. Example: 20 tokens leave
    /// 4.
    /// </summary>
    public void OpenMultiPlayerMenu()
    {
        if(hardtokenScore<=15)
        {
            BuyTokensButton.SetActive(true);
            return;
        }

        hardtokenScore-=16;
        netGameStart = true;
        leaderboard1.SetActive(false);
        leaderboard2.SetActive(false);
       
        userName.SetActive(false);
        mainMenu.SetActive(false);
        NetOptionsPanel.SetActive(true);
    }
   /// <summary>
   /// Toggles the deal size: 3 becomes 1, and any other value, 1 included, becomes 3.
   /// </summary>
   public void SetDealCards()
   {
       if(dealCards==3)
       {
           dealCards=1;
       }
       else
       {
           dealCards=3;
       }
   }
    /// <summary>
    /// Persists in this order: the database record under the current userId, the local save through
    /// Save_Load, the login strings in PlayerPrefs, and finally a rebuild of the Firebase
    /// listeners.
    /// </summary>
    public void Save()
    {
        PStatsAddScore();
        // Save_Load.SavePlayer receives this whole component, and Load expects an int array back
        // in the layout it unpacks.
        Save_Load.SavePlayer(this);
        
        // These fields are refreshed from the inputs, so PlayerPrefs gets what is currently typed.
        // Code that changes username directly must also update UserName.text, as the restore
        // branch does.
        playername = EmailAddress.text;
        password = Password.text;
        username = UserName.text;


        
        PlayerPrefs.SetString("playername", playername);
        // The password is not kept on the device; an older save's copy is cleared.
        PlayerPrefs.SetString("password", string.Empty);
        PlayerPrefs.SetString("username", username);
        PlayerPrefs.SetString("userId", userId);
        InitializeFirebase();

    }
   
   
     /// <summary>
     /// Restores from the local save, then from PlayerPrefs, then requests a one-time server
     /// restore. The saved array has a fixed layout: 0 to 7 scores and currencies, 8 to 29
     /// tadv[0..21], 30 to 51 pUps[0..21], 52 to 71 tcards[2..21], and 72 and 73 tcards[0] and [1].
     /// It must hold at least 74 entries.
     /// </summary>
     public void Load()
     {

        int[] data = Save_Load.LoadPlayer();

        playerScoreEasy = data[0];
        playerLevelEasy = data[1];
        playerScoreHard = data[2];
        playerLevelHard = data[3];
        easytokenScore = data[4];
        easyticketScore = data[5];
        hardtokenScore = data[6];
        hardticketScore = data[7];
        tadv[0] = data[8];
        tadv[1] = data[9];
        tadv[2] = data[10];
        tadv[3] = data[11];
        tadv[4] = data[12];
        tadv[5] = data[13];
        tadv[6] = data[14];
        tadv[7] = data[15];
        tadv[8] = data[16];
        tadv[9] = data[17];
        tadv[10] = data[18];
        tadv[11] = data[19];
        tadv[12] = data[20];
        tadv[13] = data[21];
        tadv[14] = data[22];
        tadv[15] = data[23];
        tadv[16] = data[24];
        tadv[17] = data[25];
        tadv[18] = data[26];
        tadv[19] = data[27];
        tadv[20] = data[28];
        tadv[21] = data[29];
        pUps[0] = data[30];
        pUps[1] = data[31];
        pUps[2] = data[32];
        pUps[3] = data[33];
        pUps[4] = data[34];
        pUps[5] = data[35];
        pUps[6] = data[36];
        pUps[7] = data[37];
        pUps[8] = data[38];
        pUps[9] = data[39];
        pUps[10] = data[40];
        pUps[11] = data[41];
        pUps[12] = data[42];
        pUps[13] = data[43];
        pUps[14] = data[44];
        pUps[15] = data[45];
        pUps[16] = data[46];
        pUps[17] = data[47];
        pUps[18] = data[48];
        pUps[19] = data[49];
        pUps[20] = data[50];
        pUps[21] = data[51];
        // tcards[2] onward come before tcards[0] and [1] in the saved array, and this order must
        // match how Save_Load writes it.
        tcards[2] = data[52];
        tcards[3] = data[53];
        tcards[4] = data[54];
        tcards[5] = data[55];
        tcards[6] = data[56];
        tcards[7] = data[57];
        tcards[8] = data[58];
        tcards[9] = data[59];
        tcards[10] = data[60];
        tcards[11] = data[61];
        tcards[12] = data[62];
        tcards[13] = data[63];
        tcards[14] = data[64];
        tcards[15] = data[65];
        tcards[16] = data[66];
        tcards[17] = data[67];
        tcards[18] = data[68];
        tcards[19] = data[69];
        tcards[20] = data[70];
        tcards[21] = data[71];
        tcards[0] = data[72];
        tcards[1] = data[73];

        // Missing keys come back as empty strings; Save always stores the password key empty.
        playername = PlayerPrefs.GetString("playername", string.Empty);
        password = PlayerPrefs.GetString("password", string.Empty);
        username = PlayerPrefs.GetString("username", string.Empty);
        userId = PlayerPrefs.GetString("userId", string.Empty);

        EmailAddress.text = playername;
        Password.text = password;
        UserName.text = username;
        UserNameText.text = username;
        userName.SetActive(true);

        tokens.text = string.Empty + hardtokenScore;
        tickets.text =string.Empty + hardticketScore;
        tickets2.text =string.Empty + hardticketScore;

        // Setting fireStart before InitializeFirebase makes the first stats snapshot for the
        // restored userId overwrite the values just loaded, save them and replay progress. When
        // that node has data, the file's values hold only until the server answers.
        fireStart = true;
        InitializeFirebase();

    }
    /// <summary>
    /// Opens the purchase panel and closes the first ticket exchange panel.
    /// </summary>
    public void BuyTokens()
   {
        purchasePanel.SetActive(true);
        TEpanel1.SetActive(false);
   }
    /// <summary>
    /// Opens the hard ticket exchange and refreshes all four balance labels from the hard balances.
    /// </summary>
    public void TicketExchangeMenu()
    {
        leaderboard2.SetActive(false);
        TEpanel1.SetActive(true);
        hticketExchange.SetActive(true);
        BuyTokensButton.SetActive(false);
        optionsMenu.SetActive(false);
        mainMenu.SetActive(false);
        playerStatsPanel.SetActive(false);
        retrieveUserButton.SetActive(false);
        tickets.text = string.Empty + hardticketScore;
        tickets2.text = string.Empty + hardticketScore;
        tickets4.text = string.Empty + hardticketScore;
        tokens3.text = string.Empty + hardtokenScore;
    }
    /// <summary>
    /// Switches to the trump power-up view. trumpPowerUp stays true until MainMenuButton clears it.
    /// </summary>
    public void TrumpPowerUps()
    {
        TicketExchange.SetActive(true);
        fortuneTeller.SetActive(false);
        TarotQueensText1.SetActive(false);
        trumpPowerUp = true;
        TEpanel2.SetActive(true);
        hticketExchange.SetActive(false);
        tickets.text = string.Empty + hardticketScore;
        tickets2.text = string.Empty + hardticketScore;
        tickets4.text = string.Empty + hardticketScore;
        tokens3.text = string.Empty + hardtokenScore;
    }
    /// <summary>
    /// Buys the selected trump card. Only the index left true by the last Pup call is bought, so at
    /// most one card per call, and trumpLevel records it so a later restore marks cards 0 through
    /// that index. With too few hard tickets, the buy-tickets button appears and the method returns
    /// before the final labels and before Save.
    /// </summary>
    public void BuyTrumps()
    {
        StartCoroutine(Trumping());
        BuyTrumpButton.SetActive(false);

        // Trump card i costs 1000 tickets for the Magician plus 250 for each card after it.
        for(int i=1; i<22; i++)
        {
            // The loop starts at 1, so a Fool selection buys nothing here.
            if(tcardsbool[i]==true)
            {
                // Worked example: the High Priestess, index 2, costs 750 + 500 = 1250 tickets, and
                // the World, index 21, costs 6000.
                int cost = 750 + 250*i;
                if(hardticketScore<cost)
                {
                    BuyTicketsButton.SetActive(true);
                    return;
                }
                hardticketScore-=cost;
                tickets.text = string.Empty + hardticketScore;
                tickets2.text = string.Empty + hardticketScore;
                // Marking the card owned lets the next card's Pup method offer its buy button.
                tcards[i]=1;
                trumpLevel=i;
                PupText.text=string.Empty + pUpsText[i];
            }
        }
        tickets4.text = string.Empty + hardticketScore;
        tokens3.text = string.Empty + hardtokenScore;
        Save();
    }
    /// <summary>
    /// Buys the power-up for the selected index and saves; a shortage returns without saving. Index
    /// 0, the Fool, is included here, while BuyTrumps starts at 1.
    /// </summary>
    public void BuyTrumpPowerUps()
    {
        StartCoroutine(Trumping());
        BuyTicketsButton.SetActive(false);
        BuyTrumpButton.SetActive(false);

        // Power-up i costs 100 tickets for the Fool plus 50 for each card after it.
        for(int i=0; i<22; i++)
        {
            if(tcardsbool[i]==true)
            {
                // Worked example: index 3 costs 100 + 150 = 250 tickets, and index 21 costs 1150.
                int cost = 100 + 50*i;
                if(hardticketScore<cost)
                {
                    BuyTicketsButton.SetActive(true);
                    return;
                }
                // The exchange button is hidden only on a successful purchase; on a shortage it
                // stays as the Pup method left it.
                ExchangeButton.SetActive(false);
                hardticketScore-=cost;
                tickets.text = string.Empty + hardticketScore;
                tickets2.text = string.Empty + hardticketScore;
                pUps[i]=1;
                PupText.text=string.Empty + pUpsText2[0];
            }
        }
        tickets4.text = string.Empty + hardticketScore;
        tokens3.text = string.Empty + hardtokenScore;
        Save();
    }
    /// <summary>
    /// Win sequence. Outside a mini game it finds the boundary where one level is passed and the
    /// next is not, raises advLevel by one, switches the trumpedUps display and sets that level's
    /// win text. The win text then blinks on for 2, 3 and 2 seconds with gaps of 1 and 2, ten
    /// seconds in all. Afterwards the adventure panel returns or, after a mini game, the main menu.
    /// </summary>
    IEnumerator AdventureWin()
    {
        wintarotAdv = true;
        ticketsbool = true;
        tarotAdventure = true;
        Scene1.SetActive(true);
        fortuneTeller.SetActive(true);
        Camera1.SetActive(false);
        TarotQueensText1.SetActive(false);
        Camera2.SetActive(true);
        wigiBoard.SetActive(false);
        mainMenu.SetActive(false);
        optionsMenu.SetActive(false);
        CountDown120.SetActive(false);
        mainScene.SetActive(false);
        Tickets.SetActive(true);
        TicketSound.Play();
        if(minigamewin==false)
        {
            for(int level=0; level<21; level++)
            {
                // Example: tadv[0] to tadv[2] passed and tadv[3] not gives level 2. advLevel goes
                // up by one, trumpedUps[1] and [2] hide, trumpedUps[3] shows, and WinAdvText[2] is
                // used. trumpedUps[0] is never hidden here.
                if(tadv[level]==1 && tadv[level+1]==0)
                {
                    // The raised advLevel reaches the database and the restore replay only when
                    // Save runs later.
                    advLevel++;
                    for(int j=1; j<=level; j++)
                    {
                        trumpedUps[j].gameObject.SetActive(false);
                    }
                    trumpedUps[level+1].gameObject.SetActive(true);
                    WinAdvText.text=string.Empty + tac.WinAdvText[level];
                }
            }
        }
        if(minigamewin==true)
        {
            WinAdvText.text="Mini Game Win!!! Great Tarot Fortunes Await You !!! Mini Game Win!!! Great Tarot Fortunes Await You !!!! ";
        }
        WinText.SetActive(true);
        yield return new WaitForSeconds(2f);
        WinText.SetActive(false);
        yield return new WaitForSeconds(1f);
        WinText.SetActive(true);
        yield return new WaitForSeconds(3f);
        WinText.SetActive(false);
        yield return new WaitForSeconds(2f);
        WinText.SetActive(true);
        yield return new WaitForSeconds(2f);
        WinText.SetActive(false);
        TicketSound.Stop();
        Tickets.SetActive(false);
        wintarotAdv = false;
        ticketsbool = false;
        // Mini-game wins go back to the menu through MainMenuButtonPressed, whose coroutine waits
        // another half second first.
        if(minigamewin==false)
        {
            TarotAdvPanel.SetActive(true);
        }
        if(minigamewin==true)
        {
            minigamewin = false;
            MainMenuButtonPressed();
        }
    }
    /// <summary>
    /// Loss sequence: the loss text blinks in five one-second steps while the sound plays, then the
    /// adventure panel reopens or, after a mini game, the menu returns. It clears wintarotAdv and
    /// ticketsbool but leaves tarotAdventure set until MainMenuButton.
    /// </summary>
    IEnumerator AdventureLoss()
    {
        tarotAdventure = true;
        Scene1.SetActive(true);
        fortuneTeller.SetActive(true);
        Camera1.SetActive(false);
        TarotQueensText1.SetActive(false);
        Camera2.SetActive(true);
        LossSound.Play();
        LossText.SetActive(true);
        yield return new WaitForSeconds(1f);
        LossText.SetActive(false);
        yield return new WaitForSeconds(1f);
        LossText.SetActive(true);
        yield return new WaitForSeconds(1f);
        LossText.SetActive(false);
        yield return new WaitForSeconds(1f);
        LossText.SetActive(true);
        yield return new WaitForSeconds(1f);
        LossText.SetActive(false);
        LossSound.Stop();
        wintarotAdv = false;
        ticketsbool = false;
        if(minigameloss==false)
        {
            TarotAdvPanel.SetActive(true);
        }
        if(minigameloss==true)
        {
            minigameloss = false;
            MainMenuButtonPressed();
        }
    }
     /// <summary>
     /// The Fool needs no card, so its view always plays the effect. Without the power-up it shows
     /// the description and the exchange button; with it, it shows the owned text and hides both
     /// buttons. It then selects index 0, whose power-up costs 100 tickets.
     /// </summary>
     public void FoolPup()
    {
                StartCoroutine(Trumping());

                if(pUps[0]==0)
                {
                    PupText.text=string.Empty + pUpsText[0];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(true);
                }
                if(pUps[0]==1)
                {
                    PupText.text=string.Empty + pUpsText2[0];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(false);
                }
                // Clearing the other 21 flags keeps a single selection; with two flags set, one
                // BuyTrumpPowerUps call would charge for both.
                tcardsbool[0] = true;
                tcardsbool[1] = false;
                tcardsbool[2] = false;
                tcardsbool[3] = false;
                tcardsbool[4] = false;
                tcardsbool[5] = false;
                tcardsbool[6] = false;
                tcardsbool[7] = false;
                tcardsbool[8] = false;
                tcardsbool[9] = false;
                tcardsbool[10] = false;
                tcardsbool[11] = false;
                tcardsbool[12] = false;
                tcardsbool[13] = false;
                tcardsbool[14] = false;
                tcardsbool[15] = false;
                tcardsbool[16] = false;
                tcardsbool[17] = false;
                tcardsbool[18] = false;
                tcardsbool[19] = false;
                tcardsbool[20] = false;
                tcardsbool[21] = false;
    }
     /// <summary>
     /// The Magician is the first buyable card and needs no earlier card. If owned, it shows its
     /// power-up state like the Fool; if not, it shows the buy prompt and the buy-trump button for
     /// 1000 tickets. Its power-up costs 150.
     /// </summary>
     public void MagicianPup()
    {
                if(tcards[1]==1)
                {
                    StartCoroutine(Trumping());
                    if(pUps[1]==0)
                    {
                        PupText.text=string.Empty + pUpsText[1];
                        BuyTrumpButton.SetActive(false);
                        ExchangeButton.SetActive(true);
                    }
                    if(pUps[1]==1)
                    {
                       PupText.text=string.Empty + pUpsText2[0];
                       BuyTrumpButton.SetActive(false);
                       ExchangeButton.SetActive(false);
                    }
                }
                if(tcards[1]==0)
                {
                    PupText.text=string.Empty + buyTrumosText2[1];
                    ExchangeButton.SetActive(false);
                    BuyTrumpButton.SetActive(true);

                }
                tcardsbool[1] = true;
                tcardsbool[0] = false;
                tcardsbool[2] = false;
                tcardsbool[3] = false;
                tcardsbool[4] = false;
                tcardsbool[5] = false;
                tcardsbool[6] = false;
                tcardsbool[7] = false;
                tcardsbool[8] = false;
                tcardsbool[9] = false;
                tcardsbool[10] = false;
                tcardsbool[11] = false;
                tcardsbool[12] = false;
                tcardsbool[13] = false;
                tcardsbool[14] = false;
                tcardsbool[15] = false;
                tcardsbool[16] = false;
                tcardsbool[17] = false;
                tcardsbool[18] = false;
                tcardsbool[19] = false;
                tcardsbool[20] = false;
                tcardsbool[21] = false;
    }
    /// <summary>
    /// Pattern shared by every card from index 2 to 21, here index 2. If owned, the power-up state
    /// shows. If neither it nor index 1 is owned, buyTrumosText[1] shows and no button is offered.
    /// If index 1 is owned but this card is not, buyTrumosText2[2] shows with the buy button. Its
    /// trump costs 1250 tickets and its power-up 200.
    /// </summary>
    public void HPriestessPup()
    {
                if(tcards[2]==1)
                {
                    StartCoroutine(Trumping());
                    if(pUps[2]==0)
                    {
                        PupText.text=string.Empty + pUpsText[2];
                        BuyTrumpButton.SetActive(false);
                        ExchangeButton.SetActive(true);
                    }
                    if(pUps[2]==1)
                    {
                       PupText.text=string.Empty + pUpsText2[0];
                       BuyTrumpButton.SetActive(false);
                       ExchangeButton.SetActive(false);
                    }
                }
                // If this card is owned while index 1 is not, only the owned block above applies
                // and these two tests change nothing.
                if(tcards[1]==0 && tcards[2]==0)
                {
                    PupText.text=string.Empty + buyTrumosText[1];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(false);
                }
                if(tcards[1]==1 && tcards[2]==0)
                {
                    PupText.text=string.Empty + buyTrumosText2[2];
                    BuyTrumpButton.SetActive(true);
                    ExchangeButton.SetActive(false);
                }
                tcardsbool[2] = true;
                tcardsbool[1] = false;
                tcardsbool[0] = false;
                tcardsbool[3] = false;
                tcardsbool[4] = false;
                tcardsbool[5] = false;
                tcardsbool[6] = false;
                tcardsbool[7] = false;
                tcardsbool[8] = false;
                tcardsbool[9] = false;
                tcardsbool[10] = false;
                tcardsbool[11] = false;
                tcardsbool[12] = false;
                tcardsbool[13] = false;
                tcardsbool[14] = false;
                tcardsbool[15] = false;
                tcardsbool[16] = false;
                tcardsbool[17] = false;
                tcardsbool[18] = false;
                tcardsbool[19] = false;
                tcardsbool[20] = false;
                tcardsbool[21] = false;
    }
     /// <summary>
     /// Index 3, with index 2 as the card before. Its trump costs 1500 tickets and its power-up
     /// 250, and selection leaves only tcardsbool[3] set.
     /// </summary>
     public void EmpressPup()
    {
                if(tcards[3]==1)
                {
                    StartCoroutine(Trumping());
                    if(pUps[3]==0)
                    {
                        PupText.text=string.Empty + pUpsText[3];
                        BuyTrumpButton.SetActive(false);
                        ExchangeButton.SetActive(true);
                    }
                    if(pUps[3]==1)
                    {
                       PupText.text=string.Empty + pUpsText2[0];
                       BuyTrumpButton.SetActive(false);
                       ExchangeButton.SetActive(false);
                    }
                }
                if(tcards[2]==0 && tcards[3]==0)
                {
                    PupText.text=string.Empty + buyTrumosText[2];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(false);
                }
                if(tcards[2]==1 && tcards[3]==0)
                {
                    PupText.text=string.Empty + buyTrumosText2[3];
                    BuyTrumpButton.SetActive(true);
                    ExchangeButton.SetActive(false);
                }
                tcardsbool[3] = true;
                tcardsbool[1] = false;
                tcardsbool[2] = false;
                tcardsbool[0] = false;
                tcardsbool[4] = false;
                tcardsbool[5] = false;
                tcardsbool[6] = false;
                tcardsbool[7] = false;
                tcardsbool[8] = false;
                tcardsbool[9] = false;
                tcardsbool[10] = false;
                tcardsbool[11] = false;
                tcardsbool[12] = false;
                tcardsbool[13] = false;
                tcardsbool[14] = false;
                tcardsbool[15] = false;
                tcardsbool[16] = false;
                tcardsbool[17] = false;
                tcardsbool[18] = false;
                tcardsbool[19] = false;
                tcardsbool[20] = false;
                tcardsbool[21] = false;
    }
     /// <summary>
     /// Index 4, offered for purchase only once index 3 is owned. Trump 1750 tickets, power-up 300.
     /// </summary>
     public void EmperorPup()
    {
                if(tcards[4]==1)
                {
                    StartCoroutine(Trumping());
                    if(pUps[4]==0)
                    {
                        PupText.text=string.Empty + pUpsText[4];
                        BuyTrumpButton.SetActive(false);
                        ExchangeButton.SetActive(true);
                    }
                    if(pUps[4]==1)
                    {
                       PupText.text=string.Empty + pUpsText2[0];
                       BuyTrumpButton.SetActive(false);
                       ExchangeButton.SetActive(false);
                    }
                }
                if(tcards[3]==0 && tcards[4]==0)
                {
                    PupText.text=string.Empty + buyTrumosText[3];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(false);
                }
                if(tcards[3]==1 && tcards[4]==0)
                {
                    PupText.text=string.Empty + buyTrumosText2[4];
                    BuyTrumpButton.SetActive(true);
                    ExchangeButton.SetActive(false);
                }
                tcardsbool[4] = true;
                tcardsbool[1] = false;
                tcardsbool[2] = false;
                tcardsbool[3] = false;
                tcardsbool[0] = false;
                tcardsbool[5] = false;
                tcardsbool[6] = false;
                tcardsbool[7] = false;
                tcardsbool[8] = false;
                tcardsbool[9] = false;
                tcardsbool[10] = false;
                tcardsbool[11] = false;
                tcardsbool[12] = false;
                tcardsbool[13] = false;
                tcardsbool[14] = false;
                tcardsbool[15] = false;
                tcardsbool[16] = false;
                tcardsbool[17] = false;
                tcardsbool[18] = false;
                tcardsbool[19] = false;
                tcardsbool[20] = false;
                tcardsbool[21] = false;
    }
     /// <summary>
     /// Index 5, gated on index 4 in the same three cases. Trump 2000 tickets, power-up 350.
     /// </summary>
     public void HierophantPup()
    {
                if(tcards[5]==1)
                {
                    StartCoroutine(Trumping());
                    if(pUps[5]==0)
                    {
                        PupText.text=string.Empty + pUpsText[5];
                        BuyTrumpButton.SetActive(false);
                        ExchangeButton.SetActive(true);
                    }
                    if(pUps[5]==1)
                    {
                       PupText.text=string.Empty + pUpsText2[0];
                       BuyTrumpButton.SetActive(false);
                       ExchangeButton.SetActive(false);
                    }
                }
                if(tcards[4]==0 && tcards[5]==0)
                {
                    PupText.text=string.Empty + buyTrumosText[4];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(false);
                }
                if(tcards[4]==1 && tcards[5]==0)
                {
                    PupText.text=string.Empty + buyTrumosText2[5];
                    BuyTrumpButton.SetActive(true);
                    ExchangeButton.SetActive(false);
                }
                tcardsbool[5] = true;
                tcardsbool[1] = false;
                tcardsbool[2] = false;
                tcardsbool[3] = false;
                tcardsbool[4] = false;
                tcardsbool[0] = false;
                tcardsbool[6] = false;
                tcardsbool[7] = false;
                tcardsbool[8] = false;
                tcardsbool[9] = false;
                tcardsbool[10] = false;
                tcardsbool[11] = false;
                tcardsbool[12] = false;
                tcardsbool[13] = false;
                tcardsbool[14] = false;
                tcardsbool[15] = false;
                tcardsbool[16] = false;
                tcardsbool[17] = false;
                tcardsbool[18] = false;
                tcardsbool[19] = false;
                tcardsbool[20] = false;
                tcardsbool[21] = false;
    }
     /// <summary>
     /// Index 6, gated on index 5. Trump 2250 tickets, power-up 400; here the exchange button is
     /// set before the buy button, with the same end state.
     /// </summary>
     public void LoversPup()
    {
                if(tcards[6]==1)
                {
                    StartCoroutine(Trumping());
                    if(pUps[6]==0)
                    {
                        PupText.text=string.Empty + pUpsText[6];
                        ExchangeButton.SetActive(true);
                        BuyTrumpButton.SetActive(false);
                    }
                    if(pUps[6]==1)
                    {
                       PupText.text=string.Empty + pUpsText2[0];
                       BuyTrumpButton.SetActive(false);
                       ExchangeButton.SetActive(false);
                    }
                }
                if(tcards[5]==0 && tcards[6]==0)
                {
                    PupText.text=string.Empty + buyTrumosText[5];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(false);
                }
                if(tcards[5]==1 && tcards[6]==0)
                {
                    PupText.text=string.Empty + buyTrumosText2[6];
                    BuyTrumpButton.SetActive(true);
                    ExchangeButton.SetActive(false);
                }
                tcardsbool[6] = true;
                tcardsbool[1] = false;
                tcardsbool[2] = false;
                tcardsbool[3] = false;
                tcardsbool[4] = false;
                tcardsbool[5] = false;
                tcardsbool[0] = false;
                tcardsbool[7] = false;
                tcardsbool[8] = false;
                tcardsbool[9] = false;
                tcardsbool[10] = false;
                tcardsbool[11] = false;
                tcardsbool[12] = false;
                tcardsbool[13] = false;
                tcardsbool[14] = false;
                tcardsbool[15] = false;
                tcardsbool[16] = false;
                tcardsbool[17] = false;
                tcardsbool[18] = false;
                tcardsbool[19] = false;
                tcardsbool[20] = false;
                tcardsbool[21] = false;
    }
     /// <summary>
     /// Index 7, gated on index 6. Trump 2500 tickets, power-up 450.
     /// </summary>
     public void ChariotPup()
    {
                if(tcards[7]==1)
                {
                    StartCoroutine(Trumping());
                    if(pUps[7]==0)
                    {
                        PupText.text=string.Empty + pUpsText[7];
                        BuyTrumpButton.SetActive(false);
                        ExchangeButton.SetActive(true);
                    }
                    if(pUps[7]==1)
                    {
                       PupText.text=string.Empty + pUpsText2[0];
                       BuyTrumpButton.SetActive(false);
                       ExchangeButton.SetActive(false);
                    }
                }
                if(tcards[6]==0 && tcards[7]==0)
                {
                    PupText.text=string.Empty + buyTrumosText[6];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(false);
                }
                if(tcards[6]==1 && tcards[7]==0)
                {
                    PupText.text=string.Empty + buyTrumosText2[7];
                    BuyTrumpButton.SetActive(true);
                    ExchangeButton.SetActive(false);
                }
                tcardsbool[7] = true;
                tcardsbool[1] = false;
                tcardsbool[2] = false;
                tcardsbool[3] = false;
                tcardsbool[4] = false;
                tcardsbool[5] = false;
                tcardsbool[6] = false;
                tcardsbool[0] = false;
                tcardsbool[8] = false;
                tcardsbool[9] = false;
                tcardsbool[10] = false;
                tcardsbool[11] = false;
                tcardsbool[12] = false;
                tcardsbool[13] = false;
                tcardsbool[14] = false;
                tcardsbool[15] = false;
                tcardsbool[16] = false;
                tcardsbool[17] = false;
                tcardsbool[18] = false;
                tcardsbool[19] = false;
                tcardsbool[20] = false;
                tcardsbool[21] = false;
    }
     /// <summary>
     /// Index 8, gated on index 7. Trump 2750 tickets, power-up 500.
     /// </summary>
     public void StrengthPup()
    {
                if(tcards[8]==1)
                {
                    StartCoroutine(Trumping());
                    if(pUps[8]==0)
                    {
                        PupText.text=string.Empty + pUpsText[8];
                        BuyTrumpButton.SetActive(false);
                        ExchangeButton.SetActive(true);
                    }
                    if(pUps[8]==1)
                    {
                       PupText.text=string.Empty + pUpsText2[0];
                       BuyTrumpButton.SetActive(false);
                       ExchangeButton.SetActive(false);
                    }
                }
                if(tcards[7]==0 && tcards[8]==0)
                {
                    PupText.text=string.Empty + buyTrumosText[7];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(false);
                }
                if(tcards[7]==1 && tcards[8]==0)
                {
                    PupText.text=string.Empty + buyTrumosText2[8];
                    BuyTrumpButton.SetActive(true);
                    ExchangeButton.SetActive(false);
                }
                tcardsbool[8] = true;
                tcardsbool[1] = false;
                tcardsbool[2] = false;
                tcardsbool[3] = false;
                tcardsbool[4] = false;
                tcardsbool[5] = false;
                tcardsbool[6] = false;
                tcardsbool[7] = false;
                tcardsbool[0] = false;
                tcardsbool[9] = false;
                tcardsbool[10] = false;
                tcardsbool[11] = false;
                tcardsbool[12] = false;
                tcardsbool[13] = false;
                tcardsbool[14] = false;
                tcardsbool[15] = false;
                tcardsbool[16] = false;
                tcardsbool[17] = false;
                tcardsbool[18] = false;
                tcardsbool[19] = false;
                tcardsbool[20] = false;
                tcardsbool[21] = false;
    }
     /// <summary>
     /// Index 9, gated on index 8. Trump 3000 tickets, power-up 550.
     /// </summary>
     public void HermitPup()
    {
                if(tcards[9]==1)
                {
                    StartCoroutine(Trumping());
                    if(pUps[9]==0)
                    {
                        PupText.text=string.Empty + pUpsText[9];
                        BuyTrumpButton.SetActive(false);
                        ExchangeButton.SetActive(true);
                    }
                    if(pUps[9]==1)
                    {
                       PupText.text=string.Empty + pUpsText2[0];
                       BuyTrumpButton.SetActive(false);
                       ExchangeButton.SetActive(false);
                    }
                }
                if(tcards[8]==0 && tcards[9]==0)
                {
                    PupText.text=string.Empty + buyTrumosText[8];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(false);
                }
                if(tcards[8]==1 && tcards[9]==0)
                {
                    PupText.text=string.Empty + buyTrumosText2[9];
                    BuyTrumpButton.SetActive(true);
                    ExchangeButton.SetActive(false);
                }
                tcardsbool[9] = true;
                tcardsbool[1] = false;
                tcardsbool[2] = false;
                tcardsbool[3] = false;
                tcardsbool[4] = false;
                tcardsbool[5] = false;
                tcardsbool[6] = false;
                tcardsbool[7] = false;
                tcardsbool[8] = false;
                tcardsbool[0] = false;
                tcardsbool[10] = false;
                tcardsbool[11] = false;
                tcardsbool[12] = false;
                tcardsbool[13] = false;
                tcardsbool[14] = false;
                tcardsbool[15] = false;
                tcardsbool[16] = false;
                tcardsbool[17] = false;
                tcardsbool[18] = false;
                tcardsbool[19] = false;
                tcardsbool[20] = false;
                tcardsbool[21] = false;
    }
     /// <summary>
     /// Index 10, gated on index 9. Trump 3250 tickets, power-up 600.
     /// </summary>
     public void WheelPup()
    {
                if(tcards[10]==1)
                {
                    StartCoroutine(Trumping());
                    if(pUps[10]==0)
                    {
                        PupText.text=string.Empty + pUpsText[10];
                        BuyTrumpButton.SetActive(false);
                        ExchangeButton.SetActive(true);
                    }
                    if(pUps[10]==1)
                    {
                       PupText.text=string.Empty + pUpsText2[0];
                       BuyTrumpButton.SetActive(false);
                       ExchangeButton.SetActive(false);
                    }
                }
                if(tcards[9]==0 && tcards[10]==0)
                {
                    PupText.text=string.Empty + buyTrumosText[9];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(false);
                }
                if(tcards[9]==1 && tcards[10]==0)
                {
                    PupText.text=string.Empty + buyTrumosText2[10];
                    BuyTrumpButton.SetActive(true);
                    ExchangeButton.SetActive(false);
                }
                tcardsbool[10] = true;
                tcardsbool[1] = false;
                tcardsbool[2] = false;
                tcardsbool[3] = false;
                tcardsbool[4] = false;
                tcardsbool[5] = false;
                tcardsbool[6] = false;
                tcardsbool[7] = false;
                tcardsbool[8] = false;
                tcardsbool[9] = false;
                tcardsbool[0] = false;
                tcardsbool[11] = false;
                tcardsbool[12] = false;
                tcardsbool[13] = false;
                tcardsbool[14] = false;
                tcardsbool[15] = false;
                tcardsbool[16] = false;
                tcardsbool[17] = false;
                tcardsbool[18] = false;
                tcardsbool[19] = false;
                tcardsbool[20] = false;
                tcardsbool[21] = false;
    }
     /// <summary>
     /// Index 11, gated on index 10. Trump 3500 tickets, power-up 650.
     /// </summary>
     public void JusticePup()
    {
                if(tcards[11]==1)
                {
                    StartCoroutine(Trumping());
                    if(pUps[11]==0)
                    {
                        PupText.text=string.Empty + pUpsText[11];
                        BuyTrumpButton.SetActive(false);
                        ExchangeButton.SetActive(true);
                    }
                    if(pUps[11]==1)
                    {
                       PupText.text=string.Empty + pUpsText2[0];
                       BuyTrumpButton.SetActive(false);
                       ExchangeButton.SetActive(false);
                    }
                }
                if(tcards[10]==0 && tcards[11]==0)
                {
                    PupText.text=string.Empty + buyTrumosText[10];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(false);
                }
                if(tcards[10]==1 && tcards[11]==0)
                {
                    PupText.text=string.Empty + buyTrumosText2[11];
                    BuyTrumpButton.SetActive(true);
                    ExchangeButton.SetActive(false);
                }
                tcardsbool[11] = true;
                tcardsbool[1] = false;
                tcardsbool[2] = false;
                tcardsbool[3] = false;
                tcardsbool[4] = false;
                tcardsbool[5] = false;
                tcardsbool[6] = false;
                tcardsbool[7] = false;
                tcardsbool[8] = false;
                tcardsbool[9] = false;
                tcardsbool[10] = false;
                tcardsbool[0] = false;
                tcardsbool[12] = false;
                tcardsbool[13] = false;
                tcardsbool[14] = false;
                tcardsbool[15] = false;
                tcardsbool[16] = false;
                tcardsbool[17] = false;
                tcardsbool[18] = false;
                tcardsbool[19] = false;
                tcardsbool[20] = false;
                tcardsbool[21] = false;
    }
     /// <summary>
     /// Index 12, stored under the HangedMan key and gated on index 11. Trump 3750 tickets,
     /// power-up 700.
     /// </summary>
     public void HmanPup()
    {
                if(tcards[12]==1)
                {
                    StartCoroutine(Trumping());
                    if(pUps[12]==0)
                    {
                        PupText.text=string.Empty + pUpsText[12];
                        BuyTrumpButton.SetActive(false);
                        ExchangeButton.SetActive(true);
                    }
                    if(pUps[12]==1)
                    {
                       PupText.text=string.Empty + pUpsText2[0];
                       BuyTrumpButton.SetActive(false);
                       ExchangeButton.SetActive(false);
                    }
                }
                if(tcards[11]==0 && tcards[12]==0)
                {
                    PupText.text=string.Empty + buyTrumosText[11];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(false);
                }
                if(tcards[11]==1 && tcards[12]==0)
                {
                    PupText.text=string.Empty + buyTrumosText2[12];
                    BuyTrumpButton.SetActive(true);
                    ExchangeButton.SetActive(false);
                }
                tcardsbool[12] = true;
                tcardsbool[1] = false;
                tcardsbool[2] = false;
                tcardsbool[3] = false;
                tcardsbool[4] = false;
                tcardsbool[5] = false;
                tcardsbool[6] = false;
                tcardsbool[7] = false;
                tcardsbool[8] = false;
                tcardsbool[9] = false;
                tcardsbool[10] = false;
                tcardsbool[11] = false;
                tcardsbool[0] = false;
                tcardsbool[13] = false;
                tcardsbool[14] = false;
                tcardsbool[15] = false;
                tcardsbool[16] = false;
                tcardsbool[17] = false;
                tcardsbool[18] = false;
                tcardsbool[19] = false;
                tcardsbool[20] = false;
                tcardsbool[21] = false;
    }
     /// <summary>
     /// Index 13, gated on index 12. Trump 4000 tickets, power-up 750.
     /// </summary>
     public void DeathPup()
    {
                if(tcards[13]==1)
                {
                    StartCoroutine(Trumping());
                    if(pUps[13]==0)
                    {
                        PupText.text=string.Empty + pUpsText[13];
                        BuyTrumpButton.SetActive(false);
                        ExchangeButton.SetActive(true);
                    }
                    if(pUps[13]==1)
                    {
                       PupText.text=string.Empty + pUpsText2[0];
                       BuyTrumpButton.SetActive(false);
                       ExchangeButton.SetActive(false);
                    }
                }
                if(tcards[12]==0 && tcards[13]==0)
                {
                    PupText.text=string.Empty + buyTrumosText[12];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(false);
                }
                if(tcards[12]==1 && tcards[13]==0)
                {
                    PupText.text=string.Empty + buyTrumosText2[13];
                    BuyTrumpButton.SetActive(true);
                    ExchangeButton.SetActive(false);
                }
                tcardsbool[13] = true;
                tcardsbool[1] = false;
                tcardsbool[2] = false;
                tcardsbool[3] = false;
                tcardsbool[4] = false;
                tcardsbool[5] = false;
                tcardsbool[6] = false;
                tcardsbool[7] = false;
                tcardsbool[8] = false;
                tcardsbool[9] = false;
                tcardsbool[10] = false;
                tcardsbool[11] = false;
                tcardsbool[12] = false;
                tcardsbool[0] = false;
                tcardsbool[14] = false;
                tcardsbool[15] = false;
                tcardsbool[16] = false;
                tcardsbool[17] = false;
                tcardsbool[18] = false;
                tcardsbool[19] = false;
                tcardsbool[20] = false;
                tcardsbool[21] = false;
    }
     /// <summary>
     /// Index 14, gated on index 13. Trump 4250 tickets, power-up 800.
     /// </summary>
     public void TemperancePup()
    {
                if(tcards[14]==1)
                {
                    StartCoroutine(Trumping());
                    if(pUps[14]==0)
                    {
                        PupText.text=string.Empty + pUpsText[14];
                        BuyTrumpButton.SetActive(false);
                        ExchangeButton.SetActive(true);
                    }
                    if(pUps[14]==1)
                    {
                       PupText.text=string.Empty + pUpsText2[0];
                       BuyTrumpButton.SetActive(false);
                       ExchangeButton.SetActive(false);
                    }
                }
                if(tcards[13]==0 && tcards[14]==0)
                {
                    PupText.text=string.Empty + buyTrumosText[13];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(false);
                }
                if(tcards[13]==1 && tcards[14]==0)
                {
                    PupText.text=string.Empty + buyTrumosText2[14];
                    BuyTrumpButton.SetActive(true);
                    ExchangeButton.SetActive(false);
                }
                tcardsbool[14] = true;
                tcardsbool[1] = false;
                tcardsbool[2] = false;
                tcardsbool[3] = false;
                tcardsbool[4] = false;
                tcardsbool[5] = false;
                tcardsbool[6] = false;
                tcardsbool[7] = false;
                tcardsbool[8] = false;
                tcardsbool[9] = false;
                tcardsbool[10] = false;
                tcardsbool[11] = false;
                tcardsbool[12] = false;
                tcardsbool[13] = false;
                tcardsbool[0] = false;
                tcardsbool[15] = false;
                tcardsbool[16] = false;
                tcardsbool[17] = false;
                tcardsbool[18] = false;
                tcardsbool[19] = false;
                tcardsbool[20] = false;
                tcardsbool[21] = false;
    }
     /// <summary>
     /// Index 15, gated on index 14. Trump 4500 tickets, power-up 850.
     /// </summary>
     public void DevilPup()
    {
                if(tcards[15]==1)
                {
                    StartCoroutine(Trumping());
                    if(pUps[15]==0)
                    {
                        PupText.text=string.Empty + pUpsText[15];
                        BuyTrumpButton.SetActive(false);
                        ExchangeButton.SetActive(true);
                    }
                    if(pUps[15]==1)
                    {
                       PupText.text=string.Empty + pUpsText2[0];
                       BuyTrumpButton.SetActive(false);
                       ExchangeButton.SetActive(false);
                    }
                }
                if(tcards[14]==0 && tcards[15]==0)
                {
                    PupText.text=string.Empty + buyTrumosText[14];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(false);
                }
                if(tcards[14]==1 && tcards[15]==0)
                {
                    PupText.text=string.Empty + buyTrumosText2[15];
                    BuyTrumpButton.SetActive(true);
                    ExchangeButton.SetActive(false);
                }
                tcardsbool[15] = true;
                tcardsbool[1] = false;
                tcardsbool[2] = false;
                tcardsbool[3] = false;
                tcardsbool[4] = false;
                tcardsbool[5] = false;
                tcardsbool[6] = false;
                tcardsbool[7] = false;
                tcardsbool[8] = false;
                tcardsbool[9] = false;
                tcardsbool[10] = false;
                tcardsbool[11] = false;
                tcardsbool[12] = false;
                tcardsbool[13] = false;
                tcardsbool[14] = false;
                tcardsbool[0] = false;
                tcardsbool[16] = false;
                tcardsbool[17] = false;
                tcardsbool[18] = false;
                tcardsbool[19] = false;
                tcardsbool[20] = false;
                tcardsbool[21] = false;
    }
     /// <summary>
     /// Index 16, gated on index 15. Trump 4750 tickets, power-up 900.
     /// </summary>
     public void TowerPup()
    {
                if(tcards[16]==1)
                {
                    StartCoroutine(Trumping());
                    if(pUps[16]==0)
                    {
                        PupText.text=string.Empty + pUpsText[16];
                        BuyTrumpButton.SetActive(false);
                        ExchangeButton.SetActive(true);
                    }
                    if(pUps[16]==1)
                    {
                       PupText.text=string.Empty + pUpsText2[0];
                       BuyTrumpButton.SetActive(false);
                       ExchangeButton.SetActive(false);
                    }
                }
                if(tcards[15]==0 && tcards[16]==0)
                {
                    PupText.text=string.Empty + buyTrumosText[15];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(false);
                }
                if(tcards[15]==1 && tcards[16]==0)
                {
                    PupText.text=string.Empty + buyTrumosText2[16];
                    BuyTrumpButton.SetActive(true);
                    ExchangeButton.SetActive(false);
                }
                tcardsbool[16] = true;
                tcardsbool[1] = false;
                tcardsbool[2] = false;
                tcardsbool[3] = false;
                tcardsbool[4] = false;
                tcardsbool[5] = false;
                tcardsbool[6] = false;
                tcardsbool[7] = false;
                tcardsbool[8] = false;
                tcardsbool[9] = false;
                tcardsbool[10] = false;
                tcardsbool[11] = false;
                tcardsbool[12] = false;
                tcardsbool[13] = false;
                tcardsbool[14] = false;
                tcardsbool[15] = false;
                tcardsbool[0] = false;
                tcardsbool[17] = false;
                tcardsbool[18] = false;
                tcardsbool[19] = false;
                tcardsbool[20] = false;
                tcardsbool[21] = false;
    }
     /// <summary>
     /// Index 17, gated on index 16. Trump 5000 tickets, power-up 950.
     /// </summary>
     public void StarPup()
    {
                if(tcards[17]==1)
                {
                    StartCoroutine(Trumping());

                    if(pUps[17]==0)
                    {
                        PupText.text=string.Empty + pUpsText[17];
                        BuyTrumpButton.SetActive(false);
                        ExchangeButton.SetActive(true);
                    }
                    if(pUps[17]==1)
                    {
                       PupText.text=string.Empty + pUpsText2[0];
                       BuyTrumpButton.SetActive(false);
                       ExchangeButton.SetActive(false);
                    }
                }
                if(tcards[16]==0 && tcards[17]==0)
                {
                    PupText.text=string.Empty + buyTrumosText[16];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(false);
                }
                if(tcards[16]==1 && tcards[17]==0)
                {
                    PupText.text=string.Empty + buyTrumosText2[17];
                    BuyTrumpButton.SetActive(true);
                    ExchangeButton.SetActive(false);
                }
                tcardsbool[17] = true;
                tcardsbool[1] = false;
                tcardsbool[2] = false;
                tcardsbool[3] = false;
                tcardsbool[4] = false;
                tcardsbool[5] = false;
                tcardsbool[6] = false;
                tcardsbool[7] = false;
                tcardsbool[8] = false;
                tcardsbool[9] = false;
                tcardsbool[10] = false;
                tcardsbool[11] = false;
                tcardsbool[12] = false;
                tcardsbool[13] = false;
                tcardsbool[14] = false;
                tcardsbool[15] = false;
                tcardsbool[16] = false;
                tcardsbool[0] = false;
                tcardsbool[18] = false;
                tcardsbool[19] = false;
                tcardsbool[20] = false;
                tcardsbool[21] = false;
    }
     /// <summary>
     /// Index 18, gated on index 17. Trump 5250 tickets, power-up 1000.
     /// </summary>
     public void MoonPup()
    {
                if(tcards[18]==1)
                {
                    StartCoroutine(Trumping());
                    if(pUps[18]==0)
                    {
                        PupText.text=string.Empty + pUpsText[18];
                        BuyTrumpButton.SetActive(false);
                        ExchangeButton.SetActive(true);
                    }
                    if(pUps[18]==1)
                    {
                       PupText.text=string.Empty + pUpsText2[0];
                       BuyTrumpButton.SetActive(false);
                       ExchangeButton.SetActive(false);
                    }
                }
                if(tcards[17]==0 && tcards[18]==0)
                {
                    PupText.text=string.Empty + buyTrumosText[17];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(false);
                }
                if(tcards[17]==1 && tcards[18]==0)
                {
                    PupText.text=string.Empty + buyTrumosText2[18];
                    BuyTrumpButton.SetActive(true);
                    ExchangeButton.SetActive(false);
                }
                tcardsbool[18] = true;
                tcardsbool[1] = false;
                tcardsbool[2] = false;
                tcardsbool[3] = false;
                tcardsbool[4] = false;
                tcardsbool[5] = false;
                tcardsbool[6] = false;
                tcardsbool[7] = false;
                tcardsbool[8] = false;
                tcardsbool[9] = false;
                tcardsbool[10] = false;
                tcardsbool[11] = false;
                tcardsbool[12] = false;
                tcardsbool[13] = false;
                tcardsbool[14] = false;
                tcardsbool[15] = false;
                tcardsbool[16] = false;
                tcardsbool[17] = false;
                tcardsbool[0] = false;
                tcardsbool[19] = false;
                tcardsbool[20] = false;
                tcardsbool[21] = false;
    }
     /// <summary>
     /// Index 19, gated on index 18. Trump 5500 tickets, power-up 1050.
     /// </summary>
     public void SunPup()
    {
                if(tcards[19]==1)
                {
                    StartCoroutine(Trumping());
                    if(pUps[19]==0)
                    {
                        PupText.text=string.Empty + pUpsText[19];
                        BuyTrumpButton.SetActive(false);
                        ExchangeButton.SetActive(true);
                    }
                    if(pUps[19]==1)
                    {
                       PupText.text=string.Empty + pUpsText2[0];
                       BuyTrumpButton.SetActive(false);
                       ExchangeButton.SetActive(false);
                    }
                }
                if(tcards[18]==0 && tcards[19]==0)
                {
                    PupText.text=string.Empty + buyTrumosText[18];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(false);
                }
                if(tcards[18]==1 && tcards[19]==0)
                {
                    PupText.text=string.Empty + buyTrumosText2[19];
                    BuyTrumpButton.SetActive(true);
                    ExchangeButton.SetActive(false);
                }
                tcardsbool[19] = true;
                tcardsbool[1] = false;
                tcardsbool[2] = false;
                tcardsbool[3] = false;
                tcardsbool[4] = false;
                tcardsbool[5] = false;
                tcardsbool[6] = false;
                tcardsbool[7] = false;
                tcardsbool[8] = false;
                tcardsbool[9] = false;
                tcardsbool[10] = false;
                tcardsbool[11] = false;
                tcardsbool[12] = false;
                tcardsbool[13] = false;
                tcardsbool[14] = false;
                tcardsbool[15] = false;
                tcardsbool[16] = false;
                tcardsbool[17] = false;
                tcardsbool[18] = false;
                tcardsbool[0] = false;
                tcardsbool[20] = false;
                tcardsbool[21] = false;
    }
     /// <summary>
     /// Index 20, gated on index 19. Trump 5750 tickets, power-up 1100.
     /// </summary>
     public void JudgementPup()
    {
                if(tcards[20]==1)
                {
                    StartCoroutine(Trumping());
                    if(pUps[20]==0)
                    {
                        PupText.text=string.Empty + pUpsText[20];
                        BuyTrumpButton.SetActive(false);
                        ExchangeButton.SetActive(true);
                    }
                    if(pUps[20]==1)
                    {
                       PupText.text=string.Empty + pUpsText2[0];
                       BuyTrumpButton.SetActive(false);
                       ExchangeButton.SetActive(false);
                    }
                }
                if(tcards[19]==0 && tcards[20]==0)
                {
                    PupText.text=string.Empty + buyTrumosText[19];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(false);
                }
                if(tcards[19]==1 && tcards[20]==0)
                {
                    PupText.text=string.Empty + buyTrumosText2[20];
                    BuyTrumpButton.SetActive(true);
                    ExchangeButton.SetActive(false);
                }
                tcardsbool[20] = true;
                tcardsbool[1] = false;
                tcardsbool[2] = false;
                tcardsbool[3] = false;
                tcardsbool[4] = false;
                tcardsbool[5] = false;
                tcardsbool[6] = false;
                tcardsbool[7] = false;
                tcardsbool[8] = false;
                tcardsbool[9] = false;
                tcardsbool[10] = false;
                tcardsbool[11] = false;
                tcardsbool[12] = false;
                tcardsbool[13] = false;
                tcardsbool[14] = false;
                tcardsbool[15] = false;
                tcardsbool[16] = false;
                tcardsbool[17] = false;
                tcardsbool[18] = false;
                tcardsbool[19] = false;
                tcardsbool[0] = false;
                tcardsbool[21] = false;
    }
     /// <summary>
     /// Index 21, the last index the purchase loops reach, gated on index 20. Trump 6000 tickets,
     /// power-up 1150.
     /// </summary>
     public void WorldPup()
    {
                if(tcards[21]==1)
                {
                    StartCoroutine(Trumping());
                    if(pUps[21]==0)
                    {
                        PupText.text=string.Empty + pUpsText[21];
                        BuyTrumpButton.SetActive(false);
                        ExchangeButton.SetActive(true);
                    }
                    if(pUps[21]==1)
                    {
                       PupText.text=string.Empty + pUpsText2[0];
                       BuyTrumpButton.SetActive(false);
                       ExchangeButton.SetActive(false);
                    }
                }
                if(tcards[20]==0 && tcards[21]==0)
                {
                    PupText.text=string.Empty + buyTrumosText[20];
                    BuyTrumpButton.SetActive(false);
                    ExchangeButton.SetActive(false);
                }
                if(tcards[20]==1 && tcards[21]==0)
                {
                    PupText.text=string.Empty + buyTrumosText2[21];
                    BuyTrumpButton.SetActive(true);
                    ExchangeButton.SetActive(false);
                }
                tcardsbool[21] = true;
                tcardsbool[1] = false;
                tcardsbool[2] = false;
                tcardsbool[3] = false;
                tcardsbool[4] = false;
                tcardsbool[5] = false;
                tcardsbool[6] = false;
                tcardsbool[7] = false;
                tcardsbool[8] = false;
                tcardsbool[9] = false;
                tcardsbool[10] = false;
                tcardsbool[11] = false;
                tcardsbool[12] = false;
                tcardsbool[13] = false;
                tcardsbool[14] = false;
                tcardsbool[15] = false;
                tcardsbool[16] = false;
                tcardsbool[17] = false;
                tcardsbool[18] = false;
                tcardsbool[19] = false;
                tcardsbool[20] = false;
                tcardsbool[0] = false;
    }
    /// <summary>
    /// Public hook that plays the one-second sound and particle effect without any purchase.
    /// </summary>
    public void BeginTrumping()
    {
        StartCoroutine(Trumping());
    }
    /// <summary>
    /// Plays ScoreSound and puEffect for one second. Overlapping runs are not tracked, so the first
    /// to finish stops the sound and effect for all of them.
    /// </summary>
    IEnumerator Trumping()
    {
        ScoreSound.Play();
        puEffect.Play();
        yield return new WaitForSeconds(1);
        ScoreSound.Stop();
        puEffect.Stop();
    }
    /// <summary>
    /// Returns to the main menu after half a second. It resets the Rules mini-game flag and effects
    /// when Rules exists, puts every panel back in the menu layout, and clears the session flags,
    /// all 22 tadvStart entries and mini-game indexes 1 to 10. Currencies, scores and ownership are
    /// left alone.
    /// </summary>
    IEnumerator MainMenuButton()
    {

        yield return new WaitForSeconds(.5f);
            if (rules != null)
            {
                    rules.tarotMiniGame = false;
                    rules.MagicSound.Stop();
                    rules.MagicEffect.Stop();
            }
        
                // The trump view's prompt goes back to its default text for the next visit.
                PupText.text=string.Empty + "Press Trump Cards!!";
                retrieveUsuerInput.SetActive(false);
                retrieveUserButton.SetActive(false);
                purchasePanel.SetActive(false);
                ExchangeButton.SetActive(false);
                TicketExchange.SetActive(false);
                TEpanel1.SetActive(false);
                TEpanel2.SetActive(false);
                BuyTicketsButton.SetActive(false);
                optionsMenu.SetActive(false);
                exitButton.SetActive(false);
                netExitButton.SetActive(false);
                mainScene.SetActive(false);
                Scene1.SetActive(true);
                Login.SetActive(false);
                mainMenu.SetActive(true);
                leaderboard1.SetActive(false);
                leaderboard2.SetActive(true);
                UserNameText.text = username;
                userName.SetActive(true);
                CountDown120.SetActive(false);
                fortuneTeller.SetActive(true);
                Camera1.SetActive(true);
                TarotQueensText1.SetActive(true);
                Camera2.SetActive(false);
                TarotAdvPanel.SetActive(false);
                wigiBoard.SetActive(false);
                optionsMenu.SetActive(false);
                BuyTokensButton.SetActive(false);
                NetOptionsPanel.SetActive(false);
                TcardRules.SetActive(false);
                GRules.SetActive(false);
                GRP1.SetActive(false);
                GRP2.SetActive(false);
                hticketExchange.SetActive(false);
                playerStatsPanel.SetActive(false);
                retrieveUserButton.SetActive(false);
                ScoreSound.Stop();
                puEffect.Stop();
                netGameStart = false;
                netGame = false;
                createNetGame = false;
                tarotAdventure = false;
                startTarotAdv = false;
                wintarotAdv = false;
                trumpPowerUp = false;
                // Clearing tadvStart lets Update's unlock chain write the current level's texts
                // again when the adventure is next opened.
                tadvStart[0] = false;
                tadvStart[1] = false;
                tadvStart[2] = false;
                tadvStart[3] = false;
                tadvStart[4] = false;
                tadvStart[5] = false;
                tadvStart[6] = false;
                tadvStart[7] = false;
                tadvStart[8] = false;
                tadvStart[9] = false;
                tadvStart[10] = false;
                tadvStart[11] = false;
                tadvStart[12] = false;
                tadvStart[13] = false;
                tadvStart[14] = false;
                tadvStart[15] = false;
                tadvStart[16] = false;
                tadvStart[17] = false;
                tadvStart[18] = false;
                tadvStart[19] = false;
                tadvStart[20] = false;
                tadvStart[21] = false;
                minigamewin = false;
                minigameloss = false;
                MiniGame[1] = false;
                MiniGame[2] = false;
                MiniGame[3] = false;
                MiniGame[4] = false;
                MiniGame[5] = false;
                MiniGame[6] = false;
                MiniGame[7] = false;
                MiniGame[8] = false;
                MiniGame[9] = false;
                MiniGame[10] = false;
                // With miniGameint back at 0, StartTarotAdventure1 next tests MiniGame[0] instead
                // of the last mini game.
                miniGameint = 0;

        
    }
    /// <summary>
    /// Exchanges 130 hard tickets for 4 hard tokens when affordable. The labels refresh either way
    /// and nothing is saved. Example: 300 tickets and 2 tokens become 170 and 6.
    /// </summary>
    public void TradeTickets()
    {
               if(hardticketScore>=130)
               {
                 hardtokenScore+=4;
                 hardticketScore-=130;
                 StartCoroutine(Trumping());
                 
               }
        tickets4.text = string.Empty + hardticketScore;
        tokens3.text = string.Empty + hardtokenScore;
               

    }
    /// <summary>
    /// Reverse rate: 4 hard tokens for 130 hard tickets, with the same refresh and no save.
    /// Example: 10 tokens become 6, and tickets rise by 130.
    /// </summary>
    public void TradeTokens()
    {
               if(hardtokenScore>=4)
               {
                 hardtokenScore-=4;
                 hardticketScore+=130;
                 StartCoroutine(Trumping());
               }
        tickets4.text = string.Empty + hardticketScore;
        tokens3.text = string.Empty + hardtokenScore;

    }
     /// <summary>
     /// Converts 260 easy tickets into 130 hard tickets, two for one. No label is refreshed here,
     /// so the shown balance changes only when another method redraws it.
     /// </summary>
     public void TradeEasyTickets()
    {
               if(easyticketScore>=260)
               {
                 easyticketScore-=260;
                 hardticketScore+=130;
                 StartCoroutine(Trumping());
               }
        
               

    }
    /// <summary>
    /// Converts 8 easy tokens into 130 hard tickets. The labels stay as they are until another
    /// method redraws them, and nothing is saved.
    /// </summary>
    public void TradeEasyTokens()
    {
               if(easytokenScore>=8)
               {
                 easytokenScore-=8;
                 hardticketScore+=130;
                 StartCoroutine(Trumping());
               }
        


    }
    /// <summary>
    /// Named wrapper that BeginAds calls to set up Firebase.
    /// </summary>
    public void InitAddpoint()
    {
        InitializeFirebase();
    }
    /// <summary>
    /// Waits one second, enables the ads object, waits one more second and then starts Firebase, so
    /// the listeners begin about two seconds after Start.
    /// </summary>
    IEnumerator BeginAds()
    {
      yield return new WaitForSeconds(1f);
     unityads.SetActive(true);
     yield return new WaitForSeconds(1f);
     InitAddpoint();

    }
}
