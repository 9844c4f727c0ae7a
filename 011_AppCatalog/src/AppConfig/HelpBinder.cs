/*
 * Wires help popups into a Windows Forms control tree. AttachHelpHandlers walks the tree and hooks
 * a click handler onto each Lv.UI.Help control whose Tag matches a key of HelpEntries, a
 * dictionary built lazily from HelpView.xml and keyed by each h element's url attribute. A click
 * opens a HelpView for that entry. Clicking that view's status label opens the topic from help.chm
 * beside the executable through HtmlHelp, or else opens HelpBaseUrl plus the topic.
 */
using System;
using System.Runtime.InteropServices;
namespace AppConfig
{
	public class HelpBinder
	{
		private static System.Collections.Generic.Dictionary<string, HelpEntry> helpEntries;
		public static string HelpBaseUrl;
		
	    static HelpBinder()
		{
			HelpBinder.helpEntries = null;
			HelpBinder.HelpBaseUrl = "http://help.example/";
		}
		
		public static void AttachHelpHandlers(System.Windows.Forms.Control control)
		{
			// When no entries were loaded, for example because the XML is missing or unreadable,
			// nothing is hooked and no warning is shown.
			if (HelpBinder.HelpEntries.Count != 0)
			{
				if (control.GetType() == typeof(Lv.UI.Help))
				{
					// A null Tag, or a Tag that is not a known key, shows a message box naming the
					// control instead of hooking it.
					if (!(control.Tag == null ? false : HelpBinder.HelpEntries.ContainsKey(control.Tag.ToString())))
					{
						System.Windows.Forms.MessageBox.Show((("控件" + control.Name) + "没有设置帮助Id,请检查"), "需修复");
					}
					else
					{
						control.Click += HelpBinder.OnHelpClick;
					}
				}
				else
				{
					// Only non-Help controls are recursed into, so children of a Help control are
					// never visited.
					foreach (System.Windows.Forms.Control c in control.Controls)
					{
						HelpBinder.AttachHelpHandlers(c);
					}
				}
			}
		}
		
		public static System.Collections.Generic.Dictionary<string, HelpEntry> HelpEntries
		{
			get
			{
				if (HelpBinder.helpEntries == null)
				{
					string path = Paths.BasePath + "HelpView.xml";
					string linkText = "更多帮助请点击这里";
					// A null base URL drops the link text for every entry.
					if (HelpBinder.HelpBaseUrl == null)
					{
						linkText = null;
					}
					HelpBinder.helpEntries = new System.Collections.Generic.Dictionary<string, HelpEntry>();
					if (System.IO.File.Exists(path))
					{
						// A load or parse failure is swallowed, which keeps any entries added so
						// far; the dictionary is never rebuilt on later reads.
						try
						{
							System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
							// A null resolver stops external resources from being fetched while
							// the document loads.
							doc.XmlResolver = null;
							doc.Load(path);
							foreach (System.Xml.XmlElement node in doc.DocumentElement.SelectNodes("h"))
							{
								string url = node.GetAttribute("url");
								// Elements with an empty or missing url are skipped. The property
								// read returns the dictionary assigned above, so a repeated url
								// keeps its first entry.
								if ((url != "") && (!HelpBinder.HelpEntries.ContainsKey(url)))
								{
									string text = node.InnerText;
									HelpBinder.helpEntries.Add(url, new HelpEntry("动态帮助",text,linkText,url));
								}
							}
						}
						catch
						{
						}
					}
				}
				return HelpBinder.helpEntries;
			}
		}
		
		private static void OnHelpClick(object sender, System.EventArgs e)
		{
			// The handler is only attached where the Tag key existed at attach time, so this
			// lookup is expected to find an entry.
			string tag = ((Lv.UI.Help)sender).Tag.ToString();
			HelpEntry entry = HelpBinder.HelpEntries[tag];
			Lv.UI.HelpView view = new Lv.UI.HelpView(entry.Title, entry.Text, entry.LinkText, entry.Url);
			view.tsslStatus.Click += HelpBinder.OnStatusLabelClick;
			view.Show();
		}
		
		private static void OnStatusLabelClick(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.ToolStripStatusLabel label = (System.Windows.Forms.ToolStripStatusLabel)sender;
				string topic = label.Tag.ToString();
				string chmPath = AppDomain.CurrentDomain.BaseDirectory + "help.chm";
				if (System.IO.File.Exists(chmPath))
				{
					try
					{
						// The "::/" form addresses a topic inside the compiled help file. On
						// success, the return skips the web fallback.
						HtmlHelp.ShowHelpFile(chmPath + "::/" + topic);
						return;
					}
					catch
					{
						Lv.Process.ProcessStart(HelpBinder.HelpBaseUrl + topic);
					}
				}
				else
				{
					Lv.Process.ProcessStart(HelpBinder.HelpBaseUrl + topic);
				}
			}
			catch
			{
			}
		}
	}
	
	public struct HelpEntry
	{
		public string Title;
		public string Text;
		public string LinkText;
		public string Url;
		
		public HelpEntry(string title, string text, string linkText, string url)
		{
			this.LinkText = linkText;
			this.Title = title;
			this.Text = text;
			this.Url = url;
		}
	}
	
	public class HtmlHelp
	{
		public const int DisplayTopic = 1;
		public const int DisplayIndex = 2;
		public const int DisplayToc = 3;
		public const int DisplayDefault = 0;
		
		[DllImport("hhctrl.ocx", CharSet = CharSet.Auto, SetLastError = true, EntryPoint = "HtmlHelpW")]
		public static extern IntPtr HtmlHelpW(IntPtr hwndCaller, string file, int command, int data);
		
		[DllImport("hhctrl.ocx", CharSet = CharSet.Auto, SetLastError = true, EntryPoint = "HtmlHelpA")]
		public static extern IntPtr HtmlHelpA(IntPtr hwndCaller, string file, int command, int data);
		
		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true, EntryPoint = "GetDesktopWindow")]
		public static extern IntPtr GetDesktopWindow();

		public static void ShowHelpFile(string path)
		{
			// NT platforms use the Unicode entry point and others use the ANSI one; both calls use
			// the desktop window as owner and DisplayDefault.
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				HtmlHelp.HtmlHelpW(HtmlHelp.GetDesktopWindow(), path, DisplayDefault, 0);
				return;
			}
			HtmlHelp.HtmlHelpA(HtmlHelp.GetDesktopWindow(), path, DisplayDefault, 0);
		}
	}
}
