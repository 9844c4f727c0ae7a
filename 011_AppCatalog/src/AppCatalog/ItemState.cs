/*
 * Four item states numbered 0 to 3; the zero default is Idle.
 */
namespace AppCatalog
{
    public enum ItemState
    {
        Idle = 0,
        Active = 1,
        Paused = 2,
        Done = 3
    }
}
