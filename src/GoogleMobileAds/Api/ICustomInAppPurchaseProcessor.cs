namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface for handling an in-app purchase made by a user.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the specified in-app purchase.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
