namespace Lv.ChunkedDownload.Core
{
    /// <summary>
    /// Downloads a job's files in segments.
    /// </summary>
    public class DownloadManager
    {
    }
}
