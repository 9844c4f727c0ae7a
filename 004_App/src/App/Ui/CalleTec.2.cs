using System;
using System.Data;
using System.Text;
using System.Threading;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Reflection;
using System.Data.Odbc;
using System.ComponentModel;
using System.Drawing.Text;
using System.Xml.Serialization;
using System.Collections.Generic;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Data.OleDb;
namespace App.Ui
{
    public partial class MainForm3 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The state argument is ignored. The signature matches System.Threading.TimerCallback, so
		/// a timer or thread-pool call can run this off the UI thread. If UpdateStatus touches
		/// controls, it may need to marshal with Invoke.
		/// </summary>
		private void StatusCallback(object state)
		{
			this.UpdateStatus();
		}

		/// <summary>
		/// Redraws the form on its own thread.
		/// </summary>
		private void UpdateStatus()
		{
			if (this.IsHandleCreated)
			{
				this.BeginInvoke((MethodInvoker)this.Refresh);
			}
		}
		private void HandleControlEvent1(object sender, System.EventArgs e)
		{
		}
		private void HandleControlEvent2(object sender, System.EventArgs e)
		{
		}
		private void HandleControlEvent3(object sender, System.EventArgs e)
		{
		}
		private partial class ContextHolder
		{
			/// <summary>
			/// Task below is an auto-property with its own hidden backing field. Setting Task does
			/// not change job, and job does not feed Task.
			/// </summary>
			private CrawlJob job;
			public CrawlJob Task
			{
				get;
				set;
			}
		}
		private IContainer components;
		private TabControl tabControl;
		private TabPage tabPage1;
		private CheckBox checkBox1;
		private CheckBox checkBox2;
		private Button button1;
		private CheckedListBox checkedListBox1;
		private CheckBox checkBox3;
		private CheckBox checkBox4;
		private CheckBox checkBox5;
		private CheckBox checkBox6;
		private CheckBox checkBox7;
		private Label label1;
		private StatusStrip statusStrip;
		private CheckBox checkBox8;
		private CheckBox checkBox9;
		private FolderBrowserDialog folderBrowserDialog;
		private CheckBox checkBox10;
		private NumericUpDown numericUpDown1;
		private CheckBox checkBox11;
		private TabPage tabPage2;
		private Label label2;
		private ComboBox comboBox1;
		private Label label3;
		private Label label4;
		private TextBox textBox1;
		private TextBox textBox2;
		private Label label5;
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		private Button button2;
		private Button button3;
		private Label label6;
		private Label label7;
		private CheckBox checkBox12;
		private CheckBox checkBox13;
		private CheckedListBox checkedListBox2;
		private ProgressBar progressBar1;
		private TabPage tabPage3;
		private Label label8;
		private Label label9;
		private Label label10;
		private Label label11;
		private Button button4;
		private Button button5;
		private Button button6;
		private ComboBox comboBox2;
		private Label label12;
		private TabPage tabPage4;
		private TabPage tabPage5;
		private Label label13;
		private Label label14;
		private ComboBox comboBox3;
		private Label label15;
		private Button button7;
		private TextBox textBox3;
		private CheckBox checkBox14;
		private Button button8;
		private RadioButton radioButton3;
		private RadioButton radioButton4;
		private Label label16;
		private TextBox textBox4;
		private Button button9;
		private RadioButton radioButton5;
		private RadioButton radioButton6;
		private Label label17;
		private CheckBox checkBox15;
		private Button button10;
		private TextBox textBox5;
		private Label label18;
		private Label label19;
		private ComboBox comboBox4;
		private Label label20;
		private Button button11;
		private Label label21;
		private CheckBox checkBox16;
		private RadioButton radioButton7;
		private Label label22;
		private ProgressBar progressBar2;
		private CheckBox checkBox17;
		private App.Databases.JobDataAccess jobDataAccess;
		/// <summary>
		/// With no comparer passed, keys are matched ordinally and case-sensitively, so "Depth" and
		/// "depth" are two separate settings.
		/// </summary>
		private Dictionary<string, string> settings;
		private List<string> selectedItems;
		private CrawlJob currentJob;
		private KeyValuePair<MethodInfo, object> pluginMethod;
	}
	internal partial class AppBootstrap
	{
		public AppBootstrap()
		{
		}
	}
	public partial class SpiderEngine : DorvaVik.Api.ISpider, System.IDisposable
	{
		/// <summary>
		/// This is a get-only auto-property. It can only be assigned in a constructor or
		/// initializer and stays fixed for the engine's lifetime.
		/// </summary>
		private int ConfiguredCount
		{
			get;
		}
		/// <summary>
		/// Like ConfiguredCount, this is set once at construction and is read-only afterwards.
		/// </summary>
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
		/// <summary>
		/// Lookups in these keyed maps use the default ordinal, case-sensitive string comparison. A
		/// missing key throws KeyNotFoundException on the indexer, so TryGetValue is the way to
		/// probe.
		/// </summary>
		private Dictionary<string, DorvaVik.Api.DataSwitchCallback> dataSwitchCallbacks;
		private bool flag6;
		private Dictionary<string, bool> stateMap;
		private Dictionary<string, string> valueMap;
		private PageLoadedHandler pageLoadedCallback;
		private bool flag7;
		private string configText4;
		private bool flag8;
		/// <summary>
		/// This is static, so one value is shared by every SpiderEngine instance. Updates from
		/// several worker threads need Interlocked or a lock to avoid lost increments.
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
		/// <summary>
		/// There are three separate lock objects. Code that takes more than one must always take
		/// them in the same order to avoid deadlock.
		/// </summary>
		private object lock1;
		private object lock2;
		private bool flag9;
		/// <summary>
		/// This is shared across all instances, like sharedCounter1, so the same thread-safety rule
		/// applies.
		/// </summary>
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
		/// <summary>
		/// Being readonly, the reference cannot be swapped after construction. Every lock on it
		/// therefore uses the same monitor.
		/// </summary>
		private readonly object syncRoot;
		private Lv.ChunkedDownload.Core.DownloadManager downloadManager;
		private Thread workerThread;
		private Thread monitorThread;
		/// <summary>
		/// These private delegates are separate from the public events below. Subscribing to an
		/// event does not assign these fields, and invoking them does not raise the events.
		/// </summary>
		private JobStartedHandler jobStartedCallback;
		private JobFinishedHandler jobFinishedCallback;
		private ErrorHandler errorCallback;
		private ProgressHandler progressCallback;
		private DataHandler dataCallback;
		private StepHandler stepCallback;
		private ResultHandler resultCallback;
		private LogHandler logCallback;
		/// <summary>
		/// These are field-like events. Copy the delegate to a local before invoking it, so a
		/// concurrent unsubscribe between the null check and the call cannot cause a
		/// NullReferenceException.
		/// </summary>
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
		/// This runs once per AppDomain, before the first use of the type. If InitializeStatics
		/// throws, every later use of SpiderEngine fails with TypeInitializationException.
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
			if (this.waitHandle != null)
			{
				this.waitHandle.Close();
			}
			foreach (Thread thread in new[] { this.workerThread, this.monitorThread })
			{
				if (thread != null && thread.IsAlive)
				{
					thread.Abort();
				}
			}
		}
	}
}
