using EasyDocuments;

namespace HiClass
{
    /// <summary>
    /// Hands a recorded ink token from the ink media player thread to the UI thread.
    /// </summary>
    public delegate void OneArgDelegate(byte[] rawdata);

    /// <summary>
    /// Hands one replayed stroke event from the stroke player thread to the UI thread.
    /// </summary>
    public delegate void OneOldArgDelegate(InkPageEventArgs ti);

    /// <summary>
    /// Numbered as the configuration dialog lists the directions: 0 is Vertical, 1 is Horizontal.
    /// </summary>
    public enum enScrollDirection
    {
        Vertical = 0,
        Horizontal = 1
    }

    /// <summary>
    /// The configured screen size: 0 is the full screen, any other value a normal window.
    /// </summary>
    public enum enNoteSize
    {
        Full = 0
    }

    /// <summary>
    /// Numbered as the configuration dialog lists them (0 Stay, 1 Fit, 2 Fit Width, 3 Fit Height);
    /// values without a member are fitted to the width.
    /// </summary>
    public enum enFitToWhere
    {
        Screen = 1,
        Height = 3
    }

    public enum enTouchStyle
    {
        MouseDevice = 0
    }

    /// <summary>
    /// What a touch manipulation on the note canvas moves.
    /// </summary>
    public enum enTouchObject
    {
        Page = 0
    }

    /// <summary>
    /// Recording state of the PenCam recorder as the screen-cam clock reads it; Stop is the state
    /// before any recording starts.
    /// </summary>
    public enum enPencamOnAir
    {
        Stop = 0,
        Recording = 1
    }

    /// <summary>
    /// PROCESS_DPI_AWARENESS of Shcore.dll, as SetProcessDpiAwareness and GetProcessDpiAwareness
    /// take it.
    /// </summary>
    public enum ProcessDPIAwareness
    {
        ProcessDPIUnaware = 0,
        ProcessSystemDPIAware = 1,
        ProcessPerMonitorDPIAware = 2
    }
}
