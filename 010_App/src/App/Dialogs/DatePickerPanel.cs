/*
 * A user control with a label, a group box and one date-time picker, exposing a read-write
 * SelectedDate and a read-only DisplayText.
 */
using System;

namespace App.Dialogs {
	public class DatePickerPanel : System.Windows.Forms.UserControl {
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label label;

		private System.Windows.Forms.GroupBox groupBox;

		private System.Windows.Forms.DateTimePicker dateTimePicker;

		public DateTime SelectedDate {
			get;
			set;
		}

		public string DisplayText {
			get;
		}
	}
}
