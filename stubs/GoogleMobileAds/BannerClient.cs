// Stand-in for the ad network, not the network itself: it shows no ad, keeps the one banner's state and
// prints each call.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
    class BannerClient : IGoogleMobileAdsBannerClient {
        private string adUnitId;
        private AdSize adSize;
        private AdPosition position;
        private bool adRequested;
        private bool shown;
        private bool destroyed;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) {
            this.adUnitId = adUnitId;
            this.adSize = adSize;
            this.position = position;
            Print("created");
        }

        /// <summary>
        /// The request is ignored here; the plugin's real client hands it to the native ads SDK to
        /// fetch an ad.
        /// </summary>
        public void LoadAd(AdRequest request) {
            adRequested = true;
            Print("ad requested");
        }

        public void ShowBannerView() {
            shown = true;
            Print("shown");
        }

        public void HideBannerView() {
            shown = false;
            Print("hidden");
        }

        public void DestroyBannerView() {
            destroyed = true;
            Print("destroyed");
        }

        private void Print(string call) {
            Console.WriteLine("banner " + call + ": " + adUnitId + " " + adSize.Width + "x" + adSize.Height + " " + position
                + (adRequested ? ", ad requested" : "") + (shown ? ", shown" : "") + (destroyed ? ", destroyed" : ""));
        }
    }
} // namespace GoogleMobileAds.Common
