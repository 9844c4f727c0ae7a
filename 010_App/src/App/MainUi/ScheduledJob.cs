using System.Windows.Forms;
using Quartz;
using DorvaVik.Api;

namespace App.MainUi {
	public partial class ScheduledJob : Quartz.IJob {
		/// <summary>
		/// A scheduled run of a job of the crawler queue (its key names the job): it is entered in
		/// the scheduler's messages.
		/// </summary>
		public System.Threading.Tasks.Task Execute(IJobExecutionContext context) {
			lock (JobScheduler.Messages) {
				JobScheduler.Messages.Add(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + context.JobDetail.Key.Name);
			}
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
}
