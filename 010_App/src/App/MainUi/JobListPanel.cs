/*
 * A user control that declares a list view, eight column headers, four buttons, four labels and a
 * check box. It keeps a list of JobRecord objects, a list of string-array rows, a current page
 * index and a fixed page size, and lets callers get or replace the chosen jobs through
 * SelectedJobs.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace App.MainUi {
	public class JobListPanel : System.Windows.Forms.UserControl {
		private System.Collections.Generic.List<JobRecord> records;

		private System.Collections.Generic.List<string[]> rowItems;

		private int pageIndex;

		/// <summary>
		/// Being readonly, pageSize can be set only by an initializer or a constructor and cannot
		/// change afterwards.
		/// </summary>
		private readonly int pageSize;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.Label label4;

		private System.Windows.Forms.Button button1;

		private System.Windows.Forms.Button button2;

		private System.Windows.Forms.Button button3;

		private System.Windows.Forms.Button button4;

		private System.Windows.Forms.ListView listView;

		private System.Windows.Forms.ColumnHeader columnHeader1;

		private System.Windows.Forms.ColumnHeader columnHeader2;

		private System.Windows.Forms.ColumnHeader columnHeader3;

		private System.Windows.Forms.ColumnHeader columnHeader4;

		private System.Windows.Forms.ColumnHeader columnHeader5;

		private System.Windows.Forms.ColumnHeader columnHeader6;

		private System.Windows.Forms.ColumnHeader columnHeader7;

		private System.Windows.Forms.ColumnHeader columnHeader8;

		private System.Windows.Forms.CheckBox checkBox;

		/// <summary>
		/// The setter keeps the caller's list object itself, so later edits to that list show
		/// through SelectedJobs.
		/// </summary>
		public System.Collections.Generic.List<JobRecord> SelectedJobs {
			get;
			set;
		}
	}
}
