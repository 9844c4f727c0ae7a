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
        public int PreviousPage;
        public int NextPage;
        public int LastPage;
    }
}
