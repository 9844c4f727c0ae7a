namespace App.Models
{
    /// <summary>
    /// The options of a search result's batch of records.
    /// </summary>
    public class RecordBatch
    {
    }
}
