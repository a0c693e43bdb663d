/*
 * Turns pen messages from the penlab COM driver into PenStickerEvent notifications for a WPF
 * application, and sends setup and status requests back to that driver. The constructor hooks the
 * dispatcher's thread message filter. ComponentDispatcher_ThreadFilterMessage then splits each
 * message's wParam and lParam into a pen number, coordinates or status values. Stroke points are
 * either scaled to a board area set by Setup_DigitalBoard, or offset, sometimes rotated, and
 * scaled to a paper target set by Setup_DigitalPaper; they go into the pen's PenInformation entry
 * before the event is raised. Points with a raw Y of 9000 or more are tracked as sticker taps
 * instead. Scales, per-pen modes and sticker tracking live in static fields shared by every
 * instance, so DPen_Initialize, the setup methods and an event subscriber are expected to be in
 * place before pen traffic arrives.
 */
using System;
using System.Windows.Media;
using System.Windows.Interop;
using System.Diagnostics;
using System.Collections.Generic;

using penlabLibLib;
using EasyDocuments;


namespace HiClass
{
    /// <summary>
    /// One instance serves the window handle given to its constructor. Its pen table always holds
    /// 40 entries, with entry 0 as master and the other 39 as slaves.
    /// </summary>
    public class DigitalPen
    {
        /// <summary>
        /// Stays null until DPen_Initialize creates it. Every driver call in this class, including
        /// the sticker-index lookups inside the message handler, goes through this object.
        /// </summary>
        public penlabLibLib.penlabLibCom _PenLab;

        //***********************************************************
        // Window Related Variable 
        //***********************************************************
        public event EasyPenEventHandler PenStickerEvent; // 디지털 펜 이벤트를 보내는 사용자 이벤트

        /// <summary>
        /// Passed as the first argument of the driver's SetMode, GetConnectionInfo,
        /// GetBatteryLevel, GetPenAddress and GetGWPenInfo calls.
        /// </summary>
        private int WindowsInteropHandle;
        /// <summary>
        /// Landscape picks which offset pair applies and whether a point is rotated in the handler.
        /// It also makes _fill_coordiValue swap the stored paper and target dimensions.
        /// </summary>
        private enPaperDirection PageUsage;    // Please refer enPaperDirection of EasyDocuments
        /// <summary>
        /// Chooses which device extent and target size Setup_DigitalPaper loads. The handler also
        /// checks it per point to decide between the A3 and the non-A3 offset and rotation rules.
        /// </summary>
        private enPaperSize PageSize;

        #region "DIGITAL PEN RELATED API HANDLER VALUE"

        /// <summary>
        /// Message numbers the handler switches on. Down, move and up carry X and Y in wParam, and
        /// carry pressure and the pen number in lParam.
        /// </summary>
        private const int WM_PENDOWN = 1435;
        private const int WM_PENMOVE = 1436;   // Digital Pen move Event
        private const int WM_PENUP = 1437;
        private const int WM_PENRDOWN = 1438;  // Smartpen Right Button Down
        /// <summary>
        /// Right-button up; together with WM_PENRDOWN it is recognised by the handler but raises
        /// nothing.
        /// </summary>
        private const int WM_PENRUP = 1439;

        /// <summary>
        /// Connection reports put the pen number in the upper 16 bits of wParam and the state in
        /// the lower 16 bits.
        /// </summary>
        private const int WM_PENCONNECTION = 1440;   // Digital Pen connection Event
        /// <summary>
        /// Battery reports pack one byte per pen, for pens 0 to 6, across wParam and lParam.
        /// </summary>
        private const int WM_PENBATTERY = 1441;      // Digital Pen Battery Event
        /// <summary>
        /// Address reports carry the pen number in the upper half of wParam and the address in the
        /// low 24 bits of lParam.
        /// </summary>
        private const int WM_PENADDRESS = 1442;      // Digital Pen BlueTooth Address
        /// <summary>
        /// Gateway reports use the lower 16 bits of wParam to choose between connection state and
        /// battery level.
        /// </summary>
        private const int WM_PENGATEWAYINFORMATION = 1443;// Penlab PenGateway Version 1.13
        /// <summary>
        /// Mode change reports give 0 for sheet mode and 1 for film mode in the lower 16 bits of
        /// wParam.
        /// </summary>
        private const int WM_MODECHANGE = 1446;
        #endregion
        // 모든 A4관련 수치는 96dpi기준으로 작성되었으며, A4 size = 8.25 x 11.75 (inch)를 기준으로 함. 24.04.14
        private const int X_A4MAX = 4220; // A4 폭
        /// <summary>
        /// Also serves as the A5 device width in Setup_DigitalPaper, which maps a 3000 by 2110
        /// extent onto 794 by 561 pixels.
        /// </summary>
        private const int Y_A4MAX = 3000; // A4 높이
        /// <summary>
        /// The A3 device extent pair. Setup_DigitalPaper maps it onto the same 1123 by 794 pixel
        /// target as A4, so A3 points are scaled down more.
        /// </summary>
        private const int X_A2MAX = 8640;
        private const int Y_A2MAX = 5760;
        /// <summary>
        /// Raw board extent. Setup_DigitalBoard divides the board's pixel size by this pair to get
        /// _xbscale and _ybscale. Board points are taken only when both raw values are below 33000,
        /// and these extents stay under that limit.
        /// </summary>
        private const int Board_XMAX = 31680; // Smart Board 폭
        private const int Board_YMax = 18720; // Smart Board 높이
        /// <summary>
        /// Static, so a Setup_DigitalBoard call on any instance changes board scaling for all of
        /// them. The value stays 0 until that call, which puts every board point at the origin.
        /// </summary>
        private static double _xbscale; // Smart Board 폭의 기준점
        private static double _ybscale; // Smart Board 높이의 기준점
        private double _boardWidth;      // 종전의 board 폭
        private double _boardHeight;     // 종전의 Board 높이

        /// <summary>
        /// Set on paper and board pen down, and cleared at the end of paper and sticker pen-up
        /// handling. Paper moves and ups are only drawn while it is true, so a stroke that starts
        /// in the sticker area never draws ink.
        /// </summary>
        private static bool[] _dPenButtonDown = new bool[40]; // 최대로 지원되는 디지털 펜의 수, Button Down을 체크함
        /// <summary>
        /// Holds the pen number while a sticker tap is in progress; pen up resets it to 0.
        /// </summary>
        private static int[] _checkPenNo = new int[40];       // 최대로 지원되는 디지털 펜의 수, Sticker의 체크주기를 관리함
        /// <summary>
        /// Sticker index from TranslateToIndex at pen down, compared against the index of each move
        /// and of the pen up.
        /// </summary>
        private static int[] _checkStickerNo = new int[40];   // 최대로 지원되는 디지털 펜의 수, Sticker의 번호를 체크함
        /// <summary>
        /// Counts the pen down plus every move whose sticker index matched the pen-down index. At
        /// pen up, a count of 3 or more accepts the tap even if the up point lands on another
        /// index.
        /// </summary>
        private static int[] _checkStickerDup = new int[40];  // 최대로 지원되는 디지털 펜의 수, Sticker의 Serial 번호
        /// <summary>
        /// Mode recorded per pen by Set_DigitalPenMode and DPen_SetPenMode. Only pens marked Pen
        /// get the 33000 board split; all other modes go straight to the paper and sticker
        /// handling.
        /// </summary>
        private static enSmartPenMode[] _dPenMode = new enSmartPenMode[40];// Smart Pen의 Mode, Pen인가 Hybrid인가???

        /// <summary>
        /// Scratch values for the message being decoded. Being static, they are shared by all
        /// instances, and the connected event passes whatever _dpenY the last stroke message left
        /// behind.
        /// </summary>
        private static int _dpenNo;
        private static double _dpenX, _dpenY;
        private static float _dpenPress;

