/*
 * A user control with two labels, two text boxes, a group box and a button, exposing a Caption
 * string that callers can read and write.
 */
namespace App.Dialogs {
	public class InputDialogPanel : System.Windows.Forms.UserControl {
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.TextBox textBox1;

		private System.Windows.Forms.GroupBox groupBox;

		private System.Windows.Forms.TextBox textBox2;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.Button button;

		public string Caption {
			get;
			set;
		}
	}
}
