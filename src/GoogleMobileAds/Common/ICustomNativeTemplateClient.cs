namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// Internal, so only this assembly sees it. Image assets come back as raw bytes rather than
    /// textures, so callers must decode them before display, for example with Texture2D.LoadImage.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets the template id for this ad.
        /// </summary>
        /// <returns>The template identifier.</returns>
        string GetTemplateId();

        /// <summary>
        /// Gets the image of the asset in the form of a byte array.
        /// </summary>
        /// <returns>The image byte array.</returns>
        /// <param name="key">The asset name.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets all available assets in the ad.
        /// </summary>
        /// <returns>The available asset names as a <see cref="List<string>"/>.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Gets the text that is represented by the key.
        /// </summary>
        /// <returns>The text in string form.</returns>
        /// <param name="key">The asset name.</param>
        string GetText(string key);

        /// <summary>
        /// Performs a click on the specified asset.
        /// </summary>
        /// <param name="assetName">The asset name.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Records the impression with the backend.
        /// </summary>
        void RecordImpression();
    }
}
