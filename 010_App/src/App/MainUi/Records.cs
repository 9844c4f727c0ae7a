namespace App.MainUi
{
    /// <summary>
    /// The item chosen in an ItemEditForm.
    /// </summary>
    public class EditEntry
    {
    }

    /// <summary>
    /// One row of an XmlConfigDocument section.
    /// </summary>
    internal class RowData
    {
    }

    /// <summary>
    /// Which jobs the queue window shows.
    /// </summary>
    public class RunQueueShowType
    {
    }
}
