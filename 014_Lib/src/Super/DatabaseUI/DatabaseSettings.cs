using System.Windows.Forms;

namespace Super.DatabaseUI
{
    /// <summary>
    /// The connection settings of a MySQL job database.
    /// </summary>
    public class MySql : UserControl
    {
    }

    /// <summary>
    /// The connection settings of a SQL Server job database.
    /// </summary>
    public class SqlServer : UserControl
    {
    }

    /// <summary>
    /// The connection settings of a MongoDB job database.
    /// </summary>
    public class MongoDb : UserControl
    {
    }
}
