using System.Collections.Specialized;

namespace Lv
{
    /// <summary>
    /// Values by key, kept in the order they were added.
    /// </summary>
    public class KeyedList : OrderedDictionary
    {
    }
}
