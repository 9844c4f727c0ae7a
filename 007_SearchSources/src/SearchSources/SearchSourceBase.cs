using System.Windows.Forms;

namespace SearchSources
{
    /// <summary>
    /// A search engine or site that keywords are searched on.
    /// </summary>
    public interface SearchSourceBase
    {
        /// <summary>
        /// A new source of the same kind, with nothing set.
        /// </summary>
        SearchSourceBase Clone();

        string SourceName { get; }
        string SourceEnglish { get; }
        string SourceVersion { get; }
        string DefaultUrl { get; }
        string DefaultPageHtml { get; set; }
        string Keyword { get; }
        bool KeywordInAll { set; }

        /// <summary>
        /// The source's settings menu, or null when it has none.
        /// </summary>
        ToolStripMenuItem ConfigMenu { get; }
    }

    /// <summary>
    /// Raised with each result a source finds.
    /// </summary>
    public delegate void SearchResultHandler(object sender, string result);

    /// <summary>
    /// The results a source has fetched.
    /// </summary>
    public class ContentFetcher
    {
    }
}
