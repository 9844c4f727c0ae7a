/*
 * Part of the main form: a status callback, three event handlers with empty bodies, a nested class
 * holding a crawl job, and the fields for the form's controls and job state. The callback goes
 * through UpdateStatus, which uses BeginInvoke to post Refresh to the form's own thread. That way
 * a caller on another thread never touches the controls directly. The job state is held in a
 * database accessor, a settings dictionary, a list of selected items, the current job and a
 * reflected method paired with an object.
 */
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
		/// Its single object parameter matches System.Threading.TimerCallback; state is ignored and
		/// the work is passed on to UpdateStatus.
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
			// BeginInvoke needs a window handle and throws InvalidOperationException without one,
			// so calls made before the handle exists or after it is destroyed are dropped instead
			// of failing.
			if (this.IsHandleCreated)
			{
				// BeginInvoke queues Refresh and returns at once, so the caller never waits for
				// the repaint.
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
		/// <summary>
		/// Typed as the abstract base, so any database kind can sit behind it.
		/// </summary>
		private App.Databases.JobDataAccess jobDataAccess;
		private Dictionary<string, string> settings;
		private List<string> selectedItems;
		private CrawlJob currentJob;
		/// <summary>
		/// Pairs a reflected method with an object; being a struct it is never null, and its
		/// default value holds null for both.
		/// </summary>
		private KeyValuePair<MethodInfo, object> pluginMethod;
	}
}
