namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface for details about a purchase by the user.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets a unique string specifying the purchased product.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution of the purchase, indicating whether the user was allowed to
        /// purchase the item.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
