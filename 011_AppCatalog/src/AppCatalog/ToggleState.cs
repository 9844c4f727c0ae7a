/*
 * Two-valued switch; zero is Disabled, so a default instance is Disabled.
 */
namespace AppCatalog
{
    public enum ToggleState
    {
        Disabled = 0,
        Enabled = 1
    }
}
