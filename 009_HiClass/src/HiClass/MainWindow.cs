/*
 * Holds the window's shared state and two startup helpers. It declares native Windows imports for
 * display, window, power and sound calls. Its fields carry pen, ink, audio, playback, curtain,
 * magnifier and touch state between events. CheckLicense copies the stored license key and
 * validity text from application settings into two fields, or fills both with a fixed marker when
 * no key is stored. Initialize_Product fixes the product name and function type in the shared
 * EasyUIControl.Configurations, derives the 3D, board, collaboration and pen support from that
 * type, and builds productKeyName from the two names.
 */
using Clifton.Core.Pipes;
using EasyDocuments;
using EasyUIControl;
using HiClass3DSDK;
using HiClassControl.CustomCtrl;
using Microsoft.WindowsAPICodePack.Shell;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Ink;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Windows.Xps.Packaging;
using System.Xml.Serialization;
using System.Windows.Markup;
using U3DViewer;
using System.Windows.Media.Animation;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Net.Http;
using penlabLibLib;

namespace HiClass
{
    public partial class MainWindow : Window
    {
        private Process P2PMonPipeServerProcess;
        private StreamWriter P2PMonPipeWriter;

        #region << Private variables >>

        ////////////////////////////////////////////
        /////// Variable for Vertual Pen Pipe //////
        private ClientPipe PencamPipeClient;
        /// <summary>
        /// DispatcherTimer raises Tick on the dispatcher thread that created it, so handlers of
        /// these timers can touch UI elements without marshalling.
        /// </summary>
        DispatcherTimer OnPencamTimer;
        DispatcherTimer _idleTimer;

        /////////////////////////////////////////////////
        /////////// Variable for TTS Menu
        Cursor waitspinnerCursor;
        private string _curTTSLanguage;
        private TTSConfigurationControl _ttsConfig;
        private int _rcvdSelectedGroupMember = 0;
        private string reciveRoutingKey;
        /// <summary>
        /// Static, so the count is shared by every MainWindow instance in the process rather than
        /// kept per window.
        /// </summary>
        private static int penTokenCount = 0;
        /////////////////////////////////////////////////

        ///////////////////
        /// Variables for VClass

        public List<vClassMemberInfo> rClassCollaboList;
        public vClassMemberInfo vClassInfo;
        public List<vClassMemberInfo> vClassStudentList;
        public vClassMemberInfo vStudentInfo;


        private Clifton.Core.Pipes.ClientPipe OnPenTalkClientPipe;
        private DispatcherTimer PenTalkTimer;

        private const int DPEN_START = 0x14;
        private const int TPEN_START = 0x3c;

        private DigitalPen dPen;
        #endregion

        #region << Menu Project: DAYS >>

        private PenCalibrationDialog pencaliDlg;

        #endregion
        #region << Home, Esc, PageUp, Page Down Key User32 Define >>

        /// <summary>
        /// Flags for SetThreadExecutionState. ES_CONTINUOUS makes the requested state last until
        /// the next call, and OR-ing it with ES_SYSTEM_REQUIRED and ES_DISPLAY_REQUIRED keeps the
        /// system and the display from idling into sleep. ES_AWAYMODE_REQUIRED asks for away mode
        /// instead of true sleep.
        /// </summary>
        public const uint ES_CONTINUOUS = 0x80000000;
        public const uint ES_SYSTEM_REQUIRED = 0x00000001;
        public const uint ES_DISPLAY_REQUIRED = 0x00000002;
        public const uint ES_AWAYMODE_REQUIRED = 0x00000040;

