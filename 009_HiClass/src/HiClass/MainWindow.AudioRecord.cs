using EasyUIControl;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using Localization;
namespace HiClass
{
    public partial class MainWindow : Window
    {
        /* Function for adjust pen parameter */
        void adjust_PenMouseParameters()
        {
            #region Monitor width birth position
            // Sort the screens by Bounds.X so index 0 is the leftmost monitor and the indices
            // follow the left-to-right layout. The case numbers below rely on this order. Each
            // pass swaps neighbours that are out of order, and the array is sorted in place.
            var screens = System.Windows.Forms.Screen.AllScreens;
            for (int i = 0; i < screens.Length; ++i)
            {
                for (int j = 0; j < screens.Length; ++j)
                {
                    if (j + 1 < screens.Length)
                    {
                        System.Windows.Forms.Screen temp = screens[j];
                        if (temp.Bounds.X > screens[j + 1].Bounds.X)
                        {
                            screens[j] = screens[j + 1];
                            screens[j + 1] = temp;
                        }
                    }
                }
            }
            #endregion
            double width = 0;
            int primary_width=0; int primary_height = 0;
            foreach (var v in screens)
            {
                width += v.Bounds.Width;
                if (v.Primary == true)
                {
                    primary_width = v.Bounds.Width;
                    primary_height = v.Bounds.Height;
                }
            }
            if (screens.Length > 1)
            {
                switch (_configDlg.CNF_CurrentScreenNumber)
                {
                    //for primary monitor
                    case 0:
                        penMouseWidthOffset = 0;
                        if (screens[0].Primary == true)
                        {
                            // Absolute pen/mouse coordinates span 0..65535. The screen width
                            // cancels out here, so the ratio is 65535 / 1122.5, about 58.38 units
                            // per page unit, and the page width fills the whole range.
                            penmMonitorWidthRatio = ((65535.0d / screens[0].Bounds.Width) * (screens[0].Bounds.Width / 1122.5));
                            penmMonitorHeightRatio = ((65535.0d / screens[0].Bounds.Height) * (screens[0].Bounds.Height / 793.7));
                            penMouseWidthOffset = 0;
                        }
                        else
                        {
                            if (screens[0].Bounds.X < 0)
                            {
                                // This equals 65535 * screens[0].Width / primary_width, which is
                                // this monitor's width in primary-width units. For example, with a
                                // 1920 primary and a 1280 monitor: 65535 - 65535 * 640 / 1920 =
                                // 43690.
                                int offset1 = 65535 - (int)(65535.0 * ((double)(primary_width - screens[0].Bounds.Width) / (double)primary_width));
                                int offset2 = 0;
                                // The Length checks keep offset2 and offset3 at 0 when those
                                // monitors do not exist.
                                if (screens.Length >= 2) offset2 = 65535 - (int)(65535.0 * ((double)(primary_width - screens[1].Bounds.Width) / (double)primary_width));
                                int offset3 = 0;
                                if (screens.Length >= 3) offset3 = 65535 - (int)(65535.0 * ((double)(primary_width - screens[2].Bounds.Width) / (double)primary_width));
                                // For a non-primary monitor the scale uses the primary's size, so
                                // the range is stretched by this monitor's width. For example,
                                // 65535 / 1920 * (1280 / 1122.5) ≈ 38.9.
                                penmMonitorWidthRatio = ((65535.0d / primary_width) * (screens[0].Bounds.Width / 1122.5));
                                penmMonitorHeightRatio = ((65535.0d / primary_height) * (screens[0].Bounds.Height / 793.7));
                                // The offset is negative because this monitor lies left of the
                                // origin (X < 0). It sums the widths of the monitors between it
                                // and the primary.
                                if (screens[1].Primary == true) penMouseWidthOffset = -offset1;
                                else if (screens[2].Primary == true) penMouseWidthOffset = -(offset1 + offset2);
                                else penMouseWidthOffset = -(offset1 + offset2 + offset3);
                            }
                            else
                            {
                                // Each monitor to the right counts as one full 65535 span,
                                // whatever its pixel width.
                                int offset1 = 65535;
                                penmMonitorWidthRatio = ((65535.0d / primary_width) * (screens[0].Bounds.Width / 1122.5));
                                penmMonitorHeightRatio = ((65535.0d / primary_height) * (screens[0].Bounds.Height / 793.7));
                                if (screens.Length >= 2 && screens[1].Primary == true) penMouseWidthOffset = offset1;
                                else if(screens.Length >= 3 &&  screens[2].Primary == true) penMouseWidthOffset = offset1*2;
                                else penMouseWidthOffset = offset1*3;
                            }
                        }
                        // Shift the pen down by the working-area top, converted to page units (794
                        // per monitor height) and then to absolute units. This keeps strokes below
                        // a taskbar or docked bar at the top.
                        penMouseHeightOffset = (int)(screens[0].WorkingArea.Y * (794.0 / screens[0].Bounds.Height) * penmMonitorHeightRatio);
                        break;
                    //for second monitor
                    case 1:
                        // Cases 1 to 3 follow the same pattern as case 0. They index into the
                        // sorted array, so they assume at least that many monitors are present.
                        if (screens[1].Primary == true)
                        {
                            penmMonitorWidthRatio = ((65535.0d / screens[1].Bounds.Width) * (screens[1].Bounds.Width / 1122.5));
                            penmMonitorHeightRatio = ((65535.0d / screens[1].Bounds.Height) * (screens[1].Bounds.Height / 793.7));
                            penMouseWidthOffset = 0;
                        }
                        else
                        {
                            if (screens[1].Bounds.X < 0)
                            {
                                // This is the monitor's width in primary-width units (65535 * w /
                                // primary_width). offset2 is 0 when there is no third monitor.
                                int offset1 = 65535 - (int)(65535.0 * ((double)(primary_width - screens[1].Bounds.Width) / (double)primary_width));
                                int offset2 = 0;
                                if (screens.Length >= 3) offset2 = 65535 - (int)(65535.0 * ((double)(primary_width - screens[2].Bounds.Width) / (double)primary_width));
                                penmMonitorWidthRatio = ((65535.0d / primary_width) * (screens[1].Bounds.Width / 1122.5));
                                penmMonitorHeightRatio = ((65535.0d / primary_height) * (screens[1].Bounds.Height / 793.7));
                                // The primary is to the left here, so the offset is positive.
                                if (screens[0].Primary == true) penMouseWidthOffset = offset1;
                                else if (screens.Length >= 3 && screens[2].Primary == true) penMouseWidthOffset = -offset1;
                                else penMouseWidthOffset = -(offset1 + offset2);
                            }
                            else
                            {
                                int offset1 = 65535;
                                penmMonitorWidthRatio = ((65535.0d / primary_width) * (screens[1].Bounds.Width / 1122.5));
                                penmMonitorHeightRatio = ((65535.0d / primary_height) * (screens[1].Bounds.Height / 793.7));
                                if (screens[0].Primary == true) penMouseWidthOffset = offset1;
                                else if (screens.Length >= 3 && screens[2].Primary == true) penMouseWidthOffset = -offset1;
                                else penMouseWidthOffset = -(offset1 * 2);
                            }
                        }
                        penMouseHeightOffset = (int)(screens[1].WorkingArea.Y * (794.0 / screens[1].Bounds.Height) * penmMonitorHeightRatio);
                        break;
                    //for third monitor
                    case 2:
                        if (screens[2].Primary == true)
                        {
                            penmMonitorWidthRatio = ((65535.0d / screens[2].Bounds.Width) * (screens[2].Bounds.Width / 1122.5));
                            penmMonitorHeightRatio = ((65535.0d / screens[2].Bounds.Height) * (screens[2].Bounds.Height / 793.7));
                            penMouseWidthOffset = 0;
                        }
                        else
                        {
                            if (screens[2].Bounds.X < 0)
                            {
                                // The offsets are the widths of screens[1], screens[0] and
                                // screens[2], each scaled to primary width. The branches below
                                // combine them according to where the primary sits.
                                int offset1 = 65535 - (int)(65535.0 * ((double)(primary_width - screens[1].Bounds.Width) / (double)primary_width));
                                int offset2 = 65535 - (int)(65535.0 * ((double)(primary_width - screens[0].Bounds.Width) / (double)primary_width));
                                int offset3 = 65535 - (int)(65535.0 * ((double)(primary_width - screens[2].Bounds.Width) / (double)primary_width));
                                penmMonitorWidthRatio = ((65535.0d / primary_width) * (screens[2].Bounds.Width / 1122.5));
                                penmMonitorHeightRatio = ((65535.0d / primary_height) * (screens[2].Bounds.Height / 793.7));
                                if (screens[0].Primary == true) penMouseWidthOffset = -(offset2 + offset1);
                                else if (screens[1].Primary == true) penMouseWidthOffset = -(offset1);
                                else penMouseWidthOffset = -(offset2);
                            }
                            else
                            {
                                // Same scaled widths as above. They are added up for a monitor
                                // lying to the right of the primary.
                                int offset1 = 65535 - (int)(65535.0 * ((double)(primary_width - screens[0].Bounds.Width) / (double)primary_width));
                                int offset2 = 65535 - (int)(65535.0 * ((double)(primary_width - screens[1].Bounds.Width) / (double)primary_width));
                                int offset3 = 65535 - (int)(65535.0 * ((double)(primary_width - screens[2].Bounds.Width) / (double)primary_width));
                                penmMonitorWidthRatio = ((65535.0d / primary_width) * (screens[2].Bounds.Width / 1122.5));
                                penmMonitorHeightRatio = ((65535.0d / primary_height) * (screens[2].Bounds.Height / 793.7));
                                if (screens[0].Primary == true) penMouseWidthOffset = offset1 + offset2;
                                else if (screens[1].Primary == true) penMouseWidthOffset = offset2;
                                else penMouseWidthOffset = -(offset3);
                            }
                        }
                        penMouseHeightOffset = (int)(screens[2].WorkingArea.Y * (794.0 / screens[2].Bounds.Height) * penmMonitorHeightRatio);
                        break;
                    //for monitor starts at position 3.
                    case 3:
                        if (screens[3].Primary == true)
                        {
                            penmMonitorWidthRatio = ((65535.0d / screens[3].Bounds.Width) * (screens[3].Bounds.Width / 1122.5));
                            penmMonitorHeightRatio = ((65535.0d / screens[3].Bounds.Height) * (screens[3].Bounds.Height / 793.7));
                            penMouseWidthOffset = 0;
                        }
                        else
                        {
                            // Fourth monitor: offsets 1 to 3 are the widths of the three monitors
                            // to its left, scaled to primary width.
                            if (screens[3].Bounds.X < 0)
                            {
                                int offset1 = 65535 - (int)(65535.0 * ((double)(primary_width - screens[0].Bounds.Width) / (double)primary_width));
                                int offset2 = 65535 - (int)(65535.0 * ((double)(primary_width - screens[1].Bounds.Width) / (double)primary_width));
                                int offset3 = 65535 - (int)(65535.0 * ((double)(primary_width - screens[2].Bounds.Width) / (double)primary_width));
                                penmMonitorWidthRatio = ((65535.0d / primary_width) * (screens[3].Bounds.Width / 1122.5));
                                penmMonitorHeightRatio = ((65535.0d / primary_height) * (screens[3].Bounds.Height / 793.7));
                                if (screens[0].Primary == true) penMouseWidthOffset = -(offset3 + offset2 + offset1);
                                else if (screens[1].Primary == true) penMouseWidthOffset = -(offset2 + offset3);
                                else penMouseWidthOffset = -(offset3);
                            }
                            else
                            {
                                int offset1 = 65535 - (int)(65535.0 * ((double)(primary_width - screens[0].Bounds.Width) / (double)primary_width));
                                int offset2 = 65535 - (int)(65535.0 * ((double)(primary_width - screens[1].Bounds.Width) / (double)primary_width));
                                int offset3 = 65535 - (int)(65535.0 * ((double)(primary_width - screens[2].Bounds.Width) / (double)primary_width));
                                penmMonitorWidthRatio = ((65535.0d / primary_width) * (screens[3].Bounds.Width / 1122.5));
                                penmMonitorHeightRatio = ((65535.0d / primary_height) * (screens[3].Bounds.Height / 793.7));
                                if (screens[0].Primary == true) penMouseWidthOffset = (offset1 + offset2 + offset3);
                                else if (screens[1].Primary == true) penMouseWidthOffset = (offset2 + offset3);
                                else penMouseWidthOffset = (offset3);
                            }
                        }
                        penMouseHeightOffset = (int)(screens[3].WorkingArea.Y * (794.0 / screens[3].Bounds.Height) * penmMonitorHeightRatio);
                        break;
                }
            }
            else
            {
                // With a single monitor it is the primary, so there is no offset and the page
                // spans the full range.
                penmMonitorWidthRatio = ((65535.0d / screens[0].Bounds.Width) * (screens[0].Bounds.Width / 1122.5));
                penmMonitorHeightRatio = ((65535.0d / screens[0].Bounds.Height) * (screens[0].Bounds.Height / 793.7));
                penMouseWidthOffset = 0;
                penMouseHeightOffset = (int)(screens[0].WorkingArea.Y * (794.0 / screens[0].Bounds.Height) * penmMonitorHeightRatio);
            }
            // Screen size and toolpad layout are reapplied after every change of pen mapping. The
            // log below shows the resulting values.
            adjust_HiClassScreenSize();
            Debug.WriteLine("PenTablet Ratio Changed ------>Monitor[" + _configDlg.CNF_CurrentScreenNumber + "] 0Width[" + penMouseWidthOffset + "] Width[" + penmMonitorWidthRatio + "] Height[" + penmMonitorHeightRatio + "]");
        }

