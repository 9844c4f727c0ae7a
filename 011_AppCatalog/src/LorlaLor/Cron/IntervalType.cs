/*
 * Schedule interval kinds numbered 0 to 2; the zero default is Interval.
 */
namespace LorlaLor.Cron
{
    public enum IntervalType
    {
        Interval = 0,
        Weekly = 1,
        Daily = 2
    }
}
