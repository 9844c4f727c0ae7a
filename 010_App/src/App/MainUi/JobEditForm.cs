/*
 * Declares a job editing form laid out as a tab control with five pages. The pages hold date
 * pickers, combo boxes, labels, buttons, a group box and four JobListPanel controls.
 */
using App.Main;
using DorvaVik.Api;
using Lv.UI;
using System.Windows.Forms;

namespace App.MainUi 
{
    public class JobEditForm: Form
    {
        private System.ComponentModel.IContainer components;
        private TabControl tabControl;
        private TabPage tabPage1;
        private Button button1;
        private Label label1;
        private Label label2;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Label label3;
        private Button button2;
        private Label label4;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private Label label19;
        private Label label20;
        private Label label21;
        private JobListPanel jobListPanel1;
        private JobListPanel jobListPanel2;
        private JobListPanel jobListPanel3;
        private JobListPanel jobListPanel4;
        private GroupBox groupBox;

        /// <summary>
        /// Static, so this reference is shared by all JobEditForm objects; it starts as null and
        /// stays null until code assigns it.
        /// </summary>
        private static JobEditForm instance = null;
    }
}