        private void btnNorMaxHiClassScreen_Click(object sender, RoutedEventArgs e)
        {
            // Toggles the stored size between 0 and 1. 0 is read as enNoteSize.Full in
            // adjust_HiClassScreenSize. Set_ScreenSize applies the change.
            if (_configDlg.CNF_ScreenSize == 0) _configDlg.CNF_ScreenSize = 1;
            else _configDlg.CNF_ScreenSize = 0;
            _configDlg.Set_ScreenSize(_configDlg.CNF_ScreenSize);
        }
        private void update_ScreenSizeToNormalMax()
        {
            update_MonitorNumberForPenMouse();
        }
        /// <summary>
        /// Finds the monitor that holds this window by matching DeviceName against
        /// Screen.AllScreens. If none matches, index 0 is used. The stored number and the selector
        /// are updated only when it differs, then the pen mapping and the capture area are
        /// recomputed.
        /// </summary>
        private void update_MonitorNumberForPenMouse() //cur_monitor  (int)
        {
            int mymonitorNumber = 0;
            var curMonitor = System.Windows.Forms.Screen.FromHandle(new System.Windows.Interop.WindowInteropHelper(this).Handle);
            System.Windows.Forms.Screen[] ScreenArr = System.Windows.Forms.Screen.AllScreens;
            for (int i = 0; i < ScreenArr.Length; i++)
            {
                if (curMonitor.DeviceName == ScreenArr[i].DeviceName)
                {
                    mymonitorNumber = i;
                    break;
                }
            }
            System.Diagnostics.Debug.WriteLine("==> Curmonitor Number is " + mymonitorNumber + " Name is " + curMonitor.DeviceName);
            if ((int)_configDlg.CNF_CurrentScreenNumber != mymonitorNumber)
            {
                _configDlg.CNF_CurrentScreenNumber = mymonitorNumber;
                _configDlg.Set_CurrentMonitorSelectedIndex(false);
            }
            adjust_PenMouseParameters();
            Update_HiClassCaptureAreaForPencam();
        }
        private void adjust_HiClassScreenSize()
        {
            // Both the window state and the button icon and tooltip follow the stored size value.
            _noteSize = (enNoteSize)_configDlg.CNF_ScreenSize;
            if (_noteSize == enNoteSize.Full)
            {
                WindowState = System.Windows.WindowState.Maximized;
                (btnNorMaxHiClassScreen.Content as WrapPanel).Children[0].Visibility = Visibility.Collapsed;
                btnNorMaxHiClassScreen.ToolTip = "Normal Screen";
            }
            else
            {
                WindowState = System.Windows.WindowState.Normal;
                set_normalSizeHiClassWindows();
                (btnNorMaxHiClassScreen.Content as WrapPanel).Children[0].Visibility = Visibility.Visible;
                btnNorMaxHiClassScreen.ToolTip = "Full Screen";
            }
            adjust_BoardScreen();
            // Keeps the config dialog 90 px from the right edge and centred vertically in the
            // current window size. For this reason it runs after the window state is applied.
            Canvas.SetLeft(_configDlg, Width - _configDlg.Width - 90);
            Canvas.SetTop(_configDlg, (Height - _configDlg.Height) / 2);
            // Windows 1600 px or wider get the large toolpad.
            if (Width >= 1600) Set_ToolpadSize(true);
            else Set_ToolpadSize(false);
            set_IsDisplayPenCursorforSmartPen();
        }
        private void set_IsDisplayPenCursorforSmartPen()
        {
            // The pen cursor is shown only in full screen (size 0), page scroll and zoom 1.0. In
            // any other view the screen position would not match the page.
            if (((int)_noteSize == 0) && (_scrollStyle == enScrollStyle.Page) && (_zoomValue == 1.0))
                IsDisplayPenCursorforSmartPen = true;
            else
                IsDisplayPenCursorforSmartPen = false;
        }
        /* HiClass 윈도우가 새로그려진 후 Configuration 파일에 기록된 사항을 반영하기 위한 함수 */
        private void conf_RestoreFromConfigurationFile()
        {
            // A saved monitor index that is no longer present (for example, after a monitor was
            // unplugged) makes the selector reset.
            int num = System.Windows.Forms.Screen.AllScreens.Length;
            if (_configDlg.CNF_CurrentScreenNumber < num)
            {
                _configDlg.Set_CurrentMonitorSelectedIndex(false);
            }
            else
            {
                _configDlg.Set_CurrentMonitorSelectedIndex(true);
            }
            _language = (enLanguage)_configDlg.CNF_Language;
            Debug.WriteLine("conf_RestoreFromConfigurationFile()->Language["+_language.ToString()+"]");
            // Setting 0 shows annotations at 0.3 opacity. Any other value nearly hides them
            // (0.01). The page is redrawn so the change shows at once.
            if (_configDlg.CNF_AnnoVisibility == 0) { PenDoc[curLayerNumber].AnnotationOpacity = 0.3; }
            else { PenDoc[curLayerNumber].AnnotationOpacity = 0.01; }
            PenDoc[curLayerNumber].redraw_AnnotationsInAPage(PenDoc[curLayerNumber].CurPageNumber);
            _FitToWhere = (enFitToWhere)_configDlg.CNF_WhereToFit;
            return_SizeOfNoteViewboxToNoZoom();
            //Monitor number adjust with Envirment
            var screens = System.Windows.Forms.Screen.AllScreens;
            // Fall back to monitor 0 before indexing, so a smaller monitor count cannot make
            // screens[] go out of range.
            if (_configDlg.CNF_CurrentScreenNumber >= screens.Length) _configDlg.CNF_CurrentScreenNumber = 0;
            System.Windows.Forms.Screen screen = screens[_configDlg.CNF_CurrentScreenNumber];
            // Hi-Class window size and position                    20200120
            Left = screen.Bounds.X;
            // The window is moved onto the chosen monitor before the pen mapping is computed, so
            // the mapping matches where the window is.
            Top = screen.Bounds.Y;
            adjust_PenMouseParameters();
            Debug.WriteLine(" >>>> Monitor[" + _configDlg.CNF_CurrentScreenNumber + "] Changed...<<<<");

            // The window state is set after positioning, so maximising happens on the chosen
            // monitor.
            _noteSize = (enNoteSize)_configDlg.CNF_ScreenSize;
            if (_noteSize == enNoteSize.Full) WindowState = WindowState.Maximized;
            else WindowState = WindowState.Normal;
            adjust_BoardScreen();

            _PrintStickerPatternEnabled = (_configDlg.CNF_PrintInktool == 1);
            NoteDoc.IsEnabledHardSticker = (_configDlg.CNF_CheckInktool == 1);
            // Smart paper type 0 means horizontal paper only. The pen object gets the flag only if
            // it exists yet.
            if (_configDlg.CNF_SmartPaperType == 0) IsHorizontalPaperOnly = true;
            else IsHorizontalPaperOnly = false;
            if (dPen != null) dPen.Set_SmartPaperType(IsHorizontalPaperOnly);
            Set_NoteCanvasBackgroundColor();
            _scrollStyle = (enScrollStyle)_configDlg.CNF_ScrollStyle;
            adj_ScrollStyleButton();
            _scrollDirection = (enScrollDirection)_configDlg.CNF_ScrollDirection;
            change_ScrollDirection();
            // Printing opacity levels are 0 → 0.4, 1 → 0.5, 2 → 0.75, and any other value → 1.0.
            if (_configDlg.CNF_PrintingOpacity == 0) _printingOpacity = 0.4;
            else if (_configDlg.CNF_PrintingOpacity == 1) _printingOpacity = 0.5;
            else if (_configDlg.CNF_PrintingOpacity == 2) _printingOpacity = 0.75;
            else _printingOpacity = 1.0;
            _PrintA4PatternEnabled = true;
            // Setting 0 enables the ink check and any other value disables it.
            if (_configDlg.CNF_InkChecker == 0) PenDoc[curLayerNumber].IsInkCheckEnabled = true;
            else PenDoc[curLayerNumber].IsInkCheckEnabled = false;
            PenDoc[curLayerNumber].PageRenderQuility = _configDlg.CNF_RenderingQuality;
            _configDlg.Get_CustomColor(PenDoc[curLayerNumber].CustomColor);
            spToolMenu.Visibility = Visibility.Collapsed;
            // This default applies to every product except Pen2me. The start-up menu choice below
            // may override it.
            if (Configurations.ProductName != enProductName.Pen2me)
            {
                spEditMenu.Visibility = Visibility.Visible;
                ToolPad.Visibility = Visibility.Collapsed;
            }
            // Start-up menu values: 0 and 4 show everything on DorvidexBoard_NW, with 4 also
            // docking the toolpad at the bottom. 1 hides the tool menu. 2 hides both menus. 3
            // hides all. 5 only requests the hotkey at start-up. Other values keep the defaults
            // above.
            switch (_configDlg.CNF_StartUpMenu)
            {
                case 0:
                    if (Configurations.ProductName == enProductName.DorvidexBoard_NW)
                    {
                        spToolMenu.Visibility = Visibility.Visible;
                        spEditMenu.Visibility = Visibility.Visible;
                        ToolPad.Visibility = Visibility.Visible;
                    }
                    break;
                case 1:
                    if (Configurations.ProductName == enProductName.DorvidexBoard_NW)
                    {
                        spToolMenu.Visibility = Visibility.Collapsed;
                        spEditMenu.Visibility = Visibility.Visible;
                        ToolPad.Visibility = Visibility.Visible;
                    }
                    break;
                case 2:
                    spToolMenu.Visibility = Visibility.Collapsed;
                    spEditMenu.Visibility = Visibility.Collapsed;
                    if (Configurations.ProductName == enProductName.DorvidexBoard_NW)
                        ToolPad.Visibility = Visibility.Visible;
                    break;
                case 3:
                    spToolMenu.Visibility = Visibility.Collapsed;
                    spEditMenu.Visibility = Visibility.Collapsed;
                    ToolPad.Visibility = Visibility.Collapsed;
                    break;
                case 4:
                    if (Configurations.ProductName == enProductName.DorvidexBoard_NW)
                    {
                        spToolMenu.Visibility = Visibility.Visible;
                        spEditMenu.Visibility = Visibility.Visible;
                        ToolPad.Visibility = Visibility.Visible;
                    }
                    Set_ToolpadPosition(VerticalAlignment.Bottom);
                    break;
                case 5:
                    _isHotkeyRequestedOnStartup = true;
                    break;
            }
            _defaultContentsFolder = _configDlg.CNF_iContentsDirectory;
            _defaultiBookFolder = _configDlg.CNF_iBOOKDirectory;
            _autoplaytype = (en_AutoPlayType)_configDlg.CNF_AutoPlayType;
            _autoplay_Interval = _configDlg.CNF_AutoPlayInterval;
            adjust_DigitalPenPaper();
            set_IsDisplayPenCursorforSmartPen();
        }
        /* adjust screen size for HiClass, 20200324 */
        void adjust_BoardScreen(bool isCenterOfToolpad = true)
        {
            // Layout errors while resizing are swallowed, and any remaining steps are skipped.
            try
            {
                locateAndCorrectSize_noteViewbox(isCenterOfToolpad);
                // Only sends the new size when the P2P monitor is loaded.
                if(_IsP2PMonitorLoaded) send_P2PMonScreenSize();
            }
            catch
            {
                return;
            }
        }
        void Set_NoteCanvasBackgroundColor()
        {
            // Page colour types 1 to 4 pick fixed colours. Any other value, including 0, uses the
            // default blue. The custom colour type uses a fixed near-black here.
            switch (_configDlg.CNF_PageColorUsageType)
            {
                case 1://Dark Slate Gray
                    noteCanvas.Background = new SolidColorBrush(Color.FromRgb(0x2F, 0x4F, 0x4F));
                    break;
                case 2://Midnight Blue
                    noteCanvas.Background = new SolidColorBrush(Color.FromRgb(0x19, 0x19, 0x60));
                    break;
                case 3://Dark Blue
                    noteCanvas.Background = new SolidColorBrush(Color.FromRgb(0x10, 0x3F, 0x4F));
                    break;
                case 4://Custom Color
                    noteCanvas.Background = new SolidColorBrush(Color.FromRgb(0x10, 0x10, 0x10));
                    break;
                default: //Default Color
                    noteCanvas.Background = new SolidColorBrush(Color.FromRgb(0x00, 0x55, 0xA8));
                    break;
            }
            // Forces layout so the new background is applied immediately.
            noteCanvas.UpdateLayout();
        }
        /*************** insert MP3 file into embeded file ****************/
        private Process mp3RecordingProcess { get; set; }
        private long mp3StartTime { get; set; }
        private long mp3EndTime { get; set; }
#if MP3TIMER_DUPLICATE // declared in MainWindow.cs, the copy that is built
        private DispatcherTimer mp3Timer;
#endif

