using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Polls the static on flag and shows the ad chosen by the static Num; other scripts request an ad
/// by setting both.
/// </summary>
public class UnityAdsExample : MonoBehaviour
{

    public static bool on = false;

    /// <summary>
    /// Makes sure each request shows only one ad even though Update keeps seeing on set; cleared
    /// again when no ad was ready, so the request is tried next frame.
    /// </summary>
    private bool Get_on;

    public static int Num;

    void Start()
    {
        on = false;
        Get_on = false;
    }

    void Update()
    {
        if (on)
        {
            if(!Get_on)
            {
                Get_on = true;
                ShowRewardedAd(Num);
            }        
        }
    }

    void OnGui()
    {
        
    }

    public void ShowRewardedAd(int Num)
    {
        switch (Num)
        {
            case 0:
            // If no ad is ready nothing is shown and no callback comes, so on stays set and Get_on
            // is cleared: the request stays pending and Update tries again next frame.
            if (Advertisement.IsReady("video"))
            {
                var options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show("video", options);
                // Pauses play while the ad runs; HandleShowResult resumes it.
                Game.Game_stop = true;
            }
            else
            {
                Get_on = false;
            }
            break;

            case 1:
            if (Advertisement.IsReady("rewardedVideo"))
            {
                var options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show("rewardedVideo", options);
                Game.Game_stop = true;
            }
            else
            {
                Get_on = false;
            }
            break;
        }
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                {
                    Debug.Log("The ad was successfully shown.");
                    // Only Num 1 grants a reward, and only for a finished ad.
                    switch (Num)
                    {
                        case 0:
                            break;

                        case 1:
                            Game.GetVideoReWard();
                            Debug.Log("获得视频奖励");
                            break;
                    }
                    break;
                }
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
        // Every result clears the request flags and unpauses, so a new ad can be requested.
        Get_on = false;
        on = false;
        Game.Game_stop = false;
    }
}
