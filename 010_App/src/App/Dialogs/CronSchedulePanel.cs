/*
 * A Windows Forms user control that declares two group boxes, three radio buttons, four date-time
 * pickers, four labels and a numeric up-down, and exposes an interval type, an integer value,
 * start and end dates and a display string through public properties.
 */
using System;
using LorlaLor;

namespace App.Dialogs {
	public class CronSchedulePanel : System.Windows.Forms.UserControl {
		private LorlaLor.Cron.IntervalType intervalType;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupBoxInterval;

		private System.Windows.Forms.RadioButton radioButton1;

		private System.Windows.Forms.RadioButton radioButton2;

		private System.Windows.Forms.RadioButton radioButton3;

		private System.Windows.Forms.GroupBox groupBoxRange;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.DateTimePicker dateTimePicker1;

		private System.Windows.Forms.DateTimePicker dateTimePicker2;

		private System.Windows.Forms.DateTimePicker dateTimePicker3;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.DateTimePicker dateTimePicker4;

		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.Label label4;

		private System.Windows.Forms.NumericUpDown numericUpDown;

		public int IntervalValue {
			get;
			set;
		}

		public System.DateTime StartDate {
			get;
			set;
		}

		public System.DateTime EndDate {
			get;
			set;
		}

		/// <summary>
		/// Getter only: callers can read DisplayText, and only this class's constructor or an
		/// initializer can set it.
		/// </summary>
		public string DisplayText {
			get;
		}

		public LorlaLor.Cron.IntervalType Interval {
			get;
			set;
		}
	}
}
