using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace EasyUIControl
{
#if EASYEVENT_DUPLICATE // declared in EasyEvent.cs, the copy that is built
    public delegate void MediaPlayerControlEventHandler(object sender, MediaPlayerControlEventArgs e);
#endif

    /// <summary>
    /// MediaElementControl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MediaElementControl : UserControl
    {
        // 내부 사용 변수
        private MediaElement myMediaElement = null;
        /// <summary>
        /// MediaElement exposes no play state, so the control tracks here what it last asked for:
        /// Stop until the first play, then Play or Pause.
        /// </summary>
        private MediaState m_MediaState;
        private DispatcherTimer m_Timer;
        private bool m_Loaded = false;
        private bool m_Mediaopend = false;
        private bool m_Autorewind = false;
        private bool m_isMaximized = false;
        /// <summary>
        /// Skip step in milliseconds for the two seek images; it stays 0 until media opens, so
        /// earlier clicks seek to the current value.
        /// </summary>
        private double m_fastMoveValue = 0.0;
        private double m_orgWidth, m_orgHeight;
        private bool m_IsSlowPlayToForward = true;
        /// <summary>
        /// Set only around the timer's own slider update, so ValueChanged can tell it apart from a
        /// user drag.
        /// </summary>
        private bool sf_isFromUpdatePos = false;
        /// <summary>
        /// True between mouse down and up on the progress bar; meanwhile the timer leaves the thumb
        /// alone.
        /// </summary>
        private bool sf_IsSeekingPosition = false;
        /// <summary>
        /// Target position in milliseconds, captured during a drag and applied on mouse up.
        /// </summary>
        private double seekPos = 0.0;
        public event MediaPlayerControlEventHandler m_PlayerControlEvent;   // 외부 연동 변수
        public string MediaFile = null;
        private string m_FileName;

        public MediaElementControl()
        {
            InitializeComponent();
            // Created in code so RemoveMediaElement and RecoverMediaElement can drop and rebuild
            // it.
            CreateMediaElement();
        }


        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Requires an explicit Width, since an unset Width is NaN and so would be the bar
            // width. Example: a control 640 wide gives a 615 bar.
            m_trackProgress.Width = this.Width - 25;    // 미디어 부분 Width

            m_MediaState = MediaState.Stop;

            // The timer exists only after Loaded, and OnPlay and OnPlayPause use it without a
            // check, so call them after the control has loaded.
            m_Timer = new DispatcherTimer();
            m_Timer.Interval = new TimeSpan(0, 0, 0, 0, 200);       // 작게 하면 부드러운 움직임(0.2초), 단 로딩금지
            m_Timer.Tick += new EventHandler(M_Timer_Tick);

            // Recorded as the size Media_MiniMax restores to.
            m_orgWidth = this.Width;
            m_orgHeight = this.Height;

            m_Loaded = true;
        }


        /// <summary>
        /// 미디어 재생 Width, Height 임시 변경  
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void ChangeOriginalMediaSize(double width, double height, bool ismaximized)
        {
            // Replaces the size a later restore in Media_MiniMax returns to, not only the current
            // size.
            m_orgWidth = width;
            m_orgHeight = height;
            this.Width = width;
            this.Height = height;

            // 44 matches the maximized layout in Locate_m_Toolbar; 25 is the normal one.
            if (ismaximized)
                m_trackProgress.Width = this.Width - 44;    // 미디어 부분 Width
            else
                m_trackProgress.Width = this.Width - 25;    // 미디어 부분 Width
        }


        // 동적으로 MediaElement 생성
        private void CreateMediaElement()
        {
            // Index 0 is checked so a second call does not add another element.
            if (!(mediaGrid.Children[0] is MediaElement))
            {
                myMediaElement = new MediaElement();

                // Manual is needed for the Play, Pause and Stop calls to control playback.
                myMediaElement.LoadedBehavior = MediaState.Manual;
                myMediaElement.UnloadedBehavior = MediaState.Stop;
                myMediaElement.MediaOpened += new RoutedEventHandler(Element_MediaOpened);
                myMediaElement.MediaEnded += new RoutedEventHandler(Element_MediaEnded);

                myMediaElement.Stretch = Stretch.Fill;
                myMediaElement.StretchDirection = StretchDirection.Both;
                myMediaElement.ScrubbingEnabled = true;

                // Inserted first so it draws beneath the toolbar, progress bar and toggle button
                // declared in XAML.
                mediaGrid.Children.Insert(0, myMediaElement);
            }
        }


        public void RemoveMediaElement()
        {
            if (mediaGrid.Children[0] is MediaElement)
            {
                // Stop must run before m_Loaded is cleared, because OnStop does nothing once it is
                // false.
                OnMouseDownStopMedia(null, null);
                // With m_Loaded false, the open, end, volume and seek handlers ignore the element
                // from here on.
                m_Loaded = false;
                myMediaElement.Source = null;
                myMediaElement.Close();
                mediaGrid.Children.RemoveAt(0);
                myMediaElement = null;
                GC.Collect(0);
            }
        }


        public void RecoverMediaElement()
        {
            CreateMediaElement();
            // Reuses the name from SetMediaFileName; if none was set, the null name makes the Uri
            // constructor throw.
            myMediaElement.Source = new Uri(m_FileName, UriKind.Relative);
            m_Loaded = true;
        }


        private void M_Timer_Tick(object sender, EventArgs e)
        {  
            sf_isFromUpdatePos = true;
            if (!sf_IsSeekingPosition)
                m_trackProgress.Value = myMediaElement.Position.TotalMilliseconds;
            sf_isFromUpdatePos = false;
        }


        public void SetMediaFileName(string MediaFile)
        {
            try
            {
                // The name is stored before the Uri is built, so it is kept even when that step
                // throws; the error is swallowed and Source stays unchanged.
                m_FileName = MediaFile;
                myMediaElement.Source = new Uri(m_FileName, UriKind.Relative);
            }
            catch
            {
            }
        }


        private void OnMouseSeekToStartMedia(object sender, MouseButtonEventArgs args)
        {
            if (m_Loaded)
            {
                // Example: at 1000 with a 40 step this seeks to 960; a target below 0 is ignored,
                // not clamped.
                int pos = (int)(m_trackProgress.Value - m_fastMoveValue);

                if (pos >= 0)
                {
                    TimeSpan ts = new TimeSpan(0, 0, 0, 0, pos);
                    myMediaElement.Position = ts;
                }
            }
        }


        private void OnMouseSeekToEndMedia(object sender, MouseButtonEventArgs args)
        {
            if (m_Loaded)
            {
                int pos = (int)(m_trackProgress.Value + m_fastMoveValue);

                // A target past Maximum is ignored rather than clamped to the end.
                if (pos <= m_trackProgress.Maximum)
                {
                    TimeSpan ts = new TimeSpan(0, 0, 0, 0, pos);
                    myMediaElement.Position = ts;
                }
            }
        }

        private void BtnPlayPause_Click(object sender, RoutedEventArgs e)
        {
            OnPlayPause();
        }


        public void OnPlayPause()
        {
            if (myMediaElement == null)
                RecoverMediaElement();

            if (m_MediaState != MediaState.Play)
            {
                // Resuming from Pause keeps the position; starting from Stop also reapplies the
                // slider volume.
                if (m_MediaState == MediaState.Pause)
                {
                    myMediaElement.Play();
                    m_MediaState = MediaState.Play;
                }
                else
                {
                    myMediaElement.Play();
                    InitializePropertyValues();
                    m_MediaState = MediaState.Play;
                }

                if (!m_Timer.IsEnabled)
                    m_Timer.Start();

                btnPause.Visibility = Visibility.Visible;
                btnPlay.Visibility = Visibility.Hidden;
            }
            else
            {
                if (m_MediaState == MediaState.Play)
                {
                    myMediaElement.Pause();
                    m_MediaState = MediaState.Pause;

                    btnPause.Visibility = Visibility.Hidden;
                    btnPlay.Visibility = Visibility.Visible;
                }
            }
        }


        public void OnPlay()
        {
            if (myMediaElement == null)
                RecoverMediaElement();

            if (m_MediaState != MediaState.Play)
            {
                if (m_MediaState == MediaState.Pause)
                {
                    myMediaElement.Play();
                    m_MediaState = MediaState.Play;
                }
                else
                {
                    myMediaElement.Play();
                    InitializePropertyValues();
                    m_MediaState = MediaState.Play;
                }

                if (!m_Timer.IsEnabled)
                    m_Timer.Start();

                btnPause.Visibility = Visibility.Visible;
                btnPlay.Visibility = Visibility.Hidden;
            }
        }


        public void OnPause()
        {
            if (m_MediaState == MediaState.Play)
            {
                myMediaElement.Pause();
                m_MediaState = MediaState.Pause;

                btnPause.Visibility = Visibility.Hidden;
                btnPlay.Visibility = Visibility.Visible;
            }
        }



        private void OnMouseDownStopMedia(object sender, MouseButtonEventArgs args)
        {
            OnStop();
        }


        public void OnStop()
        {
            if (m_Loaded)
            {
                try
                {
                    // Resets state, timer and bar before stopping the element; any exception is
                    // swallowed.
                    m_MediaState = MediaState.Stop;

                    m_Timer.Stop();
                    m_trackProgress.Value = 0;

                    btnPause.Visibility = Visibility.Hidden;
                    btnPlay.Visibility = Visibility.Visible;

                    myMediaElement.Stop();
                }
                catch
                {
                }
            }
        }

        
        /// <summary>
        /// Only the flag and icons change here; the repeat itself happens in Element_MediaEnded.
        /// </summary>
        private void BtnAutoRewind_Click(object sender, RoutedEventArgs e)
        {
            if (m_Autorewind == true)
            {
                m_Autorewind = false;
                btnAutoReverse.Visibility = Visibility.Hidden;
                btnNoRevers.Visibility = Visibility.Visible;
            }
            else
            {
                m_Autorewind = true;
                btnAutoReverse.Visibility = Visibility.Visible;
                btnNoRevers.Visibility = Visibility.Hidden;
            }
        }


        // 최대화/원복
        private void OnMouseDownMaxMedia(object sender, MouseButtonEventArgs args)
        {
            // Only raises the event; the control does not resize itself here.
            if (m_PlayerControlEvent != null)
            {
                MediaPlayerControlEventArgs e = new MediaPlayerControlEventArgs(enMediaPlayerCommand.MaxBtnPressed, "minmax");
                this.m_PlayerControlEvent(this, e);
            }
        }


        // 볼륨조절
        private void OnMouseDownSpeakerVolume(object sender, MouseButtonEventArgs args)
        {
            // The volume icon also reveals the skip images and the auto-repeat button. Hidden, not
            // Collapsed, keeps their space in the toolbar.
            if (volumeSlider.Visibility != Visibility.Visible)
            {
                volumeSlider.Visibility = Visibility.Visible;
                m_Toolbar.Children[0].Visibility = Visibility.Visible;
                m_Toolbar.Children[1].Visibility = Visibility.Visible;
                btnAutoRewind.Visibility = Visibility.Visible;
            }
            else
            {
                volumeSlider.Visibility = Visibility.Hidden;
                m_Toolbar.Children[0].Visibility = Visibility.Hidden;
                m_Toolbar.Children[1].Visibility = Visibility.Hidden;
                btnAutoRewind.Visibility = Visibility.Hidden;
            }
        }


        // 최대/원도우 , 가로에서 세로로, 세로에서 가로로
        public void Media_MiniMax(double width, double height)
        {
            if (m_isMaximized == true)       // 원래 위치로
            {
                m_isMaximized = false;
                this.Width = m_orgWidth;
                this.Height = m_orgHeight;
            }
            else                             // 플레이 윈도우 크기로
            {
                m_isMaximized = true;
                this.Width = width;
                this.Height = height;
            }

            // Forces a layout pass so the new size applies before the bar is resized.
            this.UpdateLayout();

            // Uses 25 in both states; the 44 width comes only from Locate_m_Toolbar(true) or
            // ChangeOriginalMediaSize.
            m_trackProgress.Width = this.Width - 25;        // 미디어 재생 바 Width
        }


        // m_Toolbar
        public void Locate_m_Toolbar(bool isMaxScreen = false)
        {
            if (isMaxScreen)
            {
                // Raises the toolbar and pulls btnMaster in from the right for the full-screen
                // layout.
                m_Toolbar.Margin = new Thickness(0, 0, 0, 44);
                btnMaster.Margin = new Thickness(0, 0, 40, 14);

                m_trackProgress.Width = this.Width - 44;        // 미디어 재생 바 Width
            }
            else
            {
                m_Toolbar.Margin = new Thickness(0, 0, 0, 14);
                btnMaster.Margin = new Thickness(0, 0, 0, 0);

                m_trackProgress.Width = this.Width - 25;       // 미디어 재생 바 Width
            }
        }



        // 볼륨 조절
        private void ChangeMediaVolume(object sender, RoutedPropertyChangedEventArgs<double> args)
        {
            if (m_Loaded)
                myMediaElement.Volume = volumeSlider.Value;
        }



        private void Element_MediaOpened(object sender, EventArgs e)
        {
            if (m_Loaded)
            {
                // The duration in milliseconds becomes the bar range, so Value and Position share
                // units.
                m_trackProgress.Maximum = myMediaElement.NaturalDuration.TimeSpan.TotalMilliseconds;
                m_fastMoveValue = 40;
                m_Mediaopend = true;
            }
        }

        private void Element_MediaEnded(object sender, EventArgs e)
        {
            if (m_Loaded)
            {
                // Stopping first leaves the state at Stop, so the replay below takes the
                // fresh-start path and reapplies the volume.
                OnMouseDownStopMedia(this, null);
                if (m_Autorewind == true)
                    BtnPlayPause_Click(this, null);
            }
        }

        // Initialize the media element control properties.
        private void InitializePropertyValues()
        {
            myMediaElement.Volume = volumeSlider.Value;
        }


        private void trackBarSeek_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // Timer updates and value changes outside a drag are not recorded as seek targets.
            if (!sf_isFromUpdatePos && sf_IsSeekingPosition)
            {
                // Set the value of the variable as the value of trackbar.
                seekPos = m_trackProgress.Value;
            }
        }


        private void trackBarProgress_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // While dragging the slider to a new position set the IsSeekingPosition
            // bool variable to true.
            sf_IsSeekingPosition = true;
            seekPos = m_trackProgress.Value;

            // Muted while dragging; mouse up restores the volume from the slider.
            if (m_Loaded)
                myMediaElement.Volume = 0;
        }

        private void trackBarProgress_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // When releasing the slider set the IsSeekingPosition bool variable 
            // to false and set the position of the video as the value of the slider.

            if (m_Loaded)
            {
                TimeSpan ts = new TimeSpan(0, 0, 0, 0, (int)seekPos);
                myMediaElement.Position = ts;
                myMediaElement.Volume = volumeSlider.Value;
            }
            else
                m_trackProgress.Value = 0;

            // Cleared last, so the timer resumes moving the thumb only after the new position is
            // set.
            sf_IsSeekingPosition = false;
        }


        private void BtnMaster_Click(object sender, RoutedEventArgs e)
        {
            // btnMaster itself stays visible, so the toolbar can always be brought back.
            if (m_Toolbar.Visibility == Visibility.Visible)
                m_Toolbar.Visibility = Visibility.Hidden;
            else
                m_Toolbar.Visibility = Visibility.Visible;
        }
    }
}
