namespace GoogleMobileAds.Common
{
    // Interface for a client to interact with the MobileAds API.
    public interface IMobileAdsClient
    {
        // Initializes the Google mobile ads native library.
        void Initialize(string appId);

        // Sets the volume level for all app audio.
        void SetApplicationVolume(float volume);

        // Sets whether the app should be muted.
        void SetApplicationMuted(bool muted);

        // Sets whether the app will pause when entering the background, on iOS
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
