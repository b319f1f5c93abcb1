namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Where to place the ad when it is first shown.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Values run 0 to 5 in declared order; reordering changes them.
        /// </summary>
        Top = 0,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }
}
