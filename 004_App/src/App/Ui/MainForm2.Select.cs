namespace App.Ui
{
    using System;
    using System.Windows.Forms;

    public partial class MainForm2 : Form
    {
        /// <summary>
        /// Page handlers for the pageSelector buttons. Each one checks a bound on a pageSelector
        /// member first, so a click that would not move anywhere does not trigger a reload. The
        /// third argument is always false here.
        /// </summary>
        private void OnSelectorPrevious(object sender, EventArgs e)
        {
            // A value of zero or below leaves the view as it is.
            if (this.pageSelector.A3F1277CC6F80B3F267F6285C3530E765 > 0)
            {
                this.O01Oll11O0101l010Ol1O0OOl11O01l1(this.AppTitle, this.pageSelector.A3F1277CC6F80B3F267F6285C3530E765, false);
            }
        }

        /// <summary>
        /// Same pattern as OnSelectorPrevious, but reads AE64F0CF19C066D276B75B9F3A9FEA6C8 instead.
        /// </summary>
        private void OnSelectorNext(object sender, EventArgs e)
        {
            if (this.pageSelector.AE64F0CF19C066D276B75B9F3A9FEA6C8 > 0)
            {
                this.O01Oll11O0101l010Ol1O0OOl11O01l1(this.AppTitle, this.pageSelector.AE64F0CF19C066D276B75B9F3A9FEA6C8, false);
            }
        }

        /// <summary>
        /// Runs only while A29F07A60129F408F81D63C8569D672EC is strictly less than
        /// AE64F0CF19C066D276B75B9F3A9FEA6C8. When the two are equal, the click does nothing.
        /// </summary>
        private void OnSelectorNextLast(object sender, EventArgs e)
        {
            if (this.pageSelector.A29F07A60129F408F81D63C8569D672EC < this.pageSelector.AE64F0CF19C066D276B75B9F3A9FEA6C8)
            {
                this.O01Oll11O0101l010Ol1O0OOl11O01l1(this.AppTitle, this.pageSelector.AE64F0CF19C066D276B75B9F3A9FEA6C8, false);
            }
        }

        /// <summary>
        /// Uses the same guard as OnSelectorNextLast, but passes A29F07A60129F408F81D63C8569D672EC
        /// as the target. Keep the guards of these two handlers in step if either one changes.
        /// </summary>
        private void OnSelectorLast(object sender, EventArgs e)
        {
            if (this.pageSelector.A29F07A60129F408F81D63C8569D672EC < this.pageSelector.AE64F0CF19C066D276B75B9F3A9FEA6C8)
            {
                this.O01Oll11O0101l010Ol1O0OOl11O01l1(this.AppTitle, this.pageSelector.A29F07A60129F408F81D63C8569D672EC, false);
            }
        }
    }
}
