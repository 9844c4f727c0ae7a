using System.Windows.Forms;

namespace Lv.UI
{
    /// <summary>
    /// A highlighted caption.
    /// </summary>
    public class HightLight : Label
    {
    }

    /// <summary>
    /// A close button.
    /// </summary>
    public class Close : Button
    {
    }

    /// <summary>
    /// A page selector of a result list.
    /// </summary>
    public class Select : UserControl
    {
        public int A3F1277CC6F80B3F267F6285C3530E765;
        public int AE64F0CF19C066D276B75B9F3A9FEA6C8;
        public int A29F07A60129F408F81D63C8569D672EC;
    }
}
