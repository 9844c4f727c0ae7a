/*
 * Declares the handler type for events that report a changed value.
 */
namespace App.Setup
{
    public delegate void ValueChangedHandler(object sender, ValueChangedEventArgs e);
}
