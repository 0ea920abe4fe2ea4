using System;

namespace GoogleMobileAds.Common
{
    // A AdLoaderClient interface that an external SDK can use to enable a AdLoader object to request ads.
    public interface IAdLoaderClient
    {
        // The OnCustomNativeTemplateAdLoaded event is fired to get the native ad from the request call.
        event EventHandler<GoogleMobileAds.Api.CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // The OnAdFailedToLoad event is fired if there is an error loading an ad.
        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Makes an http request for a native ad.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);
    }
}