        /// <summary>
        /// Device extent of the selected paper after _fill_coordiValue, with width and height
        /// swapped for landscape and for A3 portrait. The rotation steps in the handler subtract
        /// from these values.
        /// </summary>
        private static int _dPaperWidth, _dPaperHeight; // 현재의 A4 width, height
        /// <summary>
        /// Target pixel size, swapped in the same cases as the device extent.
        /// </summary>
        private static double _targetWidth, _targetHeight; // 원하고자 하는 A4 Width, Height
        /// <summary>
        /// Computed before the swap as target divided by extent. For example, A4 gives 1123 / 4220
        /// ≈ 0.2661 and 794 / 3000 ≈ 0.2647.
        /// </summary>
        private static double _xscale, _yscale;       // Mapping 할 A4 비율
        private static int _startX, _startY;         // Paper 시작좌표
        public static double _XYRatioForBoard = 1.335;

        //***********************************************************
        // 최대로 지원할 수 있는 Client(노트북)와 Pen의 수
        //***********************************************************
        private int MaxPenNumber = 40;
        private int MaxTabNumber = 1;
        /// <summary>
        /// One PenInformation per pen number. The constructor fills it so indices 0 to 39 always
        /// exist, and the handler feeds strokes into the entry that matches the message's pen
        /// number.
        /// </summary>
        private List<PenInformation> DPenTable = new List<PenInformation>();

        //##########################################################
        // 디지털 용지 중심에 대한 상하좌우 보정 수치
        //##########################################################
        //EasyDemo 4.5M
        //      X_VPUSH     Y_VPUSH     X_HPUSH     Y_HPUSH
        //P1        -5          -10      40          0
        //P2        10          -10      40          0
        public int X_VPUSH = -5;
        /// <summary>
        /// Together with X_VPUSH, this offset is added to the raw point for non-A3 landscape paper
        /// and for A3 portrait paper, before any rotation. It is public, so the host can tune both
        /// pairs per device.
        /// </summary>
        public int Y_VPUSH = -10;
        /// <summary>
        /// The HPUSH pair is added for A3 landscape paper and for non-A3 portrait paper, with no
        /// rotation in either case.
        /// </summary>
        public int X_HPUSH = 40;
        public int Y_HPUSH = 0;
        //##########################################################

        private bool _isPenInputsDisabled = false;
        /// <summary>
        /// Gates the gateway extras. Set_DigitalPenMode records pens 7 to 39 as Hybrid, and
        /// Get_PenConnectivityInformation queries them, only when this is true, so set it before
        /// calling either.
        /// </summary>
        public bool PenGatewayEnabled
        {
            get { return _GatewayEnabled; }
            set { _GatewayEnabled = value; }
        }
        bool _GatewayEnabled = false;
        /// <summary>
        /// When true, stroke messages from every pen except pen 0 are dropped at the top of the
        /// down, move and up cases. Only the master pen then still draws or taps stickers.
        /// </summary>
        public  bool IsPenInputDisabled
        {
            get { return _isPenInputsDisabled; }
            set { _isPenInputsDisabled = value; }
        }
        #region "Sticker의 여러페이지 체킹과 Sticker의 계속적인 Triggering 체킹 변수"
        private static bool _multiPaging = false;
        private static bool _stickyChecker = false;

        public static bool MultiPaging
        {
            get { return _multiPaging; }
            set { _multiPaging = value; }
        }
        /// <summary>
        /// The setter truncates to an integer, so 793.7 is stored as 793. The next
        /// Setup_DigitalPaper call overwrites it.
        /// </summary>
        public static double TargetWidth
        {
            get { return (double)_targetWidth; }
            set { _targetWidth = (int)value; }
        }
        /// <summary>
        /// Same truncation as TargetWidth. Changing it does not recompute _yscale, which only
        /// _fill_coordiValue sets.
        /// </summary>
        public static double TargetHeight
        {
            get { return (double)_targetHeight; }
            set { _targetHeight = (int)value; }
        }
        public static bool STICKYCHECKER
        {
            get { return _stickyChecker; }
            set { _stickyChecker = value; }
        }
        #endregion

        /// <summary>
        /// The handler reads this per point, so a change applies at once to the offset rules. The
        /// scales and the swapped dimensions only follow after Setup_DigitalPaper runs again.
        /// </summary>
        public enPaperSize PaperSize
        {
            get { return PageSize; }
            set { PageSize = value; }
        }
        /// <summary>
        /// Like PaperSize, a change affects the handler's offset and rotation choice immediately.
        /// The dimensions that the rotation subtracts from are updated only by the next
        /// Setup_DigitalPaper.
        /// </summary>
        public enPaperDirection PaperDirection
        {
            get { return PageUsage; }
            set { PageUsage = value; }
        }
        /// <summary>
        /// When true, non-A3 landscape points are rotated by a quarter turn. The constructor sets
        /// it to true, and Set_SmartPaperType also copies it into each pen entry.
        /// </summary>
        public bool IsHorizontalPaper { get; set; }
        
        #region "DIGITAL PEN PUBLIC INTERFACE 객체모델"

        /// <summary>
        /// ComponentDispatcher keeps its events per thread, so the subscription below only sees
        /// messages pumped on the thread that creates this instance.
        /// </summary>
        public DigitalPen(int maxTabNumber, int _handle)
        {
            MaxTabNumber = maxTabNumber;
            WindowsInteropHandle = _handle;

            // Starts with no subscribers. The handler invokes PenStickerEvent directly in every
            // case, so a subscriber has to be attached before the first pen message arrives.
            PenStickerEvent = null;

            // Message Processing을 위해, PresentationFramework.dll 에 Reference를 추가해줌
            System.Windows.Interop.ComponentDispatcher.ThreadFilterMessage
                += new System.Windows.Interop.ThreadMessageEventHandler(ComponentDispatcher_ThreadFilterMessage);

            // Builds the entries in order, so DPenTable[n].PenID equals n. The handler and the
            // public methods rely on this when they index the list by pen number.
            for (int ipen = 0; ipen < MaxPenNumber; ipen++)
            {
                PenInformation dpen = new PenInformation();
                dpen.PenID = ipen;
                dpen.PenUsage = enPenUsage.Slave;
                DPenTable.Add(dpen);
            }
            // Pen 0 is the master pen. LinkFree_InkPage keeps its page, and IsPenInputDisabled
            // still lets its strokes through.
            DPenTable[0].PenUsage = enPenUsage.Master;
            IsHorizontalPaper = true;
        }
        /// <summary>
        /// Sets the flag the handler reads for rotation, and also writes it into all 40 pen entries
        /// so each PenInformation sees the same orientation.
        /// </summary>
        public void Set_SmartPaperType(bool _smartPaperTYpe)
        {
            IsHorizontalPaper = _smartPaperTYpe;
            for (int ipen = 0; ipen < MaxPenNumber; ipen++)
            {
                PenInformation dpen = DPenTable[ipen];
                dpen.IsHorizonPaperOnly = _smartPaperTYpe;
            }
        }
        //*************************************************************************
        // Claas에 typed Instance를 마만들어서 주어진 Context에 Property 방식으로 접근하는 방식
        // Return Type을 객체 Type으로 설정해주어서 Instance를 보내는 방식임.....
        //*************************************************************************
        public PenInformation Get_PenInformation(int penNo)
        {
            // Returns null for numbers outside 0 to 39 instead of throwing, so callers must check
            // the result.
            if (penNo >= 0 && penNo < MaxPenNumber)
                return (DPenTable[penNo]);
            else
                return null;
        }
        /// <summary>
        /// Calls Reset_Stroke on all 40 entries; linked ink pages stay as they are.
        /// </summary>
        public void Reset_PenInformation()
        {
            for (int ipen = 0; ipen < MaxPenNumber; ipen++)
                DPenTable[ipen].Reset_Stroke();
        }
        /// <summary>
        /// Pen numbers outside 0 to 39 are ignored without any error.
        /// </summary>
        public void Set_PenDrawingColor(int penno, Color color)
        {
            if (penno >= 0 && penno < MaxPenNumber)
            {
                DPenTable[penno].PenAttrColor = color;
            }
        }
        /// <summary>
        /// Highlighters store a widened thickness of tipsize * 5 + 10, so a tip of 2 becomes 20.
        /// Plain pens store tipsize unchanged. The branch follows the pen's current highlighter
        /// flag, so call Set_PenMode first when switching both.
        /// </summary>
        public void Set_PenDrawingSize(int penno, double tipsize)
        {
            if (penno >= 0 && penno < MaxPenNumber)
            {
                if (DPenTable[penno].PenDrawingAttr.IsHighlighter == true)
                    DPenTable[penno].PenAttrThickness = (tipsize * 5.0) + 10.0;
                else
                    DPenTable[penno].PenAttrThickness = tipsize;// 0.84 pixel per 1mm to dpi=96
            }
        }
        /// <summary>
        /// Switching mode converts the stored width between the two scales. Entering highlighter
        /// mode with InkWidth 2 gives 2 * 5 + 10 = 20, and leaving it with 20 gives (20 - 10) / 5 =
        /// 2. An InkWidth of 10 or more is left as is when entering, and one below 10 is left as is
        /// when leaving.
        /// </summary>
        public void Set_PenMode(int penno, bool IsHighlighter)
        {
            if (penno >= 0 && penno < MaxPenNumber)
            {
                if (IsHighlighter == true)
                {
                    if (DPenTable[penno].InkWidth < 10.0)
                        DPenTable[penno].PenAttrThickness = DPenTable[penno].InkWidth * 5.0 + 10.0;
                    DPenTable[penno].PenDrawingAttr.IsHighlighter = true;
                }
                else
                {
                    if (DPenTable[penno].InkWidth >= 10.0)
                        DPenTable[penno].PenAttrThickness = (DPenTable[penno].InkWidth - 10) / 5.0;
                    DPenTable[penno].PenDrawingAttr.IsHighlighter = false;
                }
            }
        }

