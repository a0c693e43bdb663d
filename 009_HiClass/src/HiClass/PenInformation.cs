using System;
using System.Runtime.InteropServices;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using EasyDocuments;

namespace HiClass
{
    /// <summary>
    /// The state of one digital pen: its drawing attributes, the paper page (INKPAGE) and board page
    /// (BOARDPAGE) it writes on and the stroke in progress on each. In pen-mouse mode the pen moves
    /// and clicks the mouse cursor instead of writing.
    /// </summary>
    public class PenInformation
    {
        public int PenID { get; set; }
        public enPenUsage PenUsage { get; set; }
        public bool IsHorizonPaperOnly { get; set; }
        public bool IsPenMouseMode { get; set; }

        public InkPage INKPAGE { get; set; }
        public InkPage BOARDPAGE { get; set; }
        public int BoardPageViewNo { get; set; }

        public DrawingAttributes PenDrawingAttr { get; private set; }

        Stroke _paperStroke;
        Stroke _boardStroke;

        public PenInformation()
        {
            PenDrawingAttr = new DrawingAttributes();
            PenDrawingAttr.Color = Colors.Black;
            PenDrawingAttr.Width = PenDrawingAttr.Height = 1.5;
            BoardPageViewNo = -1;
        }

        public Color PenAttrColor
        {
            get { return PenDrawingAttr.Color; }
            set { PenDrawingAttr.Color = value; }
        }

        public double PenAttrThickness
        {
            get { return PenDrawingAttr.Width; }
            set { PenDrawingAttr.Width = PenDrawingAttr.Height = value; }
        }

        public double InkWidth
        {
            get { return PenDrawingAttr.Width; }
        }

        /// <summary>
        /// Forgets the strokes in progress; what was drawn stays on the pages.
        /// </summary>
        public void Reset_Stroke()
        {
            _paperStroke = null;
            _boardStroke = null;
            BOARDPAGE = null;
        }

        #region Paper strokes (page coordinates from the pen)
        public void Init_Stroke(PenEventArgs e)
        {
            if (IsPenMouseMode) { Set_MousePosition(e.X, e.Y); return; }
            if (INKPAGE == null) return;
            _paperStroke = begin_Stroke(INKPAGE, Point(e.X, e.Y, e.Pressure));
        }

        public void Move_Stroke(PenEventArgs e)
        {
            if (IsPenMouseMode) { Set_MousePosition(e.X, e.Y); return; }
            if (_paperStroke != null) _paperStroke.StylusPoints.Add(Point(e.X, e.Y, e.Pressure));
        }

        public void End_Stroke(PenEventArgs e)
        {
            if (IsPenMouseMode) { Set_MousePosition(e.X, e.Y); return; }
            if (_paperStroke == null) return;
            _paperStroke.StylusPoints.Add(Point(e.X, e.Y, e.Pressure));
            end_Stroke(INKPAGE, _paperStroke);
            _paperStroke = null;
        }
        #endregion

        #region Board strokes (points already on BOARDPAGE)
        public void Init_BoardStroke(StylusPoint sp)
        {
            if (BOARDPAGE == null) return;
            _boardStroke = begin_Stroke(BOARDPAGE, Point(sp.X, sp.Y, sp.PressureFactor));
        }

        public void Move_BoardStroke(StylusPoint sp)
        {
            if (_boardStroke != null) _boardStroke.StylusPoints.Add(Point(sp.X, sp.Y, sp.PressureFactor));
        }

        public void End_BoardStroke(StylusPoint sp)
        {
            if (_boardStroke == null) return;
            _boardStroke.StylusPoints.Add(Point(sp.X, sp.Y, sp.PressureFactor));
            end_Stroke(BOARDPAGE, _boardStroke);
            _boardStroke = null;
        }
        #endregion

        /// <summary>
        /// The stroke goes on the page at once, so it shows while the pen moves.
        /// </summary>
        Stroke begin_Stroke(InkPage page, StylusPoint sp)
        {
            Stroke stroke = new Stroke(new StylusPointCollection(new StylusPoint[] { sp }), PenDrawingAttr.Clone());
            page.Strokes.Add(stroke);
            return stroke;
        }

        void end_Stroke(InkPage page, Stroke stroke)
        {
            stroke.DrawingAttributes.FitToCurve = true;
            page.PenStrokeCollected(PenID, stroke, false);
        }

        /// <summary>
        /// A StylusPoint takes a pressure factor from 0 to 1.
        /// </summary>
        static StylusPoint Point(double x, double y, float pressure)
        {
            return new StylusPoint(x, y, Math.Min(1f, Math.Max(0f, pressure)));
        }

        #region Pen-mouse mode
        /// <summary>
        /// Moves the cursor to a page point. The page spans the absolute mouse range 0..65535 of the
        /// chosen monitor through MainWindow's pen ratios and offsets (adjust_PenMouseParameters).
        /// </summary>
        public void Set_MousePosition(double x, double y)
        {
            send_Mouse(MOUSEEVENTF_MOVE | MOUSEEVENTF_ABSOLUTE,
                (int)(x * MainWindow.penmMonitorWidthRatio) + MainWindow.penMouseWidthOffset,
                (int)(y * MainWindow.penmMonitorHeightRatio) + MainWindow.penMouseHeightOffset);
        }

        public void Set_mPenClickLeftButton()
        {
            send_Mouse(MOUSEEVENTF_LEFTDOWN, 0, 0);
            send_Mouse(MOUSEEVENTF_LEFTUP, 0, 0);
        }

        public void Set_mPenClickRightButton()
        {
            send_Mouse(MOUSEEVENTF_RIGHTDOWN, 0, 0);
            send_Mouse(MOUSEEVENTF_RIGHTUP, 0, 0);
        }

        const uint MOUSEEVENTF_MOVE = 0x0001;
        const uint MOUSEEVENTF_LEFTDOWN = 0x0002;
        const uint MOUSEEVENTF_LEFTUP = 0x0004;
        const uint MOUSEEVENTF_RIGHTDOWN = 0x0008;
        const uint MOUSEEVENTF_RIGHTUP = 0x0010;
        const uint MOUSEEVENTF_ABSOLUTE = 0x8000;

        [StructLayout(LayoutKind.Sequential)]
        struct MOUSEINPUT
        {
            public int dx;
            public int dy;
            public uint mouseData;
            public uint dwFlags;
            public uint time;
            public IntPtr dwExtraInfo;
        }

        /// <summary>
        /// INPUT with its mouse member, the largest of its union, so the size is the native one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct INPUT
        {
            public uint type;
            public MOUSEINPUT mi;
        }

        [DllImport("user32.dll", SetLastError = true)]
        static extern uint SendInput(uint nInputs, INPUT[] pInputs, int cbSize);

        static void send_Mouse(uint flags, int dx, int dy)
        {
            INPUT[] input = new INPUT[1];
            input[0].type = 0;  // INPUT_MOUSE
            input[0].mi.dx = dx;
            input[0].mi.dy = dy;
            input[0].mi.dwFlags = flags;
            SendInput(1, input, Marshal.SizeOf(typeof(INPUT)));
        }
        #endregion
    }
}
