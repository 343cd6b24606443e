/*
 * On start, shows an interstitial ad and, when the stored score is at least 5, reports it to the
 * leaderboard.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using static leader;

public class youLoseAds : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Tries AdMob, then AppLovin, and falls back to Unity Ads when neither has an interstitial
        // loaded.
        if (admob.Admob.Instance().isInterstitialReady())
        admob.Admob.Instance().showInterstitial();
        else if (AppLovin.HasPreloadedInterstitial())
            AppLovin.ShowInterstitial();
        else 
            Advertisement.Show();
        
        float bestScore  = PlayerPrefs.GetFloat("Score");
        Debug.Log(bestScore);
        if (bestScore >= 5)
        {
            // The cast truncates, so a score of 7.9 is reported as 7.
            Social.ReportScore((long)bestScore, leaderboard_top_score, (bool success) => {
                // handle success or failure
            });
        }

    }

    // Update is called once per frame
    void Update()
    {

    }

 
}
