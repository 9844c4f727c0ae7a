/*
 * Three event delegate types with the sender and EventArgs signature.
 */
using System;

namespace App.Controls
{
    public delegate void RemoveHandler(object sender, EventArgs e);

    public delegate void InstallHandler(object sender, EventArgs e);

    public delegate void ChangeHandler(object sender, EventArgs e);
}
