namespace CF778432D56D2EB74AE927A2A93F
{
    /// <summary>
    /// One search request of a source.
    /// </summary>
    public class SearchRequest
    {
    }
}
