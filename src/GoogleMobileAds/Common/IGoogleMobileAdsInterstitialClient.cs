using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {

    /// <summary>
    /// <c>IGoogleMobileAdsInterstitialClient</c> is the interface that defines the
    /// native method signatures available on an InterstitialAd.
    /// </summary>
    interface IGoogleMobileAdsInterstitialClient {
        /// <summary>
        /// IsLoaded can be checked before ShowInterstitial. No method takes an ad argument, so one
        /// client holds one interstitial.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);
        void LoadAd(AdRequest request);
        bool IsLoaded();
        void ShowInterstitial();
        void DestroyInterstitial();
    }
} // namespace GoogleMobileAds.Common