        #region "--> Recording Process"
        void Initialize_MP3AudioRecorder()
        {
            try
            {
                // The helper tool runs in this folder and writes music.mp3 there, so the folder
                // must exist.
                if (!Directory.Exists(_applicationStartupPath)) Directory.CreateDirectory(_applicationStartupPath);
                Debug.WriteLine("MP3 Audio Recorder Initialized... ");
                mp3Timer = new DispatcherTimer();
                // Ticks once a second to drive the elapsed time display.
                mp3Timer.Interval = new TimeSpan(0, 0, 1);
                mp3Timer.Tick += Mp3Timer_Tick;
                mp3confControl = new MP3ConfigControl();
                mp3confControl.MP3RecordEvent += Mp3confdialog_MP3RecordEvent;
                // Runs the helper once per device, so initialisation blocks until every call
                // returns.
                mp3PopulateDevices();
                mp3confControl.restorePrevious_mp3conf();
                // With no capture device, recording is locked. AudioRecording_Start then returns
                // at once because _isMP3AudiodeviceEnabled is false.
                if (mp3confControl.MP3DevicesCount > 0)
                {
                    mm3Volume = mp3confControl.mp3Volume;
                    mm3BitRate = mp3confControl.mp3BitRate;
                    mm3Device = mp3confControl.mp3Device;
                    mm3Line = mp3confControl.mp3Line;
                    mm3SpkVolume = mp3confControl.mp3Speaker;
                    Debug.WriteLine("MP3Audio....Volume[" + mm3Volume + "] BitRate[" + mm3BitRate + "] Device[" + mm3Device + "] Line[" + mm3Line+ "]");
                }
                else
                {
                    mp3confControl.Lock_AudioDevice();
                    _isMP3AudiodeviceEnabled = false;
                }
                // Centred on the window size at the time this runs. It is not re-centred when the
                // window resizes.
                double left = (this.Width - mp3confControl.Width) / 2;
                double top = (this.Height - mp3confControl.Height) / 2;
                Canvas.SetLeft(mp3confControl, left);
                Canvas.SetTop(mp3confControl, top);
                mp3confControl.Visibility = Visibility.Collapsed;
                cvMasterControl.Children.Add(mp3confControl);
            }
            catch { Debug.WriteLine("EX->mp3Exception"); }
        }

