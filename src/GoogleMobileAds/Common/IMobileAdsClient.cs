using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform-side setup, given the app id before ads are loaded.
    /// </summary>
    public interface IMobileAdsClient
    {
        // Used to perform initialization before loading ads.
        void Initialize(string appId);
    }
}
