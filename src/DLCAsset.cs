using UnityEngine;
using LitJson;

public class DLCAsset : DownloadRequest
{
    const char ASSET_TAG_DELIMITER = ',';
    public AssetType assetType = AssetType.TEXT;
    
    public DLCAsset(string assetKey, string downloadURL, string tagList, string assetTypeString, string downloadSizeString) : base(assetKey, downloadURL, tagList, downloadSizeString)
    {
        // TEXT is passed as the fallback for AsEnumValue, matching the field initializer.
        assetType = assetTypeString.AsEnumValue(AssetType.TEXT);
    }
}
