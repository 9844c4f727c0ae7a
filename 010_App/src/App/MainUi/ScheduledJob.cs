using System.Windows.Forms;
using Quartz;
using DorvaVik.Api;

namespace App.MainUi {
	public partial class ScheduledJob : Quartz.IJob {
	}
}
