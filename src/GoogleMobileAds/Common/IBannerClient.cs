namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Internal, so only this assembly can implement or call it. Only the implementing class can
    /// raise these events; other code can only add or remove handlers.
    /// </summary>
    internal interface IBannerClient
    {
        // Events to involke when banner is loaded, failed to load, containing ad clicked, and
        // leaving the application.
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner view.
        void CreateBannerView(
            string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Shows the banner on the screen.
        void ShowBannerView();

        // Hides the banner from the screen.
        void HideBannerView();

        // Destroys the banner, removing it from the UI.
        void DestroyBannerView();
    }
}
