/*
 * A user control for choosing a date, a span and an in or out direction; Summary reduces the radio
 * buttons to a text code.
 */
namespace App.Dialogs
{
    using System;
    using System.Windows.Forms;

    public class DateRangePicker : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        System.Windows.Forms.DateTimePicker datePicker;
        System.Windows.Forms.Label dateLabel;
        System.Windows.Forms.GroupBox groupBox;
        System.Windows.Forms.Label spanLabel;
        System.Windows.Forms.NumericUpDown spanUpDown;
        System.Windows.Forms.RadioButton inRadioButton;
        System.Windows.Forms.RadioButton outRadioButton;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.Label label2;

        private void OnValueChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// SelectedDate and Span are auto-properties; they neither read nor write datePicker or
        /// spanUpDown.
        /// </summary>
        public System.DateTime SelectedDate
        {
            get;
            set;
        }

        public int Span
        {
            get;
            set;
        }

        public string Summary
        {
            get
            {

                // Only inRadioButton is tested: if it is checked the result is "IN", and in every
                // other case, including neither button checked, it is "OUT".
                if (inRadioButton.Checked)
                {
                    return "IN";
                }

                return "OUT";
            }
        }
    }
}