        private void Mp3confdialog_MP3RecordEvent(object sender, MP3RecordEventArgs e)
        {
            Debug.WriteLine("Mp3Config Event ==>" + e.MP3Command.ToString());
            switch (e.MP3Command)
            {
                case enMP3Command.DEVICE_CHANGED:
                    // Rebuilds the line list from the cached DeviceLines, without calling the
                    // helper again.
                    mp3PopulateLines(mp3confControl.mp3Device);
                    break;
                case enMP3Command.SET_MP3:
                    mm3Volume = mp3confControl.mp3Volume;
                    mm3BitRate = mp3confControl.mp3BitRate;
                    mm3Device = mp3confControl.mp3Device;
                    mm3Line = mp3confControl.mp3Line;
                    mm3SpkVolume = mp3confControl.mp3Speaker;
                    // Values are copied into the mm3 fields before saving. New recordings use them
                    // from then on.
                    mp3confControl.save_mp3conf();
                    mp3confControl.Visibility = Visibility.Collapsed;
                    break;
                case enMP3Command.CANCEL_MP3:
                    mp3confControl.Visibility = Visibility.Collapsed;
                    break;
            }
        }
        int mp3sec = 0, mp3min = 0, mp3hour = 0;
        private void Mp3Timer_Tick(object sender, EventArgs e)
        {
            // Keeps its own counter instead of using the clock. Seconds carry into minutes past
            // 59, and minutes carry into hours past 59, giving HH:MM:SS.
            mp3sec++;
            if (mp3sec > 59)
            {
                mp3min++;
                mp3sec = 0;
            }
            if(mp3min > 59)
            {
                mp3hour++;
                mp3min = 0;
            }
            var str = mp3hour.ToString("D2") + ":" + mp3min.ToString("D2") +":"+ mp3sec.ToString("D2");
            InkRecTextBlock.Text = str;
            // Toggles opacity between 1.0 and 0.2 so the record icon blinks each second.
            if (inkRecImage.Opacity == 1.0) inkRecImage.Opacity = 0.2;
            else inkRecImage.Opacity = 1.0;
        }
        /// <summary>
        /// Start and stop are linked through RecordingCompletedSignal. AudioRecording_Stop sends
        /// "quit!", the helper exits, its Exited handler releases the signal, and the code after
        /// the await then moves the file. Without the release the method never resumes.
        /// </summary>
        public async void AudioRecording_Start(bool _isFromInkMedia = true)
        {
            // Ignores a second start while recording or while the previous helper is still
            // finishing, and any start when no device was found.
            if (_audioRecordingStarted || !_isMP3AudiodeviceEnabled || mp3RecordingProcess != null) return;
            // File.Move fails if the target exists, so any old file at audiopath is removed first.
            // File.Delete does not throw when the file is absent.
            File.Delete(audiopath);
            _audioRecordingStarted = true;
            inkMedia.IsAudioRecorded = false;
            mp3sec = mp3min = mp3hour = 0;
            // Times are kept as milliseconds since DateTime's epoch.
            mp3StartTime = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
            mp3StartRecording();
            mp3Timer.Start();
            await RecordingCompletedSignal.WaitAsync();
            // From ink media, the result is moved to audiopath. Otherwise it gets an auto name in
            // the MP3 folder.
            try
            {
                if (_isFromInkMedia) mp3StopRecording(audiopath);
                else mp3StopRecording();
            }
            finally
            {
                mp3RecordingProcess = null;
            }
            Debug.WriteLine("inkmedia.FileName[" + inkMedia.FileName + "]  AudioPath[" + audiopath + "]");
        }
        public void AudioRecording_Stop()
        {
            try
            {
                if (_audioRecordingStarted)
                {
                    // Only asks the helper to quit. The file is moved later by
                    // AudioRecording_Start once the process exits.
                    mp3OnStopRecording();
                    _audioRecordingStarted = false;
                    inkMedia.IsAudioRecorded = true;
                    Debug.WriteLine("------------------------------------------------> AUDIO RECORD STOPPED Successfully !!! ......");
                }
                else if (_dubbing)
                {
                    inkMedia.IsAudioRecorded = true;
                    _dubbing = false;
                    _audio_Stop();
                }
                mp3EndTime = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
            }
            catch (Exception e)
            {
                MessageBox.Show(LocalStrs.Str("strException") + "AudioRecording_Stop() failed -> " + e.Message);
            }
            // The timer and display are always reset, even if stopping threw.
            mp3Timer.Stop();
            inkRecImage.Opacity = 1.0;
            InkRecTextBlock.Text = "00:00:00";
        }

