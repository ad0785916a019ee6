using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // This interface represents a Custom Native Template ad.
    public interface ICustomNativeTemplateClient
    {
        // Returns the template id.
        string GetTemplateId();

        // Gets the image byte array for the given image asset name.
        byte[] GetImageByteArray(string key);

        // Returns the available asset names of all different types of assets.
        List<string> GetAvailableAssetNames();

        // Gets the string value for the given text asset name.
        string GetText(string key);

        // Performs a click for the given asset name for programmatic clicks.
        void PerformClick(string assetName);

        // Records an impression.
        void RecordImpression();
    }
}
