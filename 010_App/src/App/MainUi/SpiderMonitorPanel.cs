/*
 * A Lv.Docking.DockContent panel with a log text box. Static dictionaries keyed by string hold
 * DorvaVik.Api.ISpider objects and lists of log lines, and all instances share them.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using DorvaVik.Api;
using Lv.Docking;
using CalleTec.Old;

namespace App.MainUi {
	public class SpiderMonitorPanel : Lv.Docking.DockContent {
		private static System.Collections.Generic.Dictionary<string, DorvaVik.Api.ISpider> spiders;

		private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> spiderLogs;

		private static SpiderMonitorPanel instance;

		private static bool initialized;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.TextBox logTextBox;

		/// <summary>
		/// Returns the static field, which reads null until something assigns it.
		/// </summary>
		public static SpiderMonitorPanel Instance {
			get {
				return instance;
			}
		}
	}
}
