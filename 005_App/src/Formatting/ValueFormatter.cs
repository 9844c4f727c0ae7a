namespace App.Formatting
{
    /// <summary>
    /// Formats the values a dialog shows.
    /// </summary>
    public class ValueFormatter
    {
    }
}
