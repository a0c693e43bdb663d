/*
 * Shows a message window that closes itself: once loaded, a 100 ms timer counts ticks, waits the
 * given number of them, then fades the window out and closes it. A click on the window or on its
 * close button stops the timer and closes it at once.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;

using System.Windows.Interop;
using System.Windows.Controls;
using System.Windows.Input;

namespace EasyUIControl
{
    public partial class EasyMessageDialog : Window
    {
        private DispatcherTimer _disappearTimer;

        /// <summary>
        /// timeticks counts 100 ms timer ticks before the fade begins, so the default of 20 waits
        /// about 2 seconds.
        /// </summary>
        public EasyMessageDialog(string message, Color color, int timeticks = 20)
        {
            InitializeComponent();
            MessageTB.Text = message;
            borderBox.BorderBrush = new SolidColorBrush(color);
            delaysec = timeticks;

        }

        /// <summary>
        /// With the default of 2 ticks, the fade starts after about 0.2 seconds.
        /// </summary>
        public EasyMessageDialog( string message, int timeticks = 2)
        {
            InitializeComponent();
            MessageTB.Text = message;
            delaysec = timeticks;
        }

        public Color TextColor
        {
            set
            {
                MessageTB.Foreground = new SolidColorBrush(value);
            }
        }

        int escaped = 0;
        double opacity = 1.0;
        int delaysec = 20;
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Fixes the text block at its rendered height so the window can be sized to the text
            // plus 50 units.
            MessageTB.Height = MessageTB.RenderSize.Height;
            this.Height = MessageTB.Height + 50;
            _disappearTimer = new DispatcherTimer();
            _disappearTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);
            _disappearTimer.Tick += _disappearTimer_Tick;
            _disappearTimer.Start();

        }

        private void _disappearTimer_Tick(object sender, EventArgs e)
        {
            escaped++;
            if (escaped >= delaysec)
            {
                // Each tick past the delay lowers opacity by 0.05; starting from 1.0, it passes
                // 0.03 on the 20th such tick, so the fade lasts about 2 seconds.
                opacity -= 0.05;
                this.Opacity = opacity;
                this.UpdateLayout();
                if (opacity <= 0.03)
                {
                    _disappearTimer.Stop();
                    Close();
                }
            }

        }

        private void Window_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _disappearTimer.Stop();
            Close();
        }

        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            _disappearTimer.Stop();
            Close();
        }
    }
}
