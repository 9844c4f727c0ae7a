/*
 * Delegate type for a parameterless method returning a Lv.Docking DockContent.
 */
using Lv.Docking;

namespace AppConfig
{
    public delegate DockContent DockContentFactory();
}
