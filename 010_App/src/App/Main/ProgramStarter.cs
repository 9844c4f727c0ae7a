/*
 * Hands a fixed web address to Process.Start from a static method.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace App.Main
{
    class ProgramStarter
	{
		public static void Run()
		{
			Process.Start("http://www.vendor.example/product/");
		}
	}
}
