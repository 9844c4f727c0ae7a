using App.Ui;

namespace App.Databases
{
    /// <summary>
    /// The storage of a collection job's data, one subclass a database kind.
    /// </summary>
    public abstract class JobDataAccess
    {
        public abstract string SqlUpdateTemp { get; }
        public abstract string SqlDeleteTemp { get; }
        public abstract string SqlReplaceTemp { get; }
        public abstract CrawlJob LJob { get; }
        public abstract string Error { get; }
    }
}
