namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using System;

    /// <summary>
    /// Interface for the AdLoaderClient. This client will be
    /// responsible for loading custom native ads.
    /// </summary>
    public interface IAdLoaderClient
    {
        /// <summary>
        /// Loads an ad.
        /// </summary>
        /// <param name="request">Request containing targeting information.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// OnAdLoaded event that is fired when a native ad has been loaded.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// OnAdFailedToLoad event that is fired when a native ad has failed to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
    }
}
