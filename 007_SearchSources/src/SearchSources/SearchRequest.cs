namespace SearchSources
{
    /// <summary>
    /// One search request of a source.
    /// </summary>
    public class SearchRequest
    {
    }
}
