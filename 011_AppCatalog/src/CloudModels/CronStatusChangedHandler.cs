/*
 * Delegate type that receives a name string and a bool enabled flag.
 */
namespace CloudModels
{
    public delegate void CronStatusChangedHandler(string name, bool enabled);
}
