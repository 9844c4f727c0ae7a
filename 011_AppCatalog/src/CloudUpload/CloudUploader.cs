/*
 * Uploads one file to each cloud account on a module and collects the returned links by service
 * name. UploadToServices walks module.WangPanAccounts and picks a helper by the account's
 * ServiceName. It keeps a result only when Lv.CheckInput.IsUrl accepts it. Each helper builds a
 * new client from the account's fields and returns whatever that client's UploadFile gives back,
 * whether a link or an error message.
 */
using System.Collections.Generic;
using CloudModels;
using XunleiMailUpload;
using KuaiPan.Client;
using QianNaoUpload;
using Uploading;

namespace CloudUpload
{
    internal static class CloudUploader
    {
        public static Dictionary<string, string> UploadToServices(PostModule module, string filePath, string fileName)
        {
            Dictionary<string, string> FLists = new Dictionary<string, string>();
            foreach (CloudAccount FObjC in module.WangPanAccounts)
            {
                // This stays empty for a ServiceName that matches no case, so such an account
                // triggers no upload.
                string FUrl = "";
                switch (FObjC.ServiceName)
                {
                    case "迅雷快传":
                        FUrl = UploadToXunlei(FObjC, filePath, fileName);
                        break;
                    case "金山快盘":
                        FUrl = UploadToKuaiPan(FObjC, filePath, fileName);
                        break;
                    case "千脑网盘":
                        FUrl = UploadToQianNao(FObjC, filePath, fileName);
                        break;
                    case "YunFile":
                        FUrl = UploadToYunFile(FObjC, filePath, fileName);
                        break;
                    // No upload is made for these two services; they only get the fixed failure
                    // text.
                    case "360云盘":
                        FUrl = "上传文件失败";
                        break;
                    case "百度网盘":
                        FUrl = "上传文件失败";
                        break;
                }
                if (Lv.CheckInput.IsUrl(FUrl))
                {
                    // Of two accounts with the same ServiceName that both return a URL, the later
                    // one's link is kept.
                    FLists[FObjC.ServiceName] = FUrl;
                }
            }

            return FLists;
        }

        private static string UploadToXunlei(CloudAccount account, string filePath, string fileName)
        {
            XunleiMailUploader 新浪 = new XunleiMailUploader(account.AppKey, account.AppSecret, account.OAuthInfo);
            string FUrl = 新浪.UploadFile(filePath, fileName);
            return FUrl;
        }
        private static string UploadToKuaiPan(CloudAccount account, string filePath, string fileName)
        {
            string FUrl;
            // OAuthInfo must hold two parts joined by '|'. Without the separator, the failure text
            // is returned and no client is built. For "a|b", the client gets "a" and "b" as its
            // third and fourth arguments, and any parts after the second are ignored.
            if (!account.OAuthInfo.Contains("|"))
            {
                FUrl = "OAuth信息获取失败";
            }
            else
            {
                string fa = account.OAuthInfo;
                string[] arrayoa = fa.Split('|');
                KuaiPanClient 新浪 = new KuaiPanClient(account.AppKey, account.AppSecret, arrayoa[0], arrayoa[1]);
                FUrl = 新浪.UploadFile(filePath, fileName);
            }

            return FUrl;
        }
        private static string UploadToQianNao(CloudAccount account, string filePath, string fileName)
        {
            // The token-only services use just AccessToken, so AppKey, AppSecret and OAuthInfo are
            // left unused here.
            QianNaoUploader 新浪 = new QianNaoUploader(account.AccessToken);
            string FUrl = 新浪.UploadFile(filePath, fileName);
            return FUrl;
        }
        private static string UploadToYunFile(CloudAccount account, string filePath, string fileName)
        {
            FileUploader 新浪 = new FileUploader(account.AccessToken);
            string FUrl = 新浪.UploadFile(filePath, fileName);
            return FUrl;
        }
    }
}
