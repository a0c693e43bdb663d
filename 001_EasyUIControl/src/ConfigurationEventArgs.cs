using System;
using System.Windows.Media;

namespace EasyUIControl
{
    public enum enAnnotationType { Unknown,Pen,Circle,Arrow,Text,Line,Square,Brush};
    public enum enStatusChange { Unknown,NormalMode,DualMode,DualModeSwitch,RunningMode,DetailMode,MapMode,MapPlay,MapDense,Rotation90,Rotation0,
                                        Rotation180,Rotation270,ZoomMode,ZoomIn,ZoomOut,PreviousPage,NextPage,Previous10Page,Next10Page,SpecificPage,Split,AddBook};
#if EASYEVENT_DUPLICATE // a second enConfig with no user; EasyEvent.cs holds the one that is built
    /// <summary>
    /// Member names repeat those of enStatusChange, but the numeric values differ (NormalMode is 1
    /// there and far higher here), so convert between the two by name, never by cast.
    /// </summary>
    public enum enConfig 
    { 
        None,
        OpenBook,
        Play,
        NumberOfFrames,
        PageParts,
        Favourite,
        ChangeMenu,
        PageDirection,
        SendData,
        GetServerData,
        GetRefreshInteval,
        MapConfig,
        ConfigResult,
        Annotation,
        Message,
        PlayConfig,
        SetPlayerType,
        DisableEBookmenu,
        ConfigurationMenu,
        ScreenCast,
        HDScreenCast,
        ZoomDivider,
        DocMakerConfig,
        AnnoCmd,
        FlashReset,
        ControlMode,
        EnableAnno,
        SetFullScreen,
        SetDualBookPath,
        GetDualBookPath,
        SetMainWindowTitle,
        LogData,
        DualMode,
        DualModeSwitch,
        NormalMode,
        RunningMode,
        DetailMode,
        MapMode,
        MapPlay,
        MapDense,
        ZoomMode,
        ZoomIn,
        ZoomOut,
        PreviousPage,
        NextPage,
        Previous10Page,
        Next10Page,
        SpecificPage,
        Split,
        Rotation90,
        Rotation0,
        Rotation180,
        Rotation270,
        ScaleMargin,
        RunningCanvasSize,
        Wacom,
        CheckDualbook,
        SlideSpeed,
        PlayType,
        LeftTopMargin,
        RightTopMargin,
        LeftRightMargin,
        CharOffset,
        StartAnno,
        AddNote,
        DeleteNote,
        InputPenData,
        DrawingData,
        PhotoSlide,
        DashBoard,
        SetController,
        VideoController,
        GetSpecificPage,
        PlayingMode,
        LockMode,
        SetFileBook,
        Background,
        SendRecordData,
        GetRecord,
        AddBook,
        GetBookCodeFromDuoBook,
        PageChanged
    };
#endif

    /// <summary>
    /// Event data carrying one configuration command, an integer value and a pen color.
    /// </summary>
    public class ConfigurationEventArgs : EventArgs
    {
        int subindex;
        Color color;
        /// <summary>
        /// Stays false unless the sender sets it.
        /// </summary>
        public bool IsFromConfigScreen = false;

        public ConfigurationEventArgs()
        {
            // ConfigValue reads -1 until a sender sets it, so an explicit 0 stays distinct from
            // "no value".
            subindex = -1;
        }

        public enConfig ConfigCmd { get; set; }

        public int ConfigValue
        {
            get { return subindex;}
            set { subindex = value; }
        }

        /// <summary>
        /// Unset, this is default(Color): all four channels zero.
        /// </summary>
        public Color PenColor
        {
            get { return color; }
            set { color = value; }
        }
    }
}