        /// <summary>
        /// Starts the MP3 stream tool with the given arguments.
        /// </summary>
        /// <param name="arguments">The command line arguments.</param>
        /// <param name="onExecutionCompleted">Called when the process exits.</param>
        /// <returns>The started process.</returns>
        static Process mp3InitiateMp3StreamProcess(string arguments, EventHandler onExecutionCompleted)
        {
            Debug.WriteLine("_application Path => " + _applicationStartupPath);
            // Output, error and input are redirected. Input is how "quit!" reaches the tool, and
            // output carries device and line listings. EnableRaisingEvents is needed for Exited to
            // fire.
            var process = new Process
            {
                StartInfo =
                {
                    CreateNoWindow = true,
                    WorkingDirectory = _applicationStartupPath,
                    FileName = "mp3_stream.exe",
                    Arguments = arguments,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    RedirectStandardInput = true
                },
                EnableRaisingEvents = true
            };

            // A null handler is allowed for one-shot queries.
            if(onExecutionCompleted!=null) process.Exited += onExecutionCompleted;
            process.Start();
            return process;
        }

        /// <summary>
        /// Runs the helper to completion, then returns its output lines. They are read lazily when
        /// enumerated.
        /// </summary>
        static IEnumerable<string> mp3Execute(string command)
        {
            var process = mp3InitiateMp3StreamProcess(command, null);
            process.WaitForExit();
            return mp3ReadResponseLines(process);
        }

