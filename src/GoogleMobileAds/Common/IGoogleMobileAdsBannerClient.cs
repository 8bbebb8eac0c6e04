using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {

    /// <summary>
    /// <c>IGoogleMobileAdsBannerClient</c> is the interface that defines the native
    /// method signatures available on a BannerView.
    /// </summary>
    interface IGoogleMobileAdsBannerClient {
        /// <summary>
        /// The other methods take no banner argument, so each client handles a single banner.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        void LoadAd(AdRequest request);
        void ShowBannerView();
        void HideBannerView();
        void DestroyBannerView();
    }
} // namespace GoogleMobileAds.Common
