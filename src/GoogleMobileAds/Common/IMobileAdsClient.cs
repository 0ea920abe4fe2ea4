namespace GoogleMobileAds.Common
{
    // An SDK uses this interface to to control the global settings in the AdMob SDK.
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Takes the AdMob app ID; the other three members adjust app-wide settings.
        /// </summary>
        void Initialize(string appId);
        void SetApplicationVolume(float volume);
        void SetApplicationMuted(bool muted);
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
