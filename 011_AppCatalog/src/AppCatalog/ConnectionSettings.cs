/*
 * Serializable value holding a host, user name, password and unsigned port.
 */
using System;

namespace AppCatalog
{
    [Serializable]
    public struct ConnectionSettings
    {
        public string Host;
        public string UserName;
        public string Password;
        public uint Port;
    }
}
