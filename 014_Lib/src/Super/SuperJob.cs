using System.Collections.Generic;
using System.Windows.Forms;

namespace Super
{
    /// <summary>
    /// The editing form of a parse job.
    /// </summary>
    public class SuperJob : Form
    {
        public Parse.SuperJob Job;
        public List<string> Items;

        public SuperJob(Parse.SuperJob job, List<string> items)
        {
            Job = job;
            Items = items;
        }
    }
}