        /// <summary>
        /// Returns the capability selected by nIndex for the device context hdc, such as its pixels
        /// per logical inch.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
        /// <summary>
        /// Windows lets a process set its DPI awareness only once, so a later call returns an error
        /// HRESULT instead of changing the mode.
        /// </summary>
        [DllImport("Shcore.dll")]
        private static extern int SetProcessDpiAwareness(ProcessDPIAwareness value);
        /// <summary>
        /// Reads the awareness of the given process into value; passing IntPtr.Zero as the handle
        /// queries the current process.
        /// </summary>
        [DllImport("Shcore.dll")]
        private static extern int GetProcessDpiAwareness(IntPtr hprocess, out ProcessDPIAwareness value);
        /// <summary>
        /// Finds a top-level window by class name and title, where either argument may be null to
        /// match any; the result is IntPtr.Zero when nothing matches.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string sClassName, string sAppName);
        /// <summary>
        /// Queues the message on the target window's thread and returns at once, without waiting
        /// for it to be handled.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr PostMessage(int hWnd, uint msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        private static extern IntPtr GetDesktopWindow();
        /// <summary>
        /// A zero return means failure, and because SetLastError is on, Marshal.GetLastWin32Error
        /// then gives the reason; a nonzero return holds the previous state flags.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern uint SetThreadExecutionState(uint esFlags);
        /// <summary>
        /// True when the given window is minimized.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool IsIconic(IntPtr hWnd);
        /// <summary>
        /// freq is in hertz and duration in milliseconds; the call blocks the calling thread until
        /// the tone ends.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern void Beep(int freq, int duration);

        #endregion
        #region << Variable for HiClass EzLicensing and Validity >>
        /// <summary>
        /// Set only by CheckLicense, which writes the pair together: either both come from settings
        /// or both hold the same marker.
        /// </summary>
        private string _initLicenseKey;
        private string _initDateTime;

        /// <summary>
        /// An empty stored key sends both fields to the marker, whatever validity is stored.
        /// Otherwise the key is kept as stored and the validity text is upper-cased, so a stored
        /// "abc" becomes "ABC". A null key does not equal string.Empty, so it takes the copy
        /// branch.
        /// </summary>
        private void CheckLicense()
        {
            if (Settings1.Default.LicenseKey == string.Empty)
            {
                _initLicenseKey = "########";
                _initDateTime = "########";
            }
            else
            {
                _initLicenseKey = Settings1.Default.LicenseKey;
                _initDateTime = Settings1.Default.ValidityDateTime.ToUpper();
            }
        }
        #endregion

