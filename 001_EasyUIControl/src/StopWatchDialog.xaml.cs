/*
 * Runs a countdown timer window. The user enters hours, minutes and seconds through a numeric pad
 * popup, and Start turns them into ticks. A 100 ms DispatcherTimer then shows the remaining time
 * until it reaches zero, resets the display and plays a sound file. A MediaState value tracks
 * Stop, Play and Pause. Pause stores the remaining ticks as the new total so the next Start
 * resumes from there, while Stop or any value edit makes the next Start recompute from the entered
 * fields. The window toggles between a small centered size and the full size given to the
 * constructor.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Localization;

namespace EasyUIControl
{
    /// <summary>
    /// StopWatchDialog.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class StopWatchDialog : Window
    {
        /// <summary>
        /// Starts at 00:01:00. When fullScreen is true the window takes the given size; otherwise
        /// it opens at MinWidth/MinHeight and keeps the given size for the min/max toggle.
        /// </summary>
        public StopWatchDialog(Window parent, double Max_Width, double Max_Height,  bool fullScreen)
        {
            InitializeComponent();
            c_hour = c_sec = 0;
            c_min = 1;
            MinBtn.Text = c_min.ToString("D2");

            parentWindow = parent;
            if (fullScreen)
            {
                maxWidth = this.Width = Max_Width;
                maxHeight = this.Height = Max_Height;
                _maximized = true;
            }
            else
            {
                maxWidth = Max_Width;
                maxHeight = Max_Height;
                this.Width = this.MinWidth;
                this.Height = this.MinHeight;
                _maximized = false;
            }
        }
        public Window parentWindow { get; set; }
        private int c_hour;
        private int c_min;
        private int c_sec;
        NumericPadDialog _numberPad;
        /// <summary>
        /// These three are static, so every instance of the dialog reads and writes the same
        /// countdown values: total length in ticks, last computed remainder, and the clock reading
        /// when the current run began.
        /// </summary>
        private static long _totalTimer;
        private static long _remainTimer;
        private static long _startTicks;
        DispatcherTimer stopWatchTimer = new DispatcherTimer();
        /// <summary>
        /// Stop means the next Start rebuilds the total from the fields; Pause means it resumes
        /// from the stored remainder.
        /// </summary>
        MediaState state = MediaState.Stop;
        double maxHeight;
        double maxWidth;
        bool _maximized = true;
        /// <summary>
        /// Opens the numeric pad at the click point in screen coordinates and blocks until it
        /// closes. Values outside 0–24 are ignored and the field keeps its old value. An accepted
        /// value sets state to Stop, so a paused run is discarded on the next Start.
        /// </summary>
        private void HourBtn_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Point p = e.GetPosition(this);
            p = this.PointToScreen(p);
            _numberPad = new NumericPadDialog(p.X, p.Y);
            _numberPad.Topmost = true;
            _numberPad.ShowDialog();
            if (_numberPad.InputNumber >= 0 && _numberPad.InputNumber <= 24)
            {
                c_hour = _numberPad.InputNumber;
                HourBtn.Text = c_hour.ToString("D2");
                state = MediaState.Stop;
            }
        }
        /// <summary>
        /// Same flow as the hour field, with an accepted range of 0–60; the seconds field below
        /// works the same way.
        /// </summary>
        private void MinBtn_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Point p = e.GetPosition(this);
            p = this.PointToScreen(p);
            _numberPad = new NumericPadDialog(p.X, p.Y);
            _numberPad.Topmost = true;
            _numberPad.ShowDialog();
            if (_numberPad.InputNumber >= 0 && _numberPad.InputNumber <= 60)
            {
                c_min = _numberPad.InputNumber;
                MinBtn.Text = c_min.ToString("D2");
                state = MediaState.Stop;
            }
        }
        private void SecBtn_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Point p = e.GetPosition(this);
            p = this.PointToScreen(p);
            _numberPad = new NumericPadDialog(p.X, p.Y);
            _numberPad.Topmost = true;
            _numberPad.ShowDialog();
            if (_numberPad.InputNumber >= 0 && _numberPad.InputNumber <= 60)
            {
                c_sec = _numberPad.InputNumber;
                SecBtn.Text = c_sec.ToString("D2");
                state = MediaState.Stop;
            }
        }
        /// <summary>
        /// In Pause only the start reading is reset, since _totalTimer already holds the remainder
        /// from PausePtn_Click. From Stop the fields become ticks: 1 h 2 m 3 s gives 3723 s ×
        /// 10,000,000 = 37,230,000,000 ticks. In Play the click does nothing.
        /// </summary>
        private void StartBtn_Click(object sender, RoutedEventArgs e)
        {
            if (state == MediaState.Pause)
            {
                _startTicks = System.DateTime.Now.Ticks;
                stopWatchTimer.Start();
                state = MediaState.Play;
            }
            else if (state == MediaState.Stop)
            {
                // 60L makes the hour term a long, so the whole sum is computed in 64-bit
                // arithmetic.
                _totalTimer = (((c_hour * 60L * 60) + (c_min * 60) + c_sec) * TimeSpan.TicksPerSecond);
                _startTicks = System.DateTime.Now.Ticks;
                if (_totalTimer > 0)
                {
                    stopWatchTimer.Start();
                    state = MediaState.Play;
                }
                else
                {
                    // A zero total (all fields 00) does not start the timer; the message shows the
                    // localized text followed by the tick value in brackets, e.g. [0].
                    MessageBox.Show(LocalStrs.Str("strUISWEdit") + "[" + _totalTimer.ToString() + "]");
                }
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The Tick handler is attached here, so the countdown depends on the window having
            // loaded; 100 ms is the display refresh step.
            stopWatchTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);
            stopWatchTimer.Tick += new EventHandler(stopWatchTimer_Tick);
        }
        void stopWatchTimer_Tick(object sender, EventArgs e)
        {
            // Remaining time is recomputed from the wall clock rather than counted per tick, so
            // late ticks do not make the display drift.
            _remainTimer = _totalTimer - (System.DateTime.Now.Ticks - _startTicks);
            if (_remainTimer <= 0)
            {
                HourBtn.Text = "00";
                MinBtn.Text = "00";
                SecBtn.Text = "00";
                MilBtn.Text = "00";
                stopWatchTimer.Stop();             
                state = MediaState.Stop;
                // The sound is queued on the dispatcher, so it plays after this tick handler
                // returns.
                this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new System.Threading.ThreadStart(() =>
                        {                           
                            System.Media.SoundPlayer player = new System.Media.SoundPlayer("HiclassEndingBell.wav");
                            player.Play();
                        }));
            }
            else
            {
                TimeSpan remain = new TimeSpan(_remainTimer);
                HourBtn.Text = remain.Hours.ToString("D2");
                MinBtn.Text = remain.Minutes.ToString("D2");
                SecBtn.Text = remain.Seconds.ToString("D2");
                // The last field shows tenths of a second: 750 ms becomes 7 and is shown as 07.
                MilBtn.Text = (remain.Milliseconds / 100).ToString("D2");
            }
        }

        /// <summary>
        /// Only a running countdown can pause. The remainder from the last tick becomes the new
        /// total, so the resumed run starts from the value last shown.
        /// </summary>
        private void PausePtn_Click(object sender, RoutedEventArgs e)
        {
            if (state != MediaState.Play)
                return;
            stopWatchTimer.Stop();
            state = MediaState.Pause;
            _totalTimer = _remainTimer;
        }
        private void ExitBtn_Click(object sender, RoutedEventArgs e)
        {                       
            this.Close();
        }
        private void Mover_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
                this.DragMove();
        }
        /// <summary>
        /// Stops and restores the display to the entered fields, so the next Start counts the full
        /// time again.
        /// </summary>
        private void StopBtn_Click(object sender, RoutedEventArgs e)
        {
            stopWatchTimer.Stop();
            state = MediaState.Stop;
            HourBtn.Text = c_hour.ToString("D2");
            MinBtn.Text = c_min.ToString("D2");
            SecBtn.Text = c_sec.ToString("D2");
            MilBtn.Text = "00";
        }

        /// <summary>
        /// Shrinking centers the window inside the parent's area: with maxWidth 1000 and MinWidth
        /// 400, the left edge sits 300 units right of the parent's. Growing aligns it with the
        /// parent's top-left corner. parentWindow must be non-null here.
        /// </summary>
        private void MinMaxBtn_Click(object sender, RoutedEventArgs e)
        {
            if (_maximized)
            {
                this.Width = this.MinWidth;
                this.Height = this.MinHeight;
                this.Left = parentWindow.Left + (maxWidth - this.Width) / 2f;
                this.Top = parentWindow.Top + (maxHeight - this.Height) / 2f;
                this.UpdateLayout();
                _maximized = false;
            }
            else
            {
                this.Width = maxWidth;
                this.Height = maxHeight;
                this.Left = parentWindow.Left;
                this.Top = parentWindow.Top;
                this.UpdateLayout();
                _maximized = true;
            }
        }
    }

}
