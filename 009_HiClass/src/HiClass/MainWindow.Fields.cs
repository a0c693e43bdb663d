using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;

using DradaTro;
using EasyDocuments;
using EasyUIControl;

namespace HiClass
{
    /// <summary>
    /// MainWindow's fields that the other MainWindow files read and write and that no file
    /// declared: the state of the lost main part of the window.
    /// </summary>
    public partial class MainWindow : Window
    {
        #region << Documents and layers >>
        /// <summary>
        /// Ink documents by layer: [0] is the shared note document (NoteDoc), [1..] the pen layers of
        /// group study. curLayerNumber is the layer the note canvas shows.
        /// </summary>
        private List<InkDocument> PenDoc = new List<InkDocument>();
        private int curLayerNumber = 0;
        private InkDocument _noteDoc;                   // the master note document, kept while a paper document is shown
        private InkDocument _paperDoc;
        private CPDFDocWrap _TempPagePDF;
        private string NoteFileName = "new";
        private string _NScreenPath;
        private string _currentPathStr;
        private string audiopath;
        private string inkpath;
        /// <summary>Ten slots, as the configuration keeps them; index 0 is the latest file.</summary>
        private List<string> recentFiles = new List<string>(new string[10]);
        private string _defaultContentsFolder;
        private string _defaultiBookFolder;
        private string _defaultNoteTemplatePath;
        private string _defaultImageTemplatePath;
        private enTemplateIs _currentTemplateIs = enTemplateIs.DefaultPDF;
        private bool _isFillPageWithNoteTemplate;
        private NoteTemplateDialog _noteTemplateDialog;
        #endregion

        #region << Product, licence, language >>
        private string productKeyName;
        private string versionString = "V" + typeof(MainWindow).Assembly.GetName().Version.ToString(3);
        private enLanguage _language = enLanguage.en_US;
        private bool isInstalledPowerPoint;
        private bool isInstalledWord;
        private bool isInstalledExcel;
        private bool _windowsLoaded;
        private bool _isHotkeyRequestedOnStartup;
        #endregion

        #region << Teaching, group study and members >>
        private enTeachingMode TeachingMode = enTeachingMode.Teaching;
        private enTeachingMode _currentTeachingMode = enTeachingMode.Teaching;
        /// <summary>Pen layers of group study, layer 0 included; start-up takes it from the configuration.</summary>
        private int MaxStudentNumber = 1;
        private int PenlabMgrVersion;
        private bool IsPenPanelDocumentInitialized;
        private bool IsMemberTeacher;
        private bool IsCCInkChatEnabled;
        private bool IsVCInkChatEnabled;
        private bool IsOnDorviDexPipeEnabled;
        private bool IsOnPenTalkPipeEnabled;
        /// <summary>PageView reads it without a window, so it is one for the program.</summary>
        public static bool IsDorvidexHandsupEnabled;
        private bool _IsPenCamLoaded;
        private bool _IsP2PMonitorLoaded;
        private enPencamOnAir _isRecordingOnAir = enPencamOnAir.Stop;
        private int _ScreenCamMin;
        private int _ScreenCamSec;
        #endregion

