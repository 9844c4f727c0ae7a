namespace Super.Parse
{
    /// <summary>
    /// A file that a job downloads and saves with a record (an attachment handed to the plug-ins'
    /// DownLoadAttach and BeforeSave).
    /// </summary>
    public class SaveFileInfo
    {
    }
}
