/*
 * Turns an HTTP status from the KuaiPan API into a Chinese message for the user, with a generic
 * fallback.
 */
using System.Net;

namespace KuaiPan.Client
{
    /// <summary>
    /// What an HTTP status of the KuaiPan API means, for the user.
    /// </summary>
    public class StatusMessages
    {
        public static string GetHttpStateDescr(HttpStatusCode code)
        {
            switch (code)
            {
                case HttpStatusCode.BadRequest:
                    return "请求参数错误";
                case HttpStatusCode.Unauthorized:
                    return "授权失败";
                case HttpStatusCode.Forbidden:
                    return "没有权限";
                case HttpStatusCode.NotFound:
                    return "文件或目录不存在";
                case HttpStatusCode.InternalServerError:
                    return "服务器错误";
                // 0 is no HTTP status, so it gets its own message apart from the server's answers.
                case 0:
                    return "无法连接服务器";
                default:
                    // Example: 409 gives "HTTP 409 Conflict"; a code with no enum name repeats its
                    // number, as in "HTTP 499 499".
                    return "HTTP " + (int)code + " " + code;
            }
        }
    }
}
