/*
 * Turns clicks on rectangle hotspots into numeric shadow commands. Entering a rectangle lifts its
 * opacity to 0.7 and leaving drops it back to 0.01. A left-button release reads the rectangle's
 * Tag as an int and passes it to ShapeShadowEvent handlers in ShapeShadowEventArgs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;

namespace EasyUIControl
{
    /// <summary>
    /// Interaction logic for ShapeShadowDialog.xaml
    /// </summary>
    public partial class ShapeShadowDialog : Window
    {
        public event ShapeShadowEventHandler ShapeShadowEvent;

        public ShapeShadowDialog()
        {
            InitializeComponent();
        }

        void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            (sender as Rectangle).Opacity = 0.7;
        }

        void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            (sender as Rectangle).Opacity = 0.01;
        }

        void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A string Tag such as "2" becomes 2, and a null Tag becomes 0.
            int button = Convert.ToInt32((sender as Rectangle).Tag);

            ShapeShadowEventArgs args = new ShapeShadowEventArgs(button);
            // Nothing is raised when no handler is attached.
            if (ShapeShadowEvent != null)
                ShapeShadowEvent(args);
        }
    }
    public class ShapeShadowEventArgs : EventArgs
    {
        private int _command;

        public ShapeShadowEventArgs(int button)
        {
            _command = button;
        }

        public int COMMAND
        {
            get { return _command; }
            set { _command = value; }
        }
    }
}
