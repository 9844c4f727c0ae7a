/*
 * Form on BaseForm that exposes text boxes named for user name, password, server, port, domain,
 * proxy and timeout as public fields, so other code can read or fill them directly. A static
 * RecentNames list is shared by all instances. MinimizeClicked minimizes the window, and
 * SetAllowClose stores a flag in allowClose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using App.Controls;
using App.Forms;
using App.Formatting;
using App.Ui;
using Collector.Controls;

namespace App.Dialogs
{
	/// <summary>
	/// Окно входа и параметров подключения.
	/// </summary>
	public class MainForm : BaseForm
	{
		private Label label1;
		private Label label2;
		private Label label3;
		private IContainer components;
		public TextBox UserNameTextBox;
		public TextBox PasswordTextBox;
		private Label label4;
		private Label label5;
		private Label label6;
		private CheckBox checkBox1;
		private Label label7;
		private ConfigSource configSource1;
		private ConfigSource configSource2;
		private Label label8;
		private Label label9;
		public TextBox ServerTextBox;
		public TextBox PortTextBox;
		public TextBox DomainTextBox;
		public TextBox ProxyTextBox;
		public TextBox TimeoutTextBox;
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		private RadioButton radioButton3;
		private Panel panel1;
		private Label label10;
		private PictureBox pictureBox1;
		private OwnerDrawComboList comboList;
		private Timer timer1;
		private Label label11;
		private ImageList imageList1;
		private Label label12;
		private bool isInitialized;
		public string DisplayName;
		/// <summary>
		/// Static, so every MainForm instance sees and changes the same list.
		/// </summary>
		public static List<string> RecentNames;
		private string lastUserName;
		private ImageComboBox imageComboBox;
		private Point savedLocation;
		private ValueFormatter formatter;
		private bool isDragging;
		private string statusText;
		public bool ShowHints;
		private bool isBusy;
		private MainForm2 secondaryForm;
		private int firstCounter;
		private int secondCounter;
		private bool allowClose;

		private void MinimizeClicked(object sender, EventArgs e)
		{
			// Ignores the event arguments; any control wired to this handler minimizes the form.
			base.WindowState = FormWindowState.Minimized;
		}

		/// <summary>
		/// Разрешает или запрещает закрытие окна.
		/// </summary>
		public void SetAllowClose(bool value)
		{
			allowClose = value;
		}

		/// <summary>
		/// Groups a title, a message and the owning MainForm so the three travel together as one
		/// object.
		/// </summary>
		private sealed class PageArgs
		{
			public string Title;
			public string Message;
			public MainForm Owner;
		}
	}
}