        /// <summary>
        /// Reads through the response.
        /// </summary>
        /// <param name="process">The process.</param>
        /// <returns>The lines.</returns>
        static IEnumerable<string> mp3ReadResponseLines(Process process)
        {
            string line;

            // ReadLine returns null at end of stream, which ends the sequence.
            while ((line = process.StandardOutput.ReadLine()) != null)
            {
                yield return line;
            }
        }

        void mp3PopulateDevices()
        {
            // Both caches are cleared before re-listing, so repeated calls do not pile up entries.
            if (DeviceLines.Count > 0) DeviceLines.Clear();
            mp3confControl.Lines_Clear();
            var devices = mp3Execute("-devices");
            foreach (var device in devices)
            {
                DeviceLines.Add(device, new List<string>());
                // Embedded quotes are escaped so a device name stays one argument.
                var lines = mp3Execute("-device=\"" + device.Replace("\"", "\\\"") + "\"");
                foreach (var line in lines)
                {
                    DeviceLines[device].Add(line);
                }
                mp3confControl.Devices_Add(device);
            }
        }
        void mp3PopulateLines(string device)
        {
            mp3confControl.Lines_Clear();
            // Expects device to be a key already filled by mp3PopulateDevices.
            foreach (var line in DeviceLines[device])
            {
                mp3confControl.Lines_Add(line);
            }
        }

