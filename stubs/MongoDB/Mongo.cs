// Stand-in for the legacy MongoDB .NET driver (MongoDB.dll, namespace MongoDB). No MongoDB server
// is to be had here: a Mongo keeps its databases, their collections and documents in memory, for
// the life of the object. As a server does, a collection keeps its own copy of what it is given
// and hands out copies: a document changes in the collection only through Update.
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
    /// A document: field name to value.
    /// </summary>
    public class Document : Dictionary<string, object>
    {
        public Document()
        {
        }

        public Document(string field, object value)
        {
            Add(field, value);
        }

        internal Document(Document fields) : base(fields)
        {
        }

        /// <summary>
        /// Whether the document holds each field of the spec with an equal value.
        /// </summary>
        internal bool Matches(Document spec)
        {
            foreach (KeyValuePair<string, object> field in spec)
            {
                object value;
                if (!TryGetValue(field.Key, out value) || !Equals(value, field.Value))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// A database: named collections of documents.
    /// </summary>
    public interface IMongoDatabase
    {
        string Name { get; }
        IMongoCollection GetCollection(string name);
    }

    /// <summary>
    /// A collection of documents, selected by specs (documents whose fields must match).
    /// </summary>
    public interface IMongoCollection
    {
        void Insert(Document document);
        List<Document> Find(Document spec);
        long Count(Document spec);
        void Update(Document values, Document spec);
        void Remove(Document spec);
    }

    internal class MongoDatabase : IMongoDatabase
    {
        private readonly Dictionary<string, IMongoCollection> collections = new Dictionary<string, IMongoCollection>();

        public MongoDatabase(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public IMongoCollection GetCollection(string name)
        {
            IMongoCollection collection;
            if (!collections.TryGetValue(name, out collection))
            {
                collection = new MongoCollection();
                collections.Add(name, collection);
            }
            return collection;
        }
    }

    internal class MongoCollection : IMongoCollection
    {
        private readonly List<Document> documents = new List<Document>();

        public void Insert(Document document)
        {
            documents.Add(new Document(document));
        }

        public List<Document> Find(Document spec)
        {
            return documents.FindAll(d => d.Matches(spec)).ConvertAll(d => new Document(d));
        }

        public long Count(Document spec)
        {
            return Find(spec).Count;
        }

        /// <summary>
        /// Sets the fields of values on each matching document.
        /// </summary>
        public void Update(Document values, Document spec)
        {
            foreach (Document document in documents.FindAll(d => d.Matches(spec)))
            {
                foreach (KeyValuePair<string, object> field in values)
                {
                    document[field.Key] = field.Value;
                }
            }
        }

        public void Remove(Document spec)
        {
            documents.RemoveAll(d => d.Matches(spec));
        }
    }
}