        #region << Note canvas, zoom and scrolling >>
        /// <summary>View zoom: 1 is the page fitted to the note canvas, clamped to 0.25 .. 4.</summary>
        private double _zoomValue = 1.0;
        private double m_CurZoomValue = 1.0;
        /// <summary>Scale of the page in the viewbox at zoom 1: screen units per page unit.</summary>
        private double _zoomTouch = 1.0;
        private enFitToWhere _FitToWhere;
        private enNoteSize _noteSize = enNoteSize.Full;
        private enScrollStyle _scrollStyle = enScrollStyle.Page;
        private enScrollDirection _scrollDirection = enScrollDirection.Horizontal;
        private enScrollView _scrollView = enScrollView.OnePage;
        /// <summary>Wheel step of continuous scrolling in screen units at zoom 1.</summary>
        private double _ScrollSpeed = 40;
        private Visibility _boardVisibility = Visibility.Visible;
        private HorizontalAlignment _menuHorizontal = HorizontalAlignment.Left;
        // Page slots of noteCanvas: size of one slot and the offset of the current slot.
        private double _touchWidth;
        private double _touchHeight;
        private double _touchValue;
        private bool _touchDown;
        private bool _penFirstTouch;
        private bool _GoingOnTwotouch;
        private bool _lockTouchObject;
        private bool _lockMouseWheel;
        private bool _isPenZoomRequested;
        private bool _mouseIsMagnifier;
        private enTouchObject _touchObjectIs = enTouchObject.Page;
        private enTouchStyle _touchStyle = enTouchStyle.MouseDevice;
        private Thickness _touchMargin = new Thickness(0);
        private bool _atTheEndOfPDFDocument;
        private bool _autoScrollStarted;
        private ScrollEventType _autoScrollType = ScrollEventType.SmallIncrement;
        private int _autoScrollMSEC = 6;
        /// <summary>Screen units one auto-scroll tick moves.</summary>
        private double _autoScrollDelta = 1;
        private bool _renderSema;
        #endregion

        #region << Thumbnails >>
        private bool _thumbnailLoaded;
        private bool _lock_ezThumbnailBook;
        /// <summary>One entry per thumbnail: 0 placeholder, 1 rendered, 2 rendered again after a visit.</summary>
        private List<int> _thumbnailSkin = new List<int>();
        private double _old_value;
        private Visibility _thumbnailVisible = Visibility.Collapsed;
        #endregion

        #region << Menus, toolbars and keys >>
        private Visibility _spEditMenuVisibility;
        private Visibility _spToolMenuVisibility;
        private Visibility _btnMasterMenuVisibility;
        private Visibility _hotkeyToolmenu;
        private Visibility _hotkeyEditmenu;
        private Visibility _hotkeyPT;
        private enEditing _editingCmd;
        private enPageEdit _pageEditCmd;
        private enToolbox _toolboxCmd;
        private bool ControlKeyPressed;
        private bool ShiftKeyPressed;
        private bool AltKeyPressed;
        /// <summary>
        /// Programs whose slides the tele-pad pages with PageUp/PageDown on the desktop, by process
        /// name: PowerPoint and Acrobat.
        /// </summary>
        private string[] processList = new string[] { "POWERPNT", "AcroRd32", "Acrobat" };
        private string m_strCurrentExeName;
        private bool _buttonTE;
        private int TEpadMove;
        private bool TEPAD_EraserEnabled;
        private bool rtbDown;

        // Shortcut commands of the tool pad, bound in initializeCommandBindings.
        public static RoutedCommand shHand = new RoutedCommand("shHand", typeof(MainWindow));
        public static RoutedCommand shPen = new RoutedCommand("shPen", typeof(MainWindow));
        public static RoutedCommand shMarker = new RoutedCommand("shMarker", typeof(MainWindow));
        public static RoutedCommand shEraser = new RoutedCommand("shEraser", typeof(MainWindow));
        public static RoutedCommand shColorpad = new RoutedCommand("shColorpad", typeof(MainWindow));
        public static RoutedCommand shTippad = new RoutedCommand("shTippad", typeof(MainWindow));
        public static RoutedCommand shColorRed = new RoutedCommand("shColorRed", typeof(MainWindow));
        public static RoutedCommand shColorBlue = new RoutedCommand("shColorBlue", typeof(MainWindow));
        public static RoutedCommand shColorYellow = new RoutedCommand("shColorYellow", typeof(MainWindow));
        public static RoutedCommand shColorBlack = new RoutedCommand("shColorBlack", typeof(MainWindow));
        #endregion