        void mp3StartRecording()
        {
            // Null device or line becomes an empty string, and quotes are escaped. The sample rate
            // is fixed at 32000.
            string arguments = "-device=\"" + (mm3Device ?? "").Replace("\"", "\\\"") + "\" -line=\"" + (mm3Line ?? "").Replace("\"", "\\\"") + "\" -v=" + mm3Volume + " -br=" + mm3BitRate + " -sr=32000";
            mp3RecordingProcess = mp3InitiateMp3StreamProcess(arguments,(s,e)=>RecordingCompletedSignal.Release());
        }

        void mp3StopRecording()
        {
            Debug.Write(" < recording stopped...> ");
            // Called after the Exited event, so this wait returns almost at once and the tool has
            // finished writing music.mp3.
            mp3RecordingProcess.WaitForExit();
            mp3RecordingProcess.Close();
            mp3OnSaveRecording();
        }

        void mp3StopRecording(string filename)
        {
            Debug.Write(" < recording stopped...> ");
            mp3RecordingProcess.WaitForExit();
            mp3RecordingProcess.Close();
            mp3OnSaveRecording(filename);
        }

        void mp3OnStopRecording()
        {
            Debug.Write(" <quit!> ");
            // The tool stops recording when it reads this line on standard input. Its exit then
            // triggers the Exited handler.
            mp3RecordingProcess.StandardInput.WriteLine("quit!");
        }

