namespace App.Core
{
    /// <summary>
    /// Raised with each text an EventTextWriter writes.
    /// </summary>
    public delegate void WriteHandler(object sender, string text);
}
