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
            if (this.pageSelector.PreviousPage > 0)
            {
                this.ShowPage(this.AppTitle, this.pageSelector.PreviousPage, false);
            }
        }

        /// <summary>
        /// Same pattern as OnSelectorPrevious, but reads NextPage instead.
        /// </summary>
        private void OnSelectorNext(object sender, EventArgs e)
        {
            if (this.pageSelector.NextPage > 0)
            {
                this.ShowPage(this.AppTitle, this.pageSelector.NextPage, false);
            }
        }

        /// <summary>
        /// Runs only while LastPage is strictly less than NextPage. When the two are equal, the
        /// click does nothing.
        /// </summary>
        private void OnSelectorNextLast(object sender, EventArgs e)
        {
            if (this.pageSelector.LastPage < this.pageSelector.NextPage)
            {
                this.ShowPage(this.AppTitle, this.pageSelector.NextPage, false);
            }
        }

        /// <summary>
        /// Uses the same guard as OnSelectorNextLast, but passes LastPage as the target. Keep the
        /// guards of these two handlers in step if either one changes.
        /// </summary>
        private void OnSelectorLast(object sender, EventArgs e)
        {
            if (this.pageSelector.LastPage < this.pageSelector.NextPage)
            {
                this.ShowPage(this.AppTitle, this.pageSelector.LastPage, false);
            }
        }
    }
}