        bool mp3OnSaveRecording(string newFile)
        {
            // The helper always writes to music.mp3 in its working directory. The method returns
            // false if nothing was produced.
            string filePath = _applicationStartupPath + "\\music.mp3";
            if (File.Exists(filePath))
            {
                File.Move(filePath, newFile);
                Debug.WriteLine(" ----> "+ newFile);
                return true;
            }
            else return false;
        }
        string mp3OnSaveRecording()
        {
            string filePath = _applicationStartupPath + "\\music.mp3";
            // The target name is set even when no file exists. The method returns null in that
            // case.
            _appMP3File = _appMP3folder + "\\" + GenerateMP3AutoFileName();
            if (File.Exists(filePath))
            {
                File.Move(filePath, _appMP3File);
                Debug.WriteLine(" ----> "+_appMP3File);
                return _appMP3File;
            }
            else return null;
        }


        #endregion

        private static string GenerateMP3AutoFileName()
        {
            //hhmmss in 24hrs format
            string date = "MP3_" + DateTime.Now.ToString("_yyMMdd_HHmmss") + ".mp3";
            return date;
        }
        private void _audio_Play(string filename)
        {
            // Only one playback at a time. Any current one is stopped first.
            if (_isPlayingAudio) _audio_Stop();
            _playAudio = new MediaElement();
            _playAudio.Source = new System.Uri(filename, UriKind.Absolute);
            // Manual behaviour means play and stop come only from code, not from loading or
            // unloading.
            _playAudio.LoadedBehavior = MediaState.Manual;
            _playAudio.UnloadedBehavior = MediaState.Manual;
            _playAudio.MediaEnded += _playAudio_MediaEnded; ;
            _playAudio.MediaOpened += _playAudio_MediaOpened;
            // The speaker setting is 0 to 100, and MediaElement.Volume is 0.0 to 1.0. For example,
            // 80 becomes 0.8.
            _playAudio.Volume = Convert.ToDouble(mm3SpkVolume)/100;
            // The element must be in the visual tree to play.
            cvTool.Children.Add(_playAudio);
            _isPlayingAudio = true;
            _playAudioFile = filename;
            _playAudio.Play();
        }
        void _playAudio_MediaOpened(object sender, RoutedEventArgs e)
        {
            // Embedded ink playback is started only when not recording, so playback does not
            // interfere with a recording in progress.
            if (inkMedia != null && _recordingState != en_RecordingState.recording)
            {
                _inkNotePlayer = new Thread(_thread_InkNoteEmbededFiles);
                _inkNotePlayer.Start();
            }
            _playingState = en_PlayingState.Play;
            // The playback start time is taken once the media has opened, not when Play is called.
            _PlayingStartTime = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
            _audioTimer_start();
        }
    }
}
