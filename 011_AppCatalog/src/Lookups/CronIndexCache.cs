/*
 * Holds two static string-keyed int maps, created empty and shared across the whole process.
 */
using System.Collections.Generic;

namespace Lookups
{
    class CronIndexCache
    {
        internal static Dictionary<string, int> NameToOrder = new Dictionary<string, int>();

        internal static Dictionary<string, int> NameToId = new Dictionary<string, int>();
    }
}
