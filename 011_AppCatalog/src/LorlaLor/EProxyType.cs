/*
 * Proxy kinds numbered 0 to 2; the zero default is None.
 */
namespace LorlaLor
{
    public enum EProxyType
    {
        None = 0,
        Http = 1,
        Socks = 2
    }
}
