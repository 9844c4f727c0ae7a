namespace CalleTec.Old
{
    /// <summary>
    /// A job's rule for taking data from a web page: the value of Regex's matches (its first group
    /// when it has one) goes to Field; results matching NextPageRegex are pages to take data from
    /// too, one level deep.
    /// </summary>
    public class JobWebPost
    {
        public string Field = "";
        public string Regex = "";
        public string NextPageRegex = "";
    }

    /// <summary>
    /// Get is 0, Post 1, Put 2.
    /// </summary>
    public enum EHttpMethod
    {
        Get,
        Post,
        Put
    }

    /// <summary>
    /// How a request step's addresses are got: Direct is 0, Template 1, Sitemap 2.
    /// </summary>
    public enum EGetUrlType
    {
        Direct,
        Template,
        Sitemap
    }
}
