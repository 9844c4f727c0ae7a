/*
 * Defines a form that holds an Image and a caption string. It exposes the image through a getter
 * and the caption through a get/set pair, and offers an ImageAction event that outside code can
 * subscribe to with an ImageActionHandler.
 */
using System.Windows.Forms;
using Speeding.Util;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Security.Principal;
using System.Timers;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace App.Controls
{
    public class ImageForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components;
        private ImageList imageList;
        private ListBox listBox;
        private Image image;

        public event ImageActionHandler ImageAction;

        private string caption;
        private ImageActionHandler actionHandler;
        /// <summary>
        /// Returns the stored reference itself, so callers share the same Image object the form
        /// holds.
        /// </summary>
        public Image GetImage()
        {
            return image;
        }

        public string GetCaption()
        {
            return caption;
        }

        public void SetCaption(string value)
        {
            caption = value;
        }
    }
}
