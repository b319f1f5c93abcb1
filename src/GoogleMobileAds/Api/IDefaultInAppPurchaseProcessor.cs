namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface for handling an in-app purchase made by a user.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {

        /// <summary>
        /// Processes an in app purchase.
        /// </summary>
        /// <param name="result">The in app purchase result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines if the passed SKU is valid.
        /// </summary>
        /// <param name="sku">The SKU to check.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the android google play public key.
        /// </summary>
        string AndroidPublicKey { get; }
    }
}
