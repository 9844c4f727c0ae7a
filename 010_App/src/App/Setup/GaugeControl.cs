/*
 * A gauge user control with a picture box, range and step values, a fill color and a ValueChanged
 * event; ValueChangedEventArgs carries the new value.
 */
namespace App.Setup
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    [ToolboxBitmap(typeof(GaugeControl))]
    public class GaugeControl : System.Windows.Forms.UserControl
    {
        PictureBox pictureBox;
        Container components;

        int minimum;
        int maximum;
        int step;
        int value;
        Color fillColor;
        public event ValueChangedHandler ValueChanged;

        /// <summary>
        /// Minimum through Border are auto-properties with no range checks, separate from the
        /// minimum, maximum, step, value and fillColor fields.
        /// </summary>
        public int Minimum
        {
            get;
            set;
        }
        public int Maximum
        {
            get;
            set;
        }
        public int Step
        {
            get;
            set;
        }
        public int Value
        {
            get;
            set;
        }
        public Color FillColor
        {
            get;
            set;
        }
        public BorderStyle Border
        {
            get;
            set;
        }
        /// <summary>
        /// Reads the private value field, not Value, and truncates toward zero: 7 gives 3, and -7
        /// gives -3.
        /// </summary>
        private int HalfValue
        {
            get
            {
                return (int)(value * 0.5);
            }
        }
    }

    public class ValueChangedEventArgs : EventArgs
    {
        public int NewValue
        {
            get { return newValue; }
        }
        int newValue;

    }
}
