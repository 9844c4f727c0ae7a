/*
 * A user control with a title label, icon and status pictures, a ProgressView and a status label;
 * the last two are public so owners can drive them.
 */
namespace App.Controls
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Lv;

    public class ThumbnailCard : System.Windows.Forms.UserControl
    {
        IContainer components;
        Label titleLabel;
        PictureBox iconPictureBox;
        PictureBox statusPictureBox;

        public ProgressView progressView;
        public Label StatusLabel;
        public event ChangeHandler Changed;

        public bool IsBusy;
        bool isSelected;
    }
}
