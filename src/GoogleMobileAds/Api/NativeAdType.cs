namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native ad format type.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// CUSTOM template native ad type.
        /// </summary>
        CustomTemplate
    }
}
