using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The level's ball. Its Start puts up the banner ad, which menuButton destroys on the way back to
/// the menu.
/// </summary>
public class ballAction : MonoBehaviour {

    public static BannerView bannerView;

    void Start () {
        // Google's test banner unit.
        bannerView = new BannerView("ca-app-pub-3940256099942544/6300978111", AdSize.Banner, AdPosition.Bottom);
        bannerView.LoadAd(new AdRequest());
    }
}
