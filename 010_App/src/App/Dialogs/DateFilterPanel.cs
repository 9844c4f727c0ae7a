namespace App.Dialogs
{
    /// <summary>
    /// The monitor's filter of jobs by date.
    /// </summary>
    public class DateFilterPanel : System.Windows.Forms.UserControl
    {
    }
}
