using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Being internal, it is reachable only from this assembly.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creates a BannerView.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Displays a BannerView.
        void ShowBannerView();

        // Hides a BannerView.
        void HideBannerView();

        // Destroys a BannerView.
        void DestroyBannerView();
    }
}
