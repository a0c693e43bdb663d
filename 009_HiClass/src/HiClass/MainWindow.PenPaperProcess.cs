/*
 * Turns digital-pen and printed-sticker events into actions on the main window. Pen hardware
 * events arrive in dPenClass_PenStickerEvent and fan out from there. Strokes are forwarded to
 * DigitalPen_InkChatSender, board strokes are plotted onto a page view, and sticker numbers go to
 * Pen_Sticker, which picks a handler by numeric range (page jumps, PaperTablet_Launcher tools,
 * demo documents, yellow stickers, dialogs, keyboard keys). Paper size and calibration are kept in
 * step through adjust_DigitalPenPaper and the calibration dialog. Pen-to-page links follow
 * _currentTeachingMode and curLayerNumber. The file also registers routed commands for the tool
 * pad.
 */
using System;
using System.Linq;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Diagnostics;
using System.IO;
using System.Windows.Input;
using System.Windows.Interop;
using System.Threading;
using Microsoft.WindowsAPICodePack.Shell;
using System.Printing;
using EasyDocuments;
using EasyUIControl;

namespace HiClass
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Pushes the configured paper settings into dPen and does nothing when dPen is null. The
        /// size comes from the config dialog and the direction from the first pen document.
        /// Setup_DigitalPaper is called before the calibration offsets are assigned, so whatever
        /// that call does to dPen, the config dialog's stored offsets are what remain afterwards.
        /// The sticker handlers for paper size and the demo documents call this after changing
        /// CNF_PaperSize so the pen picks up the new value.
        /// </summary>
        public void adjust_DigitalPenPaper()
        {
            if (dPen == null) return;
            if (_configDlg != null)
            {
                // The chained assignment gives dPen and PenDoc[0] the same enPaperSize, cast from
                // the integer the config dialog stores.
                dPen.PaperSize = PenDoc[0].PaperSize = (enPaperSize)_configDlg.CNF_PaperSize;
            }
            // The direction is read from PenDoc[0], not from the config dialog, so it follows
            // whichever document is currently loaded.
            dPen.PaperDirection = PenDoc[0].PaperDirection;
            dPen.Setup_DigitalPaper(0, 0);
            // The calibration offsets are reapplied from the config dialog each time, replacing
            // any value set earlier through the calibration dialog.
            dPen.X_HPUSH = _configDlg.Pen_CalibXh;
            dPen.Y_HPUSH = _configDlg.Pen_CalibYh;
            #region [Setup DigitalPen Initial Setting for Data to InkComm]
            System.Diagnostics.Debug.WriteLine("Digital Paper Info ...[" + dPen.PaperDirection
                                                                    + "][" + dPen.PaperSize
                                                                    + "]");
            #endregion [Setup DigitalPen Initial Setting for Data to InkComm]
        }

        /// <summary>
        /// Opens a new calibration dialog on every click and only when a pen object exists. CalibX
        /// and CalibY are seeded from the pen's current offsets so that arrow presses accumulate
        /// from there.
        /// </summary>
        private void mnCalibratePaperPen_Click(object sender, RoutedEventArgs e)
        {
            if (dPen != null)
            {
                pencaliDlg = new EasyUIControl.PenCalibrationDialog();
                pencaliDlg.PenCalibrationEvent += Pencali_PenCalibrationEvent;
                CalibX = dPen.X_HPUSH;
                CalibY = dPen.Y_HPUSH;

                // The labels show the offsets truncated to whole numbers, matching the integer
                // values later written back to dPen.
                pencaliDlg.tbCalibXText = "X = " + ((int)CalibX).ToString();
                pencaliDlg.tbCalibYText = "Y = " + ((int)CalibY).ToString();

                // ShowDialog blocks until the dialog closes, so _isRequestedPenCalibration is true
                // exactly while the dialog is open.
                _isRequestedPenCalibration = true;
                pencaliDlg.ShowDialog();
                _isRequestedPenCalibration = false;
            }
        }
        /// <summary>
        /// Each arrow press moves the current ink page's strokes by 0.5 on one axis. The same step,
        /// divided by the pen's paper scale, is added to CalibX or CalibY. The running sum is a
        /// double, so fractional steps add up, and dPen only receives the truncated integer.
        /// Example: with PaperYScale 2 and CalibY 10, "down" adds 0.25, and four presses are needed
        /// before Y_HPUSH changes from 10 to 11. With the same start, "up" gives 9.75, which
        /// truncates to 9 at once.
        /// </summary>
        private void Pencali_PenCalibrationEvent(string eventMsg)
        {
            switch (eventMsg)
            {
                // "up" and "left" use negative steps and "down" and "right" use positive ones, for
                // both the stroke shift and the pen offset.
                case "up":
                    NoteDoc.CurInkPage.Calibrate_PenStrokes(0, -0.5);
                    CalibY += -0.5 / dPen.PaperYScale;
                    dPen.Y_HPUSH = (int)CalibY;
                    break;
                case "down":
                    NoteDoc.CurInkPage.Calibrate_PenStrokes(0, 0.5);
                    CalibY += 0.5 / dPen.PaperYScale;
                    dPen.Y_HPUSH = (int)CalibY;
                    break;
                case "left":
                    NoteDoc.CurInkPage.Calibrate_PenStrokes(-0.5, 0);
                    CalibX += -0.5 / dPen.PaperXScale;
                    dPen.X_HPUSH = (int)CalibX;
                    break;
                case "right":
                    NoteDoc.CurInkPage.Calibrate_PenStrokes(0.5, 0);
                    CalibX += 0.5 / dPen.PaperXScale;
                    dPen.X_HPUSH = (int)CalibX;
                    break;
                // An unrecognised message changes nothing, but the labels below are still
                // refreshed.
                default:
                    break;
            }
            // The labels are updated after every event so they always show the offset the pen is
            // now using.
            pencaliDlg.tbCalibXText = "X = " + ((int)CalibX).ToString();
            pencaliDlg.tbCalibYText = "Y = " + ((int)CalibY).ToString();
        }
        /// <summary>
        /// Records the new teaching mode before relinking, because adjust_PenToWhichInkPage chooses
        /// its branch from _currentTeachingMode.
        /// </summary>
        private void correct_PenToWhichInkPage(enTeachingMode teachingmode)
        {
            _currentTeachingMode = teachingmode;
            adjust_PenToWhichInkPage();
        }
        /// <summary>
        /// Stores the mode, then unlinks every student slot from both dPen and the RabbitMQ page
        /// links. It finishes by linking the shared current note page through the overloads that
        /// take no index. Unlike adjust_PenToWhichInkPage, it never links per-student pages,
        /// whatever mode is passed.
        /// </summary>
        private void clear_dPenLinkedInkPage(enTeachingMode teachingmode)
        {
            _currentTeachingMode = teachingmode;
            // The loops cover indices 0 to MaxStudentNumber - 1. Passing null clears each slot's
            // page link.
            for (int i = 0; i < MaxStudentNumber; i++)
                dPen.Link_InkPage(i, null);
            for (int i = 0; i < MaxStudentNumber; i++)
                _rabbitMQ_Link_vClassPage(i, null);
            // The link to the note page is made only after every slot has been cleared.
            dPen.Link_InkPage(NoteDoc.CurInkPage);
            _rabbitMQ_Link_vClassPage(NoteDoc.CurInkPage);
        }
        /// <summary>
        /// In Teaching mode, dPen and the RabbitMQ link both point at the shared note page. In any
        /// other mode, each slot i is linked to the current page of its own document PenDoc[i]. The
        /// collaboration page is set to the note page in both modes.
        /// </summary>
        private void adjust_PenToWhichInkPage()
        {
            if (_currentTeachingMode == enTeachingMode.Teaching)
            {
                dPen.Link_InkPage(NoteDoc.CurInkPage);
                _rabbitMQ_Link_vClassPage(NoteDoc.CurInkPage);
            }
            else // Group Studying
            {
                for (int i = 0; i < MaxStudentNumber; i++)
                    dPen.Link_InkPage(i, PenDoc[i].CurInkPage);
                for (int i = 0; i < MaxStudentNumber; i++)
                    _rabbitMQ_Link_vClassPage(i, PenDoc[i].CurInkPage);

                // When another layer is being viewed, slot 0 is redirected to that layer's page.
                // Example: with curLayerNumber 3, pen 0 writes onto PenDoc[3]'s current page,
                // which slot 3 is also linked to.
                if (curLayerNumber != 0)
                {
                    dPen.Link_InkPage(0, PenDoc[curLayerNumber].CurInkPage);
                    _rabbitMQ_Link_vClassPage(0, PenDoc[curLayerNumber].CurInkPage);
                }
            }
            // Runs after either branch, so the collaboration link always follows the note
            // document's current page.
            _rabbitMQ_Link_CurCollaboPage(NoteDoc.CurInkPage);
        }
        /// <summary>
        /// Central dispatcher for pen events, switching on pd.DPenCMD. Connection changes light the
        /// group-study LED only for device numbers below MaxStudentNumber. Sticker taps go to
        /// Pen_Sticker. Pen down, move and up are forwarded to DigitalPen_InkChatSender. Board
        /// commands draw onto a page view chosen at BoardDown. The Pen4Sheet and Pen4Film commands
        /// switch _isPen4SmartSheet and show a short popup.
        /// </summary>
        private void dPenClass_PenStickerEvent(PenEventArgs pd)
        {
            // x is shared by the three board cases. Each one looks up the pen information again
            // for pd.Device.
            PenInformation x;
            switch (pd.DPenCMD)
            {
                case enPenCommand.PenConnected:
                    Debug.WriteLine("     +-- Pen[" + pd.Device.ToString() + "] Connected ... ");
                    // Devices numbered MaxStudentNumber or above are logged but have no LED to
                    // update.
                    if (pd.Device < MaxStudentNumber) _groupStudyPanel.LED_ConnectedPen(pd.Device, true);
                    break;
                case enPenCommand.PenDisconnected:
                    Debug.WriteLine("     +-- Pen[" + pd.Device.ToString() + "] Disconnected ... ");
                    if (pd.Device < MaxStudentNumber) _groupStudyPanel.LED_ConnectedPen(pd.Device, false);
                    break;
                case enPenCommand.PenBattery:
                    break;
                case enPenCommand.PenAddress:
                    // For this command the PageNo field carries the value that is logged as the
                    // pen's address.
                    Debug.WriteLine("     +-- Pen[" + pd.Device.ToString() + "] BD Address ... " + pd.PageNo.ToString());
                    break;
                case enPenCommand.PenSticker:
                    Pen_Sticker(pd.Device, pd.PageNo);
                    break;
                case enPenCommand.PenDown:
                    // When dPen is null, a pen down first tries to open the PDF matching the page
                    // number. It uses a fixed folder under the Desktop and the D3 format, which
                    // sets a minimum width of three digits: PageNo 41 gives D042.pdf and PageNo
                    // 999 gives D1000.pdf. Any exception is only logged, so the stroke is still
                    // forwarded afterwards.
                    if (dPen == null)  // only is_PenDigitalPen_Call_Clickpen case is ....
                    {
                        // D001.pdf ... D100.pdf , pageno => 0 ~ 99
                        // D001 => 1 ~ 100
                        string clickpen_filename = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + @"\EDIX 1906\ClickPenV2\" + "D" + (pd.PageNo + 1).ToString("D3") + ".pdf";
                        try
                        {
                            // A missing file is skipped without any message, and the current
                            // document stays open.
                            if (File.Exists(clickpen_filename))
                            {
                                // This is a plain string comparison with NoteFileName, so the same
                                // file written with a different path spelling would be loaded
                                // again.
                                if (clickpen_filename != NoteFileName)
                                {
                                    load_PdfDocument(clickpen_filename, true);
                                    Debug.WriteLine("[ClickPen]->[" + clickpen_filename + "] is newly loaded...");
                                }
                                else
                                    Debug.WriteLine("[ClickPen]->[" + clickpen_filename + "] is already loaded...");
                            }
                        }
                        catch (Exception e1)
                        {
                            Debug.WriteLine("[ClickPen]->" + e1.Message);
                        }
                    }
                    // Runs whether or not a document was loaded, so the pen-down point is always
                    // sent.
                    DigitalPen_InkChatSender(pd);
                    break;
                case enPenCommand.PenMove:
                    DigitalPen_InkChatSender(pd);
                    break;
                case enPenCommand.PenUp:
                    DigitalPen_InkChatSender(pd);
                    break;
                // Looks up the pen and decides which of up to three page views the board point
                // lands on. The point must first fall strictly inside the viewbox bounds, which
                // are measured in canvas coordinates. It is then translated into the viewbox and
                // compared with bands around the middle child of noteCanvas. If no band matches,
                // targetpageview stays -1 and nothing is drawn.
                case enPenCommand.BoardDown:
                    x = dPen.Get_PenInformation(pd.Device);
                    if (x != null)
                    {
                        int targetpageview = -1;
                        // The bounds test below uses the raw pd.X and pd.Y against the viewbox's
                        // Canvas position. The band test uses this translated point instead.
                        Point ptAppend = noteMasterCanvas.TranslatePoint(new Point(pd.X, pd.Y), noteViewbox);
                        double vleft = Canvas.GetLeft(noteViewbox);
                        double vwidth = noteViewbox.ActualWidth;
                        if (_scrollView == enScrollView.TwoPage)
                            vwidth += vwidth;
                        double vtop = Canvas.GetTop(noteViewbox);
                        double ratio;
                        // The scale ratio is the viewbox width divided by a fixed base width, and
                        // the base width depends on the current layer document's paper direction.
                        if (PenDoc[curLayerNumber].PaperDirection == enPaperDirection.HORIZONTAL)
                            ratio = noteViewbox.Width / 1123d;
                        else
                            ratio = noteViewbox.Width / 794d;
                        // The comparisons are strict, so a point exactly on an edge of the viewbox
                        // fails and no page view is chosen.
                        if (pd.X > vleft && pd.X < (vleft + vwidth) && pd.Y > vtop && pd.Y < (vtop + noteViewbox.ActualHeight))
                        {
                            if (_scrollDirection == enScrollDirection.Horizontal)
                            {
                                // Children[1] is treated as the middle page view, and its scaled
                                // position and size define three equal bands. Example: start 1000
                                // and mid 800 give end 1800. An X of 500 falls in 200–1000, so
                                // view 0; 1200 gives view 1; 2000 falls in 1800–2600, so view 2.
                                // An X of exactly 1000 matches no band.
                                double start = Canvas.GetLeft((UIElement)noteCanvas.Children[1]) * ratio;
                                double mid = (noteCanvas.Children[1] as FrameworkElement).ActualWidth * ratio;
                                double end = start + mid;

                                if (ptAppend.X > start - mid && ptAppend.X < start) targetpageview = 0;
                                else if (ptAppend.X > start && ptAppend.X < end) targetpageview = 1;
                                else if (ptAppend.X > end && ptAppend.X < end + mid) targetpageview = 2;
                                Debug.Write("[ PageviewNo<" + targetpageview.ToString() + ">  <" + ptAppend.X.ToString() + "> start(" + start.ToString() + ") left(" + vleft.ToString() + ") width(" + mid.ToString() + ") end(" + end.ToString() + ") ] -> ");
                            }
                            else
                            {
                                // This is the same three-band test along Y, for vertical
                                // scrolling. The log reuses vleft as its left value.
                                double start = Canvas.GetTop((UIElement)noteCanvas.Children[1]) * ratio;
                                double mid = (noteCanvas.Children[1] as FrameworkElement).ActualHeight * ratio;
                                double end = start + mid;

                                if (ptAppend.Y > start - mid && ptAppend.Y < start) targetpageview = 0;
                                else if (ptAppend.Y > start && ptAppend.Y < end) targetpageview = 1;
                                else if (ptAppend.Y > end && ptAppend.Y < end + mid) targetpageview = 2;
                                Debug.Write("[ <" + ptAppend.Y.ToString() + "> start(" + start.ToString() + ") left(" + vleft.ToString() + ") height(" + mid.ToString() + ") end(" + end.ToString() + ") ] -> ");
                            }
                        }
                        // The chosen index is used directly on noteCanvas.Children, and that child
                        // is cast to PageView to reach its PenPage.
                        if (targetpageview >= 0)
                        {
                            var target = ((noteCanvas.Children[targetpageview]) as PageView).PenPage;
                            if (target != null)
                            {
                                // BOARDPAGE is stored so that later BoardMove and BoardUp events
                                // plot onto the same page even if the pen leaves it. Points are
                                // translated from ToolPad coordinates into the target page, and
                                // the pen pressure is kept.
                                x.BOARDPAGE = target;
                                Point ptPlot = ToolPad.TranslatePoint(new Point(pd.X, pd.Y), target);
                                x.Init_BoardStroke(new StylusPoint(ptPlot.X, ptPlot.Y, pd.Pressure));
                                x.BoardPageViewNo = targetpageview;
                            }
                        }
                    }
                    else
                        Debug.Write("<Board Pen ERR PI[" + pd.Device.ToString() + "] == Null>");
                    break;
                // A move does something only after a BoardDown has set BOARDPAGE. Otherwise it is
                // ignored.
                case enPenCommand.BoardMove:
                    x = dPen.Get_PenInformation(pd.Device);
                    if (x != null && x.BOARDPAGE != null)
                    {
                        Point ptPlot = ToolPad.TranslatePoint(new Point(pd.X, pd.Y), x.BOARDPAGE);
                        x.Move_BoardStroke(new StylusPoint(ptPlot.X, ptPlot.Y, pd.Pressure));
                    }
                    break;
                // The stroke is finished and forwarded only when a board page was picked. A
                // BoardUp with no matching BoardDown sends nothing.
                case enPenCommand.BoardUp:
                    x = dPen.Get_PenInformation(pd.Device);
                    if (x != null && x.BOARDPAGE != null)
                    {
                        Point ptPlot = ToolPad.TranslatePoint(new Point(pd.X, pd.Y), x.BOARDPAGE);
                        x.End_BoardStroke(new StylusPoint(ptPlot.X, ptPlot.Y, pd.Pressure));
                        DigitalPen_InkChatSender(pd);
                    }
                    break;
#region [ Pen4SmartSheet, Pen4Film ]
                // The flag is set before the popup is created because DisappearImageBox passes
                // _isPen4SmartSheet to the dialog.
                case enPenCommand.Pen4Sheet:
                    _isPen4SmartSheet = true;
                    DisappearImageBox("SmartSheet");
                    break;
                case enPenCommand.Pen4Film:
                    _isPen4SmartSheet = false;
                    DisappearImageBox("SmartFilm");
                    break;
                    #endregion
            }
        }
        /// <summary>
        /// Shows a non-modal popup with the given message and the current _isPen4SmartSheet value.
        /// Show returns at once, so the event handler is not blocked. The position comes from
        /// ezCenter and ezTop, measured on the new dialog.
        /// </summary>
        public void DisappearImageBox(string message)
        {
            var isPen4SmartSheetbox = new EasyUIControl.EasyPenboxDialog(message, _isPen4SmartSheet, 5);
            isPen4SmartSheetbox.Left = ezCenter(isPen4SmartSheetbox);
            isPen4SmartSheetbox.Top = ezTop(isPen4SmartSheetbox);
            isPen4SmartSheetbox.Show();
        }
        /// <summary>
        /// Plays the click sound first, even for pen numbers that are then ignored. A sticker from
        /// 1 up to the first document's page count is a page jump for that pen. Otherwise 501–1000
        /// are split: 801–850 go to PaperTablet_Launcher, 851–900 to demo actions, and 901–1000 to
        /// yellow stickers. The remaining 501–800 go to the first open dialog or annotation, then
        /// to PenDoc[0], and finally to keyboard keys. The page check comes first, so with 600
        /// pages sticker 550 jumps to page 550.
        /// </summary>
        private void Pen_Sticker(int penNo, int StickerNo)
        {
            PenClickSound();
            // A pen number outside 0 to MaxStudentNumber - 1 gets only the sound.
            if (penNo >= 0 && penNo < MaxStudentNumber)
            {
                if (StickerNo > 0 && StickerNo <= PenDoc[0].Documents.Count)
                {
                    // The sticker number is passed unchanged, so sticker 1 refers to the first
                    // page.
                    modum_GotoPage(penNo, StickerNo);
                }
                #region [501 ~ 1000]
                else if (StickerNo >= 501 && StickerNo < 1001)
                {
                    /*기본문서 어플리카션 시작하는 스티커*/
                    if (StickerNo >= 801 && StickerNo < 901)
                    {
                        // For 851–900 the demo folder must exist before anything runs, including
                        // the paper-size stickers 865 and 866. Numbers in that range without a
                        // case below do nothing.
                        if (StickerNo < 851)
                        {
                            PaperTablet_Launcher(StickerNo, penNo);
                        }
                        else
                        {
                            // The path ends with a backslash so file names can be appended
                            // directly.
                            string demodirectorypath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\HandiPDF\Demo\";
                            if (!Directory.Exists(demodirectorypath))
                            {
                                DisappearMessageBox("No Demo Directory in MyDocuments...");
                            }
                            else if (StickerNo == 865)      // A4 paper
                            {
                                // The new size is written to the config dialog first, then
                                // adjust_DigitalPenPaper copies it into dPen and PenDoc[0].
                                _configDlg.CNF_PaperSize = (int)enPaperSize.A4_PAPER;
                                adjust_DigitalPenPaper();
                            }
                            else if (StickerNo == 866)      // Letter paper
                            {
                                _configDlg.CNF_PaperSize = (int)enPaperSize.LETTER_PAPER;
                                adjust_DigitalPenPaper();
                            }
                            else if (StickerNo == 867)      // ClickPaper
                            {
                                // The folder variable is reused as the full file path from here
                                // on.
                                demodirectorypath = demodirectorypath + "ClickPaper.pdf";
                                if (!File.Exists(demodirectorypath))
                                {
                                    DisappearMessageBox("No Worksheet <ClickPaper.pdf> Exist....");
                                }
                                else
                                {
                                    load_PdfDocument(demodirectorypath, true);
                                    // The paper size is set after loading, so the adjust call sets
                                    // the paper direction from the new document.
                                    _configDlg.CNF_PaperSize = (int)enPaperSize.A4_PAPER;
                                    adjust_DigitalPenPaper();
                                }
                            }
                            else if (StickerNo == 868)      // ClickNote
                            {
                                demodirectorypath = demodirectorypath + "ClickNote.pdf";
                                if (!File.Exists(demodirectorypath))
                                {
                                    DisappearMessageBox("No WorkNote <ClickNote.pdf> Exist....");
                                }
                                else
                                {
                                    load_PdfDocument(demodirectorypath, true);
                                    _configDlg.CNF_PaperSize = (int)enPaperSize.LETTER_PAPER;
                                    adjust_DigitalPenPaper();
                                }
                            }
                            else if (StickerNo == 869)      // White paper
                            {
                                // Picks a file by the UI language, with English as the default. If
                                // the localized file is missing, the English file is used. If that
                                // is missing too, a message is shown and the method returns
                                // without loading anything.
                                string hiclasspaper;
                                switch (_language)
                                {
                                    case enLanguage.ja_JP:
                                        hiclasspaper = "HiClass_2020_JP.pdf";
                                        break;
                                    case enLanguage.ko_KR:
                                        hiclasspaper = "HiClass_2020_KR.pdf";
                                        break;
                                    case enLanguage.zh_CHS:
                                        hiclasspaper = "HiClass_2020_CN.pdf";
                                        break;
                                    default:
                                        hiclasspaper = "HiClass_2020_EN.pdf";
                                        break;
                                }
                                hiclasspaper = demodirectorypath + hiclasspaper;
                                if (!File.Exists(hiclasspaper))
                                {
                                    if (!File.Exists(demodirectorypath + "HiClass_2020_EN.pdf"))
                                    {
                                        DisappearMessageBox("No HiClass White Paper Documents Exist.....");
                                        return;
                                    }
                                    hiclasspaper = demodirectorypath + "HiClass_2020_EN.pdf";
                                }
                                // Both this case and ClickNote use letter size. Only ClickPaper
                                // uses A4.
                                load_PdfDocument(hiclasspaper, true);
                                _configDlg.CNF_PaperSize = (int)enPaperSize.LETTER_PAPER;
                                adjust_DigitalPenPaper();
                            }
                        }
                    }
                    /*900 스티커*/
                    else if (StickerNo >= 901)
                    {
                        // This gives a zero-based index: 901 → 0 and 1000 → 99. The log adds one
                        // back, so sticker 901 prints as E1.
                        int stickerIndex = StickerNo - 901;
                        PenDoc[0].YellowSticker_Dispatcher(stickerIndex);
                        Debug.Write(" [YellowSticker[E001-E100] : E" 
                            + (stickerIndex + 1).ToString() + "] ");
                    }
                    /*ToolPad*/
                    else if (_toolPadDialog != null)
                    {
                        // An open tool pad dialog takes every sticker from 501 to 800, so the
                        // linker dialog and annotation handling below never see them while it
                        // exists.
                        _toolPadDialog.StickerNumber = StickerNo;
                    }
#region [ Linker ]
                    else if (_linkerDialog != null)
                    {
                        // Reached only when the tool pad dialog is null.
                        _linkerDialog.StickerNumber = StickerNo;
                    }
#endregion

                    else
                    {
                        // With the property dialog shown and an adorner selected, the sticker goes
                        // to both the adorner and the dialog. The return then skips the PenDoc[0]
                        // handling.
                        if(_annoPropertyDialogShowed)
                        {
                            if(PenDoc[0]._flagSelectedAdorner 
                                && PenDoc[0]._SelectedAdorner != null)
                            {
                                ((IEasyAnnotation)PenDoc[0]._SelectedAdorner).StickerNumber = StickerNo;
                                _annoDialog.StickerNumber = StickerNo;
                                Debug.Write(" [PropertyDialog Sticker "+ StickerNo .ToString() +"] ");
                                return;
                            }
                        }
                        Debug.WriteLine("22 [Pen_Sticker]......" + penNo.ToString() + "  Sticker .... " + StickerNo.ToString() + "]");
                        // PenDoc[0].Pen_Sticker returns true when it handled the number. If it did
                        // not, the fallback switch runs only when the sticker pad cannot be used.
                        if (PenDoc[0].Pen_Sticker(StickerNo))
                        {
                            Debug.Write(" [Action Sticker " + StickerNo.ToString() + "]");
                        }
                        else if (!PenDoc[0].CanUse_StickerPad())
                        {
                            // Only 591–594 do anything here, each sending a navigation key through
                            // EasyKBD. The other listed numbers, and any number not listed, end
                            // with no action.
                            switch (StickerNo)
                            {
                                case 581:                                   //Backspace
                                    break;
                                case 582:                           break;  //Pageup
                                case 583:                           break;  //Pagedown
                                case 584:                           break;  //Keyboard
                                case 585:                           break;  //Netchat
                                case 586:                           break;  //Paper10MNext
                                case 587:                           break;  //Paper10MBack
                                case 588:                           break;  //Minimize
                                case 589:                           break;  //FullScreen
                                case 590:                           break;  //Close

                                case 591:                                   //Home
                                    EasyKBD.PenKey_Home();
                                    break;
                                case 592:                                   //JustPageUp
                                    EasyKBD.PenKey_PageUp();
                                    break;
                                case 593:                                   //JustPageDown
                                    EasyKBD.PenKey_PageDown();
                                    break;
                                case 594:                                   //End
                                    EasyKBD.PenKey_End();
                                    break;
                                case 595:                                   //ScearchInPapers
                                    break;
                                case 596:                                   //ChangeAlldocuments
                                    break;
                                case 597:                                   //FitToWidth
                                    break;
                                case 598:                                   //FitToHeight
                                    break;
                                case 599:                                   //Fit2Page
                                    break;
                                case 600:                                   //CurToNormalView
                                    break;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Runs the printed tool stickers 801–850. Nearly every case acts only for pen 0. Inside a
        /// case, return and break have the same effect because nothing follows the switch. Numbers
        /// without a case, such as 802, 804 and 815–820, do nothing apart from the debug write.
        /// </summary>
        private void PaperTablet_Launcher(int StickerNo, int penno)
        {
            Debug.Write(" <PTab : " + StickerNo.ToString() + "> ");
            switch (StickerNo)
            {
#region [ DorviDex/OnDorviDex ]
                case 801:                                                       //Dorvidex
                    if (penno != 0) return;

                    // Each of these two launches runs only while its feature flag is enabled.
                    if (IsDorvidexHandsupEnabled)
                    {
                        reset_Toolbox(true);
                        cmStartPencamDorviDex_Click(btnDorviDex, null);
                    }
                    break;
                case 803:                                                       //Dorvidexpipe
                    if (penno != 0) return;

                    if (IsOnDorviDexPipeEnabled)
                    {
                        btnPushToShare_Click(btnPushToShare, null);
                    }
                    break;
#endregion
#region [InkMode]
                // Erase, Hand and Selector switch A4Pen_InkMode off and update the monitor number
                // for pen-mouse use. Marker and Pen switch it on, skip the monitor update, and set
                // dPen's pen mode.
                case 805:                                                       //Erase
                    if (penno != 0) return;
                    A4Pen_InkMode = false;
                    reset_Toolbox(false);
                    update_MonitorNumberForPenMouse();
                    inktool_EraseByStroke();
                    break;
                case 806:                                                       //Hand
                    if (penno != 0) return;
                    A4Pen_InkMode = false;
                    reset_Toolbox(false);
                    update_MonitorNumberForPenMouse();
                    inktool_Hand();
                    break;
                case 807:                                                       //Marker
                    if (penno != 0) return;
                    A4Pen_InkMode = true;
                    reset_Toolbox(false);
                    inktool_Marker();

                    // Marker passes true to Set_PenMode and Pen passes false, so the pen's mode
                    // matches the tool just selected.
                    dPen.Set_PenMode(penno, true);
                    break;
                case 808:                                                       //Pen
                    if (penno != 0) return;
                    A4Pen_InkMode = true;
                    reset_Toolbox(false);
                    inktool_pencil();

                    dPen.Set_PenMode(penno, false);
                    break;
#endregion
                case 809:                                                       //Prev_Page
                    if (penno != 0) return;
                    TEprevpageBtn_Click(this, new RoutedEventArgs());
                    break;
                case 810:                                                       //Next_Page
                    if (penno != 0) return;
                    TEnextpageBtn_Click(this, new RoutedEventArgs());
                    break;
                case 811:                                                       //Selector
                    if (penno == 0) {
                        A4Pen_InkMode = false;
                        reset_Toolbox(false);
                        update_MonitorNumberForPenMouse();
                        btnSelector_Click(this, new RoutedEventArgs());
                    }
                    break;
                case 812:                                                       //Undo
                    if (penno != 0) return;
                    TEundoBtn_Click(this, new RoutedEventArgs());
                    break;
                case 813:                                                       //Redo
                    if (penno != 0) return;
                    TEredoBtn_Click(this, new RoutedEventArgs());
                    break;
                case 814:                                                       //Clear
                    if (penno != 0) return;
                    update_MonitorNumberForPenMouse();
                    TEPAD_cmClear_Click(this, new RoutedEventArgs());
                    break;
                // Each colour case works only for pen 0. It turns ink mode on, sets that pen's
                // drawing colour on dPen, and then calls NoteDoc.Set_PenModeIsInk.
                case 821:                                                       //Color2Red
                    if (penno == 0) {
                        A4Pen_InkMode = true;
                        dPen.Set_PenDrawingColor(penno, Colors.Red);
                        NoteDoc.Set_PenModeIsInk();
                    }
                    break;
                case 822:                                                       //Color2Blue
                    if (penno == 0) {
                        A4Pen_InkMode = true;
                        dPen.Set_PenDrawingColor(penno, Colors.Blue);
                        NoteDoc.Set_PenModeIsInk();
                    }
                    break;
                case 823:                                                       //Color2Yellow
                    if (penno == 0) {
                        A4Pen_InkMode = true;
                        dPen.Set_PenDrawingColor(penno, Colors.Yellow);
                        NoteDoc.Set_PenModeIsInk();
                    }
                    break;
                case 824:                                                       //Color2Green
                    if (penno == 0) {
                        A4Pen_InkMode = true;
                        dPen.Set_PenDrawingColor(penno, Colors.Green);
                        NoteDoc.Set_PenModeIsInk();
                    }
                    break;
                case 825:                                                       //Color2White
                    if (penno == 0) {
                        A4Pen_InkMode = true;
                        dPen.Set_PenDrawingColor(penno, Colors.White);
                        NoteDoc.Set_PenModeIsInk();
                    }
                    break;
                case 826:                                                       //Color2Black
                    if (penno == 0) {
                        A4Pen_InkMode = true;
                        dPen.Set_PenDrawingColor(penno, Colors.Black);
                        NoteDoc.Set_PenModeIsInk();
                    }
                    break;
                // The three size stickers set widths 1, 1.5 and 2 through the same ink-mode steps
                // as the colour stickers.
                case 827:                                                       //Size2Thin
                    if (penno == 0) {
                        A4Pen_InkMode = true;
                        dPen.Set_PenDrawingSize(penno, 1);
                        NoteDoc.Set_PenModeIsInk();
                    }
                    break;
                case 828:                                                       //Size2Medium
                    if (penno == 0) {
                        A4Pen_InkMode = true;
                        dPen.Set_PenDrawingSize(penno, 1.5);
                        NoteDoc.Set_PenModeIsInk();
                    }
                    break;
                case 829:                                                       //Size2Thick
                    if (penno == 0) {
                        A4Pen_InkMode = true;
                        dPen.Set_PenDrawingSize(penno, 2);
                        NoteDoc.Set_PenModeIsInk();
                    }
                    break;
                case 830:                                                       //Color2Reg
                    // Sticker 830 has a case but performs no action.
                    break;
#region [ PencamPipe sticker ]
                // If the pencam is not loaded, this first tries to start the pipe server, then
                // checks _IsPenCamLoaded again. Recording starts on the same tap only if that call
                // has already set the flag. Otherwise the PenCamFirst sound plays.
                case 831:                                                       //Pencam
                    if (penno == 0) {
                        if (!_IsPenCamLoaded) StartOrStop_PencamPipeServer();
                        if (_IsPenCamLoaded) send_PencamPipeCommand(enPipePenCamCmd.StartRecording, 0, "btnRecord", 0);
                        else MS_SoundPlayer(enPenCamWave.PenCamFirst);
                    }
                    break;
                // Unlike 831, stop never tries to start the server. It only plays the sound when
                // the pencam is not loaded.
                case 832:                                                       //StopPencam
                    if (penno == 0) {
                        if (_IsPenCamLoaded) send_PencamPipeCommand(enPipePenCamCmd.StopRecording, 0, "btnStop", 0);
                        else MS_SoundPlayer(enPenCamWave.PenCamFirst);
                    }
                    break;
                // Sends MicOn and changes the matching menu item's header text. Without a loaded
                // pencam it only plays the sound.
                case 833:                                                       //VoiceRecord_OnOff
                    if (penno != 0) return;
                    if (_IsPenCamLoaded)
                    {
                        send_PencamPipeCommand(enPipePenCamCmd.MicOn, 0, "OX", 0);
                        mn_camMicOnOff.Header = "소리녹음 변경하기";
                    }
                    else MS_SoundPlayer(enPenCamWave.PenCamFirst);
                    break;
                // Same pattern as 833: sends WebcamOn, sets the webcam menu header, or plays the
                // sound.
                case 834:                                                       //Webcam_OnOff
                    if (penno != 0) return;
                    if (_IsPenCamLoaded)
                    {
                        send_PencamPipeCommand(enPipePenCamCmd.WebcamOn, 0, "OX", 0);
                        mn_webcamSwitch.Header = "웹캠 켜기/끄기";
                    }
                    else MS_SoundPlayer(enPenCamWave.PenCamFirst);
                    break;
                // The toolbox is reset before the hotkey switch runs.
                case 835:                                                       //Generate_Hotkey
                    if (penno != 0) return;
                    reset_Toolbox(true);
                    switching_Hotkey();
                    break;
                case 836:                                                       //Toogle_Scalablebar
                    if (penno != 0) return;
                    toggle_AllToolbar();
                    break;
                case 837:                                                       //Changescreen
                    if (penno != 0) return;
                    if (_IsPenCamLoaded)
                    {
                        send_PencamPipeCommand(enPipePenCamCmd.ChangeScreen, 0, "mon", 0);
                    }
                    else MS_SoundPlayer(enPenCamWave.PenCamFirst);
                    break;
                // Only Visible is tested, so a Hidden tool pad becomes Visible and a Visible one
                // becomes Collapsed.
                case 838:                                                       //Toolpad_Toggle
                    if (penno != 0) return;
                    reset_Toolbox(true);
                    if (ToolPad.Visibility == Visibility.Visible)
                        ToolPad.Visibility = Visibility.Collapsed;
                    else
                        ToolPad.Visibility = Visibility.Visible;
                    break;
                // Sticker 839 calls page_ReverseCurrentPDFDocumentPage.
                case 839:                                                       //CutePencam_Toggle
                    if (penno != 0) return;
                    page_ReverseCurrentPDFDocumentPage();
                    break;
                // Sticker 840 calls StartOrStop_PencamPipeServer directly, whatever
                // _IsPenCamLoaded is.
                case 840:                                                       //Pencamhorver
                    if (penno != 0) return;
                    StartOrStop_PencamPipeServer();
                    break;
#endregion
            }
        }
        #region [PenMouseMode]
        /// <summary>
        /// Clears pen-mouse mode for the given pen (pen 0 by default). Does nothing when dPen is
        /// null.
        /// </summary>
        private void Reset_PenMouseMode(int penno = 0)
        {
            if (dPen != null)
            {
                PenInformation PI = dPen.Get_PenInformation(penno);
                PI.IsPenMouseMode = false;
            }
        }
        /// <summary>
        /// Turns pen-mouse mode on, moves that pen's mouse position to fixed coordinates, and then
        /// sleeps one millisecond.
        /// </summary>
        private void Set_PenMouseMode(int penno = 0)
        {
            if (dPen != null)
            {
                PenInformation PI = dPen.Get_PenInformation(penno);
                PI.IsPenMouseMode = true;
                PI.Set_MousePosition(580.0, 411.0);
                System.Threading.Thread.Sleep(1);
            }
        }
        /// <summary>
        /// A left click is sent only while the pen is in mouse mode. Otherwise the call has no
        /// effect.
        /// </summary>
        private void Set_mPenLeftButton(int penno = 0)
        {
            if(dPen != null)
            {
                PenInformation PI = dPen.Get_PenInformation(penno);
                if (PI.IsPenMouseMode)
                {
                    PI.Set_mPenClickLeftButton();
                }
            }
        }
        /// <summary>
        /// Same rule as the left button: nothing happens unless IsPenMouseMode is true.
        /// </summary>
        private void Set_mPenRightButton(int penno = 0)
        {
            if (dPen != null)
            {
                PenInformation PI = dPen.Get_PenInformation(penno);
                if (PI.IsPenMouseMode)
                {
                    PI.Set_mPenClickRightButton();
                }
            }
        }
    #endregion

        // New ToolPad Command
        #region [New ToolPad Command]
        private void initializeCommandBindings()
        {
            // Adds ten bindings (hand, pen, marker, eraser, colour pad, tip pad, and four colours)
            // to the window's CommandBindings. The window then handles these commands when they
            // are raised from inside it.
            CommandBinding cb;

            cb = new CommandBinding(shHand, shHand_Executed, shHand_CanExecute);
            this.CommandBindings.Add(cb);

            cb = new CommandBinding(shPen, shPen_Executed, shPen_CanExecute);
            this.CommandBindings.Add(cb);

            cb = new CommandBinding(shMarker, shMarker_Executed, shMarker_CanExecute);
            this.CommandBindings.Add(cb);

            cb = new CommandBinding(shEraser, shEraser_Executed, shEraser_CanExecute);
            this.CommandBindings.Add(cb);

            cb = new CommandBinding(shColorpad, shColorpad_Executed, shColorpad_CanExecute);
            this.CommandBindings.Add(cb);

            cb = new CommandBinding(shTippad, shTippad_Executed, shTippad_CanExecute);
            this.CommandBindings.Add(cb);

            cb = new CommandBinding(shColorRed, shColorRed_Executed, shColorRed_CanExecute);
            this.CommandBindings.Add(cb);

            cb = new CommandBinding(shColorBlue, shColorBlue_Executed, shColorBlue_CanExecute);
            this.CommandBindings.Add(cb);

            cb = new CommandBinding(shColorYellow, shColorYellow_Executed, shColorYellow_CanExecute);
            this.CommandBindings.Add(cb);

            cb = new CommandBinding(shColorBlack, shColorBlack_Executed, shColorBlack_CanExecute);
            this.CommandBindings.Add(cb);
        }
        //Hand
        private void shHand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The command is enabled only when the routed event's source is a Control, such as a
            // Button. Any other source type disables it. The pen, marker, eraser, colour pad, tip
            // pad and Classtalk checks below follow the same rule.
            Control target = e.Source as Control;

            if (target != null)
            {
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = false;
            }
        }
        private void shHand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Calls the hand tool directly. Unlike the sticker path in PaperTablet_Launcher, it
            // does not reset the toolbox or change A4Pen_InkMode.
            inktool_Hand();
        }

        //Pen
        private void shPen_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            Control target = e.Source as Control;

            if (target != null)
            {
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = false;
            }
        }
        private void shPen_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Selects the pencil tool only. It does not call Set_PenMode the way sticker 808 does.
            inktool_pencil();
        }
        //Marker
        private void shMarker_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            Control target = e.Source as Control;

            if (target != null)
            {
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = false;
            }
        }
        private void shMarker_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Selects the marker only, without the Set_PenMode(true) call made by sticker 807.
            inktool_Marker();
        }
        //Eraser
        private void shEraser_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            Control target = e.Source as Control;

            if (target != null)
            {
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = false;
            }
        }
        private void shEraser_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Selects erasing by stroke. Unlike sticker 805 it does not update the monitor number.
            inktool_EraseByStroke();
        }
        //ColorPad
        private void shColorpad_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            Control target = e.Source as Control;

            if (target != null)
            {
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = false;
            }
        }
        private void shColorpad_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Runs the colour pad tool, which has no sticker equivalent in this file.
            inktool_ColorPad();
        }

        //TipPad
        private void shTippad_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            Control target = e.Source as Control;

            if (target != null)
            {
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = false;
            }
        }
        private void shTippad_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Runs the tip pad tool, which also has no sticker equivalent here.
            inktool_TipPad();
        }

        //Classtalk
        private void shClasstalk_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Same source check as the other tool commands: enabled only when the source is a
            // Control.
            Control target = e.Source as Control;

            if (target != null)
            {
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = false;
            }
        }
        private void shClasstalk_Executed(object sender, ExecutedRoutedEventArgs e)
        {
        }

        //Red
        private void shColorRed_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The colour commands are always enabled, whatever their source.
            e.CanExecute = true;
        }
        private void shColorRed_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // These colour commands go through the inktool helpers, not dPen.Set_PenDrawingColor
            // as the colour stickers do.
            inktool_Red();
        }
        //Blue
        private void shColorBlue_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }
        private void shColorBlue_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            inktool_Blue();
        }
        //Yellow
        private void shColorYellow_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }
        private void shColorYellow_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            inktool_Yellow();
        }
        //Black
        private void shColorBlack_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }
        private void shColorBlack_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Black is the last of the four colour commands bound in initializeCommandBindings.
            inktool_Black();
        }
        #endregion[New ToolPad Command]
    }
}
