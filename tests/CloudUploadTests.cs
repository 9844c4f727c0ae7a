using System.Collections.Generic;
using System.IO;
using System.Net;
using CloudModels;
using CloudUpload;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Uploads to the cloud disks of a posting module's accounts, against the services' stand-in
    /// (stubs/Web) that tests/run.sh names in http_proxy and https_proxy.
    /// </summary>
    public class CloudUploadTests
    {
        /// <summary>
        /// Writes a fresh temp file with a known body, so each returned link can be checked against
        /// it by content.
        /// </summary>
        private static Dictionary<string, string> Upload(params CloudAccount[] accounts)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "attachment body");
            PostModule module = new PostModule();
            module.WangPanAccounts.AddRange(accounts);
            return CloudUploader.UploadToServices(module, file, "a.txt");
        }

        [Fact]
        public void UploadToServices_GivesALinkToTheFileOnEachDisk()
        {
            Dictionary<string, string> links = Upload(
                new CloudAccount("迅雷快传", "", "", "app1", "host1", "salt"),
                new CloudAccount("金山快盘", "", "", "consumer", "secret", "token|tokensecret"),
                new CloudAccount("千脑网盘", "qn", "", "", "", ""),
                new CloudAccount("YunFile", "yf", "", "", "", ""));

            // One key per disk that returned a link, in the order the accounts were added to the
            // module.
            Assert.Equal(new[] { "迅雷快传", "金山快盘", "千脑网盘", "YunFile" }, links.Keys);
            foreach (string link in links.Values)
            {
                // Each link must serve back exactly the body Upload wrote.
                Assert.Equal("attachment body", new WebClient().DownloadString(link));
            }
        }

        [Fact]
        public void UploadToServices_LeavesOutTheDisksThatGaveNoLink()
        {
            // Of these eight accounts only the first YunFile one yields a link; its second account
            // under the same name adds no second key.
            Dictionary<string, string> links = Upload(
                new CloudAccount("YunFile", "yf", "", "", "", ""),
                new CloudAccount("115网盘", "x", "", "", "", ""),
                new CloudAccount("迅雷快传", "", "", "", "host1", "salt"),
                new CloudAccount("千脑网盘", "", "", "", "", ""),
                new CloudAccount("金山快盘", "", "", "consumer", "secret", "no token"),
                new CloudAccount("360云盘", "x", "", "", "", ""),
                new CloudAccount("百度网盘", "x", "", "", "", ""),
                new CloudAccount("YunFile", "yf2", "", "", "", ""));

            Assert.Equal(new[] { "YunFile" }, links.Keys);
        }
    }
}
