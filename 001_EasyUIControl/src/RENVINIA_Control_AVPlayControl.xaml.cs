/*
 * Media player control that wraps AVBox with play, pause and stop buttons and a progress bar. The
 * caller sets FileName and then calls Setup_AVPlayControl; until then the buttons do nothing.
 * _avstate tracks play state on its own, separate from the media element, and AV_Play, AV_Pause
 * and AV_Stop choose their steps from it. A one-second DispatcherTimer copies the play position
 * into the progress bar. Button presses and stops raise AVPlayEvent with the control's Tag, so Tag
 * must hold a boxed int or the cast throws.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace EasyUIControl
{
    public partial class AVPlayControl : UserControl
    {
        public event EasyAVPlayEventHandler AVPlayEvent;

        /// <summary>
        /// Close means not started or stopped; AV_Play treats it as a fresh start.
        /// </summary>
        private MediaState _avstate = MediaState.Close;
        private string _filename;
        private int _stickernumber;
        /// <summary>
        /// Set on Loaded; UserControl_SizeChanged resizes nothing before this.
        /// </summary>
        private bool _loaded = false;
        /// <summary>
        /// Set by Setup_AVPlayControl; the button handlers do nothing until it is true.
        /// </summary>
        private bool _avLoaded = false;
        private bool _internalPlaying = false;
        private DispatcherTimer _timer = new DispatcherTimer();

        public string FileName
        {
            get
            {
                return (_filename);
            }
            set
            {
                _filename = value;
            }
        }

        public int StickerNumber
        {
            get
            {
                return (_stickernumber);
            }
            set
            {
                _stickernumber = value;
            }
        }

        public bool IsInternalPlaying
        {
            get
            {
                return (_internalPlaying);
            }
            set
            {
                _internalPlaying = value;
            }
        }
        public MediaState PlayingState
        {
            get
            {
                return (_avstate);
            }
        }
        public AVPlayControl()
        {
            InitializeComponent();
            _filename = null;
            _stickernumber = 0;
            AVPlayEvent = null;
        }

        /// <summary>
        /// new Uri needs _filename to be an absolute path or URI; null or a relative path throws.
        /// Each call adds another subscription of the media and timer handlers.
        /// </summary>
        public void Setup_AVPlayControl()
        {
            AVBox.Source = new Uri(_filename);
            AVBox.Position = new TimeSpan(0L);
            AVBox.MediaOpened += new RoutedEventHandler(AVBox_MediaOpened);
            AVBox.MediaEnded += new RoutedEventHandler(AVBox_MediaEnded);
            _timer.Tick += _timer_Tick;
            progBar.IsIndeterminate = false;

            _avLoaded = true;
        }

        /// <summary>
        /// Position is in milliseconds, the same unit as the Maximum set in AVBox_MediaOpened, e.g.
        /// 30 s into a 90 s clip gives 30000 out of 90000.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            progBar.Value = AVBox.Position.TotalMilliseconds;
        }

        /// <summary>
        /// AV_Stop raises the Stop event and resets the bar, then the timer is halted so ticks
        /// stop.
        /// </summary>
        private void AVBox_MediaEnded(object sender, RoutedEventArgs e)
        {
            AV_Stop();
            _timer.Stop();
            AVBox.Position = new TimeSpan(0L);
        }

        /// <summary>
        /// Sets the progress bar's range once the clip's length is known, and starts the timer.
        /// </summary>
        private void AVBox_MediaOpened(object sender, RoutedEventArgs e)
        {
            AVBox.Volume = 1.0;
            progBar.Maximum = AVBox.NaturalDuration.TimeSpan.TotalMilliseconds;
            _timer.Interval = new TimeSpan(0, 0, 1);
            _timer.Start();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            _loaded = true;
        }
        /// <summary>
        /// From Close it starts playback and the timer. From Pause it resumes, and the timer is
        /// still running because pause does not stop it. While already playing it does nothing.
        /// </summary>
        public void AV_Play()
        {
            if (_avstate == MediaState.Close)
            {
                AVBox.Play();
                _avstate = MediaState.Play;
                _timer.Interval = new TimeSpan(0, 0, 1);
                _timer.Start();
            }
            else if (_avstate == MediaState.Pause)
            {
                AVBox.Play();
                _avstate = MediaState.Play;
            }
            else
            {
                // do nothing.
            }

        }

        /// <summary>
        /// Acts as a toggle: only Play leads to a pause. Every other state, Close included, plays,
        /// and from Close this path does not start the timer.
        /// </summary>
        public void AV_Pause()
        {
            if (_avstate == MediaState.Play)
            {
                AVBox.Pause();
                _avstate = MediaState.Pause;
            }
            else
            {
                AVBox.Play();
                _avstate = MediaState.Play;
            }
        }

        /// <summary>
        /// Sets the state to Close rather than Stop, so the next AV_Play takes the fresh-start
        /// branch. The raised event still reports MediaState.Stop. The timer is left running here.
        /// </summary>
        public void AV_Stop()
        {
            AVBox.Stop();
            _avstate = MediaState.Close;

            AVBox.Position = TimeSpan.Zero;
            progBar.Value = 0.0;

            if (AVPlayEvent != null)
            {
                AVPlayEventArgs ea = new AVPlayEventArgs("Stop",MediaState.Stop,(int)this.Tag);
                AVPlayEvent(this, ea);
            }
        }

        public void AV_Close()
        {
            AVBox.Close();
        }
        private void PlayBtn_Click(object sender, RoutedEventArgs e)
        {
            if (_avLoaded)
            {
                AV_Play();

                if (AVPlayEvent != null)
                {
                    AVPlayEventArgs ea = new AVPlayEventArgs("Play", MediaState.Play, (int)this.Tag);
                    AVPlayEvent(this, ea);
                }
            }
        }

        /// <summary>
        /// The event always reports Pause, even when AV_Pause has just resumed playback.
        /// </summary>
        private void PauseBtn_Click(object sender, RoutedEventArgs e)
        {
            if (_avLoaded)
            {
                AV_Pause();

                if (AVPlayEvent != null)
                {
                    AVPlayEventArgs ea = new AVPlayEventArgs("Pause", MediaState.Pause, (int)this.Tag);
                    AVPlayEvent(this, ea);
                }
            }
        }

        /// <summary>
        /// No event is raised here because AV_Stop raises the Stop event itself.
        /// </summary>
        private void StopBtn_Click(object sender, RoutedEventArgs e)
        {
            if (_avLoaded)
            {
                AV_Stop();
            }
        }

        private void UserControl_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            if (_loaded)
            {
                AVBox.Height = mainScreen.ActualHeight;
                AVBox.Width = mainScreen.ActualWidth;
                toolBar.Width = mainScreen.ActualWidth;

                this.UpdateLayout();
            }
        }
        /// <summary>
        /// Uses the control's set Width and Height rather than the actual rendered size of
        /// mainScreen.
        /// </summary>
        public void _adjust_AVPlayer_forPrinting()
        {
            AVBox.Height = this.Height;
            AVBox.Width = this.Width;
            toolBar.Width = this.Width;

            this.UpdateLayout();
        }

        private void PlayImageBtn_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        private void toolBar_MouseEnter(object sender, MouseEventArgs e)
        {
            toolBar.Opacity = 0.7;
        }

        /// <summary>
        /// The toolbar stays nearly transparent over the video except while the pointer is on it.
        /// </summary>
        private void toolBar_MouseLeave(object sender, MouseEventArgs e)
        {
            toolBar.Opacity = 0.1;
        }
    }
    /// <summary>
    /// Carries the event's text, the media state and the sender's tag; FileName is not filled by
    /// either constructor.
    /// </summary>
    public class AVPlayEventArgs : EventArgs
    {
        private long _time;
        private string _debug;
        private int _tag;
        private string _file;
        private System.Windows.Controls.MediaState _playstate;

        public AVPlayEventArgs(string s,System.Windows.Controls.MediaState ips,int tag)
        {
            _debug = s;
            _playstate = ips;
            _tag = tag;
            // Ticks from DateTime.Now, in 100-nanosecond units, taken when the args are created.
            _time = DateTime.Now.Ticks;
        }

        public AVPlayEventArgs()
        {
            _time = DateTime.Now.Ticks;
        }
        public long Time
        {
            get
            {
                return (_time);
            }
        }
        public string _Debug
        {
            get
            {
                return (_debug);
            }
            set
            {
                _debug = value;
            }
        }
        /// <summary>
        /// Returns the tag that AVPlayControl passes from its Tag property.
        /// </summary>
        public int OSN
        {
            get
            {
                return (_tag);
            }
            set
            {
                _tag = value;
            }
        }
        public string FileName
        {
            get
            {
                return (_file);
            }
            set
            {
                _file = value;
            }
        }
        public System.Windows.Controls.MediaState Command
        {
            get
            {
                return (_playstate);
            }
            set
            {
                _playstate = value;
            }
        }
    }
}
