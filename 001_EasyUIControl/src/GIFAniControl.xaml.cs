/*
 * Plays an animation by decoding GIF or JPEG frames into a list of 640 by 480 canvases and
 * swapping them into the LiveView box on a DispatcherTimer, optionally with an audio clip. The
 * host constructs the control and sets AudioPath and AudioClip if it wants sound. It then fills
 * the frames with _make_LiveGifObjectPages and either lets Loaded call Start, when constructed
 * with autostart, or calls Start and Stop itself. Frame state lives in LiveObject, _playPage and
 * _curCanvas. Audio state lives in _playAudio and _isPlayingAudio, which every audio method checks
 * first.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Windows.Threading;
using System.IO;

namespace EasyUIControl
{
    public partial class GIFAniControl : UserControl
    {
        private Canvas _curCanvas;
        /// <summary>
        /// Set at the end of the Loaded handler; until then, size changes leave LiveView alone.
        /// </summary>
        private bool _windowsLoaded = false;

        /// <summary>
        /// Holds one canvas per frame, each with a single Image as its first child, which the
        /// encoder and FirstFrameImage rely on. Loading appends to the list without clearing it, so
        /// a second load adds its frames after the first.
        /// </summary>
        private List<Canvas> LiveObject = new List<Canvas>();

        /// <summary>
        /// Only read by Stop and never reassigned, so Stop always returns the view to frame 0.
        /// </summary>
        private int _curPage = 0;

        private DispatcherTimer _playTimer;

        /// <summary>
        /// Tick interval in milliseconds. At 200, five frames show per second, so a ten-frame
        /// animation loops every two seconds.
        /// </summary>
        private int _militicks = 200;
        private bool _autostart = false;
        private bool _isplaying = false;
        /// <summary>
        /// Index of the next frame to show. It wraps to 0 after the last frame, and neither Start
        /// nor Stop resets it.
        /// </summary>
        private int _playPage = 0;

        MediaElement _playAudio;
        string _playAudioFile;

        String _audiofile;
        String _audiopath;

        /// <summary>
        /// True from the moment a MediaElement is created until _audio_Stop releases it. The audio
        /// methods test this flag instead of checking _playAudio for null.
        /// </summary>
        private bool _isPlayingAudio = false;

       /// <summary>
       /// The timer is created stopped, and autostart only takes effect once Loaded fires.
       /// </summary>
       public GIFAniControl(bool autostart)
        {
            InitializeComponent();
            _audiofile = null;
            _audiopath = null;
            _autostart = autostart;
            Setup_playTimer();
        }
        /// <summary>
        /// The clip path is AudioPath and AudioClip joined as plain strings, so AudioPath must end
        /// with a separator and the result must be absolute, e.g. "C:\media\" plus "bell.mp3". When
        /// autostart then calls Start, audio is already playing and no second player is made.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if(_audiofile != null)
                _audio_Play(_audiopath+_audiofile);

            LiveView.Width = this.Width;
            LiveView.Height = this.Height;


          if(_autostart)
             Start();

            this.UpdateLayout();

            this.IsVisibleChanged += GIFAniControl_IsVisibleChanged;

            _windowsLoaded = true;
        }
        private void GIFAniControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (_windowsLoaded == true)
            {
                if (this.IsVisible == true)
                {

                }
                else
                {

                }
            }
        }
        private void _make_liveobject(int maxpage)
        {
            for (int i = 0; i < maxpage; i++)
            {
                Canvas tempcanvas = new Canvas();
                tempcanvas.Width = 640;
                tempcanvas.Height =480;
                LiveObject.Add(tempcanvas);
            }
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (_windowsLoaded == true)
            {
                LiveView.Width = this.Width;
                LiveView.Height = this.Height;
            }
        }

        /// <summary>
        /// Adds the bitmap of each canvas's first-child Image as a GIF frame, skipping canvases
        /// with no children. The stream is left at its end after Save, so a reader must set
        /// Position to 0 first. Any exception, such as a child that is not an Image, returns null
        /// instead.
        /// </summary>
        public MemoryStream _make_EncodingLiveGifObject()
        {
            try
            {
                GifBitmapEncoder encoder = new GifBitmapEncoder();

                for (int i = 0; i < LiveObject.Count; i++)
                {
                    Canvas tempcanvas = LiveObject[i];
                    if (tempcanvas.Children.Count > 0)
                    {
                        Image tempimage = ((Image)tempcanvas.Children[0]);
                        BitmapSource temp_image_bms = (BitmapSource)tempimage.Source;
                        encoder.Frames.Add(BitmapFrame.Create(temp_image_bms));
                    }
                }
                MemoryStream temp_ms = new MemoryStream();
                encoder.Save(temp_ms);
                return temp_ms;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Needs at least one frame whose canvas holds an Image; with an empty list the index
        /// throws.
        /// </summary>
        public BitmapSource FirstFrameImage()
        {
            Canvas tempcanvas = LiveObject[0];               
            Image tempimage = ((Image)tempcanvas.Children[0]);
            return (BitmapSource)tempimage.Source.Clone();
        }              

        /// <summary>
        /// Streams passed here are always decoded as GIF.
        /// </summary>
        public void _make_LiveGifObjectPages(MemoryStream ms)
        {
            _make_GIFImageFrames(ms,true);
        }

        /// <summary>
        /// Only the text after the last dot picks the decoder. "photo.JPG" lowers to "jpg" and uses
        /// the JPEG decoder, while ".jpeg", ".png" or a name with no dot goes to the GIF decoder.
        /// Closing the file afterwards leaves the frames intact, because each was already
        /// re-encoded into its own MemoryStream.
        /// </summary>
        public void _make_LiveGifObjectPages(String _filefath)
        {
            String[] temp = _filefath.Split('.');
            Stream imageStreamSource = new FileStream(_filefath, FileMode.Open, FileAccess.Read, FileShare.Read);

            if (temp[temp.Length - 1].ToLowerInvariant() == "jpg")
                _make_GIFImageFrames(imageStreamSource, false);
            else
                _make_GIFImageFrames(imageStreamSource, true);
            imageStreamSource.Close();
        }

        private void _make_GIFImageFrames(Stream _stream, bool isgif)
        {           
            // Any exception inside is swallowed. Frames added before the failure stay in the list,
            // and a stream with no frames on an empty list fails at the index below, so nothing is
            // shown.
            try
            {
                int maxpage = 0;
                JpegBitmapDecoder bmp=null;
                GifBitmapDecoder gbmp=null;

                if (isgif)
                {
                    gbmp = new GifBitmapDecoder(_stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.Default);
                    maxpage = gbmp.Frames.Count;
                }
                else
                {
                    bmp = new JpegBitmapDecoder(_stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.Default);
                    maxpage = bmp.Frames.Count;
                }
                
                for (int i = 0; i < maxpage; i++)
                {
                    // Each decoded frame is re-encoded as PNG in memory and loaded as a
                    // BitmapImage, so the displayed frame no longer depends on the source stream.
                    PngBitmapEncoder png = new PngBitmapEncoder();//Convert To PNG
                    if(isgif)
                       png.Frames.Add(BitmapFrame.Create(gbmp.Frames[i]));
                    else
                       png.Frames.Add(BitmapFrame.Create(bmp.Frames[i]));
                    MemoryStream tempms = new MemoryStream();
                    png.Save(tempms);
                    // Save leaves the stream at its end; without this rewind, BitmapImage would
                    // read from past the data.
                    tempms.Position = 0;
                    BitmapImage newimage = new BitmapImage();                    
                    newimage.BeginInit();
                    newimage.StreamSource = tempms;
                    newimage.EndInit();                 

                    Image img = new Image();
                    // Fixed at 640 by 480 with Stretch.Fill, so every frame is drawn at that size.
                    // The Viewbox then scales it to the control, stretching frames of a different
                    // aspect ratio.
                    img.Width = 640;
                    img.Height = 480;
                    img.Stretch = Stretch.Fill;
                    img.StretchDirection = StretchDirection.Both;
                    img.Source = newimage;
                    img.SetValue(Canvas.LeftProperty, 0.0);
                    img.SetValue(Canvas.TopProperty, 0.0);
                    
                    Canvas frameCanvas = new Canvas();                   
                    frameCanvas.Background = Brushes.Transparent;
                    frameCanvas.Width = 640;
                    frameCanvas.Height = 480;
                    frameCanvas.Children.Add(img);
                    frameCanvas.UpdateLayout();
                    LiveObject.Add(frameCanvas);                   
                }                         
                // Shows the first frame of the whole list, which after a second load is still the
                // first frame of the earlier load.
                _curCanvas = LiveObject[0];
                LiveView.Child = _curCanvas;
               this.UpdateLayout();
            }
            catch (Exception)
            {
               
            }
        }        

        private void Setup_playTimer()
        {
            _playTimer = new DispatcherTimer();          
            // The interval comes from _militicks at construction, and later changes go through
            // MiliTicks. DispatcherTimer ticks on the UI thread, so the tick handler can change
            // LiveView directly.
            _playTimer.Interval = new TimeSpan(0, 0, 0, 0, _militicks);
            _playTimer.Tick += new EventHandler(_playTimer_Tick);
            _playTimer.Stop();
        }

        private void _playTimer_Tick(object sender, System.EventArgs e)
        {
                Change_CurrentPage();
        }

        /// <summary>
        /// Shows frame _playPage, then advances it. With three frames, ticks show 0, 1 and 2; after
        /// 2 the index reaches 3 and wraps to 0, and Play is called again if a clip is active. A
        /// finished clip was rewound by MediaEnded, so it restarts from the beginning, while a clip
        /// still playing just continues.
        /// </summary>
        private void Change_CurrentPage()
        {
            if(LiveObject.Count>0)
            {
                _curCanvas = LiveObject[_playPage];
                LiveView.Child = _curCanvas;                
                _playPage++;

                if(_playPage >= LiveObject.Count)
                {
                    _playPage = 0;
                    //循环播放时自动播放音乐
                    if(_isPlayingAudio == true)
                        _audio_Play();
                }
                    
               this.UpdateLayout();
             }
        }

        /// <summary>
        /// Repeated calls are ignored while playing. Playback resumes at _playPage rather than at
        /// frame 0.
        /// </summary>
        public void Start()
        {
            if (_isplaying == false)
            {
                _playTimer.Start();
                if (_audiofile != null)
                    _audio_Play(_audiopath+_audiofile);

                _isplaying = true;
            }
        }

        /// <summary>
        /// Does nothing when the list is empty or playback is not running. It releases the audio
        /// player, so the next Start builds a new one and the clip starts from the beginning.
        /// </summary>
        public void Stop()
        {
            if (LiveObject.Count > 0)
            {
                if(_isplaying==true)
                {
                    _playTimer.Stop();                   
                    _audio_Stop();                  
                    _curCanvas = LiveObject[_curPage];
                    LiveView.Child = _curCanvas;
                    _isplaying = false;
                }
            }
        }

        public Viewbox Get_LiveView()
        {
            return LiveView;
        }

        public Canvas Get_LiveCanvas()
        {
            return _curCanvas;
        }

        public List<Canvas> Get_LiveObject()
        {
            return LiveObject;
        }

        public bool IsPlaying
        {
            get { return _isplaying; }
        }

        /// <summary>
        /// A negative value is stored but leaves the timer interval unchanged. A value of 100 gives
        /// ten frames per second.
        /// </summary>
        public int MiliTicks
        {
            set
            {
                _militicks = value;
                if (_playTimer != null && value >= 0)
                    _playTimer.Interval = new TimeSpan(0, 0, 0, 0, value);
            }
            get { return _militicks; }
        }

        /// <summary>
        /// Applies the same sizing as the Loaded and SizeChanged handlers, and can be called before
        /// Loaded.
        /// </summary>
        public void UpdateLiveView()
        {
            LiveView.Width = this.Width;
            LiveView.Height = this.Height;
            this.UpdateLayout();
        }

        /// <summary>
        /// Joined to AudioPath by plain concatenation, and must be set before Loaded or Start to
        /// take effect.
        /// </summary>
        public String AudioClip
        {
            get { return _audiofile; }
            set { _audiofile = value; }
        }
        public String AudioPath
        {
            set { _audiopath = value; }
            get { return _audiopath; }
        }
       

        /// <summary>
        /// The guard tests _audiofile, not filename. The MediaElement is never added to the visual
        /// tree; with LoadedBehavior set to Manual, it plays only through explicit Play calls.
        /// UriKind.Absolute makes a relative path throw UriFormatException.
        /// </summary>
        private void _audio_Play(String filename)
        {
           if (_isPlayingAudio == false && _audiofile!=null)
           {
                _playAudio = new MediaElement();
                _playAudio.Source = new Uri(filename, UriKind.Absolute);          
                _playAudio.LoadedBehavior = MediaState.Manual;
                _playAudio.UnloadedBehavior = MediaState.Manual;
                _playAudio.MediaEnded += _playAudio_MediaEnded;
                _isPlayingAudio = true;
                _playAudioFile = filename;
                _playAudio.Play();
           }
        }

       
        /// <summary>
        /// Only reached from Change_CurrentPage while _isPlayingAudio is true, so _playAudio is
        /// set.
        /// </summary>
        private void _audio_Play()
        {
          _playAudio.Play();
        }

        /// <summary>
        /// Stops and rewinds instead of looping, so the clip waits for the next animation wrap. For
        /// example, a three-second clip with a two-second animation loop ends at 3 s and restarts
        /// at the wrap at 4 s.
        /// </summary>
        private void _playAudio_MediaEnded(object sender, RoutedEventArgs e)
        {
            if (_isPlayingAudio == true)
            {
                _playAudio.Stop();
                _playAudio.Position = System.TimeSpan.Zero;            
            }
        }

        /// <summary>
        /// Clears the source, closes the player and drops it. After this, _audio_Play can create a
        /// fresh player.
        /// </summary>
        public void _audio_Stop()
        {
            if (_isPlayingAudio == true)
            {
                _playAudio.LoadedBehavior = MediaState.Manual;
                _playAudio.Stop();
                _playAudio.Position = System.TimeSpan.Zero;

                _playAudio.Source = null;

                _playAudio.Close();
                _playAudio.UpdateLayout();

                _playAudio = null;
                _isPlayingAudio = false;
            }
        }

        /// <summary>
        /// A paused clip resumes at the next wrap, when Change_CurrentPage calls Play.
        /// </summary>
        public void _audio_PausePlaying()
        {
            if (_isPlayingAudio == true)
            {
                _playAudio.Pause();
             }
        }

        /// <summary>
        /// Ignored when no clip is active; MediaElement volume runs from 0 to 1.
        /// </summary>
        public void _audio_Volume(double value)
        {
            if (_isPlayingAudio == true)
                _playAudio.Volume = value;
        }
    }
}
