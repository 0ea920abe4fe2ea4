using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    // An CustomNativeTemplateClient interface that an external SDK can use to expose customized native ads (Unified ads)
    // that the app can use to construct the Unified ad view.
    public interface ICustomNativeTemplateClient
    {
        // Return the ID of the Native Ad.
        string GetTemplateId();

        // Retrieves an image resource by asset name and returns a byte array representing the image.
        byte[] GetImageByteArray(string key);

        // Get all the string assets that correspond to a Native Ad.
        List<string> GetAvailableAssetNames();

        // Retrieves string data for the Native Ad by CustomNativeAsset String ID.
        // See also CustomNativeEventArgs for CustomNativeAsset definition.
        String GetText(string key);

        // Taps the Native Ad Template.
        void PerformClick(string assetName);

        // Records an impression to the Native Ad.
        void RecordImpression();
    }
}
