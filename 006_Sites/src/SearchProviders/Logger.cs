/*
 * Log accepts a message but has an empty body, so it does nothing with it.
 */
using System.Windows.Forms;

namespace SearchProviders
{
    public class Logger
    {
        public void Log(string message)
        {
        }
    }
}
