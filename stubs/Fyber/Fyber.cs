// Stand-in for the Fyber SDK (FyberPlugin): a plain ad network with no server. A request makes a
// new ad of its format at once; starting an ad shows it (a log line), then reports it started and
// finished. The callbacks are plain static delegates, so the host can also raise them (no fill).
using System;
using UnityEngine;

namespace FyberPlugin
{
    public enum AdFormat { BANNER, INTERSTITIAL_VIDEO, REWARDED_VIDEO, OFFER_WALL }

    public class Fyber
    {
        internal static string appId;
        string id;

        public static Fyber With(string appId) { return new Fyber { id = appId }; }
        /// <summary>
        /// The token is dropped in this stub; the real SDK keeps it as part of the start settings.
        /// </summary>
        public Fyber WithSecurityToken(string securityToken) { return this; }

        public void Start()
        {
            appId = id;
            Debug.Log("Fyber: started for app " + id);
        }
    }

    public static class FyberCallback
    {
        public static Action<string> NativeError;
        public static Action<Ad> AdAvailable, AdStarted;
        public static Action<AdResult> AdFinished;
        public static Action<AdFormat> AdNotAvailable;
        public static Action<AnalysisError?> AnalysisFailed;
        public static Action<IntegrationReport> AnalysisSucceeded;
        public static Action<BannerAd> BannerAdClicked, BannerAdDidDismissModalView, BannerAdLeftApplication, BannerAdLoaded, BannerAdWillPresentModalView;
        public static Action<BannerAd, string> BannerAdError;
        public static Action<RequestError> RequestFail;
        public static Action<bool> VideoCached;
        public static Action<VirtualCurrencyErrorResponse> VirtualCurrencyError;
        public static Action<VirtualCurrencyResponse> VirtualCurrencySuccess;
    }

    public class Ad
    {
        internal string where = "";
        public AdFormat AdFormat { get; }
        internal Ad(AdFormat format) { AdFormat = format; }

        public void Start()
        {
            Debug.Log("Fyber: showing " + AdFormat + where);
            FyberCallback.AdStarted?.Invoke(this);
            FyberCallback.AdFinished?.Invoke(new AdResult());
        }
    }

    public class BannerAd : Ad
    {
        internal BannerAd() : base(AdFormat.BANNER) { }

        public BannerAd DisplayAtTop()
        {
            where = " at top";
            return this;
        }

        public BannerAd DisplayAtBottom()
        {
            where = " at bottom";
            return this;
        }

        public void Hide() { Debug.Log("Fyber: banner hidden"); }
        public void Destroy() { Debug.Log("Fyber: banner destroyed"); }
    }

    public class AdResult { }
    public struct AnalysisError { }
    public class RequestError { public string Description; }
    public class VirtualCurrencyResponse { }
    public class VirtualCurrencyErrorResponse { public string Code, Message; }

    public class IntegrationReport
    {
        public string AppId;
    }

    public class Requester
    {
        readonly AdFormat format;
        internal Requester(AdFormat format) { this.format = format; }
        public void Request() { FyberCallback.AdAvailable?.Invoke(format == AdFormat.BANNER ? new BannerAd() : new Ad(format)); }
    }

    public class BannerRequester : Requester
    {
        BannerRequester() : base(AdFormat.BANNER) { }
        public static BannerRequester Create() { return new BannerRequester(); }
    }

    public class InterstitialRequester : Requester
    {
        InterstitialRequester() : base(AdFormat.INTERSTITIAL_VIDEO) { }
        public static InterstitialRequester Create() { return new InterstitialRequester(); }
    }

    public class RewardedVideoRequester : Requester
    {
        RewardedVideoRequester() : base(AdFormat.REWARDED_VIDEO) { }
        public static RewardedVideoRequester Create() { return new RewardedVideoRequester(); }
    }

    public class OfferWallRequester : Requester
    {
        OfferWallRequester() : base(AdFormat.OFFER_WALL) { }
        public static OfferWallRequester Create() { return new OfferWallRequester(); }
    }

    public static class FyberLogger
    {
        public static void EnableLogging(bool shouldLog) { Debug.Log("Fyber: logging " + (shouldLog ? "on" : "off")); }
    }

    public static class IntegrationAnalyzer
    {
        public static void ShowTestSuite() { Debug.Log("Fyber: test suite shown"); }
        /// <summary>
        /// Analysis always succeeds here and reports the last started app id; the real analyzer
        /// inspects the integration and can raise AnalysisFailed instead.
        /// </summary>
        public static void Analyze() { FyberCallback.AnalysisSucceeded?.Invoke(new IntegrationReport { AppId = Fyber.appId }); }
    }
}