        public void Close()
        {

        }
        //*************************************************************************
        // Auto Linking Paper = Slave 모드
        // 스마트 보드는 적용되지 않음
        //*************************************************************************
        public void Link_InkPage(int penno, InkPage ipage)
        {
            // No range check here, so a penno outside 0 to 39 throws from the List indexer. The
            // pen's stroke is reset before the new page is attached.
            DPenTable[penno].Reset_Stroke();
            DPenTable[penno].INKPAGE = ipage;
        }
        /// <summary>
        /// Links all 40 pens, master included, to the same page, resetting each pen's stroke first.
        /// </summary>
        public void Link_InkPage(InkPage ipage)
        {
            for (int ipen = 0; ipen < MaxPenNumber; ipen++)
            {
                DPenTable[ipen].Reset_Stroke();
                DPenTable[ipen].INKPAGE = ipage;
            }
        }
        /// <summary>
        /// Starts at 1, so the master pen keeps its page while every slave pen is reset and
        /// unlinked.
        /// </summary>
        public void LinkFree_InkPage()
        {
            for (int ipen = 1; ipen < MaxPenNumber; ipen++)
            {
                DPenTable[ipen].Reset_Stroke();
                DPenTable[ipen].INKPAGE = null;
            }
        }
        //*************************************************************************
        // Digital Pen Initialize (Base Class로 이동...) 2016.03.26
        //*************************************************************************
        public bool DPen_Initialize()
        {
            //**************************************************************************************
            // 최초 Instance 시에는 Fail 날수가 있기 때문에, 또 다른 방법으로 다시 체크를 한다....
            //**************************************************************************************
            try
            {
                // If the COM class cannot be created, the exception lands in the catch and the
                // method returns false, leaving _PenLab unchanged.
                _PenLab = new penlabLibLib.penlabLibCom();
                // Every pen starts in Hybrid. Set_DigitalPenMode catches its own exceptions, so
                // the true below only means the COM object was created.
                Set_DigitalPenMode(enSmartPenMode.Hybrid);
                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("U+Pen or Digital Pen Error->" + ex.Message);
                return false;
            }
        }
        //*************************************************************************
        // Smart Pen Mode Change DPen_SetPenMode(penno, enSmartPenMode)
        // 입력변수 
        // 1. 펜 번호(펜이 리턴하는 Value, 4byte)
        // 2. SmartPen or Hybrid Mode
        // 
        // 출력값
        // 에러코드를 리턴되는 값이 500이상이면 OK, 그렇지 않으면 ERROR....
        //*************************************************************************
        public int DPen_SetPenMode(int penno, enSmartPenMode mode)
        {
            int _penno;
            // The driver call happens even for pen numbers outside 0 to 39. Only in-range numbers
            // are recorded in _dPenMode, which decides whether the handler checks for board
            // points.
            _PenLab.SetMode(WindowsInteropHandle, penno, (int)mode, out _penno);
            if (penno >= 0 && penno < MaxPenNumber)
                _dPenMode[penno] = mode;
            Debug.WriteLine("SmartPen Blue " + 0.ToString() + " Connected as Mode[" + mode.ToString() + "], result as [" + _penno.ToString() + "]");
            return _penno;
        }
        //*************************************************************************
        // Smart Board는 Timer에서 Periodic하게 모니터링 하기 때문에
        // Pen의 Messag Call Back을 Super로 변환한다. 2016.04.15
        //*************************************************************************
        private void ComponentDispatcher_ThreadFilterMessage(ref System.Windows.Interop.MSG msg, ref bool handled)
        {
            // Both parameters are read as 32-bit unsigned values. The event's handled flag is
            // never set here, so every message still reaches any later filters.
            UInt32 LParam = (UInt32)msg.lParam;
            UInt32 WParam = (UInt32)msg.wParam;
            short[] pNo;
            byte[] b_pNo;
            short batt;
            byte sysbatt;
            int addr, temp, modeSet;

            // Message numbers outside this class's set fall to default and are ignored. This
            // matters because the filter sees every message of the thread.
            switch (msg.message)
            {
                case WM_PENDOWN:
                    {
                        //**************************************************************
                        //*******  DRAW_OPERATION  *************************************
                        //**************************************************************
                        _dpenNo = (int)LParam >> 16;
                        // Example: lParam 0x00030080 gives pen 3 with pressure 128. With inputs
                        // disabled, any pen but 0 is dropped before its coordinates are read.
                        if (_isPenInputsDisabled == true && _dpenNo != 0)
                            return;
                        // Guards the static 40-entry arrays and DPenTable against larger pen
                        // numbers.
                        if (_dpenNo >= MaxPenNumber)
                            return;
                        // Example: wParam 0x01F403E8 gives X 1000 and Y 500.
                        _dpenX = WParam & 0xffff;
                        _dpenY = WParam >> 16;
                        _dpenPress = (float)(LParam & 0xffff); // 128으로 고정되어 있어서, Coordination값 을 대입한다.

                        // Only pens recorded as Pen can address the board. Hybrid and other modes
                        // skip straight to the paper and sticker split below.
                        if (_dPenMode[_dpenNo] == enSmartPenMode.Pen)
                        {
                            #region "WM_PENDOWN -> enSmartPenMode.Pen"
                            // Raw values under 33000 on both axes are board points, scaled by the
                            // board factors. For example, X 15840 on a 1920-pixel board gives
                            // 15840 * 1920 / 31680 = 960.
                            if (_dpenX < 33000.0 && _dpenY < 33000.0)
                            {
                                ///////////////////////////////////////////////////////////////////////
                                // Smart Board Event
                                ///////////////////////////////////////////////////////////////////////
                                _dPenButtonDown[_dpenNo] = true;
                                // Pressure is divided by 256, so the driver's value of 128 arrives
                                // as 0.5.
                                PenEventArgs dpenEventArgs = new PenEventArgs(
                                    _dpenNo,
                                    _dpenX * _xbscale,
                                    _dpenY * _ybscale,
                                    (float)_dpenPress / 256.0f,
                                    0);
                                dpenEventArgs.DPenCMD = enPenCommand.BoardDown;
                                PenStickerEvent(dpenEventArgs);
                                // Board down skips the paper code. Like board move and board up,
                                // it never touches DPenTable.
                                break;
                            }
                            else
                            {
                                ///////////////////////////////////////////////////////////////////////
                                // 라우터 부착 값이 이상하면.....
                                ///////////////////////////////////////////////////////////////////////
                                _dpenX -= 33000.0;
                                // Points at 33000 or more are shifted back by 33000 on both axes
                                // and then handled as paper points. For example, raw (34000,
                                // 33500) becomes (1000, 500).
                                _dpenY -= 33000.0;
                            }
                            #endregion
                        }

                        // The raw Y decides the split. Below 9000 the point is ink on paper; at
                        // 9000 or more it starts a sticker tap that is tracked until pen up.
                        if (_dpenY < 9000.0) // ==> Temp Code for U+Pen
                        {
                            #region "DOWN->Move_Forward"
                            // Opens the stroke so that later moves and the pen up are drawn.
                            _dPenButtonDown[_dpenNo] = true;

                            // Offsets depend on paper size and direction. Two of the four cases
                            // also rotate the point by a quarter turn, using the swapped
                            // dimensions that _fill_coordiValue stored.
                            if (PageUsage == enPaperDirection.Landscape)
                            {
                                // A3 landscape gets the HPUSH offsets only, with no rotation.
                                if (PaperSize == enPaperSize.A3)
                                {
                                    _dpenX += X_HPUSH;
                                    _dpenY += Y_HPUSH;
                                }
                                else
                                {
                                    // Non-A3 landscape gets the VPUSH offsets, then a rotation
                                    // when the paper is horizontal.
                                    _dpenX += X_VPUSH;
                                    _dpenY += Y_VPUSH;
                                    if (IsHorizontalPaper == true)
                                    {
                                        // For A4 landscape, horizontal, raw (1000, 500): the
                                        // offsets give (995, 490). Rotation gives X 490 and Y 4220
                                        // - 995 = 3225, since _dPaperHeight holds 4220 after the
                                        // landscape swap. The scales then give about (130.4,
                                        // 853.6).
                                        double ptemp = _dpenX;
                                        _dpenX = _dpenY;
                                        _dpenY = _dPaperHeight - ptemp;
                                    }
                                }
                            }
                            else
                            {
                                // A3 portrait gets the VPUSH offsets and a rotation against
                                // _dPaperWidth, which holds 5760 after the A3 portrait swap. Raw
                                // (1000, 500) becomes (490, 5760 - 995 = 4765) before scaling.
                                if (PaperSize == enPaperSize.A3)
                                {
                                    _dpenX += X_VPUSH;
                                    _dpenY += Y_VPUSH;

                                    double ptemp = _dpenX;
                                    _dpenX = _dpenY;
                                    _dpenY = _dPaperWidth - ptemp;
                                }
                                else
                                {
                                    // Portrait A4 and A5 get the HPUSH offsets only, so raw (1000,
                                    // 500) becomes (1040, 500).
                                    _dpenX += X_HPUSH;
                                    _dpenY += Y_HPUSH;
                                }
                            }
                            System.Diagnostics.Debug.Write("<" + PaperSize.ToString() +
                               ":" + _dpenNo.ToString() + ":" +
                                   _dpenX.ToString() + "," + _dpenY.ToString() + ">");
                            // Scaled with the paper factors, not the board ones. Without a
                            // Setup_DigitalPaper call both factors are 0 and every point lands at
                            // the origin.
                            PenEventArgs dpenEventArgs = new PenEventArgs(
                                _dpenNo,
                                _dpenX * _xscale,
                                _dpenY * _yscale,
                                (float)_dpenPress / 256.0f,
                                0);
                            // Init_Stroke runs on the pen's entry before subscribers are notified
                            // of PenDown.
                            PenInformation pinfo = DPenTable[_dpenNo];
                            pinfo.Init_Stroke(dpenEventArgs);
                            dpenEventArgs.DPenCMD = enPenCommand.PenDown;
                            PenStickerEvent(dpenEventArgs);
                            #endregion
                        }
                        else // Sticker Pair를 Check함....
                        {
                            #region "DOWN->Controller Forward"
                            // Sticker down records the pen and the driver's sticker index for the
                            // raw point, and starts the match count at 1. Every sticker step
                            // passes the same 7 to TranslateToIndex, so the indices stay
                            // comparable.
                            tagPOINT poi;
                            poi.x = (int)_dpenX;
                            poi.y = (int)_dpenY;
                            _checkPenNo[_dpenNo] = _dpenNo;
                            _checkStickerNo[_dpenNo] = _PenLab.TranslateToIndex(poi, 7);
                            _checkStickerDup[_dpenNo] = 1;
                            Debug.Write("[Down<" + _dpenNo.ToString() + "> Sticker<" + _checkStickerNo[_dpenNo].ToString() + ">---> ");
                            #endregion
                        }
                        break;
                    }
                // Decoded exactly like pen down, with the same disabled-input and range guards.
                case WM_PENMOVE:
                    {
                        //**************************************************************
                        //*******  DRAW_OPERATION  *************************************
                        //**************************************************************
                        _dpenNo = (int)LParam >> 16;
                        if (_isPenInputsDisabled == true && _dpenNo != 0)
                            return;
                        if (_dpenNo >= MaxPenNumber)
                            return;
                        _dpenX = WParam & 0xffff;
                        _dpenY = WParam >> 16;
                        _dpenPress = (float)(LParam & 0xffff); // 128으로 고정되어 있어서, Coordination값 을 대입한다.

                        if (_dPenMode[_dpenNo] == enSmartPenMode.Pen)
                        {
                            // Board moves don't check _dPenButtonDown, so they are forwarded even
                            // without a preceding board down.
                            if (_dpenX < 33000.0 && _dpenY < 33000.0)
                            {
                                PenEventArgs dpenEventArgs = new PenEventArgs(
                                    _dpenNo,
                                    _dpenX * _xbscale,
                                    _dpenY * _ybscale,
                                    (float)_dpenPress / 256.0f,
                                    0);
                                dpenEventArgs.DPenCMD = enPenCommand.BoardMove;
                                PenStickerEvent(dpenEventArgs);
                                break;
                            }
                            else
                            {
                                // Same 33000 shift as in pen down, turning the point into a paper
                                // point.
                                _dpenX -= 33000.0;
                                _dpenY -= 33000.0;
                            }
                        }

                        // Each move is split on its own raw Y, independent of where the stroke
                        // began.
                        if (_dpenY < 9000.0)
                        {
                            #region "MOVE_FORWARD"
                            // Moves without an open stroke, for example after a sticker down, are
                            // dropped.
                            if (_dPenButtonDown[_dpenNo] == true)
                            {
                                // Same offset and rotation cases as pen down. The three copies in
                                // down, move and up must be changed together, or one stroke's
                                // points will be placed inconsistently.
                                if (PageUsage == enPaperDirection.Landscape)
                                {
                                    if (PaperSize == enPaperSize.A3)
                                    {
                                        _dpenX += X_HPUSH;
                                        _dpenY += Y_HPUSH;
                                    }
                                    else
                                    {
                                        _dpenX += X_VPUSH;
                                        _dpenY += Y_VPUSH;

                                        if (IsHorizontalPaper == true)
                                        {
                                            double ptemp = _dpenX;
                                            _dpenX = _dpenY;
                                            _dpenY = _dPaperHeight - ptemp;
                                        }
                                    }
                                }
                                else
                                {
                                    if (PaperSize == enPaperSize.A3)
                                    {
                                        _dpenX += X_VPUSH;
                                        _dpenY += Y_VPUSH;

                                        double ptemp = _dpenX;
                                        _dpenX = _dpenY;
                                        _dpenY = _dPaperWidth - ptemp;
                                    }
                                    else
                                    {
                                        _dpenX += X_HPUSH;
                                        _dpenY += Y_HPUSH;
                                    }
                                }
                                PenEventArgs dpenEventArgs = new PenEventArgs(
                                    _dpenNo,
                                    _dpenX * _xscale,
                                    _dpenY * _yscale,
                                    (float)_dpenPress / 256.0f,
                                    0);
                                // Move_Stroke adds the point to the pen's entry before the PenMove
                                // event goes out.
                                PenInformation pinfo = DPenTable[_dpenNo];
                                pinfo.Move_Stroke(dpenEventArgs);
                                dpenEventArgs.DPenCMD = enPenCommand.PenMove;
                                PenStickerEvent(dpenEventArgs);
                            }
                            #endregion
                        }
                        else // Trigger를 Check함....
                        {
                            #region "MoveController"
                            // Each sticker move whose index equals the pen-down index raises the
                            // match count; other indices leave it unchanged.
                            tagPOINT poi;
                            poi.x = (int)_dpenX;
                            poi.y = (int)_dpenY;
                            if (_checkStickerNo[_dpenNo] == _PenLab.TranslateToIndex(poi, 7))
                                _checkStickerDup[_dpenNo] += 1;
                            Debug.Write("<" + _checkStickerNo[_dpenNo].ToString() + "> ");
                            #endregion
                        }
                        break;
                    }
                // Decoded like pen down. Pen up also ends any sticker tap and clears the button
                // state at the end of the case.
                case WM_PENUP:
                    {
                        //**************************************************************
                        //*******  DRAW_OPERATION  *************************************
                        //**************************************************************
                        _dpenNo = (int)LParam >> 16;
                        if (_isPenInputsDisabled == true && _dpenNo != 0)
                            return;
                        if (_dpenNo >= MaxPenNumber)
                            return;
                        _dpenX = WParam & 0xffff;
                        _dpenY = WParam >> 16;
                        _dpenPress = (float)(LParam & 0xffff); // 128으로 고정되어 있어서, Coordination값 을 대입한다.

                        if (_dPenMode[_dpenNo] == enSmartPenMode.Pen)
                        {
                            #region "WM_PENUP -> enSmartPenMode.Pen"
                            // Board up breaks out before the reset at the end of this case, so
                            // _dPenButtonDown stays true after a board stroke.
                            if (_dpenX < 33000.0 && _dpenY < 33000.0)
                            {
                                ///////////////////////////////////////////////////////////////////////
                                // Smart Board Event
                                ///////////////////////////////////////////////////////////////////////
                                PenEventArgs dpenEventArgs = new PenEventArgs(
                                    _dpenNo,
                                    _dpenX * _xbscale,
                                    _dpenY * _ybscale,
                                    (float)_dpenPress / 256.0f,
                                    0);
                                dpenEventArgs.DPenCMD = enPenCommand.BoardUp;
                                PenStickerEvent(dpenEventArgs);
                                break;
                            }
                            else
                            {
                                ///////////////////////////////////////////////////////////////////////
                                // 라우터 부착 값이 이상하면.....
                                ///////////////////////////////////////////////////////////////////////
                                _dpenX -= 33000.0;
                                _dpenY -= 33000.0;
                            }
                            #endregion
                        }

                        // Same 9000 split, applied to the raw Y of the up point alone.
                        if (_dpenY < 9000.0)  // ==> Temp Code for U+Pen
                        {
                            #region "PenUp->MoveEnd"
                            // Only an open stroke is closed; otherwise the paper up point raises
                            // nothing.
                            if (_dPenButtonDown[_dpenNo] == true)
                            {
                                // Third copy of the offset and rotation cases, kept identical to
                                // the ones in down and move.
                                if (PageUsage == enPaperDirection.Landscape)
                                {
                                    if (PaperSize == enPaperSize.A3)
                                    {
                                        _dpenX += X_HPUSH;
                                        _dpenY += Y_HPUSH;
                                    }
                                    else
                                    {
                                        _dpenX += X_VPUSH;
                                        _dpenY += Y_VPUSH;

                                        if (IsHorizontalPaper == true)
                                        {
                                            double ptemp = _dpenX;
                                            _dpenX = _dpenY;
                                            _dpenY = _dPaperHeight - ptemp;
                                        }
                                    }
                                }
                                else
                                {
                                    if (PaperSize == enPaperSize.A3)
                                    {
                                        _dpenX += X_VPUSH;
                                        _dpenY += Y_VPUSH;

                                        double ptemp = _dpenX;
                                        _dpenX = _dpenY;
                                        _dpenY = _dPaperWidth - ptemp;
                                    }
                                    else
                                    {
                                        _dpenX += X_HPUSH;
                                        _dpenY += Y_HPUSH;
                                    }
                                }

                                PenEventArgs dpenEventArgs = new PenEventArgs(
                                    _dpenNo,
                                    _dpenX * _xscale,
                                    _dpenY * _yscale,
                                    (float)_dpenPress / 256.0f,
                                    0);
                                // End_Stroke finishes the stroke in the pen's entry before PenUp
                                // is raised.
                                PenInformation pinfo = DPenTable[_dpenNo];
                                pinfo.End_Stroke(dpenEventArgs);
                                dpenEventArgs.DPenCMD = enPenCommand.PenUp;
                                PenStickerEvent(dpenEventArgs);
                            }
                            #endregion
                        }
                        else // Sticker를 Postioning함....
                        {
                            #region "FINALLY--> PenUp->Controller"
                            tagPOINT poi;
                            poi.x = (int)_dpenX;
                            poi.y = (int)_dpenY;
                            // Index of the up point, compared with the index stored at pen down.
                            int _stickyno = _PenLab.TranslateToIndex(poi, 7);
                            // The tap counts if at least 3 points matched (the down plus two
                            // matching moves), or if down and up hit the same index. For example,
                            // down on 5, one move on 5 and up on 6 gives a count of 2 and a
                            // mismatch, so no event is raised.
                            if (_checkStickerDup[_dpenNo] >= 3 || _checkStickerNo[_dpenNo] == _stickyno)
                            {
                                // The sticker event carries raw, uncorrected coordinates, zero
                                // pressure and the sticker index in PageNo.
                                PenEventArgs dpenEventArgs = new PenEventArgs(
                                    _dpenNo,
                                    _dpenX,
                                    _dpenY,
                                    0.0f,
                                    0);
                                dpenEventArgs.DPenCMD = enPenCommand.PenSticker;
                                dpenEventArgs.PageNo = _stickyno;
                                PenStickerEvent(dpenEventArgs);

                                Debug.WriteLine(" <-- UP<" + _stickyno.ToString() + "> StickerEnd]");
                            }
                            else
                                Debug.WriteLine(" <-- UP<" + _stickyno.ToString() + ") Error End]");
                            // Clears this pen's tap state whether or not the tap was accepted, so
                            // the next tap starts fresh.
                            _checkPenNo[_dpenNo] = _checkStickerDup[_dpenNo] = _checkStickerNo[_dpenNo] = 0;
                            #endregion
                        }
                        // Reached by paper and sticker ups; the next paper move then needs a new
                        // pen down.
                        _dPenButtonDown[_dpenNo] = false;
                        break;
                    }
                // Right-button messages are matched only so that they end here without an event.
                case WM_PENRDOWN:
                case WM_PENRUP:
                    break;
                case WM_PENCONNECTION:
                    {
                        //**************************************************************
                        //*******  SMART Gateway Connection State  *********************
                        //**************************************************************
                        int penConnected;
                        // Example: wParam 0x00020001 means pen 2 connected.
                        penConnected = (int)msg.wParam & 0xffff;
                        _dpenNo = ((int)msg.wParam >> 16) & 0xffff;
                        if (_dpenNo >= MaxPenNumber)
                            break;

                        if (penConnected == 0)
                        {
                            // Disconnect and connect events put the fixed value 0 or 1 in the X
                            // slot instead of a coordinate.
                            _dpenX = 0;
                            PenEventArgs dpenEventArgs = new PenEventArgs(
                                _dpenNo,
                                _dpenX,
                                0.0,
                                0.0f,
                                0);
                            dpenEventArgs.DPenCMD = enPenCommand.PenDisconnected;
                            PenStickerEvent(dpenEventArgs);
                        }
                        else if (penConnected == 1)
                        {
                            _dpenX = 1;
                            PenEventArgs dpenEventArgs = new PenEventArgs(
                                _dpenNo,
                                _dpenX,
                                _dpenY,
                                0.0f,
                                0);
                            dpenEventArgs.DPenCMD = enPenCommand.PenConnected;
                            PenStickerEvent(dpenEventArgs);
                        }
                        else if (penConnected == 10) // penGateway information
                        {
                            // State 10 is a gateway report whose kind is read from the same upper
                            // 16 bits as the pen number, so here that field picks the report.
                            int penInfo;
                            penInfo = ((int)msg.wParam >> 16) & 0xffff;
                            if (penInfo == 0)
                            {
                                // Kinds 0 and 1 raise a disconnect or a connect with X set to 2 or
                                // 3. The pen number equals the kind, because both come from the
                                // same bits.
                                _dpenX = 2;
                                PenEventArgs dpenEventArgs = new PenEventArgs(
                                    _dpenNo,
                                    _dpenX,
                                    _dpenY,
                                    0.0f,
                                    0);
                                dpenEventArgs.DPenCMD = enPenCommand.PenDisconnected;
                                PenStickerEvent(dpenEventArgs);
                            }
                            else if (penInfo == 1)
                            {
                                _dpenX = 3;
                                PenEventArgs dpenEventArgs = new PenEventArgs(
                                    _dpenNo,
                                    _dpenX,
                                    _dpenY,
                                    0.0f,
                                    0);
                                dpenEventArgs.DPenCMD = enPenCommand.PenConnected;
                                PenStickerEvent(dpenEventArgs);
                            }
                            else if (penInfo == 2)
                            {
                                // Kind 2 packs one status nibble per pen into lParam, high byte
                                // first and high nibble first within each byte.
                                byte[] b8 = new byte[8];
                                byte[] b4 = new byte[4];
                                b4[0] = (byte)((((int)msg.lParam >> 16) & 0xff00) >> 8);
                                b4[1] = (byte)(((int)msg.lParam >> 16) & 0xff);
                                b4[2] = (byte)((((int)msg.lParam & 0xff00) >> 8));
                                b4[3] = (byte)(((int)msg.lParam & 0xff));

                                // Example: lParam 0x10110000 gives bytes 10, 11, 00, 00 and
                                // nibbles 1, 0, 1, 1, 0, 0, 0, 0. Pens 0, 2 and 3 connect, and
                                // pens 1, 4, 5 and 6 disconnect.
                                for (int i = 0; i < 4; i++)
                                {
                                    b8[i * 2] = (byte)((b4[i] & 0xf0) >> 4);
                                    b8[i * 2 + 1] = (byte)((b4[i] & 0xf));
                                }
                                // Only the first seven nibbles are read. A nibble other than 0 or
                                // 1 raises nothing for that pen.
                                for (int penid = 0; penid < 7; penid++)
                                {
                                    if (b8[penid] == 0)
                                    {
                                        PenEventArgs dpenEventArgs = new PenEventArgs(
                                            penid,
                                            0.0,
                                            0.0,
                                            0.0f,
                                            0);
                                        dpenEventArgs.DPenCMD = enPenCommand.PenDisconnected;
                                        PenStickerEvent(dpenEventArgs);
                                    }
                                    else if (b8[penid] == 1)
                                    {
                                        PenEventArgs dpenEventArgs = new PenEventArgs(
                                            penid,
                                            1.0,
                                            0.0,
                                            0.0f,
                                            0);
                                        dpenEventArgs.DPenCMD = enPenCommand.PenConnected;
                                        PenStickerEvent(dpenEventArgs);
                                    }
                                }
                            }
                        }

                        break;
                    }
                case WM_PENBATTERY:
                    {
                        //**************************************************************
                        //*******  SMARTPEN BATTERY LEVEL  *****************************
                        //**************************************************************
                        pNo = new short[4];
                        // The four 16-bit halves are taken in the order wParam high, wParam low,
                        // lParam high, lParam low. Each half is then split high byte first, giving
                        // one byte per pen.
                        pNo[0] = (short)(((int)msg.wParam >> 16) & 0xffff);
                        pNo[1] = (short)(((int)msg.wParam & 0xffff));
                        pNo[2] = (short)(((int)msg.lParam >> 16) & 0xffff);
                        pNo[3] = (short)(((int)msg.lParam & 0xffff));

                        b_pNo = new byte[8];
                        // Example: wParam 0x50643200 yields bytes 0x50, 0x64, 0x32, 0x00, so pens
                        // 0 to 3 report 80, 100, 50 and 0.
                        for (int i = 0; i < 4; i++)
                        {
                            b_pNo[i * 2] = (byte)((pNo[i] & 0xff00) >> 8);
                            b_pNo[i * 2 + 1] = (byte)(pNo[i] & 0xff);
                        }
                        // Seven events go out, one for each of pens 0 to 6, with X fixed at 4 and
                        // the pen's byte in PageNo. The eighth byte is not reported.
                        for (int i = 0; i < 7; i++)
                        {
                            PenEventArgs dpenEventArgs = new PenEventArgs(
                                i,
                                (double)4.0,
                                0.0,
                                0.0f,
                                0);
                            dpenEventArgs.DPenCMD = enPenCommand.PenBattery;
                            dpenEventArgs.PageNo = b_pNo[i];
                            PenStickerEvent(dpenEventArgs);
                        }
                        break;
                    }
                case WM_PENADDRESS:
                    {
                        //**************************************************************
                        //*******  SMARTPEN ADDRESS  ***********************************
                        //**************************************************************
                        _dpenNo = ((int)msg.wParam >> 16) & 0xffff;
                        if (_dpenNo >= MaxPenNumber)
                            break;
                        batt = (short)(((int)msg.wParam & 0xffff));
                        sysbatt = (byte)((((int)msg.lParam >> 16) & 0xffff) >> 8);
                        // The low 24 bits of lParam become PageNo, so lParam 0x12345678 gives
                        // 0x345678.
                        addr = (((int)msg.lParam & 0x00ffffff));

                        // X is fixed at 5, the same value that mode change events use.
                        PenEventArgs dpenEventArgs = new PenEventArgs(
                            _dpenNo,
                            (double)5.0,
                            0.0,
                            0.0f,
                            0);
                        dpenEventArgs.DPenCMD = enPenCommand.PenAddress;
                        dpenEventArgs.PageNo = addr;
                        PenStickerEvent(dpenEventArgs);
                        break;
                    }
                case WM_PENGATEWAYINFORMATION:
                    {
                        //**************************************************************
                        //*******  SMART Gateway Connection State  *********************
                        //**************************************************************
                        _dpenNo = ((int)msg.wParam >> 16) & 0xffff;
                        if (_dpenNo >= MaxPenNumber)
                            break;

                        // The lower 16 bits of wParam choose the report: 0 for connection, 1 for
                        // battery. Other values raise nothing.
                        temp = ((int)msg.wParam & 0xffff);
                        switch (temp)
                        {
                            case 0:
                                // The connection state sits in the low 16 bits of lParam and is
                                // also passed as X. Only exactly 1 counts as connected; any other
                                // value raises a disconnect.
                                int penConnected = (int)msg.lParam & 0xffff;
                                PenEventArgs dpenEventArgs = new PenEventArgs(
                                    _dpenNo,
                                    (double)penConnected,
                                    0.0,
                                    0.0f,
                                    0);
                                if (penConnected == 1)
                                    dpenEventArgs.DPenCMD = enPenCommand.PenConnected;
                                else
                                    dpenEventArgs.DPenCMD = enPenCommand.PenDisconnected;
                                PenStickerEvent(dpenEventArgs);

                                break;
                            case 1:
                                // The battery value goes into both Y and PageNo, with X fixed at 4
                                // as in WM_PENBATTERY.
                                int penBatt = (int)msg.lParam & 0xffff;
                                PenEventArgs dpenEventArg = new PenEventArgs(
                                    _dpenNo,
                                    (double)(4),
                                    penBatt,
                                    0.0f,
                                    0);
                                dpenEventArg.DPenCMD = enPenCommand.PenBattery;
                                dpenEventArg.PageNo = penBatt;
                                PenStickerEvent(dpenEventArg);
                                break;
                        }
                        break;
                    }
                case WM_MODECHANGE:
                    {
                        //**************************************************************
                        //*******  SMART Pen Mode Change State  ************************
                        //**************************************************************
                        _dpenNo = ((int)msg.wParam >> 16) & 0xffff;
                        if (_dpenNo >= MaxPenNumber)
                            break;

                        // 0 reports sheet mode and 1 film mode, the same values that
                        // _setPen_SheetMode and _setPen_FilmMode send. Other values are ignored.
                        modeSet = ((int)msg.wParam & 0xffff);
                        switch (modeSet)
                        {
                            case 0: // SmartSheet Mode
                                Debug.WriteLine("==>PenID[" + _dpenNo.ToString() + "] SmartSheet Mode");
                                PenEventArgs dpenEventArg1 = new PenEventArgs(
                                    _dpenNo,
                                    (double)(5),
                                    0.0,
                                    0.0f,
                                    0);
                                dpenEventArg1.DPenCMD = enPenCommand.Pen4Sheet;
                                dpenEventArg1.PageNo = 0;
                                PenStickerEvent(dpenEventArg1);
                                break;
                            case 1:
                                Debug.WriteLine("==>PenID[" + _dpenNo.ToString() + "] SmartFilm Mode");
                                PenEventArgs dpenEventArg2 = new PenEventArgs(
                                    _dpenNo,
                                    (double)(5),
                                    0.0,
                                    0.0f,
                                    0);
                                dpenEventArg2.DPenCMD = enPenCommand.Pen4Film;
                                dpenEventArg2.PageNo = 1;
                                PenStickerEvent(dpenEventArg2);
                                break;
                            default:
                                break;
                        }
                        break;
                    }
                default:
                    break;
            }
        }
        //*************************************************************************
        // 2014.05.23
        // Setup Digital Paper
        //*************************************************************************
        public void Setup_DigitalPaper(int _startx, int _starty)
        {
            // Set PaperSize and PaperDirection first, because the extents, targets and swaps all
            // depend on them.
            _startX = _startx;
            _startY = _starty;
            // Sizes other than A5, A4 and A3 leave the previous extents and scales in place.
            switch (PageSize)
            {
                case enPaperSize.A5:
                    // A5 maps a 3000 by 2110 extent onto 794 by 561 pixels, giving scales of about
                    // 0.2647 and 0.2659.
                    _fill_coordiValue(Y_A4MAX, 2110, 794, 561);
                    break;
                case enPaperSize.A4:
                    // A4 maps 4220 by 3000 onto 1123 by 794 pixels, about 0.2661 and 0.2647.
                    _fill_coordiValue(X_A4MAX, Y_A4MAX, 1123, 794);
                    break;
                case enPaperSize.A3:
                    // A3 maps 8640 by 5760 onto the same 1123 by 794 pixels, about 0.1300 and
                    // 0.1378.
                    _fill_coordiValue(X_A2MAX, Y_A2MAX, 1123, 794);
                    break;
                    
            }
        }
        public void Setup_DigitalBoard(double width, double height)
        {
            // Example: a 1920 by 1080 board gives 1920 / 31680 ≈ 0.0606 and 1080 / 18720 ≈ 0.0577.
            // Being static, these scales apply to every instance.
            _boardWidth = width;     // 종전의 board 폭
            _boardHeight = height;    // 종전의 Board 높이
            _xbscale = _boardWidth / (double)Board_XMAX;
            _ybscale = _boardHeight / (double)Board_YMax;
            Debug.WriteLine(" >> Setup_DigitalBoard()---> Board Scale ( " + _xbscale.ToString() + "," + _ybscale.ToString() + " ) ...");
        }
        /// <summary>
        /// Stores the device extent and target, computes the scales from the unswapped pair, then
        /// swaps width and height of both for A3 portrait or any landscape. The swapped values feed
        /// only the handler's rotation steps and TargetWidth and TargetHeight, not the scales.
        /// </summary>
        void _fill_coordiValue(int _newWidth, int _newHeight, int _newX, int _newY)
        {
            _dPaperWidth = _newWidth;
            _dPaperHeight = _newHeight;
            _targetWidth = _newX;
            _targetHeight = _newY;
            // Scales are computed here, before any swap, so they always divide the first target
            // value by the first extent value.
            _xscale = (double)_targetWidth / (double)_dPaperWidth;
            _yscale = (double)_targetHeight / (double)_dPaperHeight;
            // For A3 portrait the stored pair is swapped, so the handler's rotation subtracts from
            // 5760.
            if (PageSize == enPaperSize.A3 && PageUsage == enPaperDirection.Potrate)
            {
                _dPaperWidth = _newHeight;
                _dPaperHeight = _newWidth;
                _targetWidth = _newY;
                _targetHeight = _newX;
            }
            // Landscape swaps as well, so A4 landscape rotation subtracts from 4220 and the target
            // becomes 794 wide by 1123 high.
            if (PageUsage == enPaperDirection.Landscape)
            {
                _dPaperWidth = _newHeight;
                _dPaperHeight = _newWidth;
                _targetWidth = _newY;
                _targetHeight = _newX;
            }
            Debug.WriteLine(" >> Setup_DigitalPaper()---> Paper Scale ( " + _xscale.ToString() + "," + _yscale.ToString() + " ) ...");
        }
        /// <summary>
        /// Scale from the last Setup_DigitalPaper call, or 0 before the first one.
        /// </summary>
        public double PaperXScale
        {
            get { return _xscale; }
        }
        public double PaperYScale
        {
            get { return _yscale; }
        }
        //*************************************************************************
        // Set the DigitalPenMode() "enSmartPenMode.Pen First or Hybrid"
        // 2015.08.14
        //*************************************************************************
        public bool Set_DigitalPenMode(enSmartPenMode mode)
        {
            // Sets pens 1 to 6 to the requested mode with one driver call each. It then sends pen
            // 0 mode values 0 and 2 and records pen 0 as Hybrid, whatever mode was asked for.
            try
            {
                int _penno;

                //**************************************************************
                // 사용할 수 있는 모든 펜을 여기에서 셋업해 줍니다.
                //**************************************************************
                this._PenLab.SetMode(WindowsInteropHandle, 1, (int)mode, out _penno);
                _dPenMode[1] = mode;
                Debug.WriteLine("SmartPen Blue " + 1.ToString() + " Connected as Mode[" + mode.ToString() + "], result as [" + _penno.ToString() + "]");
                this._PenLab.SetMode(WindowsInteropHandle, 2, (int)mode, out _penno);
                _dPenMode[2] = mode;
                Debug.WriteLine("SmartPen Blue " + 2.ToString() + " Connected as Mode[" + mode.ToString() + "], result as [" + _penno.ToString() + "]");
                this._PenLab.SetMode(WindowsInteropHandle, 3, (int)mode, out _penno);
                _dPenMode[3] = mode;
                Debug.WriteLine("SmartPen Blue " + 3.ToString() + " Connected as Mode[" + mode.ToString() + "], result as [" + _penno.ToString() + "]");
                this._PenLab.SetMode(WindowsInteropHandle, 4, (int)mode, out _penno);
                _dPenMode[4] = mode;
                Debug.WriteLine("SmartPen Blue " + 4.ToString() + " Connected as Mode[" + mode.ToString() + "], result as [" + _penno.ToString() + "]");
                this._PenLab.SetMode(WindowsInteropHandle, 5, (int)mode, out _penno);
                _dPenMode[5] = mode;
                Debug.WriteLine("SmartPen Blue " + 5.ToString() + " Connected as Mode[" + mode.ToString() + "], result as [" + _penno.ToString() + "]");
                this._PenLab.SetMode(WindowsInteropHandle, 6, (int)mode, out _penno);
                _dPenMode[6] = mode;
                Debug.WriteLine("SmartPen Blue " + 6.ToString() + " Connected as Mode[" + mode.ToString() + "], result as [" + _penno.ToString() + "]");
                // Pen 0's two SetMode calls are separate from the requested mode. The second
                // call's result is the one logged with Hybrid.
                this._PenLab.SetMode(WindowsInteropHandle, 0, 0, out _penno);
                Debug.WriteLine("SmartPen Blue " + 0.ToString() + " Connected as Mode[" + mode.ToString() + "], result as [" + _penno.ToString() + "]");
                this._PenLab.SetMode(WindowsInteropHandle, 0, 2, out _penno);
                _dPenMode[0] = enSmartPenMode.Hybrid;
                Debug.WriteLine("SmartPen Blue " + 0.ToString() + " Connected as Mode[" + _dPenMode[0].ToString() + "], result as [" + _penno.ToString() + "]");
                // Gateway pens 7 to 39 get no driver call, only a local Hybrid record, so they
                // never enter the board branch of the handler.
                if (_GatewayEnabled == true)
                {
                    for (int ipen = 7; ipen < MaxPenNumber; ipen++)
                        _dPenMode[ipen] = enSmartPenMode.Hybrid;
                }
            }
            catch
            {
                // Any driver exception, including one raised because _PenLab is still null before
                // DPen_Initialize, ends the sequence early. Pens after the failing call keep their
                // previous mode.
                return false;
            }
            return true;
        }
        /// <summary>
        /// Probes the driver by sending SetMode for pen 1 with mode value 0. Success means no
        /// exception was thrown, and _dPenMode is not updated.
        /// </summary>
        public bool MasterPen_IsEnabled()
        {
            try
            {
                int _penno;
                //**************************************************************
                // 펜이 존재하는 유무를 check함....
                //**************************************************************
                this._PenLab.SetMode(WindowsInteropHandle, 1, 0, out _penno);
                return true;
            }
            catch
            {
                Debug.WriteLine(">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> No Pen >>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
                return false;
            }
        }
        public  void Get_PenConnectivityInformation()
        {
            // A result of 0, or an exception caught inside the helper, only writes a debug
            // message.
            int _penno = _get_ConnectionInformation();
            if (_penno == 0)
                Debug.WriteLine("Pen이 없거나 동글이 없거나 Deiver가 설지되지 않은 경우입니다....");

            if (_GatewayEnabled == true)
            {
                // Queries gateway pens 7 to 39 one by one through GetGWPenInfo with 0 as its third
                // argument.
                for (int ipen = 7; ipen < MaxPenNumber; ipen++)
                    _get_ConnectionInformation(ipen);
                Debug.WriteLine("Pen Gateway Connectivity is invoked....Total Pen is " + MaxPenNumber.ToString());
            }
        }
        public void Get_PenBatteryInformation()
        {
            // Asks the driver for battery levels once, and only logs a result of 0. Driver
            // exceptions are not caught in this path.
            int _penno = _get_BatteryInformation();
            if (_penno == 0)
                Debug.WriteLine("Pen이 없거나 동글이 없거나 Deiver가 설지되지 않은 경우입니다....");
        }
        public void Get_PenAddressInformation()
        {
            // Requests addresses for pens 0 to 6 one at a time, logging each 0 result.
            for (int ipen = 0; ipen < 7; ipen++)
            {
                int _penno = _get_BDAddressInformation(ipen);
                if (_penno == 0)
                    Debug.WriteLine("Pen이 없거나 동글이 없거나 Deiver가 설지되지 않은 경우입니다....");
            }
        }
        public void Set_PenVibration(int pno)
        {
            // Vibrates pen pno through _set_PenVibration; a result of 0 is logged.
            int _penno = _set_PenVibration(pno);
            if (_penno == 0)
                Debug.WriteLine("Pen이 없거나 동글이 없거나 Deiver가 설지되지 않은 경우입니다....");
        }
        public int Get_PebLabLibVersion()
        {
            int iPenLibVer1, iPenLibVer2, iPenLibVer3;

            try
            {
                _PenLab.GetLibVersion(out iPenLibVer1, out iPenLibVer2, out iPenLibVer3);
                // Combines the first two version parts, so 2 and 5 give 2 * 10 + 5 = 25; the third
                // part is not included. On failure a message box shows the exception text and the
                // method returns 0.
                return iPenLibVer1 * 10 + iPenLibVer2;
            }
            catch( Exception ex )
            {
                //PEN DRIVER 설치시 penlabLibIdl.dll 파일이 C:\Windows 폴더에 Copy 되지 않는 현상 발생..
                System.Windows.MessageBox.Show( ex.Message );
                return 0;
            }
        }
        /// <summary>
        /// Of the private driver helpers, only this one catches exceptions, turning them into a
        /// result of 0.
        /// </summary>
        private int _get_ConnectionInformation()
        {
            int _penno;
            try
            {
                _PenLab.GetConnectionInfo(WindowsInteropHandle, out _penno);
                return _penno;
            }
            catch
            {
                Debug.WriteLine("Old Version of PenlabMgr");
            }
            return 0;
        }
        /// <summary>
        /// Passes 0 as the third argument and returns whatever the driver writes to the out value.
        /// </summary>
        private int _get_BDAddressInformation(int pno)
        {
            int _penno;
            _PenLab.GetPenAddress(WindowsInteropHandle, pno, 0, out _penno);
            return _penno;
        }
        private int _get_BatteryInformation()
        {
            int _penno;
            _PenLab.GetBatteryLevel(WindowsInteropHandle, out _penno);
            return _penno;
        }
        /// <summary>
        /// This overload and the next two differ only in the third argument they pass to
        /// GetGWPenInfo: 0, 1 or 2.
        /// </summary>
        private int _get_ConnectionInformation(int penno)
        {
            int _penno;
            _PenLab.GetGWPenInfo(WindowsInteropHandle, penno, 0, out _penno);
            return _penno;
        }
        private int _get_BatteryInformation(int penno)
        {
            int _penno;
            _PenLab.GetGWPenInfo(WindowsInteropHandle, penno, 1, out _penno);
            return _penno;
        }
        private int _get_GWBDAddressInformation(int penno)
        {
            int _penno;
            _PenLab.GetGWPenInfo(WindowsInteropHandle, penno, 2, out _penno);
            return _penno;
        }
        /// <summary>
        /// Calls SetPenControl with first argument 2 and third argument 4 for pen pno. val starts
        /// at 0 and returns whatever the driver writes back.
        /// </summary>
        public int _set_PenVibration(int pno)
        {
            int val = 0;
            _PenLab.SetPenControl(2, pno, 4, ref val);
            return val;
        }
        /// <summary>
        /// The sheet and film helpers call SetPenControl with first argument 4 and third argument 0
        /// or 1, the same values WM_MODECHANGE reports. Pen 0 is the default target.
        /// </summary>
        public int _setPen_SheetMode(int m_PenID = 0)
        {
            int val = 0;
            _PenLab.SetPenControl(4, m_PenID, 0, ref val);
            return val;
        }
        public int _setPen_FilmMode(int m_PenID = 0)
        {
            int val = 0;
            _PenLab.SetPenControl(4, m_PenID, 1, ref val);
            return val;
        }
        #endregion
    }
}
