// Stand-in for the legacy MongoDB .NET driver (MongoDB.dll, namespace MongoDB). No MongoDB server
// is to be had here: a Mongo keeps its databases in memory, for the life of the object.
using System.Collections.Generic;

namespace MongoDB
{
    /// <summary>
    /// A connection to a server, by connection string.
    /// </summary>
    public class Mongo
    {
        private readonly Dictionary<string, IMongoDatabase> databases = new Dictionary<string, IMongoDatabase>();

        public Mongo(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; private set; }

        public void Connect()
        {
        }

        public IMongoDatabase GetDatabase(string name)
        {
            IMongoDatabase database;
            if (!databases.TryGetValue(name, out database))
            {
                database = new MongoDatabase(name);
                databases.Add(name, database);
            }
            return database;
        }
    }

    /// <summary>
    /// A database: named collections of documents.
    /// </summary>
    public interface IMongoDatabase
    {
        string Name { get; }
    }

    internal class MongoDatabase : IMongoDatabase
    {
        public MongoDatabase(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
