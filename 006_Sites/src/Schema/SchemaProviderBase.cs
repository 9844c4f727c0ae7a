namespace Schema
{
    /// <summary>
    /// Describes a table or view of a shop's result database.
    /// </summary>
    public abstract class SchemaProviderBase
    {
        public abstract string TableDetail { get; }
        public abstract string TableAttribute { get; }
        public abstract string TableComment { get; }
        public abstract string TablePaid { get; }
    }
}
