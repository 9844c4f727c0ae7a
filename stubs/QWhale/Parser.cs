// Stand-in for the QWhale syntax editor library, which is not to be had here: the type that the
// page collector's script form holds.
namespace QWhale.Syntax
{
    /// <summary>
    /// The syntax parser of a script editor.
    /// </summary>
    public class Parser
    {
    }
}
