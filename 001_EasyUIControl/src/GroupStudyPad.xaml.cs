/*
 * Presents up to 16 pads as bordered labels and lets the user pick one, with the border colour
 * itself recording whether a pad is connected: black for connected, light grey otherwise.
 * Set_PadConnection writes that state, IsPadConnected reads it back into SelectedPad, and a click
 * on a pad closes the window only when that pad reads as connected.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;

namespace EasyUIControl
{
    public partial class GroupStudyPad : Window
    {
        /// <summary>
        /// -1 means no pad is chosen; any other value is the index of a pad that read as connected.
        /// </summary>
        public int SelectedPad { get; set; }

        public GroupStudyPad()
        {
            InitializeComponent();
            all_Disconnected();
            SelectedPad = -1;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private int _maxPads = 16;
        public void Set_PadConnection(int padno, bool isconnected)
        {
            if (padno >= 0 && padno < _maxPads)
            {
                // Pad numbers index wpPads.Children directly, so the order of the children must
                // match the pad numbers; numbers outside 0 to 15 are ignored.
                Border brd = wpPads.Children[padno] as Border;
                if (isconnected)
                {
                    brd.BorderBrush = Brushes.Black;
                    (brd.Child as Label).Foreground = Brushes.Black;
                }
                else
                {
                    brd.BorderBrush = Brushes.LightGray;
                    (brd.Child as Label).Foreground = Brushes.LightGray;
                }
            }
        }

        public void IsPadConnected(int padno)
        {
            if (padno >= 0 && padno < _maxPads)
            {
                Border brd = wpPads.Children[padno] as Border;
                // Compares against the shared Brushes.Black instance, which is the one
                // Set_PadConnection assigns.
                if (brd.BorderBrush == Brushes.Black)
                    SelectedPad = padno;
                else
                    SelectedPad = -1;
            }
            else
                SelectedPad = -1;

        }

        public void all_Disconnected()
        {
            foreach (Border brd in wpPads.Children)
            {
                brd.BorderBrush = Brushes.LightGray;
                (brd.Child as Label).Foreground = Brushes.LightGray;
            }
        }

        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Border brd = sender as Border;
            string lblpad = (brd.Child as Label).Content as string;
            // Drops the first six characters of the label and parses the rest as the pad number.
            lblpad = lblpad.Remove(0, 6);
            int padno = Convert.ToInt32(lblpad);
            IsPadConnected(padno);
            if (SelectedPad != -1)
                Close();
            else
                System.Console.Beep();
        }
    }

}
