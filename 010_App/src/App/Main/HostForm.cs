/*
 * Declares the host form, which exposes a StateChanged event to subscribers.
 */
using App.Core;
using App.MainUi;
using System.Windows.Forms;

namespace App.Main
{
    public class HostForm: Form
	{
		private System.ComponentModel.IContainer components;
		public event StateChangedHandler StateChanged;
	}
}
