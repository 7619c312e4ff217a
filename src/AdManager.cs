/*
 * Shows a rewarded video ad on request and pays tokens for a finished view. ShowAd1 hides two
 * SceneController panels and raises adInt. The next Update consumes that request and shows the
 * rewarded placement with HandleShowResult as its finish callback, which adds 4 to the hard token
 * score and refreshes the token and ticket labels.
 */
using UnityEngine;
using UnityEngine.Monetization; //For Advert

public class AdManager : MonoBehaviour
{
    private SceneController tsc;
    private Rules rules;
    public int adInt;

    string store_id = "YOUR_GAME_ID";
    string video_ad = "video";
    string rewarded_video_ad = "rewardedVideo";

    // Start is called before the first frame update
    private void Start()
    {
        tsc = FindObjectOfType<SceneController>();
        rules = FindObjectOfType<Rules>();
        // The second argument turns test mode off.
        Monetization.Initialize(store_id, false);
    }
    private void Update()
    {
        if (adInt >= 1)
        {
            // Cleared before the readiness test, so a request made while no ad is ready is dropped
            // rather than retried.
            adInt = 0;
            if (Monetization.IsReady(rewarded_video_ad))
            {
                ShowAdCallbacks options = new ShowAdCallbacks();
                options.finishCallback = HandleShowResult;
                ShowAdPlacementContent ad = null;
                ad = Monetization.GetPlacementContent(rewarded_video_ad) as ShowAdPlacementContent;
                
                if (ad != null)
                {
                    ad.Show(options);
                }
            }
        }
    }
    public void ShowAd1()
    {
        adInt += 1;
        tsc.playerStatsPanel.SetActive(false);
        tsc.retrieveUserButton.SetActive(false);
    }
    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {//Award with tokens
            print("Reward");
            tsc.hardtokenScore = tsc.hardtokenScore + 4;
            tsc.tokens2.text = "" + tsc.hardtokenScore;
            tsc.tickets3.text = "" + tsc.hardticketScore;
        }
        if (result == ShowResult.Skipped)
        {
            print("Skipped");
        }
        if (result == ShowResult.Failed)
        {
            print("Failed");
        }
    }
}
