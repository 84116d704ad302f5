/*
 * Keeps at most one ready Fyber ad for each format (banner, interstitial, rewarded video, offer
 * wall) and exposes them to the game through one persistent instance. Start initialises the SDK
 * and schedules RequestAd, which requests every format whose slot is empty. The OnAdAvailable
 * callback fills a slot and OnAdNotAvailable empties it. ShowAd starts a stored ad and keeps the
 * caller's callback; OnAdStarted later invokes that callback with true and clears the slot, so the
 * next RequestAd tick fetches a replacement. IsAdAvailable and the banner methods read the same
 * slots, and losing connectivity clears all of them.
 */
using UnityEngine;
using UnityEngine.Events;
using FyberPlugin;
using System;

/// <summary>
/// Through Singleton, the first AdsManager to wake becomes AdsManager.Instance and survives scene
/// loads, and any later copy destroys its own GameObject in Awake.
/// </summary>
public class AdsManager : Singleton<AdsManager>
{
    #region Data
    [Header("Fyber Details")]

    [SerializeField]
    public string AppID_Android;

    [SerializeField]
    // add your android security token here
    public string SecurityToken_Android;

	[SerializeField]
    // add your iOS app id  here
    public string AppID_IOS;

    [SerializeField]
    // add your IOS security token here
    public string SecurityToken_IOS;

    [SerializeField]
    // set to false for production builds, if true it will enable logging
    public bool Testing = false;

    /// <summary>
    /// Set in Start from the Android fields and passed to Fyber.With together with SecurityToken.
    /// </summary>
    private string AppID;

    private string SecurityToken;

    /// <summary>
    /// Each of the four ad fields holds the last ad reported available for its format, or null when
    /// none is ready. Null is what makes RequestAd ask again and IsAdAvailable return false.
    /// </summary>
    private Ad interstitialAd = null;

    private Ad RewardedVideo = null;

    private Ad OfferWall = null;

    private BannerAd Banner = null;

    /// <summary>
    /// Holds the callback from the latest ShowAd call. Only one is held, so a second ShowAd made
    /// before the first ad starts replaces it.
    /// </summary>
    private UnityAction<bool> _ResultCallBack = null;

    [Tooltip("Try To Refetch Ad Every X Seconds if No Ad is Available")]
    public int RefreshDelay = 3;
    #endregion

    // register your callbacks in onEnable
    void OnEnable()
    {
        // Every handler added here is removed in OnDisable with the same list. Keep the two lists
        // in step when adding a callback, so a disabled manager is not left subscribed to the SDK
        // events.
        FyberCallback.NativeError += OnNativeError;
        FyberCallback.AdAvailable += OnAdAvailable;
        FyberCallback.AdFinished += OnAdFinished;
        FyberCallback.AdNotAvailable += OnAdNotAvailable;
        FyberCallback.AdStarted += OnAdStarted;
        FyberCallback.AnalysisFailed += OnAnalysisFailed;
        FyberCallback.AnalysisSucceeded += OnAnalysisSuccess;
        FyberCallback.BannerAdClicked += OnBannerAdClicked;
        FyberCallback.BannerAdDidDismissModalView += OnBannerDidDismessedView;
        FyberCallback.BannerAdError += OnBannerError;
        FyberCallback.BannerAdLeftApplication += OnBannerLeftApp;
        FyberCallback.BannerAdLoaded += OnBannerAdLoaded;
        FyberCallback.BannerAdWillPresentModalView += OnBannerAdWillPresentModalView;
        FyberCallback.RequestFail += OnRequestFailed;
        FyberCallback.VideoCached += OnVideoCached;
        FyberCallback.VirtualCurrencyError += OnVirtualCurrentError;
        FyberCallback.VirtualCurrencySuccess += OnVirtualCurrencySuccess;
    }

    // unregister your callbacks in onDisable
    void OnDisable()
    {
        FyberCallback.NativeError -= OnNativeError;
        FyberCallback.AdAvailable -= OnAdAvailable;
        FyberCallback.AdFinished -= OnAdFinished;
        FyberCallback.AdNotAvailable -= OnAdNotAvailable;
        FyberCallback.AdStarted -= OnAdStarted;
        FyberCallback.AnalysisFailed -= OnAnalysisFailed;
        FyberCallback.AnalysisSucceeded -= OnAnalysisSuccess;
        FyberCallback.BannerAdClicked -= OnBannerAdClicked;
        FyberCallback.BannerAdDidDismissModalView -= OnBannerDidDismessedView;
        FyberCallback.BannerAdError -= OnBannerError;
        FyberCallback.BannerAdLeftApplication -= OnBannerLeftApp;
        FyberCallback.BannerAdLoaded -= OnBannerAdLoaded;
        FyberCallback.BannerAdWillPresentModalView -= OnBannerAdWillPresentModalView;
        FyberCallback.RequestFail -= OnRequestFailed;
        FyberCallback.VideoCached -= OnVideoCached;
        FyberCallback.VirtualCurrencyError -= OnVirtualCurrentError;
        FyberCallback.VirtualCurrencySuccess -= OnVirtualCurrencySuccess;
    }