        #region << Curtain, spotlight, magnifier, drawing tools >>
        private en_CurtainType _curtaintype = en_CurtainType.none;
        private bool _curtainDown;
        private bool _curtainInside;
        private double _spot_width;
        private double _spot_height;
        private double _orgspot_width;
        private double _orgspot_height;
        private bool xdirection;
        private bool ydirection;
        private bool _magnidown;
        private bool _magnifierUpdateRequired;
        private int _magniTop_Offset;
        private RulerControl _rulerControl;
        private CompassControl _compasControl;
        private ToolpadDialog _toolPadDialog;
        private LinkBoxDialog _linkerDialog;
        /// <summary>The six glow colours of the shape glow presets, in preset order.</summary>
        private Color[] shapegrow = new Color[] { Colors.Yellow, Colors.Red, Colors.Blue, Colors.Lime, Colors.Magenta, Colors.Cyan };
        private bool _annoPropertyDialogShowed;
        private StrokeCollection SimpleBoardStrokes;
        #endregion

        #region << Ink media, stroke player and audio >>
        private en_PlayingState _playingState = en_PlayingState.none;
        private en_RecordingState _recordingState = en_RecordingState.none;
        private en_PlayingState _playStrokes = en_PlayingState.none;
        /// <summary>Pause in ms between the points the stroke player draws.</summary>
        private int _playStrokesInterval = 10;
        private StylusPointCollection th_spc;
        private DrawingAttributes th_drawattr = new DrawingAttributes();
        // Per-pen state of ink-media playback, by the token's PENID.
        private StylusPointCollection[] spc = new StylusPointCollection[MaxTouchDeviceNumber];
        private Stroke[] pstroke = new Stroke[MaxTouchDeviceNumber];
        private DrawingAttributes pattr = new DrawingAttributes();
        private int _tokenCount;
        private bool _dubbing;
        private bool _isPlayingAudio;
        private bool _audioRecordingStarted;
        private bool _isMP3AudiodeviceEnabled = true;
        private MP3ConfigControl mp3confControl;
        /// <summary>Audio devices of mp3_stream.exe and the input lines of each.</summary>
        private Dictionary<string, List<string>> DeviceLines = new Dictionary<string, List<string>>();
        /// <summary>Released when mp3_stream.exe exits after a recording.</summary>
        private SemaphoreSlim RecordingCompletedSignal = new SemaphoreSlim(0);
        /// <summary>Folder of mp3_stream.exe and of the music.mp3 it writes; read by static members.</summary>
        private static string _applicationStartupPath = System.Windows.Forms.Application.StartupPath;
        private string _appMP3folder = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
        private EasyAnnoScreenAudio _annoAudio;
        private EasyAnnoScreenVideo _annoVideo;
        private bool _isautoplay;
        private en_PlayingState _autoplayingstate = en_PlayingState.none;
        private en_AutoPlayType _autoplaytype;
        private en_AutoPlayRewind _autoplayrewind = en_AutoPlayRewind.None;
        private int _autoplay_Interval;
        private int _autoplay_ticks;
        #endregion

        #region << Smart pen, paper and printing >>
        private bool A4Pen_InkMode;
        private double CalibX;
        private double CalibY;
        private bool _isRequestedPenCalibration;
        private bool _isPen4SmartSheet;
        private bool IsHorizontalPaperOnly;
        private bool IsDisplayPenCursorforSmartPen;
        private bool _PrintA4PatternEnabled;
        private bool _PrintStickerPatternEnabled;
        private double _printingOpacity = 1.0;
        private PrintDialog _prtDialog;
        private FixedDocument _prtFixedDoc;
        private EasyUIControl.ProgressDialog _prtProgressDlg;
        #endregion

        #region << Text to speech, 3D >>
        private bool IsInstalledTTS;
        private bool _isTextGrabberEnabled;
        private List<Handi3DModelNode> m_viewModelTree = new List<Handi3DModelNode>();
        #endregion
    }
}
