using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace App.Dialogs
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[DebuggerNonUserCode]
	internal class TextResources
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager Resources { get; }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static string TextResource01 { get; }
		internal static string TextResource02 { get; }
		internal static string TextResource03 { get; }
		internal static string TextResource04 { get; }
		internal static string TextResource05 { get; }
		internal static string TextResource06 { get; }
		internal static string TextResource07 { get; }
		internal static string TextResource08 { get; }
		internal static string TextResource09 { get; }
		internal static string TextResource10 { get; }
		internal static string TextResource11 { get; }
		internal static string TextResource12 { get; }
		internal static string TextResource13 { get; }
		internal static string TextResource14 { get; }
		internal static string TextResource15 { get; }
		internal static string TextResource16 { get; }
		internal static string TextResource17 { get; }
		internal static string TextResource18 { get; }
		internal static string TextResource19 { get; }
		internal static string TextResource20 { get; }
		internal static string TextResource21 { get; }
		internal static string TextResource22 { get; }
		internal static string TextResource23 { get; }
		internal static string TextResource24 { get; }
		internal static string TextResource25 { get; }
		internal static string TextResource26 { get; }
		internal static string TextResource27 { get; }
		internal static string TextResource28 { get; }
		internal static string TextResource29 { get; }
		internal static string TextResource30 { get; }
		internal static string TextResource31 { get; }
		internal static string TextResource32 { get; }
		internal static string TextResource33 { get; }
		internal static string TextResource34 { get; }
		internal static string TextResource35 { get; }
		internal static string TextResource36 { get; }
		internal static string TextResource37 { get; }
		internal static string TextResource38 { get; }
		internal static string TextResource39 { get; }
		internal static string TextResource40 { get; }
		internal static string TextResource41 { get; }
		internal static string TextResource42 { get; }
		internal static string TextResource43 { get; }
		internal static string TextResource44 { get; }
		internal static string TextResource45 { get; }
		internal static string TextResource46 { get; }
		internal static string TextResource47 { get; }
	}
}
