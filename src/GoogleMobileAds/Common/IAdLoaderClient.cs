using System;

namespace GoogleMobileAds.Common
{
    // This interface represents a client that can load different kinds of ads.
    public interface IAdLoaderClient
    {
        // Raised when an ad is loaded.
        event EventHandler<GoogleMobileAds.Api.CustomNativeEventArgs>
            OnCustomNativeTemplateAdLoaded;

        // Raised when an ad failed to load.
        event EventHandler<Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Load an ad with the given ad request.
        void LoadAd(Api.AdRequest request);
    }
}