        /// <summary>
        /// Static, so these hotkey strokes and child elements are shared by all windows rather than
        /// held per instance.
        /// </summary>
        private static StrokeCollection hotkeyStrokes;
        private static UIElement[] hotkeyChildren;
        private Visibility _spPreviewBoardVisibility;
        private bool _saved_IsScreenStreamingMode;
        private AnnoPropertyDialog _annoDialog;
        private ConfigrationDialog _configDlg;
        private string _appMP3File;
        private DispatcherTimer mp3Timer;
        private string mm3Volume;
        private string mm3BitRate;
        private string mm3Device;
        private string mm3Line;
        private string mm3SpkVolume;
        private MediaElement _playAudio;
        private string _playAudioFile;
        private DispatcherTimer _audioTimer;
        private int _audHour;
        private int _audMin;
        private int _audSec;
        private DispatcherTimer _autoScrollTimer;
        private int _last_thumbnail_index;
        private int lnSalesAgent;
        private int lnYear;
        private int lnMonth;
        private int lnday;
        private int lnChecksum;
        private int lnTableNo;
        private double _firstspot_width;
        private double _firstspot_height;
        private System.Windows.Point _curtainPT;
        private Rect _curtainRect;
        /// <summary>
        /// Static geometry, shared across instances like the other static fields.
        /// </summary>
        private static RectangleGeometry _myRectGeometrySpot;
        private double _curtainXpos;
        private double _curtainYpos;
        private System.Windows.Shapes.Rectangle _magicScopeRectangle;
        private BitmapSource _magniBitmap;
        private Visibility _magni_Editmenu;
        private System.Windows.Shapes.Rectangle _magnifierRectangle;
        private byte[] pixelArray;
        private byte[] _defaultPageTemplate;
        private System.Windows.Point _PTpenXPos;
        private System.Windows.Point RTBPT;
        private EasyAnnoRichTextBox currentRTB;
        private ProtractorControl _protractorControl;
        private EasyUIControl.Grabber grab;
        private double _fs_Width;
        private double _fs_Height;
        private int _autoPlayPageNo;
        private DispatcherTimer _autoPlayTimer;
        private DispatcherTimer _autoCheckTimer;
        private int _autoPlay_Index;
        private int _ahour;
        private int _amin;
        private int _asec;
        private StopWatchDialog _watchDialog;
        private YellowStickerDialog _ystickerDialog;
        private Thread _inkNotePlayer;
        private FileStream _inkplayfile;
        private BinaryReader _inkreader;
        /// <summary>
        /// Static, so one playback start time serves the whole process.
        /// </summary>
        private static long _PlayingStartTime;
        private long _offset;
        private const int MaxTouchDeviceNumber = 100;
        private FileStream _inkfile;
        private BinaryWriter _inkwriter;
        private string _InkMediaFolder;
        private string _InkMediaTemporaryFolder;
        private DispatcherTimer _ScreenCamTimer;
        private EasyAnnoInkMedia inkMedia;
        private int InkSerialNumber;
        private double ViewBox_Width_Origin;
        private double ViewBox_Height_Origin;
        public InkDocument NoteDoc;
        private PathAnnoCollections _pathCollector;
        private string t_wordFile;
        private string t_pdfFile;
        private ProgressDialog w2pdialog;
        private System.Windows.Point _touchFirst;
        private System.Windows.Point _touchLast;
        private long _touchTicks;
        private long _doubleTicks;
        private const int MovingTouchDuration = 2000000;
        private double _touch_Remanded;
        private double _touch_HalfSize;
        private System.Windows.Point _touchPoint;
        private long _pageMoveTime;
        private Viewbox noteViewbox;
        private Grid noteGrid;
        private Canvas noteCanvas;
        private Border magicBorder;
        private System.Windows.Shapes.Rectangle magicMouse;
        private Canvas magicCanvas;
        private GroupStudyPanel _groupStudyPanel;
        private int curEventLayer;
        private Thread _playStrokes_Thread;
        private StrokeCollection _playStrokesCollection;
        private Stroke th_stroke;
        private System.Windows.Point _TePT;
        private ContextMenu _TeraserPadOrigin;
        private double _Oxx;
        private double _Oyy;
        /// <summary>
        /// These static members can be reached without a window instance. That gives one
        /// process-wide reference to the main window plus shared screen ratios and pen-to-mouse
        /// offsets.
        /// </summary>
        public static Window m_MainWIndow;
        public static double penmMonitorWidthRatio;
        public static double penmMonitorHeightRatio;
        public static int penMouseWidthOffset;
        public static int penMouseHeightOffset;
        public static double ScreenWidthRatio;
        public static double ScreenHeightRatio;
        public static double _normalWidth;
        public static double _normalHeight;
        private System.Windows.Point _dragmovePt;
        private System.Windows.Point _dragmoveStart;

        //Product's KeyName used on Config Management global system.

