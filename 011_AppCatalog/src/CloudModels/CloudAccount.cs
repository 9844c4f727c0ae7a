/*
 * A serializable record of one cloud-storage account: the service name the uploader matches on,
 * plus the credentials it passes to that service's client. The constructor copies its six
 * arguments into the public fields without checks, so any field may be null.
 */
using System;

namespace CloudModels
{
    [Serializable]
    public class CloudAccount
    {
        /// <summary>
        /// 显示平台名称
        /// </summary>
        public string ServiceName;
        public string AccessToken;
        public string Description;
        /// <summary>
        /// 应用的Appkey
        /// </summary>
        public string AppKey;
        /// <summary>
        /// 应用密钥
        /// </summary>
        public string AppSecret;
        /// <summary>
        /// 存储一些需要临时加载的OAuth,如不同的用户密钥
        /// </summary>
        public string OAuthInfo;


        public CloudAccount(string serviceName, string accessToken, string description, string appKey, string appSecret, string oauthInfo)
        {
            ServiceName = serviceName;
            AccessToken = accessToken;
            Description = description;
            AppKey = appKey;
            AppSecret = appSecret;
            OAuthInfo = oauthInfo;

        }
    }
}
