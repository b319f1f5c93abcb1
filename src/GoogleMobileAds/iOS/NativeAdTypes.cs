namespace GoogleMobileAds.iOS
{
    /// <summary>
    /// C struct native ad types.
    /// </summary>
    public struct NativeAdTypes
    {
        /// <summary>
        /// Ad type for Custom Template ads.
        /// </summary>
        public bool CustomTemplateAd;

        /// <summary>
        /// Ad type for App Install Ads.
        /// </summary>
        public bool AppInstallAd;

        /// <summary>
        /// Ad type for Content Ads.
        /// </summary>
        public bool ContentAd;

    }
}
