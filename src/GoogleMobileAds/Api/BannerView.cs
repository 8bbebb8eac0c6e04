using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api {
    /// <summary>
    /// A banner ad. Each call goes through the banner client, which talks to the ad network.
    /// </summary>
    public class BannerView {
        private IGoogleMobileAdsBannerClient client;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
            client = new BannerClient();
            client.CreateBannerView(adUnitId, adSize, position);
        }

        public void LoadAd(AdRequest request) {
            client.LoadAd(request);
        }

        public void Destroy() {
            client.DestroyBannerView();
        }
    }
} // namespace GoogleMobileAds.Api
