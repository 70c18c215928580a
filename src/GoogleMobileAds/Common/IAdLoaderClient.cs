using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform-side loader contract; load failures and loaded custom native template ads are
    /// reported through the two events.
    /// </summary>
    public interface IAdLoaderClient
    {
        // Called when an ad load failed.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Called when a CustomNativeTemplate ad is loaded.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Initiates a request to load an ad.
        void LoadAd(AdRequest request);
    }
}
