/*
 * Event data that carries a dialog's outcome and a chosen colour as a solid brush, both settable
 * after construction.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace EasyUIControl
{
    public class DialogEventArgs : EventArgs
    {
       public DialogResult DialogResult { get; set; }
       public SolidColorBrush SelectedColor { get; set; }
       public DialogEventArgs() { }
      

    }
}
