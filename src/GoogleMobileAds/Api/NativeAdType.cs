namespace GoogleMobileAds.Api
{
    /// <summary>
    /// List of supported natively rendered ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// As the only member, this is also the default value 0.
        /// </summary>
        CustomTemplate
    }
}
