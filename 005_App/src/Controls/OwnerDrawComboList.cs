/*
 * Builds a list-selection control on ListControl that exposes colours, item spacing, drop-down
 * size, search and expand switches, and events for drawing and measuring owner-drawn items. Colour
 * and style values are read-only here and come from private fields, while spacing and drop-down
 * dimensions are plain read-write values. Inner controls feed this one: their focus and mouse
 * handlers re-raise the matching events on the outer control, and a host event copies the inner
 * list's selection and text through UpdateFromList.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Controls
{
	/// <summary>
	/// Выпадающий список с собственной отрисовкой элементов.
	/// </summary>
	public partial class OwnerDrawComboList : ListControl
	{
		private bool firstFlag;
		private bool secondFlag;
		private Color borderColor;
		private Color highlightColor;
		private Color selectedBackColor;
		private Color selectedTextColor;
		private Color dropDownColor;
		private int itemSpacing;
		private int dropDownWidth;
		private int dropDownHeight;
		private int visibleItems;
		private bool droppedDown;
		private ComboBoxStyle dropStyle;
		private Rectangle textRectangle;
		private Rectangle buttonRectangle;
		private ToolStripControlHost controlHost;
		private ListBox listBox;
		private ToolStripDropDown dropDown;
		private TextBox textBox;

		[Category("Behavior")]
		[Description("Occurs when IsDroppedDown changed to True.")]
		public event DropDownEventHandler DropDownOpened;

		[Description("Occurs when the SelectedIndex property changes.")]
		[Category("Behavior")]
		public event EventHandler SelectionChanged;

		[Category("Behavior")]
		[Description("Occurs whenever a particular item/area needs to be painted.")]
		public event DrawItemEventHandler ItemPaint;

		[Description("Occurs whenever a particular item's height needs to be calculated.")]
		[Category("Behavior")]
		public event MeasureItemEventHandler ItemMeasure;

		public Color HighlightColor
		{
			get
			{
				return highlightColor;
			}
		}

		public Color SelectedBackColor
		{
			get
			{
				return selectedBackColor;
			}
		}

		public Color SelectedTextColor
		{
			get
			{
				return selectedTextColor;
			}
		}

		public Color DropDownColor
		{
			get
			{
				return dropDownColor;
			}
		}

		public int ItemSpacing
		{
			get
			{
				return itemSpacing;
			}
			set
			{
				itemSpacing = value;
			}
		}

		public ListBox.ObjectCollection ListItems { get; }

		public int DropDownWidthValue
		{
			get
			{
				return dropDownWidth;
			}
			set
			{
				dropDownWidth = value;
			}
		}

		public int DropDownHeightValue
		{
			get
			{
				return dropDownHeight;
			}
			set
			{
				dropDownHeight = value;
			}
		}

		/// <summary>
		/// Read-only view of the DataSource inherited from ListControl.
		/// </summary>
		public object BoundSource
		{
			get
			{
				return DataSource;
			}
		}

		public bool AutoExpand { get; set; }

		[Description("Indicates whether the code or the OS will handle the drawing of elements in the list.")]
		[Category("Behavior")]
		public DrawMode OwnerDrawMode { get; set; }

		public ComboBoxStyle DropStyle
		{
			get
			{
				return dropStyle;
			}
		}

		public Color BorderColor
		{
			get
			{
				return borderColor;
			}
		}

		public bool AllowSearch { get; set; }

		/// <summary>
		/// Only the getter is overridden, so setting Font still runs the inherited Control setter.
		/// </summary>
		public override Font Font
		{
			get
			{
				return base.Font;
			}
		}

		/// <summary>
		/// As an auto-property override it keeps its own value and never calls base.Text, so the
		/// text stored here is separate from Control.Text.
		/// </summary>
		public override string Text { get; set; }

		/// <summary>
		/// Auto-property, so assigning it only stores the number; it raises no SelectionChanged or
		/// other event by itself.
		/// </summary>
		public override int SelectedIndex { get; set; }

		public object CustomTag { get; set; }

		/// <summary>
		/// Forwards to SelectedValue from ListControl in both directions.
		/// </summary>
		public object ChosenValue
		{
			get
			{
				return SelectedValue;
			}
			set
			{
				SelectedValue = value;
			}
		}

		protected override void RefreshItem(int index)
		{
		}

		protected override void RefreshItems()
		{
		}

		protected override void SetItemCore(int index, object value)
		{
		}

		protected override void SetItemsCore(IList items)
		{
		}

		/// <summary>
		/// Re-raises focus loss from whichever inner control this handler is attached to as the
		/// outer control's LostFocus, so subscribers of the outer control see it.
		/// </summary>
		private void Child_LostFocus(object sender, EventArgs e)
		{
			OnLostFocus(e);
		}

		private void Child_GotFocus(object sender, EventArgs e)
		{
			OnGotFocus(e);
		}

		private void Child_MouseLeave(object sender, EventArgs e)
		{
			OnMouseLeave(e);
		}

		private void Child_MouseEnter(object sender, EventArgs e)
		{
			OnMouseEnter(e);
		}

		/// <summary>
		/// Passes the inner control's MouseEventArgs through unchanged, so coordinates stay
		/// relative to that inner control.
		/// </summary>
		private void Child_MouseDown(object sender, MouseEventArgs e)
		{
			OnMouseDown(e);
		}

		/// <summary>
		/// Ignores sender and arguments and simply resynchronises from the inner list.
		/// </summary>
		private void Host_Event(object sender, EventArgs e)
		{
			UpdateFromList();
		}

		/// <summary>
		/// Takes the selection and its text from the inner list.
		/// </summary>
		private void UpdateFromList()
		{
			// Copies the inner list's index as is, so an empty selection arrives here as -1.
			// Because SelectedIndex and Text are plain auto-properties, this copy fires no change
			// events.
			SelectedIndex = listBox.SelectedIndex;
			Text = listBox.Text;
		}
	}
}
