using System.Collections.Generic;

namespace DorvaVik.Api
{
    /// <summary>
    /// An import plug-in that an import module (.dbm) names: it stores a record in the target
    /// database in its own way instead of the module's SQL.
    /// </summary>
    public interface IDatabase
    {
        string ConnectStr { get; set; }
        string DatabasePrefix { get; set; }
        DatabaseType DatabaseType { get; set; }

        /// <summary>
        /// The module's SQL.
        /// </summary>
        string ModuleData { get; set; }

        /// <summary>
        /// Stores the record (label name to value); false with errStr set when it fails.
        /// </summary>
        bool Import(Dictionary<string, string> dic, ref string errStr);
    }
}
