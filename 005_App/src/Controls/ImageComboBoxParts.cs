using System;
using System.Drawing.Design;
using System.Windows.Forms;

namespace App.Controls
{
    /// <summary>
    /// The items of an ImageComboBox.
    /// </summary>
    public class ItemDescriptorCollection
    {
    }

    /// <summary>
    /// The drop-down list window of an ImageComboBox.
    /// </summary>
    internal class ComboBoxWindow
    {
    }

    /// <summary>
    /// The designer's editor of ImageComboBox.ItemDrawMode.
    /// </summary>
    public class ListDropDownEditor : UITypeEditor
    {
    }

    public delegate void ImageActionHandler(object sender, EventArgs e);

    public delegate void DropDownEventHandler(object sender, EventArgs e);
}
