/*
 * Delegate type for handlers that receive one string and return nothing.
 */
namespace AppCatalog
{
    public delegate void ProgressHandler(string data);
}
