/*
 * Extends the standard ComboBox with designer-visible settings for item images, an item
 * collection, indentation and accent colours, and works out where the drop arrow sits. Most
 * properties just return or store a private field. ListItemHeight instead forwards to the base
 * ItemHeight, so the two names read and write one value. DropArrowBounds is not cached: each read
 * recomputes it from the current client size and the system scroll bar width.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace App.Controls
{
	/// <summary>
	/// Выпадающий список с изображениями у элементов.
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(ImageComboBox), "ComboBMP.bmp")]
	[Designer(typeof(ControlDesigner))]
	public partial class ImageComboBox : ComboBox
	{
		private DrawMode drawMode;
		private ItemDescriptorCollection items;
		private string displayText;
		private ImageList imageList;
		private ComboBoxWindow comboWindow;
		private object[] pendingItems;
		private string lastText;
		private int indentWidth;
		private Lv.Platform.UI.ControlState state;
		private IntPtr listHandle;
		private Color accentColor;
		private Color accentBorderColor;
		private bool tracking;

		/// <summary>
		/// With CharSet.Auto and LPTStr, the class and window name strings are marshalled to match
		/// the FindWindowEx variant picked at runtime.
		/// </summary>
		[DllImport("user32", EntryPoint = "FindWindowEx", CharSet = CharSet.Auto)]
		private static extern IntPtr FindWindowEx(IntPtr parentHandle, IntPtr childAfter, [MarshalAs(UnmanagedType.LPTStr)] string className, [MarshalAs(UnmanagedType.LPTStr)] string windowName);

		[Description("The ImageList control from which the images to be displayed with the items are taken.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Behavior")]
		[Browsable(true)]
		public ImageList Icons
		{
			get
			{
				return imageList;
			}
		}

		/// <summary>
		/// Has no storage of its own; reading or writing it goes straight to ComboBox.ItemHeight.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public int ListItemHeight
		{
			get
			{
				return ItemHeight;
			}
			set
			{
				ItemHeight = value;
			}
		}

		[Editor(typeof(ListDropDownEditor), typeof(UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public DrawMode ItemDrawMode { get; set; }

		/// <summary>
		/// Content visibility makes the designer write out the entries of the collection, not a new
		/// collection reference.
		/// </summary>
		[Description("The collection of items in the ImageComboBox.")]
		[Localizable(true)]
		[TypeConverter(typeof(ItemDescriptorCollection))]
		[Category("Behavior")]
		[MergableProperty(false)]
		[Editor(typeof(CollectionEditor), typeof(UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ItemDescriptorCollection ImageItems { get; set; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Behavior")]
		[Browsable(true)]
		[Description("The Indentation width of an item in pixels.")]
		public int IndentWidth
		{
			get
			{
				return indentWidth;
			}
			set
			{
				indentWidth = value;
			}
		}

		/// <summary>
		/// DefaultValue only tells the designer and property grid which value counts as default;
		/// the getter returns whatever accentColor holds.
		/// </summary>
		[DefaultValue(typeof(Color), "51, 161, 224")]
		public Color AccentColor
		{
			get
			{
				return accentColor;
			}
		}

		[DefaultValue(typeof(Color), "19, 88, 128")]
		public Color AccentBorderColor
		{
			get
			{
				return accentBorderColor;
			}
		}

		internal Lv.Platform.UI.ControlState CurrentState
		{
			get
			{
				return state;
			}
		}

		internal Rectangle DropArrowBounds
		{
			get
			{
				// Calls GetDropArrowBounds on every read, so the rectangle follows resizes and
				// system metric changes without any invalidation step.
				return GetDropArrowBounds();
			}
		}

		internal bool IsDroppedState { get; }

		internal IntPtr WindowHandle { get; }

		internal Rectangle ItemArea { get; }

		/// <summary>
		/// The drop arrow takes the right edge of the control, one scroll bar wide and the full
		/// client height.
		/// </summary>
		private Rectangle GetDropArrowBounds()
		{
			int width = SystemInformation.VerticalScrollBarWidth;
			// With a scroll bar width of 17 and a client rectangle of 0,0,120,21, this gives
			// 103,0,17,21, a strip flush with the right edge.
			return new Rectangle(ClientRectangle.Right - width, ClientRectangle.Top, width, ClientRectangle.Height);
		}
	}
}
