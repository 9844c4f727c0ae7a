namespace CalleTec.Old
{
    /// <summary>
    /// A job's rule for taking data from a posted web page.
    /// </summary>
    public class JobWebPost
    {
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
