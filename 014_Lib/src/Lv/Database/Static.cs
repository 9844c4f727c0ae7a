namespace Lv.Database
{
    /// <summary>
    /// Escapes a value for a quoted string literal in each dialect's SQL.
    /// </summary>
    public class Static
    {
        public static string AccessAddSlash(string value)
        {
            return value.Replace("'", "''");
        }

        public static string SqlserverAddSlash(string value)
        {
            return value.Replace("'", "''");
        }

        public static string SqliteAddSlash(string value)
        {
            return value.Replace("'", "''");
        }

        public static string MysqlAddSlash(string value)
        {
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }
    }
}
