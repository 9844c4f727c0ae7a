/*
 * Keeps the name given at construction, and GetShareLink returns an empty string for any path
 * passed.
 */
namespace KuaiPan.Offline
{
    public class OfflineClient
    {
        public string Name = "";

        public OfflineClient(string data)
        {
            Name = data;
        }
        public string GetShareLink(string RemoteFile)
        {
            string ShareLink = "";
            return ShareLink;
        }
    }
}
