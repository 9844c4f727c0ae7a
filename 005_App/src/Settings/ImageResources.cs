using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace App.Settings
{
	[DebuggerNonUserCode]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	internal class ImageResources
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal ImageResources()
		{
		}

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

		internal static Bitmap BitmapResource01 { get; }
		internal static Bitmap BitmapResource02 { get; }
		internal static Bitmap BitmapResource03 { get; }
		internal static Bitmap BitmapResource04 { get; }
		internal static Bitmap BitmapResource05 { get; }
		internal static Bitmap BitmapResource06 { get; }
		internal static Bitmap BitmapResource07 { get; }
		internal static Bitmap BitmapResource08 { get; }
		internal static Icon IconResource { get; }
		internal static Bitmap BitmapResource09 { get; }
		internal static Bitmap BitmapResource10 { get; }
		internal static Bitmap BitmapResource11 { get; }
		internal static Bitmap BitmapResource12 { get; }
		internal static Bitmap BitmapResource13 { get; }
		internal static Bitmap BitmapResource14 { get; }
		internal static Bitmap BitmapResource15 { get; }
	}
}
