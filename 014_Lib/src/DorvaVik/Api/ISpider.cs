namespace DorvaVik.Api
{
    /// <summary>
    /// A running collection job of an extension (the page collector's SpiderEngine), as the
    /// platform's scheduler and monitor hold it.
    /// </summary>
    public interface ISpider
    {
    }

    /// <summary>
    /// The state of a collection job.
    /// </summary>
    public class JobStatus
    {
    }

    /// <summary>
    /// A step of a collection job.
    /// </summary>
    public class JobStep
    {
    }
}
