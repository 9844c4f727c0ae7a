/*
 * Declares nine delegate types that all share the (object, EventArgs) signature. C# does not
 * convert between distinct delegate types, so each event keeps its own type even though any
 * EventHandler-shaped method fits all of them.
 */
using System;

namespace App.Ui
{
    public delegate void PageLoadedHandler(object sender, EventArgs e);
    public delegate void JobStartedHandler(object sender, EventArgs e);
    public delegate void JobFinishedHandler(object sender, EventArgs e);
    public delegate void ErrorHandler(object sender, EventArgs e);
    public delegate void ProgressHandler(object sender, EventArgs e);
    public delegate void DataHandler(object sender, EventArgs e);
    public delegate void StepHandler(object sender, EventArgs e);
    public delegate void ResultHandler(object sender, EventArgs e);
    public delegate void LogHandler(object sender, EventArgs e);
}