        private void Initialize_Product()
        {
            // Both values are fixed here. The switch below therefore reads back HiClassR, provided
            // the property returns what was just assigned.
            EasyUIControl.Configurations.ProductName = EasyUIControl.enProductName.Hi;
            EasyUIControl.Configurations.ProductFunctionType = EasyUIControl.enProductFunctionType.HiClassR;

            // Each case writes all four support settings; every listed case sets a Portable board
            // and no collaboration, so only 3D and pen support vary. HiClass gives Movable 3D and
            // no pen, HiClassS Movable with P_DAYS, HiClass3D Full with no pen, and the rest Full
            // with P_DAYS. There is no default branch, so a type without a case leaves all four at
            // their earlier values.
            switch (EasyUIControl.Configurations.ProductFunctionType)
            {
                case EasyUIControl.enProductFunctionType.HiClass:
                    EasyUIControl.Configurations.Support3DType = EasyUIControl.enSupport3DType.Movable;
                    EasyUIControl.Configurations.SupportBoardType = EasyUIControl.enSupportBoardType.Portable;
                    EasyUIControl.Configurations.SupportCollaboType = EasyUIControl.enSupportCollaboType.None;
                    EasyUIControl.Configurations.SupportPenType = EasyUIControl.enSupportPenType.None;
                    break;
                case EasyUIControl.enProductFunctionType.HiClassS:
                    EasyUIControl.Configurations.Support3DType = EasyUIControl.enSupport3DType.Movable;
                    EasyUIControl.Configurations.SupportBoardType = EasyUIControl.enSupportBoardType.Portable;
                    EasyUIControl.Configurations.SupportCollaboType = EasyUIControl.enSupportCollaboType.None;
                    EasyUIControl.Configurations.SupportPenType = EasyUIControl.enSupportPenType.P_DAYS;
                    break;
                case EasyUIControl.enProductFunctionType.HiClass3D:
                    EasyUIControl.Configurations.Support3DType = EasyUIControl.enSupport3DType.Full;
                    EasyUIControl.Configurations.SupportBoardType = EasyUIControl.enSupportBoardType.Portable;
                    EasyUIControl.Configurations.SupportCollaboType = EasyUIControl.enSupportCollaboType.None;
                    EasyUIControl.Configurations.SupportPenType = EasyUIControl.enSupportPenType.None;
                    break;

                // Two labels share one body, so HiClass3DV and HiClassSC receive identical support
                // settings.
                case EasyUIControl.enProductFunctionType.HiClass3DV:
                case EasyUIControl.enProductFunctionType.HiClassSC:
                    EasyUIControl.Configurations.Support3DType = EasyUIControl.enSupport3DType.Full;
                    EasyUIControl.Configurations.SupportBoardType = EasyUIControl.enSupportBoardType.Portable;
                    EasyUIControl.Configurations.SupportCollaboType = EasyUIControl.enSupportCollaboType.None;
                    EasyUIControl.Configurations.SupportPenType = EasyUIControl.enSupportPenType.P_DAYS;
                    break;

                case EasyUIControl.enProductFunctionType.HiClassC:
                    EasyUIControl.Configurations.Support3DType = EasyUIControl.enSupport3DType.Full;
                    EasyUIControl.Configurations.SupportBoardType = EasyUIControl.enSupportBoardType.Portable;
                    EasyUIControl.Configurations.SupportCollaboType = EasyUIControl.enSupportCollaboType.None;
                    EasyUIControl.Configurations.SupportPenType = EasyUIControl.enSupportPenType.P_DAYS;
                    break;

                case EasyUIControl.enProductFunctionType.HiClassR3D:
                    EasyUIControl.Configurations.Support3DType = EasyUIControl.enSupport3DType.Full;
                    EasyUIControl.Configurations.SupportBoardType = EasyUIControl.enSupportBoardType.Portable;
                    EasyUIControl.Configurations.SupportCollaboType = EasyUIControl.enSupportCollaboType.None;
                    EasyUIControl.Configurations.SupportPenType = EasyUIControl.enSupportPenType.P_DAYS;
                    break;

                // This is the branch taken with the values set above: Full 3D support, portable
                // board, no collaboration and the P_DAYS pen.
                case EasyUIControl.enProductFunctionType.HiClassR:
                    EasyUIControl.Configurations.Support3DType = EasyUIControl.enSupport3DType.Full;
                    EasyUIControl.Configurations.SupportBoardType = EasyUIControl.enSupportBoardType.Portable;
                    EasyUIControl.Configurations.SupportCollaboType = EasyUIControl.enSupportCollaboType.None;
                    EasyUIControl.Configurations.SupportPenType = EasyUIControl.enSupportPenType.P_DAYS;
                    break;
            }

            // Enum ToString yields the member name, so with the values above the key reads
            // "Hi_HiClassR"; changing either enum value changes the key.
            productKeyName = EasyUIControl.Configurations.ProductName.ToString() + "_" +
                EasyUIControl.Configurations.ProductFunctionType.ToString();
        }
    }
}
