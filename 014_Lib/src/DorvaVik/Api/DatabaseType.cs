namespace DorvaVik.Api
{
    /// <summary>
    /// The kind of a target database; the number is what the database table's databasetype
    /// column and the import modules store.
    /// </summary>
    public enum DatabaseType
    {
        Oledb = 0,
        MySql = 1,
        Sqlserver = 2,
        Oracle = 3,
        Sqlite = 4
    }
}
