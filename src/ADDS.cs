/*
 * Routes ad and analytics calls through one switch: while isOnTesting is set, every method here
 * returns without showing an ad or sending a progression event. Reward and Inter each try one ad
 * type and fall back to the other. Both ignore the ad's result, and GameManager reaches them
 * through the static instance.
 */
using UnityEngine;

public class ADDS : MonoBehaviour
{
    public static ADDS instance;

    public bool isOnTesting;


    // Use this for initialization
    void Awake()
    {
        // Only the first copy to wake becomes the shared instance; later copies stay alive but are
        // not reachable through it.
        if (instance == null)
        {
            instance = this;
        }
    }
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    public void Reward()
    {
        if (!isOnTesting)
        {
            // Prefers a rewarded video and falls back to an interstitial; the empty callback means
            // nothing is granted whatever the outcome.
            if (AdsManager.Instance.IsAdAvailable(AdsManager.AdType.REWARDED_VIDEO))
            {
                AdsManager.Instance.ShowAd(AdsManager.AdType.REWARDED_VIDEO, delegate (bool result) { });

            }

            else if (AdsManager.Instance.IsAdAvailable(AdsManager.AdType.INTERSTATIAL))
            {
                AdsManager.Instance.ShowAd(AdsManager.AdType.INTERSTATIAL, delegate (bool result) { });
            }
        }

    }

    public void Inter()
    {
        if (!isOnTesting)
        {
            if (AdsManager.Instance.IsAdAvailable(AdsManager.AdType.INTERSTATIAL))
            {
                AdsManager.Instance.ShowAd(AdsManager.AdType.INTERSTATIAL, delegate (bool result) { });
            }

            else if (AdsManager.Instance.IsAdAvailable(AdsManager.AdType.REWARDED_VIDEO))
            {
                AdsManager.Instance.ShowAd(AdsManager.AdType.REWARDED_VIDEO, delegate (bool result) { });
            }


        }
    }

    public void GAFail()
    {
        if (!isOnTesting)
        {
            // Sends an empty second field and the current level number as the third.
            GAManager.Instance.ProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Fail, "", DataCentre.CurrentLevel.ToString());
        }
    }

    public void GALevel()
    {
        if (!isOnTesting)
        {
            GAManager.Instance.ProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Start, "", DataCentre.CurrentLevel.ToString());
        }
    }

}
