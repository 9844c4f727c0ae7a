/*
 * A serializable bundle of host, port, user name and password. The port is kept as a string, and
 * the constructor copies its arguments without checks.
 */
using System;

namespace CloudModels
{
    [Serializable]
    public class ConnectionInfo
    {
        public string Host;
        public string Port;
        public string UserName;
        public string Password;

        public ConnectionInfo(string host, string port, string userName, string password)
        {
            Host = host;
            Port = port;
            UserName = userName;
            Password = password;
        }
    }
}
