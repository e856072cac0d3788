namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender of the app user.
    /// </summary>
    public enum Gender { Unknown, Male, Female }
}
