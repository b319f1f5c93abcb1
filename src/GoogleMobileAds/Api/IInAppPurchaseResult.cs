namespace GoogleMobileAds.Api
{

    /// <summary>
    /// Interface for details about an in app purchase by the user.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets a unique string specifying the purchased product. 
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution of the purchase and finishes the in app purchase in the ad.
        /// </summary>
        void FinishPurchase();
    }
}
