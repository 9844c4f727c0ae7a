/*
 * Declares an engine that implements DorvaVik.Api.ISpider and IDisposable, holding crawl state
 * such as a job, an HTTP helper, parse rules, URL lists, counters, locks, two threads, handler
 * fields and public events. A static constructor zeroes two counters shared by every instance
 * before the type is first used. Dispose tears the engine down by closing its wait handle and
 * aborting whichever of its two threads is still running.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
namespace App.Ui
{
	internal partial class AppBootstrap
	{
		public AppBootstrap()
		{
		}
	}
	public partial class SpiderEngine : DorvaVik.Api.ISpider, System.IDisposable
	{
		private int ConfiguredCount
		{
			get;
		}
		private string ConfiguredText
		{
			get;
		}
		private string configText1;
		private string configText2;
		private string configText3;
		private bool flag1;
		private bool flag2;
		private ManualResetEvent waitHandle;
		private CrawlJob job;
		private Lv.Http.HttpProc http;
		private App.Databases.JobDataAccess dataAccess;
		private List<Super.Parse.Rule> rules;
		private DorvaVik.Api.ISuperJob superJob;
		private DorvaVik.Api.ICalleTec spiderHost;
		private List<Super.Parse.RunJob> runJobs;
		private List<string> urlList1;
		private bool flag3;
		private bool flag4;
		private bool flag5;
		private List<LorlaLor.Module.Database> databases;
		private Dictionary<string, DorvaVik.Api.DataSwitchCallback> dataSwitchCallbacks;
		private bool flag6;
		private Dictionary<string, bool> stateMap;
		private Dictionary<string, string> valueMap;
		private PageLoadedHandler pageLoadedCallback;
		private bool flag7;
		private string configText4;
		private bool flag8;
		/// <summary>
		/// Static, so one value is shared by every engine instance rather than kept per engine.
		/// </summary>
		private static int sharedCounter1;
		private Dictionary<string, Encoding> encodings;
		private int count1;
		private int count2;
		private List<string> urlList2;
		private int count3;
		private int count4;
		private int count5;
		private string configText5;
		private int count6;
		private int count7;
		private int count8;
		private object lock1;
		private object lock2;
		private bool flag9;
		private static int sharedCounter2;
		private object lock3;
		private Lv.KeyedList keyedList;
		private string configText6;
		private string configText7;
		private List<string> urlList3;
		private DorvaVik.Api.JobStatus status;
		private DorvaVik.Api.JobStep step;
		private bool flag10;
		private bool flag11;
		private DateTime startTime;
		private readonly object syncRoot;
		private Lv.ChunkedDownload.Core.DownloadManager downloadManager;
		private Thread workerThread;
		private Thread monitorThread;
		private JobStartedHandler jobStartedCallback;
		private JobFinishedHandler jobFinishedCallback;
		private ErrorHandler errorCallback;
		private ProgressHandler progressCallback;
		private DataHandler dataCallback;
		private StepHandler stepCallback;
		private ResultHandler resultCallback;
		private LogHandler logCallback;
		public event PageLoadedHandler PageLoaded;
		public event JobStartedHandler JobStarted;
		public event JobFinishedHandler JobFinished;
		public event ErrorHandler ErrorRaised;
		public event ProgressHandler ProgressChanged;
		public event DataHandler DataReceived;
		public event StepHandler StepChanged;
		public event ResultHandler ResultReceived;
		public event LogHandler StatusUpdated;
		/// <summary>
		/// The runtime runs this once, before the first instance is created or any static member is
		/// used, so both shared counters start from a known value.
		/// </summary>
		static SpiderEngine()
		{
			SpiderEngine.InitializeStatics();
		}

		/// <summary>
		/// Sets the counters shared by every engine to zero.
		/// </summary>
		private static void InitializeStatics()
		{
			SpiderEngine.sharedCounter1 = 0;
			SpiderEngine.sharedCounter2 = 0;
		}

		/// <summary>
		/// Releases the engine's wait handle and ends its worker threads.
		/// </summary>
		public void Dispose()
		{
			// The handle may never have been assigned, so a null check guards the Close call.
			if (this.waitHandle != null)
			{
				this.waitHandle.Close();
			}
			// Both thread fields go into one array so a single loop handles each, and a field that
			// is still null is skipped.
			foreach (Thread thread in new[] { this.workerThread, this.monitorThread })
			{
				// Checking IsAlive means a thread that was never started or has already finished
				// is left alone.
				if (thread != null && thread.IsAlive)
				{
					thread.Abort();
				}
			}
		}
	}
}
