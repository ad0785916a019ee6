namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This class provides methods to initialize the Mobile Ads SDK. Must be called before
    /// loading ads.
    /// </summary>
    public interface IMobileAdsClient
    {
        #region User methods

        /// <summary>
        /// Initializes the Google mobile ads SDK. This should only be called once, ideally when the
        /// app starts.
        /// </summary>
        void Initialize(string appId);

        /// <summary>
        /// Sets the application's volume level.
        /// </summary>
        void SetApplicationVolume(float volume);

        /// <summary>
        /// Sets whether or not the application audio is muted.
        /// </summary>
        void SetApplicationMuted(bool muted);

        #endregion User methods
    }
}
