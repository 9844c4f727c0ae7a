/*
 * Declares a tool window that lists queued jobs in a list view with six columns, an image list and
 * a context menu. It keeps job records, retry counts and step lists in string-keyed dictionaries,
 * along with lock objects, a running count and a thread-pool timer. It exposes a QueueChanged
 * event, and one shared instance is reached through Instance.
 */
using App.Main;
using App.MainUi;
using Client;
using DorvaVik.Api;
using Lv.UI;
using Quartz;
using Quartz.Impl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace App.MainUi 
{
    public class JobQueueWindow: ToolWindow
    {
        /// <summary>
        /// The two suffixes are Chinese for "collect" and "publish"; as const fields, their values
        /// are copied into every place that uses them.
        /// </summary>
        private const string CollectSuffix = "_采集";
        private const string PublishSuffix = "_发布";
        private object syncRoot;
        private object queueLock;
        private Dictionary<string, JobRecord> jobs;
        private Dictionary<string, int> retryCounts;
        private RunQueueShowType showType;
        private RunQueueShowType lastShowType;
        public event System.EventHandler QueueChanged;
        private static JobQueueWindow instance;
        public static JobQueueWindow Instance
        {
            get { return instance ?? (instance = new JobQueueWindow()); }
        }
        /// <summary>
        /// System.Threading.Timer fires its callback on a thread-pool thread, so a callback that
        /// touches jobListView has to marshal back to the UI thread.
        /// </summary>
        private System.Threading.Timer refreshTimer; 
        private Dictionary<string, List<JobStep>> jobSteps;
        private static object instanceLock;
        private int runningCount;
        private System.ComponentModel.IContainer components;
        private ListView jobListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ImageList imageList;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem menuItem1;
        private ToolStripMenuItem menuItem2;
        private ToolStripMenuItem menuItem3;
        private ColumnHeader columnHeader6;
        private ToolStripSeparator separator;
        private ToolStripMenuItem menuItem4;
    }
}
