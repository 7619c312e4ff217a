/*
 * Runs a two-player race to 500 points over UNet. Each player's copy of this object uses the
 * scene's Rules: the local copy reports its score, win and rematch state through Command methods
 * whose ClientRpc counterparts write into Rules on every client. The remote copy only sets itself
 * up once and shows the opponent's score. Update works as a state machine over gameOver, Iwin,
 * match1 and rules.rematch. A rematch handshake starts the Countdown coroutine, which resets the
 * score and either deals again or offers the Rematch button.
 */
using System.Collections;
using UnityEngine.Networking;
using TMPro;
using UnityEngine;


public class NetScoreController : NetworkBehaviour
{
    private Rules rules;
    private CardDealer tcd;
    private SpawnParent spawnParent;
    public TextMeshProUGUI score;
    /// <summary>
    /// Synced from server to clients, but also assigned locally so the local label updates without
    /// waiting.
    /// </summary>
    [SyncVar]
    public int netScore = 0;
    public bool player2 = false;
    public bool scorebool = false;
    public bool Iwin = false;
    public bool Uloose = false;
    public bool loss = false;
    public bool gameOver = false;
    public bool match1 = false;
    public bool rematch = false;
    public GameObject playerSpawn;
    public GameObject startText;
    public GameObject waitText;
    public GameObject RematchButton;

    [SerializeField]
    private int wins, losses, text;  
    private string PlayerName = "Player1";

    /// <summary>
    /// Each Command runs on the server and immediately broadcasts the value to every client through
    /// the matching ClientRpc.
    /// </summary>
    [Command]
    private void CmdUpdateScoreNet(int amount)
    {
        RpcUpdateScoreNet(amount);
    }
    [ClientRpc]
    void RpcUpdateScoreNet(int amount)
    {
        netScore = amount;
        print(netScore);
        score.text = "" + netScore;
    }
    [Command]
    private void CmdUpdateLoss(bool loss1)
    {
        RpcUpdateLoss(loss1);
    }
    [ClientRpc]
    void RpcUpdateLoss (bool loss1)
    {
        // On the opponent's client this sets their Rules.Uloose, which their local copy reads as a
        // loss on its next Update.
        rules.Uloose = loss1;
        print(loss1);
    }
    [Command]
    private void CmdUpdateRematch(bool match)
    {
        RpcUpdateRematch(match);
    }
    [ClientRpc]
    void RpcUpdateRematch (bool match)
    {
        rules.rematch = match;
        print(match);
    }
    public void Start()
    {
        // The local player starts with gameOver true and rules.rematch true, so its first Update
        // goes through the rematch handshake.
        if(isLocalPlayer)
        {
            rules = FindObjectOfType<Rules>();
            tcd = FindObjectOfType<CardDealer>();
            startText.SetActive(true); 
            Iwin = false;
            rules.Uloose = false;
            gameOver = true;
            name = PlayerName;
            spawnParent = FindObjectOfType<SpawnParent>();
            transform.position = new Vector3 (920f, 1293f, 0f);
            playerSpawn.transform.SetParent(spawnParent.transform);
            scorebool = true;
            rules.rematch = true;
            text = 0;
        }
        if (!isLocalPlayer)
        {
            
            text = 0;
            waitText.SetActive(false);
            startText.SetActive(false);
        }
    }
    void Update()
    {
        if (!isLocalPlayer)
        {
            // player2 makes this one-time setup of the remote copy run only on the first frame.
            if (!player2)
            {
                player2 = true;
                rules = FindObjectOfType<Rules>();
                spawnParent = FindObjectOfType<SpawnParent>();
                transform.position = new Vector3(853, 687, 0);
                Iwin = false;
                Uloose = false;
                gameOver = false;
                rematch = false;
                match1 = false;
                playerSpawn.transform.SetParent(spawnParent.transform);
                score.text = "" + netScore;
            }
            
        }
        
        if (isLocalPlayer)
        {
            rules = FindObjectOfType<Rules>();
            
            score.text = "" + netScore;
            rematch = rules.rematch;
            Uloose = rules.Uloose;
            loss = rules.loss;
            // When this client did not create the net game, neither prompt is shown.
            if(rules.createNetGame == false)
            {
                startText.SetActive(false);
                waitText.SetActive(false);
            }
            
            // Winning sends Uloose true to all clients. This client's own Iwin stays true, so only
            // the opponent takes the loss branch below.
            if (rules.miniScore >= 500 && Iwin == false && gameOver == false)
            {
                gameOver = true;
                Iwin = true;                
                scorebool = false;
                match1 = false;
                rules.rematch = false;
                rules.Uloose = true;
                netScore = rules.miniScore;
                CmdUpdateLoss(rules.Uloose);                                
                CmdUpdateScoreNet(rules.miniScore);
                rules.winAdv = true;
                rules.Win();
            }
            // Reached when an RPC from the opponent's win sets rules.Uloose; it is cleared again
            // at once so the loss is handled only once.
            if (Iwin == false && Uloose == true && gameOver == false)
            {
                gameOver = true;
                match1 = false;
                rules.winAdv = false;
                text = 0;
                rules.looseAdv = true;
                netScore = rules.miniScore;
                rules.Loss();
                rules.Uloose = false;                
            }
        //Rematch Buttons
            if (rules.rematch == true && match1 == false && gameOver == true)
            {
                // First half of the handshake: the request is broadcast and the local flag is
                // cleared. Once an RPC sets rules.rematch true again, the next branch starts the
                // countdown.
                gameOver = false;
                CmdUpdateRematch(rules.rematch);
                rules.rematch = false;
                match1 = true;
            }
            if (rules.rematch == true && match1 == true && gameOver == false)
            {                
                rules.rematch = false;
                text++;
                Debug.Log("countdown");
                StartCoroutine(Countdown());
            }
            else if (scorebool == true && netScore <= 499 && gameOver == false)
            {
                // The score is sent at most every 5 seconds. For example, at miniScore 320 it is
                // sent once, then scorebool stays false until ScoreCooldown sets it back after 5
                // s; sending stops once netScore passes 499.
                scorebool = false;
                StartCoroutine(ScoreCooldown());   
                CmdUpdateScoreNet(rules.miniScore);
                print (rules.miniScore + "  " + Uloose);
                netScore = rules.miniScore;
                score.text = "" + netScore;                
            }            
        }        
    }
    IEnumerator ScoreCooldown()
    {
        yield return new WaitForSeconds(5f);
        scorebool = true;
    }

