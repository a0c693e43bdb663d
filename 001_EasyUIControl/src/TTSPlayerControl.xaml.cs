/*
 * Plays one media file in a MediaElement with play, pause and stop buttons and a progress bar fed
 * by a one-second DispatcherTimer. The host sets FileName, then calls Setup_AVPlayControl, which
 * points the player at the file and enables the buttons; until then clicks are ignored. _avstate
 * tracks Close, Play and Pause, so AV_Play either starts from the beginning or resumes. Play,
 * pause and stop are reported to the host through AVPlayEvent, carrying the control's Tag, which
 * must hold a boxed int.
 */
namespace EasyUIControl {
    using AxHWPCONTROLLib;
    using Microsoft.WindowsAPICodePack.Dialogs;
    using Microsoft.WindowsAPICodePack.Shell;
    using System;
    using System.Timers;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Interop;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;
    using System.Windows.Media.Effects;

    public class TTSPlayEventArgs : EventArgs {
        private long _time;
        private string _debug;
        private int _tag;
        private string _file;
        private MediaState _playstate;

        /// <summary>
        /// Each instance stamps its creation time in ticks, exposed through Time.
        /// </summary>
        public TTSPlayEventArgs(string s, MediaState ips, int tag) { _debug = s; _playstate = ips; _tag = tag;  _time = DateTime.Now.Ticks; }
        public TTSPlayEventArgs() { _time = DateTime.Now.Ticks; }
        public long Time { get { return _time; } }
        public string FileName { get { return _file; } set { _file = value; } }
    }
    /// <summary>
    /// TTSPlayerControl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class TTSPlayerControl : UserControl {
        private string _filename;
        private int _stickernumber;
        private MediaState _avstate = MediaState.Close;
        private bool _loaded = false;
        private bool _avLoaded = false;
        private bool _internalPlaying = false;

        public event EasyAVPlayEventHandler AVPlayEvent;

        public string FileName { get { return _filename; } set { _filename = value; } }
        public int StickerNumber { get { return _stickernumber; } set { _stickernumber = value; } }
        public bool IsInternalPlaying { get { return _internalPlaying; } set { _internalPlaying = value; } }
        public MediaState PlayingState { get { return _avstate; } }

        private System.Windows.Threading.DispatcherTimer _timer = new System.Windows.Threading.DispatcherTimer();
        public TTSPlayerControl() {
            InitializeComponent();
            _filename = null;
            _stickernumber = 0;
            AVPlayEvent = null;
        }

        /// <summary>
        /// _filename must already hold an absolute path or URI, because it is passed to the Uri
        /// constructor.
        /// </summary>
        public void Setup_AVPlayControl() {
            AVBox.Source = new System.Uri(_filename);
            AVBox.Position = TimeSpan.Zero;
            AVBox.MediaOpened += AVBox_MediaOpened;
            AVBox.MediaEnded += AVBox_MediaEnded;
            _timer.Tick += new EventHandler(_timer_Tick);
            progBar.IsIndeterminate = false;
            _avLoaded = true;
        }
        /// <summary>
        /// The bar's range and value are both in milliseconds, so the bar fills as the position
        /// approaches the duration set in AVBox_MediaOpened.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e) {
            progBar.Value = AVBox.Position.TotalMilliseconds;
        }

        /// <summary>
        /// Reaching the end runs AV_Stop, which rewinds and raises the Stop event, and then halts
        /// the timer.
        /// </summary>
        private void AVBox_MediaEnded(object sender, RoutedEventArgs e) {
            AV_Stop();
            _timer.Stop();
            AVBox.Position = new TimeSpan(0);
       }

        private void AVBox_MediaOpened(object sender, RoutedEventArgs e) {
            AVBox.Volume = 1.0;
            // NaturalDuration is known only once the media is open, so the bar's maximum is set
            // here.
            progBar.Maximum = AVBox.NaturalDuration.TimeSpan.TotalMilliseconds;
           _timer.Interval = new TimeSpan(0, 0, 1);
           _timer.Start();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            _loaded = true;
        }
        /// <summary>
        /// From Close the timer starts along with playback; from Pause playback just resumes; while
        /// already playing nothing happens.
        /// </summary>
        public void AV_Play() {
            if (_avstate == MediaState.Close) {
                AVBox.Play(); _avstate = MediaState.Play;
                _timer.Interval = new TimeSpan(0, 0, 1);
                _timer.Start();
            }
            else if (_avstate == MediaState.Pause) {
                AVBox.Play();
                _avstate = MediaState.Play;
            }
            else { }
        }
        /// <summary>
        /// Acts as a toggle: Play goes to Pause, and any other state calls Play and marks the state
        /// Play.
        /// </summary>
        public void AV_Pause() {
            if (_avstate == MediaState.Play) {
                AVBox.Pause(); _avstate = MediaState.Pause;
            }
            else { AVBox.Play(); _avstate = MediaState.Play; }
        }

        /// <summary>
        /// Rewinds to zero and clears the progress bar. The Stop event is raised here, so both the
        /// stop button and reaching the end of the media report it.
        /// </summary>
        public void AV_Stop() {
            AVBox.Stop(); _avstate = MediaState.Close;
            AVBox.Position = TimeSpan.Zero;
            progBar.Value = 0;
            if (AVPlayEvent != null) {
                AVPlayEventArgs args = new AVPlayEventArgs("Stop", MediaState.Stop, (int)Tag);
                AVPlayEvent.Invoke(this, args);
            }
        }
        public void AV_Close() { AVBox.Close(); }
        /// <summary>
        /// Only user clicks raise the Play and Pause events; calling AV_Play or AV_Pause directly
        /// raises none.
        /// </summary>
        private void PlayBtn_Click(object sender, RoutedEventArgs e) {
            if (_avLoaded) {
                AV_Play();
                if (AVPlayEvent != null) { // it was connected with outside.
                    AVPlayEventArgs args = new AVPlayEventArgs("Play", MediaState.Play, (int)Tag);
                    AVPlayEvent.Invoke(this, args);
                }
            }
        }

        private void PauseBtn_Click(object sender, RoutedEventArgs e) {
            if (_avLoaded) {
                AV_Pause();
                if (AVPlayEvent != null) { // it was connected with outside.
                    AVPlayEventArgs args = new AVPlayEventArgs("Pause", MediaState.Pause, (int)Tag);
                    AVPlayEvent.Invoke(this, args);
                }
            }
        }

        private void StopBtn_Click(object sender, RoutedEventArgs e) {
            if (_avLoaded) {
                AV_Stop();
            }
        }

        private void toolBar_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            this.toolBar.Opacity = 0.7;
        }

        /// <summary>
        /// The toolbar fades to 0.1 opacity when the pointer leaves and returns to 0.7 on hover.
        /// </summary>
        private void toolBar_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            this.toolBar.Opacity = 0.1;
        }
    }
}
