/*
 * Declares the handler type for events that signal a state change.
 */
using System;

namespace App.Main
{
    public delegate void StateChangedHandler(object sender, EventArgs e);
}
