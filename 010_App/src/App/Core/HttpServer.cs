/*
 * An abstract HTTP server base that holds a TcpListener, a thread and a check timer. Subclasses
 * answer requests by implementing HandleGETRequest and HandlePOSTRequest, which receive a
 * ClientSession and, for POST, the body in a MemoryStream. Dispose tears down the timer and
 * listener and then raises Stopped. EventTextWriter is a TextWriter that reports UTF-8 and exposes
 * a Written event.
 */
namespace App.Core
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Web;
    using System.IO;

    public abstract partial class HttpServer : IDisposable
    {
        private TcpListener listener;
        private Thread thread;
        /// <summary>
        /// Starts true and is cleared by Dispose.
        /// </summary>
        private bool is_active = true;
        private Uri listeningUrl;
        private int _port;
        private string _rootDir;
        private System.Net.IPAddress ip;
        private int _maxThreads, _minPoolThreads;
        private bool IsOnlyLocal;
        private bool disposed;
        private System.Threading.Timer checkTimer;
        internal event EventHandler Stopped;
        //用于log  
        private TextWriter logWriter = null;
        public event EventHandler Started;
        public event EventHandler Failed;
        public string RootPath
        {
            get;
            set;
        }
        public int Port
        {
            get;
            set;
        }

        public string ServerName
        {
            get;
            set;
        }
        public IPAddress Address
        {
            get; set;
        }
        public int MaxConnections
        {
            get; set;
        }
        public int Timeout
        {
            get; set;
        }
        public bool IsRunning { get; private set; }
        public abstract void HandleGETRequest(ClientSession session);
        public abstract void HandlePOSTRequest(ClientSession session, MemoryStream inputData);

        /// <summary>
        /// Plain wrapper over logWriter, which is null until assigned, so writers must check before
        /// use.
        /// </summary>
        public TextWriter Log
        {
            get { return logWriter; }
            set { logWriter = value; }
        }

        /// <summary>
        /// Stops the server: its check timer and its listener; raises Stopped once.
        /// </summary>
        public void Dispose()
        {
            // The disposed flag turns repeat calls into no-ops, so Stopped is raised at most once
            // per instance; the flag is set before teardown, so a Stopped handler that calls
            // Dispose returns at once.
            if (disposed)
            {
                return;
            }
            disposed = true;
            is_active = false;
            IsRunning = false;
            // The timer and the listener may each be null, hence the checks.
            if (checkTimer != null)
            {
                checkTimer.Dispose();
            }
            if (listener != null)
            {
                listener.Stop();
            }
            if (Stopped != null)
            {
                Stopped(this, EventArgs.Empty);
            }
        }
    }

    public class EventTextWriter : TextWriter
    {
        public event WriteHandler Written;
        /// <summary>
        /// TextWriter.Encoding is abstract; this writer reports UTF-8.
        /// </summary>
        public override Encoding Encoding { get { return System.Text.Encoding.UTF8; } }
    }
}
