/*
 * Starts the program's bootstrap in-process, then checks that a job scheduled at once reports a
 * message. It also checks that the scheduler is shut down once a main form's message loop ends.
 */
using System.Threading;
using System.Windows.Forms;
using App.MainUi;
using Quartz;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The job scheduler that the start builds (AppState.Bootstrap.Start).
    /// </summary>
    public class SchedulerTests
    {
        [Fact]
        public void Scheduler_RunsScheduledJobsUntilTheProgramExits()
        {
            AppState.Bootstrap.Start();
            Assert.True(JobScheduler.Scheduler.IsStarted);

            JobScheduler.Scheduler.ScheduleJob(JobBuilder.Create<ScheduledJob>().WithIdentity("news").Build(), TriggerBuilder.Create().StartNow().Build()).Wait();
            // Waits up to about 10 seconds (100 × 100 ms) for the job to record a message.
            for (int i = 0; i < 100 && JobScheduler.Messages.Count == 0; i++)
            {
                Thread.Sleep(100);
            }
            // Exactly one message is expected, ending with the job's identity.
            Assert.EndsWith(" news", Assert.Single(JobScheduler.Messages));

            Form main = new Form();
            // The form closes itself as soon as it is shown, so Application.Run returns without
            // user input.
            main.Shown += (sender, e) => main.Close();
            Application.Run(main);
            Assert.True(JobScheduler.Scheduler.IsShutdown);
        }
    }
}
