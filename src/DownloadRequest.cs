/// <summary>
/// One asset to download: its key, URL, tags and size in bytes.
/// </summary>
public class DownloadRequest
{
    const char TAG_DELIMITER = ',';

    public string assetKey;
    public string downloadURL;
    public string[] tags;
    public long downloadSize;

    /// <summary>
    /// The tag list is split at commas; a size that doesn't parse is 0.
    /// </summary>
    public DownloadRequest(string assetKey, string downloadURL, string tagList, string downloadSizeString)
    {
        this.assetKey = assetKey;
        this.downloadURL = downloadURL;
        tags = tagList.Split(new char[] { TAG_DELIMITER }, System.StringSplitOptions.RemoveEmptyEntries);
        long.TryParse(downloadSizeString, out downloadSize);
    }
}
