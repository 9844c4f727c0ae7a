/*
 * A user control for one app entry: it exposes the entry's display data as plain properties, holds
 * child controls including a ThumbnailCard, and offers Removed and Installed events to its host.
 */
namespace App.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using LorlaLor.Table;
    using DorvaVik.Api;
    using System.ComponentModel;
    public class AppItemControl : System.Windows.Forms.UserControl
    {
        public event RemoveHandler Removed;
        public event InstallHandler Installed;
        IContainer components;
        PictureBox iconPictureBox;
        Label label1;
        Label label2;
        Label label3;
        Label label4;
        Label label5;
        Label label6;
        Label label7;
        Label label8;
        ThumbnailCard thumbnailCard;
        CheckBox checkBox;
        Button button1;
        Button button2;
        Label label9;

        /// <summary>
        /// Target, App and Index are public fields with no checks, so callers can read or replace
        /// them at any time.
        /// </summary>
        public AppInfo Target;
        public IApp App;
        public int Index;
        int currentState;
        bool busy;
        string filePath;

        /// <summary>
        /// Icon through Priority are auto-properties with their own hidden storage, so setting one
        /// does not by itself change any label or picture box.
        /// </summary>
        public System.Drawing.Image Icon
        {
            get;
            set;
        }

        public string Title
        {
            get;
            set;
        }

        public string Version
        {
            get;
            set;
        }

        public string Author
        {
            get;
            set;
        }

        public int Downloads
        {
            get;
            set;
        }

        public AppItemOperateType OperateType
        {
            get;
            set;
        }

        public int Priority
        {
            get;
            set;
        }
    }
}
