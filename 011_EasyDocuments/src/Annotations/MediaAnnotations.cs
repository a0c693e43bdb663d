using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using DradaTro.Interactive.Annotation;
using EasyUIControl;

namespace EasyDocuments
{
    /// <summary>
    /// An animated GIF (played by EasyUIControl's GIFAniControl) from the document's temporary
    /// folder. It can bounce in size, fade and shake while it plays or while the pointer is over
    /// it, carry an action file (an MP3 played with it, or JPEG frames added to it) and be played
    /// by an action-link toolpad (ActionLinkNumber of 1000 and above).
    /// </summary>
    public class EasyAnnoScreenAniGIF : EasyAnnoElement, IEasyPlayable
    {
        private bool _wasPlaying;
        // Folder FileName and the action files lie in (the document's temporary folder).
        internal string Folder = "";

        public string FileName { get; set; }
        public int ActionLinkNumber { get; set; }
        public bool IsEnabledPlayerMode { get; set; }
        public bool IsEnabledSizeAnimate { get; set; }
        public bool IsEnabledFadeAnimate { get; set; }
        public bool IsEnabledShakeAnimate { get; set; }
        public bool IsEnabledCursorAnimate { get; set; }

        private GIFAniControl Player
        {
            get { return Child as GIFAniControl; }
        }

        internal void Load(string folder, string fileName)
        {
            Folder = folder ?? "";
            FileName = fileName;
            GIFAniControl gif = new GIFAniControl(false);
            gif._make_LiveGifObjectPages(Folder + fileName);
            Child = gif;
        }

        /// <summary>Starts the GIF and the motions switched on for it.</summary>
        public void AniGIF_AutoStart()
        {
            Player?.Start();
            start_Motions();
        }

        public void StopAnimate()
        {
            _wasPlaying = Player != null && Player.IsPlaying;
            Player?.Stop();
            stop_Motions();
        }

        /// <summary>Plays again what StopAnimate stopped (or what starts by itself) once the GIF is back on its page.</summary>
        public void Recover()
        {
            if (_wasPlaying || IsAutoStart)
                AniGIF_AutoStart();
        }

        bool IEasyPlayable.IsPlaying
        {
            get { return Player != null && Player.IsPlaying; }
        }

        void IEasyPlayable.Play()
        {
            AniGIF_AutoStart();
        }

        void IEasyPlayable.Stop()
        {
            StopAnimate();
        }

        public void Dispose()
        {
            StopAnimate();
            Player?._audio_Stop();
            Child = null;
        }

        /// <summary>
        /// Attaches an action file from the GIF's folder: an MP3 plays with the animation, a JPEG
        /// adds its frames to it.
        /// </summary>
        public void gifAction_Load(string fileName)
        {
            if (Player == null || string.IsNullOrEmpty(fileName))
                return;
            if (Path.GetExtension(fileName).Equals(".mp3", StringComparison.OrdinalIgnoreCase))
            {
                Player.AudioPath = Folder;
                Player.AudioClip = fileName;
            }
            else
                Player._make_LiveGifObjectPages(Folder + fileName);
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            if (IsEnabledCursorAnimate)
                start_Motions();
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            if (IsEnabledCursorAnimate && (Player == null || !Player.IsPlaying))
                stop_Motions();
        }

        private void start_Motions()
        {
            UIElement content = Child;
            if (content == null || !(IsEnabledSizeAnimate || IsEnabledFadeAnimate || IsEnabledShakeAnimate))
                return;
            ScaleTransform scale = new ScaleTransform();
            RotateTransform rotate = new RotateTransform();
            TransformGroup motion = new TransformGroup();
            motion.Children.Add(scale);
            motion.Children.Add(rotate);
            content.RenderTransformOrigin = new Point(0.5, 0.5);
            content.RenderTransform = motion;
            if (IsEnabledSizeAnimate)
            {
                scale.BeginAnimation(ScaleTransform.ScaleXProperty, bounce(1.0, 1.15, 600));
                scale.BeginAnimation(ScaleTransform.ScaleYProperty, bounce(1.0, 1.15, 600));
            }
            if (IsEnabledFadeAnimate)
                content.BeginAnimation(OpacityProperty, bounce(1.0, 0.3, 800));
            if (IsEnabledShakeAnimate)
                rotate.BeginAnimation(RotateTransform.AngleProperty, bounce(-6, 6, 120));
        }

        private void stop_Motions()
        {
            if (Child == null)
                return;
            Child.BeginAnimation(OpacityProperty, null);
            Child.RenderTransform = Transform.Identity;
        }

        private static DoubleAnimation bounce(double from, double to, int ms)
        {
            return new DoubleAnimation(from, to, TimeSpan.FromMilliseconds(ms))
            {
                AutoReverse = true,
                RepeatBehavior = RepeatBehavior.Forever
            };
        }
    }

    /// <summary>
    /// A video or audio file played in EasyUIControl's AVPlayControl on the page; it starts when
    /// its page is shown if IsAutoStart, and can be played by an action-link toolpad.
    /// </summary>
    public abstract class EasyAnnoScreenMedia : EasyAnnoElement, IEasyPlayable
    {
        protected EasyAnnoScreenMedia()
        {
            Loaded += (s, e) => { if (IsAutoStart) APlay(); };
        }

