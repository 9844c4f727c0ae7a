namespace Client.HttpServer.Command
{
    /// <summary>
    /// The status a command of the HTTP API answers with.
    /// </summary>
    public class Status
    {
    }
}
