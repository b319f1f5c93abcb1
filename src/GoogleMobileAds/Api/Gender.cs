/*
 * Gender values with fixed numbers; Unknown is zero, the default.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender.
    /// </summary>
    public enum Gender
    {
        Unknown = 0,
        Male = 1,
        Female = 2,
    }
}
