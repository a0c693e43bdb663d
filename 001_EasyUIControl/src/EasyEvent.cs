/*
 * Declares the shared enumerations and event-handler delegate types that the controls in this
 * namespace use to report commands, settings and state to their host. Most enums use implicit
 * numbering, so a member's value is its position counted from the last explicit value. Many add
 * alias members that reuse an existing value instead of adding a new case. The delegates fix the
 * signature a subscriber must have for each kind of event.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace EasyUIControl
{
    /// <summary>
    /// With [Flags], Ok (1) and Cancel (2) combine bitwise, so Ok | Cancel gives 3. OK is a second
    /// name for 1, not a third flag, and no member stands for 0.
    /// </summary>
    [Flags]
    public enum DialogResult { Ok = 0x01, Cancel = 0x02, OK = Ok, };

    /// <summary>
    /// The byte backing keeps values within 0 to 255. Values follow declaration order from Null =
    /// 0: PaperSize is 1, PenColor is 20 and Exit is 29. Inserting a member in the middle shifts
    /// every value after it, which matters wherever these values are stored or compared as numbers.
    /// </summary>
    public enum enConfig : byte
    {
        Null = 0,
        PaperSize,
        WhereToFit,
        FitToWhere,
        ScreenSize,
        ScrollStyle,
        ScrollDirection,
        DualTouch,
        AnnoVisible,
        PrtOpacity,
        OnInkToolPrinting,
        OnInkToolChecking,
        IsInkChecker,
        RenderingQuality,
        Language,
        ScreenCamArea,
        StartupToolbar,
        StartupPDF,
        ContentsFolder,
        iBooksFolder,
        PenColor,
        Save,
        IsPatternPrinting,
        Restore,
        PatternUsage, 
        CCVCSettings,//setting dialoginit for frame rate
        cfgInitBaseDongle,
        CurrentScreenNumber,
        PageBackgroundColor,
        Exit,
    };

    /// <summary>
    /// Aliases take no value of their own: PlayingInkMedia equals 0 and PageScroll equals 2.
    /// ToString on a value with two names may return either name, so compare values, not strings.
    /// </summary>
    public enum en_AutoPlayType : byte
    {
        SlidingAndInkMedia = 0,
        SlidingPageWithInterval,
        SlidingPageWithoutInterval,
        // Names the host reads, with the values of the members they stand for.
        PlayingInkMedia = SlidingAndInkMedia,
        PageScroll = SlidingPageWithoutInterval,
    };

    /// <summary>
    /// None and FlushAll resolve to 0 and 1. A switch cannot list a member and its alias as
    /// separate cases, because the two labels would duplicate the same constant.
    /// </summary>
    public enum en_AutoPlayRewind : byte
    {
        OneTimeOnly=0,
        LoopBack,
        // Names the host reads, with the values of the members they stand for.
        None = OneTimeOnly,
        FlushAll = LoopBack,
    }

    public enum en_DialogBox : byte
    {
        AnnoImage = 0,
        AnnoAniGIF,
        AnnoAudio,
        AnnoVideo,
        AnnoAttach,
        AnnoWeb,
        AnnoFlash,
        AnnoShape,
        // Names the host reads, with the values of the members they stand for.
        WebLink = AnnoWeb,
    }
    
    /// <summary>
    /// The first three members are 0, 1 and 2, then the fourth jumps explicitly to 99. The last
    /// member is another name for 0 and adds no new case.
    /// </summary>
    public enum enStandAloneType
    {
        ALRIVO,
        PritaRio,
        EasyP2P,
        FireBase=99,
        BUFSPTITUI = ALRIVO,
    }

    public enum StylusTipMode
    {
        Pen = 0,
        Marker = 1,
        // Names the host reads, with the values of the members they stand for.
        PenToolMode = Pen,
        MarkerToolMode = Marker,
    }
    #region Annotation
    /// <summary>
    /// Takes a sender and the stamp arguments. Several handlers below take only an argument object
    /// or a string, and so carry no sender.
    /// </summary>
    public delegate void EasyStampEventHandler(object sender, StampEventArgs e);
    /// <summary>
    /// OKBtn is 1, CancelBtn 2 and DoBtn 3, and the three aliases reuse these values one to one.
    /// </summary>
    public enum YellowStickerCmd { None = 0, OKBtn, CancelBtn,DoBtn,
        DefaultSetting = OKBtn, DefaultSettingRecall = CancelBtn, Perform = DoBtn, };
    public delegate void YellowStickerEventHandler(YellowStickerEventArgs e);
    #endregion

    #region Font and Color
    /// <summary>
    /// Values run in declaration order from None = 0 to InsertAirMouse = 27; for example FreeText
    /// is 5, Cancel is 22 and QRCode is 24. The aliases map onto these, so Close equals Cancel (22)
    /// and TextBox equals FreeText (5).
    /// </summary>
    public enum enAnnoMenuCmd
    {
        None = 0,
        Line, Triangle, Rectangle, Ellipse, FreeText,
        Sticker, Video, Audio, Stamp, Image,
        AniGIF, Flash, InkMedia, Grabber, AttachFile,
        InkPad,PageLinker, WebLinker,
        ASY3D, U3D, ClipArt, Cancel,
        TTSAuto,QRCode, YoutubeLinker,WebControl,
        InsertAirMouse,
        // Names the host reads, with the values of the members they stand for.
        TextBox = FreeText, StickerBox = Sticker, VideoPlayer = Video, AudioPlayer = Audio,
        ImageFile = Image, AniGif = AniGIF, ScreenGrab = Grabber, AttachedFile = AttachFile,
        InkToolLink = InkPad, PageLink = PageLinker, WebLink = WebLinker, TTS = TTSAuto,
        InsertQRcode = QRCode, Close = Cancel,
    };
    #endregion

    #region enum annocommands
    /// <summary>
    /// Values run in order from Quit = 0 to g5Save3DView = 26. Aliases bind by value, not by what
    /// their names suggest: enAnnotationActionLink equals g2PlayerMode (11) and enAnnotationToolpad
    /// equals g2Actionlink (14). g1FillTransParent (4) has no alias.
    /// </summary>
    public enum enAnnoPropertyCmd
    {
        Quit = 0, g1FillColor,
        g1BorderColor, g1BorderThickness, g1FillTransParent,
        g1AniSize, g1AniFade, g1AniShake, g1AniCursor,g1AddOnMP3,
        g2MagicEye, g2PlayerMode, g2AutoStart, g2Autorewind, g2Actionlink,
        g3MoveTop, g3MoveForward, g3MoveBackward, g3MoveBottom,
        g4StickerNumber, g4ResetAngle, g4FreeText, g4DelAnnotation,
        g4ShapeTemplate,g4ShapeShadow,g4ShapeGrow,
        g5Save3DView,
        // Names the host reads, with the values of the members they stand for.
        enPropertyDialogClosed = Quit, enBorderFillColor = g1FillColor,
        enBorderColor = g1BorderColor, enBorderThickness = g1BorderThickness,
        enGifSizeAni = g1AniSize, enGifFadeAni = g1AniFade, enGifShakeAni = g1AniShake, enGifCursorAni = g1AniCursor, enInkAttachMP3 = g1AddOnMP3,
        enMagicEye = g2MagicEye, enAnnotationActionLink = g2PlayerMode, enAnnotationAutoStart = g2AutoStart, enAnnotationAutoRewind = g2Autorewind, enAnnotationToolpad = g2Actionlink,
        enAnnotationOrderTOP = g3MoveTop, enAnnotationOrderFWD = g3MoveForward, enAnnotationOrderBWD = g3MoveBackward, enAnnotationOrderBOT = g3MoveBottom,
        enAnnotationStickerPreview = g4StickerNumber, enShapeGrow = g4ResetAngle, enTextBox = g4FreeText, enAnnotationDelete = g4DelAnnotation,
        enTemplate = g4ShapeTemplate, enAnnotationShadow = g4ShapeShadow, enShapeGlow = g4ShapeGrow,
        enAnnotationU3DSave = g5Save3DView
    };
    public delegate void EasyAnnoPropertyEventHandler(AnnoPropertyEventArgs e);

    public enum enAttachmentName { PushPin, PaperClip, Tag, Graph };
    #endregion

    #region Option
    #endregion
    #region Control
    #endregion
    #region FileBook
   
    /// <summary>
    /// LoadPdf, LoadImageFolder and PrepareNothing resolve to 1, 2 and 0.
    /// </summary>
    public enum enBookManamer { None = 0, PDFBook, ImageBook, RecentFiles,
        LoadPdf = PDFBook, LoadImageFolder = ImageBook, PrepareNothing = None, }
    public delegate void BookLibraryEventHandler(object sender, BookLibraryEventArgs e);

    #endregion
    #region PopupPlayer
    public enum enMediaPlayerCommand { None = 0, Started, Snapshot, Focused, MaxBtnPressed, wwwExit, Exit, }
    public delegate void MediaPlayerControlEventHandler(object sender, MediaPlayerControlEventArgs e);
    #endregion
    #region Online Board

    #endregion
    
    #region EasyMp3
    
    /// <summary>
    /// DEVICE_CHANGED, SET_MP3 and CANCEL_MP3 resolve to 1, 2 and 3, the values of DeviceChanged,
    /// OK and Cancel. Exit is 4 and has no alias.
    /// </summary>
    public enum enMP3Command { None = 0, DeviceChanged, OK, Cancel, Exit,
        DEVICE_CHANGED = DeviceChanged, SET_MP3 = OK, CANCEL_MP3 = Cancel, }
    public delegate void MP3RecordingEventHandler(object sender, MP3RecordEventArgs e);
    #endregion
    #region TTSConfig
    /// <summary>
    /// OK is 3 here but 2 in enMP3Command, so values from different command enums cannot be
    /// exchanged by number.
    /// </summary>
    public enum enTTSConfCommand { None = 0, StyleChanged, CountryChanged, OK, Cancel, Exit, }
    public delegate void TTSConfigEventHandler(object sender, TTSConfigEventArgs e);
    public delegate void EasyTTSPlayEventHandler(object sender, TTSPlayEventArgs e);
    #endregion
    #region ImageViewer
    public enum enImageViewerCommand { None = 0, OK, Cancel, Closed, }
    #endregion
    #region PersonalNote
    /// <summary>
    /// The fifteen styles are numbered in order from CheckMark = 0 to UpLeftArrow = 14.
    /// </summary>
    public enum enMemonoteStyle
    {
        CheckMark = 0,
        Circle,
        Comment,
        Cross,
        Help,
        Insert,
        Key,
        NewParagraph,
        TextNote,
        Paragraph,
        RightArrow,
        RightPointer,
        Star,
        UpArrow,
        UpLeftArrow,
    };

    public enum enMemonoteViewMode : byte
    {
        Editor=0,
        Viewer,
    };
#endregion

    #region GroupStudyPanel
    /// <summary>
    /// Values run from Exit = 0 to ButtonZoomChanged = 17. The aliases follow the first twelve
    /// members in order, so ButtonWritingOff equals PenInputEnabled (8) and ButtonWritingOn equals
    /// PenInputDisabled (9). PushScreen_One (12) and the members after it have no alias.
    /// </summary>
    public enum enGroupStudyButton
    {
        Exit,
        StudyOneToOneMode,
        AutoConnectWithStatus,
        PrevPage,
        NextPage,
        SyncedMovePage,
        SeperatedMovePage,
        SaveMemberPDF,
        PenInputEnabled,
        PenInputDisabled,
        PullInkStrokes_One,
        PullScreen_One,
        PushScreen_One,
        PushScreen_All,
        HandsUpMonitor,
        P2PMonitor,
        ButtonSwitchPen,
        ButtonZoomChanged,
        // Names the host reads, with the values of the members they stand for.
        ButtonMultiMenu = Exit,
        ButtonLiveActions = StudyOneToOneMode,
        ButtonVibrate = AutoConnectWithStatus,
        ButtonPrevPage = PrevPage,
        ButtonNextPage = NextPage,
        ButtonSyncMove = SyncedMovePage,
        ButtonSeparateMove = SeperatedMovePage,
        ButtonSave_PenPanel = SaveMemberPDF,
        ButtonWritingOff = PenInputEnabled,
        ButtonWritingOn = PenInputDisabled,
        ButtonPullPageNoArtifact = PullInkStrokes_One,
        ButtonPullPageWithArtifact = PullScreen_One,
    }

    #endregion
    #region Leania Settings
    public enum enSupportBoardType
    {
        Basic,
        SmartBoard,
        SmartSheet,
        Portable,
    }

    public enum enSmartPaperType
    {
        Default,
        VerHor,
    }

    /// <summary>
    /// None is an alias of No (0); Full is 3 and P_DAYS is 4.
    /// </summary>
    public enum enSupportPenType
    {
        No,
        Basic,
        Gateway,
        Full,
        P_DAYS,
        None = No,
    }

    public enum enSupportCollaboType
    {
        No,
        Basic,
        Full,
        None = No,
    }

    public enum enSupportChat
    {
        No,
        Basic,
        Full,
    }

    /// <summary>
    /// eNOSET resolves to 0 and Movable to 1, the values of No and View.
    /// </summary>
    public enum enSupport3DType
    {
        No,
        View,
        Full,
        EasyU3D,
        eNOSET = No,
        Movable = View,
    }

    /// <summary>
    /// The fifteen main members are numbered 0 to 14, and the final alias shares value 0 with the
    /// first member.
    /// </summary>
    public enum enProductName
    {
        HiClass,
        HiNote,
        HiPad,
        DicaBoard,
        DicaNote,
        PaperTablet,
        G,
        Board,
        ClassTalk,
        SimpleDisplay,
        DORVIDEX_KID,
        DorvidexBoard_NW,
        HiClassPro,
        HiPoll,
        Pen2me,
        Hi = HiClass,
    }

    /// <summary>
    /// Values follow declaration order, so Full, the last of eighteen members, is 17.
    /// </summary>
    public enum enProductFunctionType
    {
        Board,
        U3DBoard,
        Group,
        U3DGroup,
        VSchool,
        Pentalk,
        GroupC2C,
        Free,
        HiClass,
        HiClassS,
        HiClass3D,
        HiClass3DV,
        HiClassSC,
        HiClassC,
        HiClassR3D,
        HiClassR,
        HiPoll,
        Full,
    }
    #endregion
    #region Ancestor
    public enum enProgressStyle
    {
        AutoRewind,
        Progress,

    }


    #endregion
    #region Compass
    public delegate void CompassEventHandler(object sender, CompasEventArgs e);
    #endregion
    #region Configuration
    public delegate void ConfigurationEventHandler(object sender, ConfigurationEventArgs e);
    #endregion
    #region PenCalibration
    /// <summary>
    /// Passes only a message string, so subscribers receive no sender or argument object.
    /// </summary>
    public delegate void PenCalibrationEventHandler(string eventMsg);
    #endregion
    #region EasyRuler
    public delegate void RulerEventHandler(object sender, RulerEventArgs e);
    #endregion
    #region GroupStudyPanel
    public delegate void GroupStudyPanelEventHandler(PenPanelEventArgs e);
    #endregion
    #region Protractor
    public delegate void ProtractorEventHandler(object sender, ProtractorEventArgs e);
    #endregion
    #region PostMemo
    public delegate void PostMemoEventHandler(object sender, PostMemoEventArgs e);
    #endregion
    #region AVPlayer
    public delegate void EasyAVPlayEventHandler(object sender, AVPlayEventArgs e);
    #endregion
    #region PageLinker
    public delegate void EasyPathCollectionEventHandler(object sender, PathCollectorEventArgs e);
    #endregion
    #region ShapeTemplate
    public delegate void ShapeTemplateEventHandler(ShapeTemplateEventArgs e);
    #endregion
    #region ShapeShadow
    public delegate void ShapeShadowEventHandler(ShapeShadowEventArgs e);
    #endregion
    #region ShapeGrow
    public delegate void ShapeGrowEventHandler(ShapeGrowEventArgs e);
    #endregion
}
