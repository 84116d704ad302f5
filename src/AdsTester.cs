/*
 * Test panel that drives AdsManager through its public methods. Each button handler calls ShowAd
 * or a banner method, AdShown logs the reported result, and FixedUpdate enables each button only
 * while the matching ad slot is filled.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class AdsTester : MonoBehaviour {

    public AdsManager manager;
    [SerializeField]
    public Button Inter;
    [SerializeField]
    public Button Reward;
    [SerializeField]
    public Button Offer;
    [SerializeField]
    public Button BannerTopShow;
    [SerializeField]
    public Button BannerBottomShow;
    [SerializeField]
    public Button BannerHide;

    public void ShowInter()
    {
        manager.ShowAd ( AdsManager.AdType.INTERSTATIAL , AdShown );
    }

    public void ShowRewardedVideo()
    {
        manager.ShowAd ( AdsManager.AdType.REWARDED_VIDEO , AdShown );
    }

    public void ShowOfferWall()
    {
        manager.ShowAd ( AdsManager.AdType.OFFER_WALL , AdShown );
    }

    public void ShowBannerTop()
    {
        manager.ShowBanner ( true );
    }

    public void ShowBannerBottom()
    {
        manager.ShowBanner ( false );
    }

    /// <summary>
    /// Destroys the banner rather than hiding it, so the manager requests a new one on its next
    /// poll.
    /// </summary>
    public void HideBanner()
    {
        manager.DestroyBanner ();
    }

    void AdShown(bool result)
    {
        Debug.Log ( "Ad Shown " + result );
    }

    /// <summary>
    /// Polls availability every physics step. The three banner buttons all follow the BANNER slot,
    /// so after HideBanner they stay disabled until a new banner arrives.
    /// </summary>
    public void FixedUpdate()
    {
        Inter.interactable = manager.IsAdAvailable ( AdsManager.AdType.INTERSTATIAL );
        Reward.interactable  = manager.IsAdAvailable ( AdsManager.AdType.REWARDED_VIDEO );
        Offer.interactable  = manager.IsAdAvailable ( AdsManager.AdType.OFFER_WALL );
        BannerTopShow.interactable = manager.IsAdAvailable ( AdsManager.AdType.BANNER );
        BannerBottomShow.interactable = manager.IsAdAvailable ( AdsManager.AdType.BANNER );
        BannerHide.interactable = manager.IsAdAvailable ( AdsManager.AdType.BANNER );
    }
}
