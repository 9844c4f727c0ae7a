namespace Lv.Platform.UI
{
    /// <summary>
    /// The drawing state of an owner-drawn control.
    /// </summary>
    public class ControlState
    {
    }
}