    public void Rematch()
    {
        rules = FindObjectOfType<Rules>();
        RematchButton.SetActive(false);
        Iwin = false;
        rules.Uloose = false;
        gameOver = true;
        match1 = false;
        SceneController tsc = FindObjectOfType<SceneController>();
        // Each rematch costs 2 tokens from SceneController, and the new total is copied to Rules
        // and its label.
        tsc.hardtokenScore -= 2;
        rules.hardtokenScore = tsc.hardtokenScore;
        rules.tokens.text = "" + rules.hardtokenScore;
        scorebool = true;
        // gameOver true, match1 false and rules.rematch true make the next Update start the
        // rematch handshake again.
        rules.rematch = true;
        text++;
    }
    /// <summary>
    /// Shows 3, 2, 1, each for one second with a one second gap, about 5 seconds in all, then
    /// resets the score.
    /// </summary>
    IEnumerator Countdown()
    {
        rules.Uloose = false;
        rules.rematch = false;
        Iwin = false;
        rules.levelEffect.Play();
        rules.LevelSound.Play();
        rules.winmultiplier.text = "3";
        rules.WinMultiplier.SetActive(true);
        yield return new WaitForSeconds(1f);
        rules.WinMultiplier.SetActive(false);
        yield return new WaitForSeconds(1f);
        rules.winmultiplier.text = "2";
        rules.WinMultiplier.SetActive(true);
        yield return new WaitForSeconds(1f);
        rules.WinMultiplier.SetActive(false);
        yield return new WaitForSeconds(1f);
        rules.winmultiplier.text = "1";
        rules.WinMultiplier.SetActive(true);
        yield return new WaitForSeconds(1f);
        rules.WinMultiplier.SetActive(false);
        rules.levelEffect.Stop();
        rules.LevelSound.Stop();
        rules.miniScore  = 0;
        netScore = rules.miniScore;
        score.text = "" + netScore;
        // loss is copied from rules.loss each Update. After a loss the deal is not reset; the
        // Rematch button is shown instead.
        if (loss == false)
        {
            rules.ResetDeal();
        }
        if (loss == true)
        {
            rules.loss = false;
            RematchButton.SetActive(true);
        }
        // For example, text 1 shows the wait prompt and 2 hides both prompts. At 3 both are hidden
        // and text returns to 1, so the next increment gives 2.
        if (text == 1)
        {
            startText.SetActive(false);
            waitText.SetActive(true);
        }
        if (text >= 2)
        {
            startText.SetActive(false);
            waitText.SetActive(false);
        }
        if (text >= 3)
        {
            text = 1;
        }
        // Only entries 1 to 4 are cleared; entry 0 is left unchanged.
        rules.qbool[1] = false;
        rules.qbool[2] = false;
        rules.qbool[3] = false;
        rules.qbool[4] = false;
    }
}
