namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Types of native ads.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// An ad type that is drawn by the developer rather than Google.
        /// </summary>
        CustomTemplate,
    }
}
