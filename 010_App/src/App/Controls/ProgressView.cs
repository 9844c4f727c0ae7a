/*
 * A user control refreshed by a System.Threading timer: each tick queues a repaint on the UI
 * thread and then raises Progressed on the timer's thread.
 */
namespace App.Controls
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using Lv;
    using System.Threading;

    public partial class ProgressView : System.Windows.Forms.UserControl
    {
        IContainer components;
        public event ChangeHandler Progressed;

        /// <summary>
        /// Ticks, Stage, Message, BarColor and Step are auto-properties, separate from the
        /// same-named private fields below.
        /// </summary>
        public long Ticks
        {
            get;
            set;
        }

        public string Stage
        {
            get;
            set;
        }

        public string Message
        {
            get;
            set;
        }

        public Color BarColor
        {
            get;
            set;
        }

        public int Step
        {
            get;
            set;
        }

        long ticks;
        string stage;
        string message;
        Color barColor;
        int step;
        long startTicks;
        public ManualResetEvent pauseSignal;
        long lastTicks;
        public bool IsCancelled;

        private void OnTimerTick(object state)
        {
            RefreshProgress();
        }

        /// <summary>
        /// Redraws the view with the current values and tells the listeners; called from the
        /// timer's thread, it hands the redraw to the view's own.
        /// </summary>
        private void RefreshProgress()
        {
            // BeginInvoke throws without a window handle, so the repaint is skipped until the
            // handle exists; it queues Invalidate and returns at once.
            if (IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)Invalidate);
            }
            // Progressed runs on the calling thread, the timer's when reached from OnTimerTick, so
            // handlers must marshal to the UI thread before touching controls.
            if (Progressed != null)
            {
                Progressed(this, System.EventArgs.Empty);
            }
        }
    }
}