        /// <summary>Full path of the media file.</summary>
        public string FileName { get; set; }
        public int ActionLinkNumber { get; set; }
        public bool IsEnabledPlayerMode { get; set; }

        public MediaState PlayingState
        {
            get { return Player == null ? MediaState.Close : Player.PlayingState; }
        }

        private AVPlayControl Player
        {
            get { return Child as AVPlayControl; }
        }

        /// <summary>Puts a new player for FileName in the annotation (made, or pasted from XAML).</summary>
        internal void Load()
        {
            AVPlayControl player = new AVPlayControl();
            player.FileName = FileName;
            player.StickerNumber = StickerNumber;
            player.Tag = Tag;
            player.Setup_AVPlayControl();
            Child = player;
        }

        public void APlay()
        {
            Player?.AV_Play();
        }

        public void AStop()
        {
            Player?.AV_Stop();
        }

        bool IEasyPlayable.IsPlaying
        {
            get { return PlayingState == MediaState.Play; }
        }

        void IEasyPlayable.Play()
        {
            APlay();
        }

        void IEasyPlayable.Stop()
        {
            AStop();
        }

        public void Dispose()
        {
            if (Player == null)
                return;
            Player.AV_Stop();
            Player.AV_Close();
            Child = null;
        }
    }

    public class EasyAnnoScreenVideo : EasyAnnoScreenMedia
    {
    }

    public class EasyAnnoScreenAudio : EasyAnnoScreenMedia
    {
    }

    /// <summary>A Flash movie (EasyUIControl's FlashPlayerControl) on the page.</summary>
    public class EasyAnnoScreenFlash : EasyAnnoElement, IEasyPlayable
    {
        private bool _isPlaying;

        public string FileName { get; set; }
        public int ActionLinkNumber { get; set; }
        public bool IsEnabledPlayerMode { get; set; }

        internal void Load()
        {
            FlashPlayerControl flash = new FlashPlayerControl(FileName);
            flash.Width = Width;
            flash.Height = Height;
            Child = flash;
        }

        bool IEasyPlayable.IsPlaying
        {
            get { return _isPlaying; }
        }

        void IEasyPlayable.Play()
        {
            (Child as FlashPlayerControl)?.Play();
            _isPlaying = true;
        }

        void IEasyPlayable.Stop()
        {
            (Child as FlashPlayerControl)?.Stop();
            _isPlaying = false;
        }
    }

    /// <summary>
    /// Ink media: a recording of ink (AniFileName, .idf) with its sound (FileName), both in the
    /// document's temporary folder; the strokes it replays carry InkSerialNumber. It shows a
    /// dashed frame until ink is recorded, then a play button.
    /// </summary>
    public class EasyAnnoInkMedia : EasyAnnoShape
    {
        private static readonly Brush s_frame = EasyAnno.Frozen(Color.FromArgb(0x30, 0x46, 0x82, 0xB4));
        private static readonly Brush s_button = EasyAnno.GlyphBrush("\u25B6", Colors.White, Colors.SteelBlue);
        private static readonly DoubleCollection s_dashes = new DoubleCollection(new double[] { 4, 2 });
        private enInkMediaBackground _background;

        public EasyAnnoInkMedia()
        {
            InkMediaBackground = enInkMediaBackground.None;
        }

        public int InkSerialNumber { get; set; }
        public string FileName { get; set; }
        public string AniFileName { get; set; }
        public bool IsAudioRecorded { get; set; }
        public bool IsInkRecorded { get; set; }

        public enInkMediaBackground InkMediaBackground
        {
            get { return _background; }
            set
            {
                _background = value;
                Fill = value == enInkMediaBackground.Button ? s_button : s_frame;
                StrokeDashArray = value == enInkMediaBackground.Button ? null : s_dashes;
            }
        }
    }

    /// <summary>
    /// A 3D annotation of the PDF page (pdfAnnotation, a C3DAnnotationWrap); HiClass puts its 3D
    /// control in it as Child when the document reports it created.
    /// </summary>
    public class EasyAnnoU3D : EasyAnnoElement, IEasyPdfAnnotation
    {
        public CAnnotationWrap pdfAnnotation { get; internal set; }

        /// <summary>The 3D file the annotation was made from.</summary>
        public string FileName { get; set; }

        /// <summary>The scene source the 3D file was built from, when it came from one.</summary>
        public string AsySource { get; set; }

        public enEditingState AnnoEditingState { get; set; }

        /// <summary>Takes the 3D annotation out of its PDF page and lets go of it and of the 3D control.</summary>
        public void Dispose()
        {
            InkPage page = Parent as InkPage;
            if (page != null && page.Owner != null && pdfAnnotation != null)
                page.Owner.pdf_RemoveAnnotation(page, pdfAnnotation);
            pdfAnnotation?.Dispose();
            pdfAnnotation = null;
            Child = null;
        }
    }
}
