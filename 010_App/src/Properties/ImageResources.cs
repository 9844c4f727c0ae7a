using Properties;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Properties 
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[DebuggerNonUserCode]
	public class ImageResources
	{
		private static ResourceManager resourceManager;
		private static CultureInfo resourceCulture;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static ResourceManager ResourceManager
		{
			get;
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static CultureInfo Culture
		{
			get;
			set;
		}
		public static Bitmap Image01
		{
			get;
		}
		public static Bitmap Image02
		{
			get;
		}
		public static Bitmap Image03
		{
			get;
		}
		public static Bitmap Image04
		{
			get;
		}
		public static Bitmap Image05
		{
			get;
		}
		public static Bitmap Image06
		{
			get;
		}
		public static Bitmap Image07
		{
			get;
		}
		public static Bitmap Image08
		{
			get;
		}
		public static Bitmap Image09
		{
			get;
		}
		public static Bitmap Image10
		{
			get;
		}
		public static Bitmap Image11
		{
			get;
		}
		public static Bitmap Image12
		{
			get;
		}
		public static Bitmap Image13
		{
			get;
		}
		public static Bitmap Image14
		{
			get;
		}
		public static Bitmap Image15
		{
			get;
		}
		public static string TextValue
		{
			get;
		}
		public static Bitmap Image16
		{
			get;
		}
		public static Bitmap Image17
		{
			get;
		}
		public static Bitmap Image18
		{
			get;
		}
		public static Bitmap Image19
		{
			get;
		}
		public static Bitmap Image20
		{
			get;
		}
		public static Bitmap Image21
		{
			get;
		}
		public static Bitmap Image22
		{
			get;
		}
		public static Bitmap Image23
		{
			get;
		}
		public static Bitmap Image24
		{
			get;
		}
		public static Bitmap Image25
		{
			get;
		}
		public static Icon AppIcon
		{
			get;
		}
		public static Bitmap Image26
		{
			get;
		}
		public static Bitmap Image27
		{
			get;
		}
		public static Bitmap Image28
		{
			get;
		}
		public static Bitmap Image29
		{
			get;
		}
	}
}