	void Start ()
    {
	    AppID = AppID_Android;
        SecurityToken = SecurityToken_Android;

        // The SDK is started before Init runs and before any request is scheduled.
        Fyber.With ( AppID )
            .WithSecurityToken ( SecurityToken )
            .Start ();

        Init ();
        // The first RequestAd runs 7 seconds after Start and then every RefreshDelay seconds. With
        // the default of 3 that gives calls at 7, 10, 13 s and so on. RefreshDelay is read only
        // here, so changing it later does not change the rate.
        InvokeRepeating ( "RequestAd" , 7f , RefreshDelay );

	}

    /// <summary>
    /// Empties every slot so the first RequestAd asks for all four formats. With Testing on, it
    /// also turns on SDK logging and runs the integration analyzer, whose result arrives in
    /// OnAnalysisSuccess or OnAnalysisFailed.
    /// </summary>
    void Init()
    {
        Banner = null;
        interstitialAd = RewardedVideo = OfferWall = null;

        if (Testing)
        {
            FyberLogger.EnableLogging ( true );
            FyberPlugin.IntegrationAnalyzer.ShowTestSuite ();
            FyberPlugin.IntegrationAnalyzer.Analyze ();
        }
    }

    #region RequestAd
    /// <summary>
    /// Requests only the formats whose slot is empty, so an ad that is already ready is kept rather
    /// than replaced. Answers arrive asynchronously through OnAdAvailable or OnAdNotAvailable.
    /// </summary>
    void RequestAd()
    {
        // With no network reachability nothing is requested and every slot is cleared. Until a
        // later tick finds the network again and ads arrive, IsAdAvailable reports false and
        // ShowAd answers false.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {

            Debug.Log ( "AdsManager : Requesting For Ad ........ " );

            if (Banner == null)
                BannerRequester.Create ().Request ();

            if (interstitialAd == null)
                InterstitialRequester.Create ().Request ();

            if (RewardedVideo == null)
                RewardedVideoRequester.Create ().Request ();

            if (OfferWall == null)
                OfferWallRequester.Create ().Request ();
        }
        else
        {
            OfferWall = null;
            Banner = null;
            interstitialAd = null;
            RewardedVideo = null;
        }
    }
    #endregion

    /// <summary>
    /// INTERSTATIAL corresponds to the SDK's INTERSTITIAL_VIDEO format in the callbacks. ShowAd has
    /// no branch for BANNER; banners go through ShowBanner, HideBanner and DestroyBanner.
    /// </summary>
    public enum AdType
    {
        INTERSTATIAL,
        OFFER_WALL,
        REWARDED_VIDEO,
        BANNER
    }

    #region API
    /// <summary>
    /// Show Ad Of Type InterAd,RewardedVideo or OfferWall
    /// </summary>
    /// <param name="type">Type.</param>
    /// <param name="_callBack">Call back.</param>
    public void ShowAd(AdType type,UnityAction<bool> _callBack)
    {
        // The callback is stored before the checks so OnAdStarted can report success later. When
        // the slot is empty, the same callback is invoked at once with false.
        _ResultCallBack = _callBack;

        if (type == AdType.INTERSTATIAL)
        {
            // Start only launches the ad. The true result comes afterwards from OnAdStarted, not
            // from this call.
            if (interstitialAd != null)
                interstitialAd.Start ();
            else
                _ResultCallBack ( false );
        }

        if (type == AdType.REWARDED_VIDEO)
        {
            if (RewardedVideo != null)
                RewardedVideo.Start ();
            else
                _ResultCallBack ( false );
        }

        if (type == AdType.OFFER_WALL)
        {
            if (OfferWall != null)
                OfferWall.Start ();
            else
                _ResultCallBack ( false );
        }
    }

    /// <summary>
    /// top selects DisplayAtTop, otherwise DisplayAtBottom. With no banner loaded the call does
    /// nothing and reports nothing.
    /// </summary>
    public void ShowBanner(bool top)
    {
        if (top)
        {
            if(Banner != null)
                Banner.DisplayAtTop ().Start ();
        }
        else
        {
            if (Banner != null)
                Banner.DisplayAtBottom ().Start ();
        }
    }

    /// <summary>
    /// Hides the banner but keeps it in its slot, so RequestAd does not fetch another and
    /// ShowBanner can show it again.
    /// </summary>
    public void HideBanner()
    {
        if (Banner != null)
            Banner.Hide ();
    }

    /// <summary>
    /// Clearing the slot after Destroy makes the next RequestAd tick request a fresh banner.
    /// </summary>
    public void DestroyBanner()
    {
        if (Banner != null)
        {
            Banner.Destroy ();
            Banner = null;
        }
    }

    /// <summary>
    /// Reports only whether the slot for type is filled. Values outside the four enum members fall
    /// through to false.
    /// </summary>
    public bool IsAdAvailable(AdType type)
    {
        if (type == AdType.INTERSTATIAL)
        {
            if (interstitialAd != null)
                return true;
            else
                return false;
        }

        if (type == AdType.REWARDED_VIDEO)
        {
            if (RewardedVideo != null)
                return true;
            else
                return false;
        }

        if (type == AdType.OFFER_WALL)
        {
            if (OfferWall != null)
                return true;
            else
                return false;
        }

        if (type == AdType.BANNER)
        {
            if (Banner != null)
                return true;
            else
                return false;
        }

        return false;
    }
    #endregion
    #region Fyber Callbacks
    //--------------------------------Call backs----------------------------
    private void OnNativeError(string error)
    {
        Debug.Log ( "AdsManager : Native Error " + error );
    }

    /// <summary>
    /// Fills the slot for the reported format and replaces any ad already there. For BANNER, the
    /// as-cast yields null if the ad is not a BannerAd, which leaves the slot empty. Other formats
    /// are ignored.
    /// </summary>
    private void OnAdAvailable( Ad ad )
    {
        switch (ad.AdFormat)
        {
            case AdFormat.BANNER:
                Banner = ad as BannerAd; break;
            case AdFormat.INTERSTITIAL_VIDEO:
                interstitialAd = ad; break;
            case AdFormat.REWARDED_VIDEO:
                RewardedVideo = ad; break;
            case AdFormat.OFFER_WALL:
                OfferWall = ad; break;
            default:
                break;
        }

    }

    private void OnAdFinished( AdResult ad )
    {

    }

    /// <summary>
    /// Empties the matching slot so the next RequestAd tick asks for that format again.
    /// </summary>
    private void OnAdNotAvailable( AdFormat ad )
    {
        switch (ad)
        {
            case AdFormat.BANNER:
                Banner = null; break;
            case AdFormat.INTERSTITIAL_VIDEO:
                interstitialAd = null; break;
            case AdFormat.REWARDED_VIDEO:
                RewardedVideo = null; break;
            case AdFormat.OFFER_WALL:
                OfferWall = null; break;
            default:
                break;
        }
    }

    /// <summary>
    /// Completes a ShowAd call: it reports true, drops the callback so it cannot fire twice, and
    /// empties the slot so RequestAd fetches a replacement. Banners are not handled here, so a
    /// started banner stays in its slot.
    /// </summary>
    private void OnAdStarted( Ad ad )
    {
        switch (ad.AdFormat)
        {
            case AdFormat.INTERSTITIAL_VIDEO:
                _ResultCallBack ( true );
                _ResultCallBack = null;
                interstitialAd = null;
                break;

            case AdFormat.REWARDED_VIDEO:
                _ResultCallBack ( true );
                _ResultCallBack = null;
                RewardedVideo = null;
                break;

            case AdFormat.OFFER_WALL:
                _ResultCallBack ( true );
                _ResultCallBack = null;
                OfferWall = null;
                break;

            default:
                break;
        }
    }

    private void OnAnalysisFailed( AnalysisError? error )
    {
        Debug.Log ( "AdsManager : Analysis Error " + error.Value.ToString () );
    }

    private void OnAnalysisSuccess( IntegrationReport report )
    {
        Debug.Log ( "AdsManager : Analysis Success " + report.AppId );
    }

    private void OnBannerAdClicked( BannerAd ad )
    {
        Debug.Log ( "AdsManager : Banner Clicked " );
    }

    private void OnBannerDidDismessedView( BannerAd ad )
    {
        Debug.Log ( "AdsManager : Banner Did Dismissed View " );
    }

    private void OnBannerAdLoaded( BannerAd ad )
    {
        Debug.Log ( "AdsManager : Banner Ad Loaded " );
    }

    private void OnBannerLeftApp( BannerAd ad )
    {
        Debug.Log ( "AdsManager : Banner Clicked " );
    }

    private void OnBannerError( BannerAd ad , string error )
    {
        Debug.Log ( "AdsManager : Banner Error : " + error );
    }

    private void OnBannerAdWillPresentModalView( BannerAd ad )
    {
        Debug.Log ( "AdsManager :Banner Ad Will Present Modal View " );
    }

    private void OnRequestFailed( RequestError error )
    {
        Debug.Log ( "AdsManager : Request Error : " + error.Description );
    }

    private void OnVideoCached( bool cached )
    {
        Debug.Log ( "AdsManager Video Chaced " + cached );
    }

    private void OnVirtualCurrentError( VirtualCurrencyErrorResponse error )
    {
        Debug.Log ( "AdsManager : Virtual Currency Error Code : " + error.Code + " Error Msg : " + error.Message );
    }

    private void OnVirtualCurrencySuccess( VirtualCurrencyResponse respose )
    {
        Debug.Log ( "AdsManager : Virtual Currency Success " );
    }
    #endregion
  }
