/*
 * Handles the main window's menu commands: it inserts clip art, animated GIFs, text boxes, memos
 * and tool-pad stickers onto the current ink page, and it drives the ink colour and thickness
 * dialogs. It also assigns localized headers and tooltips, runs the screen-cam blink timer, sets
 * touch-style menu margins, and routes book-library selections to the PDF or image loaders. Most
 * actions go through PenDoc[curLayerNumber], so they always act on whichever layer is current when
 * the command runs. Files chosen in the insert and attach commands are copied first, and only then
 * does the annotation get built from the copied name. The touch margin is worked out by
 * initialize_TouchMenu and read later by set_MarginOFContextMenu, so the style must be set before
 * menus are re-margined.
 */
using EasyUIControl;
using HiClass3DSDK;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace HiClass
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Asks for a vector clip-art file, copies it under a generated name and places it on the
        /// current layer's current ink page.
        /// </summary>
        private void fnInsertClipArt()
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();

            dlg.Filter = "ClipArt Files (*.svg, *.svgz, *.emf, *.wmf)|*.svg;*.svgz;*.emf;*.wmf;";
            dlg.RestoreDirectory = true;

            // A cancelled dialog returns false, so nothing is copied or created.
            if ((bool)dlg.ShowDialog())
            {
                // Only the text after the last dot is kept as the extension. For example,
                // "logo.v2.svgz" splits into ["logo","v2","svgz"] and yields ".svgz". A name with
                // no dot splits into one part, and that whole name becomes the "extension".
                string[] partsName = dlg.SafeFileName.Split('.');
                string attachedFileName = get_AutoFileNameWithoutExtension() + "." + partsName[partsName.Length - 1];

                System.Diagnostics.Debug.Write("[ClipArt Type->" + attachedFileName + "]");

                // The destination is the bare generated name, so it is resolved against the
                // process's current directory. File.Copy without the overwrite flag throws if that
                // file already exists, and no handler here catches it.
                File.Copy(dlg.FileName, attachedFileName);

                // The SVG annotation receives the same generated name as the copy, which ties the
                // annotation to the copied file rather than to the user's original.
                this.PenDoc[this.curLayerNumber].Annot_CreateObject_SVG(this.PenDoc[this.curLayerNumber].CurInkPage, attachedFileName, 0, false, 320.0, 240.0);
            }
        }

        /// <summary>
        /// Copies a chosen GIF into the document's temporary folder and creates an animated-GIF
        /// annotation on the current ink page. Any failure is only written to debug output, so the
        /// user sees nothing and no annotation is made.
        /// </summary>
        private void fnInsertAniGIF()
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();

            dlg.Filter = "Animated GIFs (*.gif)|*.gif;";
            dlg.RestoreDirectory = true;

            if ((bool)dlg.ShowDialog())
            {
                try
                {
                    // The generated header is prefixed to the original file name, so the copy
                    // keeps its readable name while gaining a generated prefix.
                    string attachedFileName = get_AutoFileNameHeader() + dlg.SafeFileName;

                    // The folder and file name are joined by plain concatenation, so
                    // DocumentTemporaryFolder must already end with a path separator for the copy
                    // to land inside it. Overwrite is true, so inserting the same generated name
                    // again replaces the earlier copy.
                    File.Copy(dlg.FileName, this.NoteDoc.DocumentTemporaryFolder + attachedFileName, true);

                    // Only the bare file name is passed, without the temporary-folder prefix used
                    // for the copy.
                    this.PenDoc[this.curLayerNumber].Annot_CreateObject_AniGIF(this.PenDoc[this.curLayerNumber].CurInkPage, attachedFileName, 0, false, false, false);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Debug.WriteLine("[AniGIF]->" + e.Message);
                }
            }
        }

        /// <summary>
        /// Replaces the file behind the selected animated-GIF annotation with a chosen mp3, jpg or
        /// png. It does nothing unless a selection flag is set, an adorner exists and that adorner
        /// is an EasyAnnoScreenAniGIF.
        /// </summary>
        private void fnAttachMP3ToCurAnnootation()
        {
            if ((this.PenDoc[curLayerNumber]._flagSelectedAdorner == true) &&
                (this.PenDoc[curLayerNumber]._SelectedAdorner    != null))
            {                
                if (this.PenDoc[curLayerNumber]._SelectedAdorner is EasyDocuments.EasyAnnoScreenAniGIF)
                {
                    Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();

                    dlg.Filter = "Attach Files (*.mp3,*.jpg,*.png)|*.mp3;*.jpg;*.png";
                    dlg.RestoreDirectory = true;

                    if ((bool)dlg.ShowDialog())
                    {
                        try
                        {
                            string attachedFileName = get_AutoFileNameHeader() + dlg.SafeFileName;

                            // Here the copy has no overwrite flag, so reusing an existing
                            // generated name throws. The catch below then logs the error, and the
                            // annotation is left unchanged.
                            File.Copy(dlg.FileName, this.NoteDoc.DocumentTemporaryFolder + attachedFileName);

                            EasyDocuments.EasyAnnoScreenAniGIF anont = (this.PenDoc[curLayerNumber]._SelectedAdorner as EasyDocuments.EasyAnnoScreenAniGIF);

                            // FileName is set before gifAction_Load, so the annotation records the
                            // new attachment name even if loading it fails afterwards.
                            anont.FileName = attachedFileName;
                            anont.gifAction_Load(attachedFileName);
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Debug.WriteLine("[AniGIF Mp3]->" + e.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the tool-pad picker modally and, on a positive result, creates a tool-pad
        /// annotation on the current ink page from the chosen pad, sticker number and image.
        /// </summary>
        private void fnInkToolLinker()
        {
            // The dialog is kept in a field only while this method runs; it is cleared to null at
            // the end whatever the result.
            _toolPadDialog = new EasyUIControl.ToolpadDialog(false);

            _toolPadDialog.Left = ezLeft(_toolPadDialog);
            _toolPadDialog.Top  = ezTop(_toolPadDialog);

            _toolPadDialog.Topmost = true;
            _toolPadDialog.ShowDialog();

            if (_toolPadDialog.Result)
            {
                // The current ink page is read after the dialog closes, so it reflects the page
                // active when the user confirmed.
                EasyDocuments.InkPage curInkPage = this.PenDoc[curLayerNumber].CurInkPage;

                // ToolBar의 아이템 번호 : B0, B1, B2, B3, B4, B5, B6, B7 등의 숫자
                string subString = _toolPadDialog.PadName;
                // PadName is expected to look like "B3": splitting on 'B' gives ["", "3"], and
                // index 1 is "3", which becomes 3. A name with no 'B' throws
                // IndexOutOfRangeException, and a non-numeric tail makes Convert throw
                // FormatException. Neither is caught here.
                string secondString = subString.Split('B')[1];
                int toolBarItem = Convert.ToInt32(secondString);

                System.Diagnostics.Debug.WriteLine("ToolPad Selected OK : " + toolBarItem);

                this.PenDoc[this.curLayerNumber].Annot_CreateObject_Toolpad(toolBarItem, _toolPadDialog.StickerNumber, _toolPadDialog.ToolpadImageSource, curInkPage);
            }

            this._toolPadDialog = null;
        }

        /// <summary>
        /// Creates a free-text annotation on the current layer's current page with fixed size
        /// arguments and no file involved.
        /// </summary>
        private void fnInsertFreeText()
        {
            this.PenDoc[this.curLayerNumber].Annot_CreateObject_FreeText(this.PenDoc[this.curLayerNumber].CurInkPage, 0, 180.0, 30.0);
        }

        private void fnInsertRTB()
        {
            // The rich text box starts with the localized placeholder text looked up under
            // strStartTextRTB.
            this.PenDoc[this.curLayerNumber].Annot_CreateObject_RichTextBox(this.PenDoc[this.curLayerNumber].CurInkPage, Localization.LocalStrs.Str("strStartTextRTB"), 200.0, 65.0);
        }

        private void fnInsertStickerPopup()
        {
            // Creates a text memo on the current page; the page comes from the current layer, the
            // same as the PenDoc entry used.
            this.PenDoc[curLayerNumber].Annot_CreateObject_TextMemo(this.PenDoc[this.curLayerNumber].CurInkPage, 0);
        }

        //======================================================================================
        //  클래스 토크 & 그룹 스터디
        //======================================================================================
        #region 1. Menuitem : ClassTalk / GroupStudy / SmartCam ... Start

        private void setLanguage_ClassTalkMenuHeader()
        {
        }

        /// <summary>
        /// Localizes both group-study menu sets; the cm and fcm items share the same pen-colour and
        /// return strings. The tooltip gets the raw string, because tooltips need no menu-header
        /// wrapper.
        /// </summary>
        private void setLanguage_GroupStudyMenuHeader()
        {
            this.cmStartMultiStudy.Header  = this.menuitem_Header(Localization.LocalStrs.Str("strStartGroupStudy"));
            this.cmLayerPenColor.Header    = this.menuitem_Header(Localization.LocalStrs.Str("strPagePenColor"));
            this.cmLayerPenPanel.Header    = this.menuitem_Header(Localization.LocalStrs.Str("strReturnGroupStudy"));
            this.cmLayerClose.Header       = this.menuitem_Header(Localization.LocalStrs.Str("strStopGroupStudy"));

            this.fcmLayerSaveAs.Header     = this.menuitem_Header(Localization.LocalStrs.Str("strSavePDF"));
            this.fcmLayerPenColor.Header   = this.menuitem_Header(Localization.LocalStrs.Str("strPagePenColor"));
            this.fcmLayerPenPanel.Header   = this.menuitem_Header(Localization.LocalStrs.Str("strReturnGroupStudy"));
            this.btnReturnToGroupStudy.ToolTip   = Localization.LocalStrs.Str("strReturnGroupStudy");
        }
        #endregion End



        //======================================================================================
        //  Core - Ink Media Tools
        //======================================================================================
        #region 2. Menu Language : Media Player ... Start

        private void setLanguage_InkMedia_Tooltip()
        {
            // Tooltips take the localized strings directly, unlike menu items, which are wrapped
            // by menuitem_Header.
            this.btnInkRec.ToolTip      = Localization.LocalStrs.Str("strInkRec");
            this.btnInkPlay.ToolTip     = Localization.LocalStrs.Str("strInkPlay");
            this.btnInkPause.ToolTip    = Localization.LocalStrs.Str("strInkPause");
            this.btnInkStop.ToolTip     = Localization.LocalStrs.Str("strInkStop");
            this.btnInkConfig.ToolTip   = Localization.LocalStrs.Str("strInkConfig");
            this.InkRecTextBlock.ToolTip = Localization.LocalStrs.Str("strRecTextBlock");
            this.btnInkDubbing.ToolTip  = Localization.LocalStrs.Str("strInkDubbing");
            this.btnInkClose.ToolTip    = Localization.LocalStrs.Str("strInkClose");
        }

        //======================================================================================
        //  Ink Palette Dialog 언어
        //======================================================================================
        private void setLanguage_InkPaletteMenu_Header()
        {
        }

        /// <summary>
        /// Resets the first ten custom palette entries to white in the array returned by
        /// CustomColor. That array must hold at least ten elements, or the loop throws
        /// IndexOutOfRangeException.
        /// </summary>
        private void initialize_CustomColorTable()
        {
            System.Windows.Media.Color[] customColor = this.PenDoc[this.curLayerNumber].CustomColor;

            for (int i = 0; i < 10; i++)
            {
                customColor[i] = Colors.White;
            }
        }

        /// <summary>
        /// Opens the ink palette seeded with the current pen's tip width, colour and custom
        /// colours. On OK it applies the chosen size to both tip dimensions and the chosen colour,
        /// and it passes the custom-colour array back to the dialog. Unlike inktool_shColorDialog,
        /// nothing is saved to the configuration file.
        /// </summary>
        private void inktool_InkPaletteDialog()
        {
            EasyUIControl.InkColorDialog dlg = new EasyUIControl.InkColorDialog();

            // A PenBrush pen opens the dialog in pen mode; every other pen type, including
            // markers, opens it in marker mode.
            if (this.PenDoc[this.curLayerNumber].CurPenMode == EasyDocuments.enCurrentPenType.PenBrush)
                 dlg.StylusMode = EasyUIControl.StylusTipMode.PenToolMode;
            else dlg.StylusMode = EasyUIControl.StylusTipMode.MarkerToolMode;

            Color[] customColor = this.PenDoc[this.curLayerNumber].CustomColor;
            dlg.Set_CustomColor(customColor);

            dlg.StylusTipSize  = this.PenDoc[this.curLayerNumber].CurDrawingAttr.Width;
            dlg.StylusTipColor = this.PenDoc[this.curLayerNumber].CurDrawingAttr.Color;

            dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // The target is the right edge of the master grid, centred vertically. For example, a
            // 1280×800 grid and a 400×300 dialog give dleft = 880 and dtop = 250. That point is
            // converted to screen coordinates, and then Left is moved 78 pixels further left.
            double dleft = gdMasterGrid.Width  - dlg.Width;
            double dtop  = (gdMasterGrid.Height - dlg.Height) / 2.0;

            Point point = gdMasterGrid.PointToScreen(new Point(dleft, dtop));

            dlg.Left = point.X - 78;
            dlg.Top  = point.Y;

            dlg.ShowDialog();

            if (dlg.Result == EasyUIControl.DialogResult.OK) 
            {
                // The same value is given for both tip dimensions, so the pen tip stays round or
                // square rather than stretched.
                this.PenDoc[this.curLayerNumber].Set_InkTipSizes(dlg.StylusTipSize, dlg.StylusTipSize);
                this.PenDoc[this.curLayerNumber].Set_InkTipColor(dlg.StylusTipColor);
                dlg.Get_CustomColor(customColor);
            }

            // Writes the pen mode and dialog result to debug output on every close, including
            // Cancel.
            System.Diagnostics.Debug.WriteLine("CurrentPenIs[" + this.PenDoc[this.curLayerNumber].CurPenMode.ToString() + "] DialogResult[" + dlg.Result.ToString() + "]");
        }

        /// <summary>
        /// Picks a single ink colour and, on OK, applies it, collects the dialog's custom colours
        /// into the layer's array, copies them into the configuration dialog and saves the
        /// configuration file, so palette changes persist.
        /// </summary>
        private void inktool_shColorDialog()
        {
            EasyUIControl.shColorDialog dlg = new EasyUIControl.shColorDialog();

            Color[] customColor = this.PenDoc[this.curLayerNumber].CustomColor;
            dlg.Set_CustomColor(customColor);
            dlg.Left = ezLeft(dlg);
            dlg.Top  = ezTop(dlg);

            dlg.CurrentColor = this.PenDoc[this.curLayerNumber].CurDrawingAttr.Color;

            dlg.ShowDialog();

            if (dlg.Result == EasyUIControl.DialogResult.OK)
            {
                this.PenDoc[this.curLayerNumber].Set_InkTipColor(dlg.CurrentColor);
                dlg.Get_CustomColor(customColor);

                // Clearing the local reference does not affect the customColor array, which is
                // still used on the next lines.
                dlg = null;

                _configDlg.Set_CustomColor(customColor);
                _configDlg._save_configurationfile();        // 잉크 컬러 변경
            }
        }

        /// <summary>
        /// Edits only the stroke width; the colour is passed in just for the preview. StrokeResult
        /// true applies the chosen width to both tip dimensions.
        /// </summary>
        private void inktool_ThicknessDialog()
        {
            EasyUIControl.ThicknessDialog dlg = new EasyUIControl.ThicknessDialog();

            dlg.StrokeColor = this.PenDoc[this.curLayerNumber].CurDrawingAttr.Color;
            dlg.StrokeSize  = this.PenDoc[this.curLayerNumber].CurDrawingAttr.Width;

            dlg.Left = ezLeft(dlg);
            dlg.Top  = ezTop(dlg);

            dlg.ShowDialog();

            if (dlg.StrokeResult)
            {
                this.PenDoc[this.curLayerNumber].Set_InkTipSizes(dlg.StrokeSize, dlg.StrokeSize);
            }

            System.Diagnostics.Debug.WriteLine("CurrentPenIs[" + this.PenDoc[this.curLayerNumber].CurPenMode.ToString() + "] DialogResult[" + dlg.StrokeResult.ToString() + "]");
        }
        #endregion End


        //======================================================================================
        //  Core - PenTablet Menu Languages
        //======================================================================================
        #region  Menuitem : PenTablet ... Start
        private void setLanguage_PresentationMenuHeader()
        {
            // Localizes the presentation pen-tablet menu: four pens, four markers, tools, page
            // template, grabber and visibility toggles, then the navigation tooltips.
            this.PTPen1Btn.      Header = this.menuitem_Header(Localization.LocalStrs.Str("strPenBlack"));
            this.PTPen2Btn.      Header = this.menuitem_Header(Localization.LocalStrs.Str("strPenYellow"));
            this.PTPen3Btn.      Header = this.menuitem_Header(Localization.LocalStrs.Str("strPenBlue"));
            this.PTPen4Btn.      Header = this.menuitem_Header(Localization.LocalStrs.Str("strPenRed"));

            this.PTMarker1Btn.   Header = this.menuitem_Header(Localization.LocalStrs.Str("strMarkerYellow"));
            this.PTMarker2Btn.   Header = this.menuitem_Header(Localization.LocalStrs.Str("strMarkerSky"));
            this.PTMarker3Btn.   Header = this.menuitem_Header(Localization.LocalStrs.Str("strMarkerGreen"));
            this.PTMarker4Btn.   Header = this.menuitem_Header(Localization.LocalStrs.Str("strMarkerPink"));

            this.PTSelectorBtn.  Header = this.menuitem_Header(Localization.LocalStrs.Str("strSelector"));
            this.PTHandBtn.      Header = this.menuitem_Header(Localization.LocalStrs.Str("strHand"));
            this.PTEraserBtn.    Header = this.menuitem_Header(Localization.LocalStrs.Str("strEraserStroke"));
            this.PTClearBtn.     Header = this.menuitem_Header(Localization.LocalStrs.Str("strClearStrokes"));

            this.cmPTPageTemplate.Header  = this.menuitem_Header(Localization.LocalStrs.Str("strPageTemplate"));
            this.cmGrabberBtn.    Header  = this.menuitem_Header(Localization.LocalStrs.Str("strGrabber"));
            this.cmClassTalkVisibility.Header = this.menuitem_Header(Localization.LocalStrs.Str("strClass2Class"));

            this.cmToolPadVisibility.Header   = this.menuitem_Header(Localization.LocalStrs.Str("strToolPadVisibility"));
            this.PTExitBtn.Header  = this.menuitem_Header(Localization.LocalStrs.Str("strExitPT"));

            this.PTPenmenuBtn.    ToolTip = Localization.LocalStrs.Str("strPenMenu");
            this.PTmasterBtn.     ToolTip = Localization.LocalStrs.Str("strPTmaster");
            this.PTPrevPageBtn.   ToolTip = Localization.LocalStrs.Str("strPrevpage");
            this.PTPageTextBlock. ToolTip = Localization.LocalStrs.Str("strGotoPage");
            this.PTNextPageBtn.   ToolTip = Localization.LocalStrs.Str("strNextpage");
        }

        #endregion End


        #region Screen Cam Menu Item ... Start
        /// <summary>
        /// Besides localizing the screen-cam menu, this creates a one-second DispatcherTimer wired
        /// to _ScreenCamTimer_Tick without starting it. Each call builds a new timer, and the field
        /// keeps only the newest one.
        /// </summary>
        private void setLanguage_ScreenCamMenu_Header()
        {
            this.mn_camRecTime.    Header = this.menuitem_Header(Localization.LocalStrs.Str("strmnCamLoad"));
            this.mn_camRecord.     Header = this.menuitem_Header(Localization.LocalStrs.Str("strmnRecord"));
            this.mn_camStop.       Header = this.menuitem_Header(Localization.LocalStrs.Str("strmnStop"));
            this.mn_camConfig.     Header = this.menuitem_Header(Localization.LocalStrs.Str("strmnConfig"));
            this.mn_webcamSwitch.  Header = this.menuitem_Header(Localization.LocalStrs.Str("strmnWebcamOn"));
            this.mn_webcamShot.    Header = this.menuitem_Header(Localization.LocalStrs.Str("strmnWebcamSnapshot"));

            this._ScreenCamTimer = new System.Windows.Threading.DispatcherTimer();
            this._ScreenCamTimer.Tick     += new EventHandler(this._ScreenCamTimer_Tick);
            this._ScreenCamTimer.Interval = new TimeSpan(0, 0, 1);
        }

        /// <summary>
        /// Runs once a second on the UI thread; it advances the recording clock only while
        /// recording and blinks the timer text on every tick.
        /// </summary>
        private void _ScreenCamTimer_Tick(object sender, EventArgs e)
        {
            // 펜캠 녹화중 타이머에 녹화 시간을 표시한다.
            if (this._isRecordingOnAir == enPencamOnAir.Recording)
            {
                _ScreenCamSec++;

                // Seconds wrap to zero when they reach TPEN_START, and minutes then advance.
                // Minutes wrap to zero once they go past TPEN_START.
                if (_ScreenCamSec >= TPEN_START)
                {
                    _ScreenCamSec = 0; _ScreenCamMin++;

                    if (_ScreenCamMin > TPEN_START) _ScreenCamMin = 0;
                }

                // D2 pads to two digits, so 3 minutes and 7 seconds show as "03:07".
                this.txtScreenCamTimer.Text = _ScreenCamMin.ToString("D2") + ":" + _ScreenCamSec.ToString("D2");
            }

            // Visibility flips on every tick, recording or not, so the text is shown for one
            // second and hidden for the next. Hidden keeps its layout space, so nearby elements do
            // not shift.
            if (this.txtScreenCamTimer.Visibility == Visibility.Visible)
                 this.txtScreenCamTimer.Visibility = System.Windows.Visibility.Hidden;
            else this.txtScreenCamTimer.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Dispatches on the menu item's Tag string. A missing Tag throws at ToString, and unlisted
        /// tags, like "6", do nothing.
        /// </summary>
        private void mnScreenCam_Click(object sender, RoutedEventArgs e)
        {
            MenuItem screenCamItem = (MenuItem)sender;
            string CallBtn = screenCamItem.Tag.ToString();

            switch (CallBtn)
            {
                case "0": PaperTablet_Launcher(840, 0); break;
                case "1": PaperTablet_Launcher(831, 0); break;
                case "2": PaperTablet_Launcher(833, 0); break;
                case "3": PaperTablet_Launcher(832, 0); break;
                // The configuration command is sent over the pen-cam pipe only when the pen cam is
                // already loaded; otherwise the click is ignored.
                case "4": if (_IsPenCamLoaded) send_PencamPipeCommand(enPipePenCamCmd.ConfigOn, 0, "btnConfig", 0); break;
                case "5": PaperTablet_Launcher(834, 0); break;             
                case "6": break;
            }
        }

        private void TEPAD_camRecord_Click(object sender, RoutedEventArgs e)
        {
            // Sends the same launcher code as screen-cam menu tag "1".
            PaperTablet_Launcher(831, 0);
        }

        private void TEPAD_camStop_Click(object sender, RoutedEventArgs e)
        {
            // Sends the same launcher code as screen-cam menu tag "3".
            PaperTablet_Launcher(832, 0);
        }
#endregion



#region ToolPad Menu Language ... Start
        /// <summary>
        /// Localizes the tool-pad context menu. The board entry text depends on the configured
        /// product name, and the pen-checker item gets a raw string instead of a wrapped header.
        /// </summary>
        private void setLanguage_ToolpadMenuHeader()
        {
            this.TEPAD_cmTemplate.        Header  = this.menuitem_Header(Localization.LocalStrs.Str("strPageTemplate"));
            this.TEPAD_cmAddPageWithTemplate.Header  = this.menuitem_Header(Localization.LocalStrs.Str("strAddPageWithTemplate"));
            this.TEPAD_cmPageGrabber.     Header  = this.menuitem_Header(Localization.LocalStrs.Str("strPageGrabber"));
            this.TEPAD_camRecord.         Header  = this.menuitem_Header(Localization.LocalStrs.Str("strmnRecord"));
            this.TEPAD_camStop.           Header  = this.menuitem_Header(Localization.LocalStrs.Str("strmnStop"));
            this.TEPAD_cmClear.           Header  = this.menuitem_Header(Localization.LocalStrs.Str("strClearStrokes"));
            this.TEPAD_cmEraserEnable.    Header  = this.menuitem_Header(Localization.LocalStrs.Str("strTPadEraserOn"));

        this.TEPAD_PenCursor. Header  = this.menuitem_Header(Localization.LocalStrs.Str("strPenCursorOff"));
            this.TEPAD_SimpleBoard.       Header  = this.menuitem_Header(Localization.LocalStrs.Str("strSimpleBoard"));
            this.TEPAD_cmTMenuPos.        Header  = this.menuitem_Header(Localization.LocalStrs.Str("strToolbarOff"));  //"도구막대(T) : Off";
        this.TEPAD_cmWindows.         Header  = this.menuitem_Header(Localization.LocalStrs.Str("strWindowScreen"));  //"윈도우 화면";
            this.TEPAD_cmSaveWinScreen.   Header  = this.menuitem_Header(Localization.LocalStrs.Str("strWinScreenSave")); //"화면 저장(Ctrl+S)";
            this.TEPAD_cmScreenGrabber.   Header  = this.menuitem_Header(Localization.LocalStrs.Str("strScreenGrabber")); //"화면 캡처(Ctrl+G)";
            this.TEPAD_cmEraserEnableW.   Header  = this.menuitem_Header(Localization.LocalStrs.Str("strTPadEraserOn"));

            if (EasyUIControl.Configurations.ProductName == EasyUIControl.enProductName.ClassTalk)
                 this.TEPAD_cmBoards.          Header  = this.menuitem_Header(Localization.LocalStrs.Str("strBoardScreen"));
            else if (EasyUIControl.Configurations.ProductName == EasyUIControl.enProductName.SimpleDisplay)
                 this.TEPAD_cmBoards.          Header  = this.menuitem_Header(Localization.LocalStrs.Str("strBoardScreen1"));
            else this.TEPAD_cmBoards.          Header  = this.menuitem_Header(Localization.LocalStrs.Str("strBoardScreen2"));

            this.TEPAD_cmPushToShare.     Header  = this.menuitem_Header(Localization.LocalStrs.Str("strScrPush"));
            this.TEPAD_cmRenewalBrowser.  Header  = this.menuitem_Header(Localization.LocalStrs.Str("strGoBrowser"));  // "웹브라우저(B)";

            this.TEPAD_IsPenChecker.      Header  = Localization.LocalStrs.Str("strChkAnoInk");

            // The first child of the pen-checker panel is hidden while ink checking is enabled and
            // shown while it is disabled.
            if (this.NoteDoc.IsInkCheckEnabled)
                this.wpMnItemPenChecker.Children[0].Visibility = Visibility.Hidden;
            else
                this.wpMnItemPenChecker.Children[0].Visibility = Visibility.Visible;

            this.TEPAD_P2PRemoteScreen.   Header  = this.menuitem_Header(Localization.LocalStrs.Str("strReTeaCon"));

            this.TEPAD_cmClose.           Header  = this.menuitem_Header(Localization.LocalStrs.Str("strClose"));
        }
        #endregion  End

        /// <summary>
        /// Setting the style always rebuilds the menu margin and, once the window has loaded,
        /// reconfigures the path-annotation menus, even when the value is unchanged.
        /// </summary>
        public enTouchStyle IsTouchStyle
        {
            get { return _touchStyle; }
            set { _touchStyle = value; initialize_TouchMenu(); }
        }

        /// <summary>
        /// Touch styles get 7 pixels above and below each menu item, adding 14 pixels of height per
        /// item; the mouse style gets zero. The path-annotation collector is told about the style
        /// only after the window has loaded, so earlier calls just set the margin.
        /// </summary>
        private void initialize_TouchMenu()
        {
            _touchMargin = new Thickness(0, 7, 0, 7);

            if (_touchStyle == enTouchStyle.MouseDevice)
            {
                _touchMargin =  new Thickness(0);

                if (_windowsLoaded)
                {
                    _pathCollector = EasyUIControl.PathAnnoCollections.SelfInstance as EasyUIControl.PathAnnoCollections;
                    _pathCollector.setup_TouchDeviceMenu(false);
                }
            }
            else
            {
                if (_windowsLoaded)
                {
                    _pathCollector = EasyUIControl.PathAnnoCollections.SelfInstance as EasyUIControl.PathAnnoCollections;
                    _pathCollector.setup_TouchDeviceMenu(true);
                }
            }
        }

#region Tool Pad Menu의 Margin 조정하기
        /// <summary>
        ///  ======================================================================
        ///  Tool Pad Menu의 Margin을 조정 한다 - 2013/02/05
        ///  ======================================================================
        /// </summary>
        /// <param name="contextMenu"></param>
        private void set_MarginOFContextMenu(ContextMenu contextMenu)
        {
            // Applies the current touch margin to each MenuItem in the menu; separators and other
            // entries are skipped, and a null menu is ignored. It reads _touchMargin, so it must
            // run after initialize_TouchMenu for a style change to show.
            if (contextMenu != null)
            {
                foreach (object item in contextMenu.Items)
                {
                    if (item is MenuItem)
                        (item as MenuItem).Margin = _touchMargin;
                }
            }
        }
        #endregion

#region Utility App Menu Item ... Start

        //============================================================================================
        // 프로그램 도구
        //============================================================================================
        public enum enScrollStyle { Page, Finger, Continous = Finger }
        /// <summary>
        /// Continous is declared equal to Finger, so the two share one value and no comparison can
        /// tell them apart.
        /// </summary>
        public enum enScrollView  { OnePage, TwoPage }

        /// <summary>
        /// Localizes the utility-app menu items; the slide-show and stroke-player entries use
        /// button strings.
        /// </summary>
        private void setLanguage_UtilityApp_Header()
        {
            this.mnViewThumbnail.Header = this.menuitem_Header(Localization.LocalStrs.Str("strViewThumbnail"));
            this.mnAutoScroll.   Header = this.menuitem_Header(Localization.LocalStrs.Str("strmnAutoScroll"));
            this.mnAutoPage.     Header = this.menuitem_Header(Localization.LocalStrs.Str("strbtnSlideShow"));
            this.mnEnterPTMenu.  Header = this.menuitem_Header(Localization.LocalStrs.Str("strEnterPTMenu"));
            this.mnStopWatch.    Header = this.menuitem_Header(Localization.LocalStrs.Str("strStopWatch"));
            this.mnStrokePlayer. Header = this.menuitem_Header(Localization.LocalStrs.Str("strbtnStrokePlayer"));
            this.mnYellowStickerE100.Header = this.menuitem_Header(Localization.LocalStrs.Str("strYellowSticker"));
        }

        private void btnUtilityApp_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The release point is measured relative to the button itself, so X runs from 0 to
            // ActualWidth over the button.
            Point  posClick = e.GetPosition(sender as Button);
            Button srcBtn = sender as Button;

            // The context menu opens only when the release falls left or right of the button. For
            // a 48-pixel-wide button, X = 60 opens it and X = 20 does not. The vertical position
            // is not checked.
            if (posClick.X < 0 || posClick.X > srcBtn.ActualWidth)
            {
                this.btnUtilityApp.ContextMenu.IsOpen = true;
            }
        }

        private void mnViewThumbnail_Click(object sender, RoutedEventArgs e)
        {
            func_ViewThumbnailNote();
        }

        private void CloseThumbnailBtn_Click(object sender, RoutedEventArgs e)
        {
            _dispose_ThumbnailBook();
        }


        private void mnAutoScroll_Click(object sender, RoutedEventArgs e)
        {
            // Auto scroll is refused with a message in two-page view or in page scroll style, so
            // it runs only in single-page continuous (finger) scrolling.
            if ((this._scrollView == enScrollView.TwoPage) || (this._scrollStyle == enScrollStyle.Page))
            {
                System.Windows.MessageBox.Show(Localization.LocalStrs.Str("strMsg_LockAutoScroll"));
            }
            else
            {
                // On the first page the scroll runs forward, and on the last page it runs
                // backward. On a middle page the previous direction is kept. A one-page document
                // matches the first-page test, so it scrolls forward.
                if (this.PenDoc[this.curLayerNumber].IsFirstPage) this._autoScrollType = System.Windows.Controls.Primitives.ScrollEventType.SmallIncrement;
                else if (this.PenDoc[this.curLayerNumber].IsLastPage) this._autoScrollType = System.Windows.Controls.Primitives.ScrollEventType.SmallDecrement;

                // The page view stops taking input while auto scroll runs.
                this.spPageView.IsEnabled = false;
                this.autoScroll_Start();
            }
        }

        private void cmAutoPageStart_Click(object sender, RoutedEventArgs e)
        {
            // The touch screen is parked before the slide show starts.
            TouchScreen_Parking(true);
            AutoPageStart_Click(this, new RoutedEventArgs());
        }
        
        private void mnEnterPTMenu_Click(object sender, RoutedEventArgs e)
        {
            func_StartPresentation();
        }

        private void mnStopWatch_Click(object sender, RoutedEventArgs e)
        {
            func_StopWatch();
        }

        private void mnStrokePlayer_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("Play InkStrokes ..... Started .....");
            // The UI is hidden before stroke playback starts, so playback runs over an uncluttered
            // view.
            this.Hidden_UI(false);
            this.playStrokes_Start();
        }
        #endregion End

        private void mnYellowStickerE100_Click(object sender, RoutedEventArgs e)
        {
            func_YellowStickerE100();
        }

#region ... BookLibrary & RecentFile & UserInfo(_setups.ini) : 2012-09-14
        /// <summary>
        /// Hides the book manager for every command, including PrepareNothing, and then loads the
        /// chosen book, if any.
        /// </summary>
        private void _bookLibraryManager_BookLibraryEvent(object sender, EasyUIControl.BookLibraryEventArgs e)
        {
            this.vbBookManager.Visibility = Visibility.Hidden;

            switch (e.Command)
            {
                case EasyUIControl.enBookManamer.LoadPdf:
                    this.load_PdfDocument(e.BookPath, true);
                    System.Diagnostics.Debug.WriteLine("-> Selected PDF is " + e.BookPath);
                    break;

                case EasyUIControl.enBookManamer.LoadImageFolder:
                    System.Diagnostics.Debug.WriteLine("-> Selected ImageBook is " + e.BookPath);
                    // A backslash is appended so the image loader gets a folder path ending in a
                    // separator.
                    this.load_ImageDocument(e.BookPath + "\\");
                    break;

                case EasyUIControl.enBookManamer.RecentFiles:
                    // A recent entry is opened as a PDF if it is an existing file, or as an image
                    // book if it is an existing folder. If it is neither, nothing loads, but the
                    // debug line is still written.
                    if (System.IO.File.Exists(e.BookPath))
                        this.load_PdfDocument(e.BookPath, true);
                    else if (System.IO.Directory.Exists(e.BookPath))
                        this.load_ImageDocument(e.BookPath);
                    System.Diagnostics.Debug.WriteLine("-> Selected Recent File is " + e.BookPath);
                    break;

                case EasyUIControl.enBookManamer.PrepareNothing:
                    break;
            }
        }
#endregion
    }
}
