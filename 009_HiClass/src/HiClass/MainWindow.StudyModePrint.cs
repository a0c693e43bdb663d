using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Drawing;
using System.Threading;

using EasyDocuments;
using EasyUIControl;
using penlabLibLib;

using U3DViewer;
using HiClass3DSDK;
using System.Windows.Forms.Integration;

namespace HiClass {
    public partial class MainWindow : System.Windows.Window {
        #region mainwindow Event
        #endregion

        #region MENU & Buttons Event
        #endregion

        #region Pen-Panel Event Handler

#if EN_PLAYINGSTATE_DUPLICATE // hides HiClass.en_PlayingState (Enums.cs), the fuller copy that is built
        private enum en_PlayingState {
            none,
            Play,
            stop
        };
#endif

        #region FLOATING_CNTMENU_Events
        #region DocFloatingMenu_EventHandlers

        #endregion

        #region LayerFloatingMenu_EventHandlers
        private void PenPanel_SaveAs(int layerNumber) {
            string namestr;
            // The suggested PDF name is built from the last path segment of NoteFileName, or from
            // "new.pdf" when the note has never been saved.
            if (NoteFileName == "new") {
                namestr = Get_DefaultPDFFileName("new.pdf", layerNumber);
            }
            else {
                string[] spstr = NoteFileName.Split(new char[] { '\\' });
                namestr = Get_DefaultPDFFileName(spstr[(spstr.Length - 1)], layerNumber);
            }
            var saveDlg = new WpfCustomFileDialog.SaveFileDialog<EasyUIControl.SaveTypeChecker>();

            saveDlg.Filter = "PDF files (*.pdf)|*.pdf";
            saveDlg.FileName = namestr;
            saveDlg.FileDlgStartLocation = WpfCustomFileDialog.AddonWindowLocation.Right;

            saveDlg.OverwritePrompt = true;

            saveDlg.DefaultExt = "pdf";
            saveDlg.RestoreDirectory = true;
            saveDlg.FixedSize = false;

            if (saveDlg.ShowDialog() == true) {
                try {
                    // The incremental choice comes from the checkbox in the dialog's add-on panel,
                    // read after the dialog closes.
                    NoteDoc.IsSaveIncrementalOnly = SaveTypeChecker._isIncrementalSaveChecked;
                    NoteDoc.LayerSaveAs_of_PenGroup(PenDoc[layerNumber], saveDlg.FileName, true, (int)this.Width, (int)this.Height);
                    System.Diagnostics.Debug.WriteLine("학생 Panel[" + layerNumber.ToString() + "] SaveAs....>"
                        + saveDlg.FileName + " ...Saved...");
                }
                catch (Exception fe) {
                    MessageBox.Show(Localization.LocalStrs.Str("strException") + "cmSaveAsPDF_Click() -> " + fe.Message);
                }
            }
        }

        private void PenPanel_SaveAs(string foldpath, int layerNumber) {
            string namestr;
            if (NoteFileName == "new") {
                namestr = Get_DefaultPDFFileName("new.pdf", layerNumber);
            }
            else {
                string[] spstr = NoteFileName.Split(new char[] { '\\' });
                namestr = Get_DefaultPDFFileName(spstr[(spstr.Length - 1)], layerNumber);
            }
            // Every layer goes into the same folder under a name derived from the layer number.
            namestr = foldpath + "\\" + namestr;

            try {
                // With no dialog, the batch save always uses incremental saving.
                NoteDoc.IsSaveIncrementalOnly = true;
                NoteDoc.LayerSaveAs_of_PenGroup(PenDoc[layerNumber], namestr, true, (int)this.Width, (int)this.Height);
                System.Diagnostics.Debug.WriteLine("학생들 Layer[" + layerNumber.ToString() + "] SaveAs....>"
                    + namestr + " ...Saved...");

            }
            catch (Exception fe) {
                MessageBox.Show(Localization.LocalStrs.Str("strException") + "cmSaveAsPDF_Click() -> " + fe.Message);
            }
        }

        private void cmLayerPenColor_Click(object sender, RoutedEventArgs e) {
            shColorDialog _colorDlg = new shColorDialog();
            // The custom colour array is handed to the dialog and later filled back from it, then
            // written to the configuration file, so a cancelled dialog leaves the configuration
            // untouched.
            System.Windows.Media.Color[] mColor = PenDoc[curLayerNumber].CustomColor;
            _colorDlg.Set_CustomColor(mColor);

            _colorDlg.Left = ezLeft(_colorDlg);
            _colorDlg.Top = ezTop(_colorDlg);

            _colorDlg.CurrentColor = PenDoc[curLayerNumber].CurDrawingAttr.Color;

            _colorDlg.ShowDialog();
            if (_colorDlg.Result == EasyUIControl.DialogResult.OK) {
                dPen.Set_PenDrawingColor(curLayerNumber, _colorDlg.CurrentColor);
                _colorDlg.Get_CustomColor(mColor);
                _colorDlg = null;
                _configDlg.Set_CustomColor(mColor);
                _configDlg._save_configurationfile();
            }
        }

        private void cmLayerPrint_Click(object sender, RoutedEventArgs e) {

        }

        private void cmLayerPrintPage_Click(object sender, RoutedEventArgs e) {
        }
        #endregion
        #endregion

        #region  Learning_mode_Eventhandlers

        /// <summary>
        /// StudyScreen에서 학생이 볼 수 있는 화면을 설정 
        /// </summary>
        /// <param name="layerNo">전달 받은 패널번호</param>
        private void dmEnterTo_StudyScreen(int layerNo) {
            TPPrevPageOrEraser.Source = TPAsSelector.Source;
            TPNextPageOrPush.Source = TPAsScrPull.Source;
            HiClassCircleMenu.InvalidateVisual();

            curLayerNumber = layerNo;

            // Page 0 and the chosen student's page are both detached from the group panel before
            // the page is attached to the note canvas, so one InkPage is not hosted by two
            // canvases at once.
            _groupStudyPanel.Detach_InkPage(0);
            _groupStudyPanel.Detach_InkPage(curLayerNumber);

            PenDoc[layerNo].Dispose_PageBackground();

            TPenPanel.Visibility = Visibility.Collapsed;
            PenLayerInfo.Content = " ©HiPad G" + curLayerNumber.ToString();
            PenLayerInfo.Visibility = Visibility.Visible;

            dPen.Set_PenDrawingColor(curLayerNumber, _configDlg.CNF_PenColor(curLayerNumber));

            Attach_InkPageToNoteCanvas();
            // Layer 0 keeps its current size; a student layer is enlarged 1.5x for landscape or 2x
            // for portrait, so a 1000x700 landscape page becomes 1500x1050.
            if (curLayerNumber != 0) {

                if (NoteDoc.PaperDirection == enPaperDirection.Landscape) {
                    GS_RenderBorder.Width = NoteDoc.CurInkPage.Width * 1.5;
                    GS_RenderBorder.Height = NoteDoc.CurInkPage.Height * 1.5;
                }
                else {
                    GS_RenderBorder.Width = NoteDoc.CurInkPage.Width * 2.0;
                    GS_RenderBorder.Height = NoteDoc.CurInkPage.Height * 2.0;
                }
                GS_RenderBorder.UpdateLayout();
                
            }
            
        }

        /// <summary>
        /// StudyScreen에서 학생화면 -> Layer0 PenPanel 로 전환  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmReturnToPenPanel_Click(object sender, RoutedEventArgs e) {

            // Acts only while studying with the pen panel hidden, which is the state
            // dmEnterTo_StudyScreen leaves; otherwise the click is ignored.
            if (TeachingMode == enTeachingMode.Studying && TPenPanel.Visibility == Visibility.Collapsed) {
                TPPrevPageOrEraser.Source = TPAsPrevPage.Source;
                TPNextPageOrPush.Source = TPAsNextPage.Source;
                HiClassCircleMenu.InvalidateVisual();

                if (PenlabMgrVersion > 30) {
                    dPen.Get_PenConnectivityInformation();
                    dPen.Get_PenBatteryInformation();
                }

                // The student page must leave the note canvas before layer 0's page goes back to
                // the group panel and before curLayerNumber is reset to 0.
                Detach_InkPageFromNoteCanvas();

                System.Diagnostics.Debug.WriteLine(" <1 Current InkPage Strokes - " + PenDoc[curLayerNumber].CurInkPage.Strokes.Count.ToString() + ">");
                NoteDoc.CurInkPage.GroupStudyBitmapsource = null;
                _groupStudyPanel.Attach_InkPage(0, PenDoc[0].CurInkPage, _configDlg.CNF_PenColor(0));
                
                System.Diagnostics.Debug.WriteLine(" <2 Current InkPage Strokes - " + PenDoc[curLayerNumber].CurInkPage.Strokes.Count.ToString() + ">");
                // Runs while curLayerNumber still names the student layer, so the ink colour is
                // taken from that layer before the reset.
                Set_PenDOCsColor(PenDoc[curLayerNumber].CurrentPageColor);

                TPenPanel.Width = this.Width;
                TPenPanel.Height = this.Height;

                // Reset before Attach_InkPageToNoteCanvas so the note canvas gets layer 0's page.
                curLayerNumber = 0;
                TPenPanel.Visibility = Visibility.Visible;
                PenLayerInfo.Visibility = Visibility.Collapsed;

                Attach_InkPageToNoteCanvas();

                System.Diagnostics.Debug.WriteLine(" <Current InkPage Strokes - "
                    + PenDoc[curLayerNumber].CurInkPage.Strokes.Count.ToString() + ">");

                if (_groupStudyPanel.IsEnabledMovePageWithMaster) modum_SyncGotoPage();
                else modum_RefreshPage();

                // The page label is one-based: CurPageNumber 2 of 5 pages shows "3/5".
                _groupStudyPanel.PageTextBlock = (PenDoc[curLayerNumber].CurPageNumber + 1).ToString()
                    + "/" + PenDoc[curLayerNumber].TotalPages.ToString();

                System.Diagnostics.Debug.WriteLine(" <Current InkPage Strokes - "
                    + PenDoc[curLayerNumber].CurInkPage.Strokes.Count.ToString() + ">");
            }
        }

        private void cmReturnToTeachingMode_Click(object sender, RoutedEventArgs e) {
            cmStopMultiStudy_Click(sender, e);
        }


        #endregion

        #region Group Study Buttons Event-Handler

        private void btnGroupStudySelectorMode_Click(object sender, RoutedEventArgs e) {
            inktool_Selector();
        }

        #endregion

        #region GROUP+STUDY_MODE-COMMON_ROUTINES

        /// <summary>
        /// 프리젠테이션을 위한 UI 숨기기.
        /// </summary>
        private void Enter_HiddenUIForPresentation() {
            spGroubStudyMenu.Visibility = Visibility.Visible;

            // The current visibilities are saved so Exit_HiddenUIForPresentation can restore these
            // two menus as they were; the other items are simply shown again on exit.
            _btnMasterMenuVisibility = btnMasterMenu.Visibility;
            _spToolMenuVisibility = spToolMenu.Visibility;

            btnMasterMenu.Visibility = Visibility.Collapsed;
            spToolMenu.Visibility = Visibility.Collapsed;
            TEPAD_cmTemplate.Visibility = Visibility.Collapsed;
            TEPAD_cmAddPageWithTemplate.Visibility = Visibility.Collapsed;
            TEPAD_cmPageGrabber.Visibility = Visibility.Collapsed;
            TEPAD_cmTMenuPos.Visibility = Visibility.Collapsed;
            TEPAD_cmWindows.Visibility = Visibility.Collapsed;

            fcmLayerSaveAs.Visibility = Visibility.Visible;
            fcmLayerPenColor.Visibility = Visibility.Visible;
            fcmLayerPenPanel.Visibility = Visibility.Visible;

            this.UpdateLayout();
        }

        /// <summary>
        /// 프리젠테이션을 위한 UI 회복.
        /// </summary>
        private void Exit_HiddenUIForPresentation() {

            spGroubStudyMenu.Visibility = Visibility.Collapsed;
            spToolMenu.Visibility = _spToolMenuVisibility;
            btnMasterMenu.Visibility = _btnMasterMenuVisibility;
            TEPAD_cmTemplate.Visibility = Visibility.Visible;
            TEPAD_cmAddPageWithTemplate.Visibility = Visibility.Visible;
            TEPAD_cmPageGrabber.Visibility = Visibility.Visible;
            TEPAD_cmTMenuPos.Visibility = Visibility.Visible;
            TEPAD_cmWindows.Visibility = Visibility.Visible;

            fcmLayerSaveAs.Visibility = Visibility.Collapsed;
            fcmLayerPenColor.Visibility = Visibility.Collapsed;
            fcmLayerPenPanel.Visibility = Visibility.Collapsed;


            this.UpdateLayout();
        }


        #endregion

        #region Playing_Actions_for_Study_Mode
        /// <summary>
        /// 실제 Stroke재생
        /// </summary>
        public void playStrokes_Start() {
            // Playback starts only from the idle state; a second call while playing or stopping
            // does nothing, so two player threads never share th_spc and th_stroke.
            if (_playStrokes == en_PlayingState.none) {

                // Undo/redo is turned off and emptied because playback clears the page and re-adds
                // strokes, which would otherwise be recorded as user edits.
                PenDoc[curLayerNumber].IsUndoRedoDisabled = true;
                PenDoc[curLayerNumber].Clear_UndoRedoStack();

                // The strokes are cloned before the page is cleared; the clone is both the replay
                // source and what is restored when playback ends.
                _playStrokesCollection = PenDoc[curLayerNumber].CurInkPage.Strokes.Clone();

                PenDoc[curLayerNumber].CurInkPage.Strokes.Clear();

                _playStrokes = en_PlayingState.Play;

                _playStrokes_Thread = new Thread(_thread_NoteStrokePlayer);
                _playStrokes_Thread.Start();
            }
        }

        public void playStrokes_Stop() {
            // Only sets a flag; the player thread reads it after each stroke and then sends
            // notestroke_finished itself.
            _playStrokes = en_PlayingState.stop;
        }

        public void playStrokes_Fast() {

        }

        public void playStrokes_Slow() {

        }

        /// <summary>
        /// note Stroke Stroke 플레이....
        /// </summary>
        public void _thread_NoteStrokePlayer() {
            InkPageEventArgs pmsg;
            // The player thread never touches ink objects directly; every change is marshalled to
            // the UI thread through the Dispatcher, so a stroke is rebuilt only from messages
            // handled there in order.
            for (int si = 0; si < _playStrokesCollection.Count; si++) {
                System.Diagnostics.Debug.Write("[stroke:" + si.ToString() + "]");
                Stroke _st = _playStrokesCollection[si];

                pmsg = new InkPageEventArgs(en_InkPageEvent.changeInkColor);
                pmsg.inkColor = _st.DrawingAttributes.Color;
                this.Dispatcher.Invoke(DispatcherPriority.Normal, new OneOldArgDelegate(_fromThread_toStrokePlayer), pmsg);

                pmsg = new InkPageEventArgs(en_InkPageEvent.changeInkSize);
                pmsg.inkWidth = _st.DrawingAttributes.Width;
                pmsg.inkHeight = _st.DrawingAttributes.Height;
                this.Dispatcher.Invoke(DispatcherPriority.Normal, new OneOldArgDelegate(_fromThread_toStrokePlayer), pmsg);

                pmsg = new InkPageEventArgs(en_InkPageEvent.changePenType);
                if (_st.DrawingAttributes.IsHighlighter) pmsg.PenMode = enCurrentPenType.highlighter;
                else pmsg.PenMode = enCurrentPenType.pen;
                this.Dispatcher.Invoke(DispatcherPriority.Normal, new OneOldArgDelegate(_fromThread_toStrokePlayer), pmsg);

                StylusPointCollection spc = _st.StylusPoints;
                for (int pi = 0; pi < spc.Count; pi++) {
                    StylusPoint sp = spc[pi];
                    // The first point opens a new stroke, middle points extend it, and the last
                    // point closes it. A one-point stroke only gets penDown, so th_spc and
                    // th_stroke stay set until the next penDown replaces them.
                    if (pi == 0) {
                        pmsg = new InkPageEventArgs(en_InkPageEvent.penDown);
                        pmsg.SPT = sp;
                    }
                    else if (pi < (spc.Count - 1)) {
                        pmsg = new InkPageEventArgs(en_InkPageEvent.penMove);
                        pmsg.SPT = sp;
                    }
                    else {
                        pmsg = new InkPageEventArgs(en_InkPageEvent.penUp);
                        pmsg.SPT = sp;
                    }
                    // Point messages go at Send priority so each point is applied before the next
                    // sleep; colour, size and pen-type messages must arrive before the penDown
                    // that clones th_drawattr, or the stroke keeps the previous stroke's
                    // attributes.
                    this.Dispatcher.Invoke(DispatcherPriority.Send, new OneOldArgDelegate(_fromThread_toStrokePlayer), pmsg);
                    Thread.Sleep(_playStrokesInterval);
                }
                // Stop is checked only between strokes, so the current stroke always finishes
                // drawing before the loop exits.
                if (_playStrokes == en_PlayingState.stop) {
                    break;
                }
                else
                    Thread.Sleep(_playStrokesInterval);
            }
            // Sent even after a stop, so the page always gets its full stroke set back and the
            // state returns to none.
            pmsg = new InkPageEventArgs(en_InkPageEvent.notestroke_finished);
            this.Dispatcher.Invoke(DispatcherPriority.Normal, new OneOldArgDelegate(_fromThread_toStrokePlayer), pmsg);
        }

        private void _fromThread_toStrokePlayer(InkPageEventArgs ti) {
            switch (ti._TYPE) {
                case en_InkPageEvent.none:
                    break;
                case en_InkPageEvent.penDown:
                    
                    th_spc = new StylusPointCollection();
                    th_spc.Add(ti.SPT);
                    th_stroke = new Stroke(th_spc);
                    th_stroke.DrawingAttributes = th_drawattr.Clone();
                    PenDoc[curLayerNumber].CurInkPage.Strokes.Add(th_stroke);
                    break;
                case en_InkPageEvent.penMove:
                    th_spc.Add(ti.SPT);
                    break;
                case en_InkPageEvent.penUp:
                    th_spc.Add(ti.SPT);
                    th_spc = null;
                    th_stroke = null;
                    break;
                case en_InkPageEvent.changePenType:
                    System.Diagnostics.Debug.Write("[PenMode:" + ti.PenMode.ToString() + "]");
                    if (ti.PenMode == enCurrentPenType.pen) {
                        th_drawattr.IsHighlighter = false;
                    }
                    else if (ti.PenMode == enCurrentPenType.highlighter) {
                        th_drawattr.IsHighlighter = true;
                    }
                    break;
                case en_InkPageEvent.changeInkColor:
                    th_drawattr.Color = ti.inkColor;
                    break;
                case en_InkPageEvent.changeInkSize:
                     th_drawattr.Width = ti.inkWidth;
                    th_drawattr.Height = ti.inkHeight;
                    break;
                case en_InkPageEvent.notestroke_finished:
                    // The live collection is replaced by the saved clone, so strokes drawn during
                    // playback are dropped and the page again holds exactly what it held before
                    // playback.
                    PenDoc[curLayerNumber].CurInkPage.Strokes.Clear();
                    PenDoc[curLayerNumber].CurInkPage.Strokes = _playStrokesCollection;
                   
                    _playStrokesCollection = null;
                    _playStrokes = en_PlayingState.none;
                    Visible_UI();
                    break;
            }
        }



        #endregion 

        #region Print-Process-Mouth
        /// <summary>
        /// 인쇄 원본 FixedDocument 해제. 
        /// </summary>
        private void _release_FixedDocuemnt() {
            // Only the first child of each FixedPage is treated as the InkCanvas; its background
            // image, strokes and children are cleared so the print copy keeps no page bitmaps or
            // strokes once printing ends.
            if (_prtFixedDoc != null) {
                foreach (PageContent pc in _prtFixedDoc.Pages) {
                    FixedPage fp = (FixedPage)pc.Child;
                    InkCanvas ic = (fp.Children[0] as InkCanvas);

                    if (ic != null) {
                        if (ic.Background is ImageBrush) {
                            ImageBrush ib = ic.Background as ImageBrush;
                            ib.ImageSource = null;
                            ib = null;
                            System.Diagnostics.Debug.Write("[R ImageBrush]");
                        }
                        ic.Strokes.Clear();
                        ic.Children.Clear();
                    }

                    fp.Children.Clear();
                }
                _prtFixedDoc = null;
            }
        }

        #endregion


        #endregion
        #region Khet_END

        public enTeachingMode GetTeachingMode() {
            return TeachingMode;
        }

        #region 인쇄기능

        #endregion


        /// <summary>
        /// Cancel and completion clean up the same way: close the progress dialog, dispose the
        /// print queue and release the FixedDocument.
        /// </summary>
        private void xdwPrint_WritingCancelled(object sender, System.Windows.Documents.Serialization.WritingCancelledEventArgs e) {
            _prtProgressDlg.Close();
            _prtProgressDlg = null;

            _prtDialog.PrintQueue.Dispose();
            _prtDialog = null;
            _release_FixedDocuemnt();
        }

        private void xdwPrint_WritingCompleted(object sender, System.Windows.Documents.Serialization.WritingCompletedEventArgs e) {
            _prtProgressDlg.Close();
            _prtProgressDlg = null;

            _prtDialog.PrintQueue.Dispose();
            _prtDialog = null;
            _release_FixedDocuemnt();
        }

        /// <summary>
        /// 현재 InkPage를 인쇄한다. 프린터 설정후 인쇄한다.    
        /// </summary>
        /// <param name="pageno"></param>
        public void Print_Page(int pageno) {

            System.Diagnostics.Debug.WriteLine("<---  HardCopy PageNo[" + pageno.ToString() + "] IsEnabledA4Print["
                + _PrintA4PatternEnabled.ToString() + "]   --->");
            // With the A4 pattern option on, printing goes through the GDI path and no print
            // dialog is shown.
            if (_PrintA4PatternEnabled) {
                GDIPrint_SinglePage(pageno);
            }
            else {
                System.Windows.Controls.PrintDialog printdlg = new System.Windows.Controls.PrintDialog();
                printdlg.UserPageRangeEnabled = false;

                try {
                    // The default queue and its default ticket are preset before the dialog opens;
                    // a failure here or in the dialog ends printing quietly, with only a debug
                    // message.
                    printdlg.PrintQueue = System.Printing.LocalPrintServer.GetDefaultPrintQueue();
                    printdlg.PrintTicket = printdlg.PrintQueue.DefaultPrintTicket;

                    if (printdlg.ShowDialog() == false) return;

                }
                catch (Exception e) {
                    System.Diagnostics.Debug.WriteLine("Printing Exception -> " + e.Message);
                    return;
                }

                // pageno is zero-based and PageRange is one-based, so page 0 prints as range 1-1.
                System.Windows.Controls.PageRange pr = new System.Windows.Controls.PageRange(pageno + 1, pageno + 1);

                if (PenDoc[curLayerNumber].PaperDirection == enPaperDirection.Landscape) {
                    printdlg.PrintTicket.PageOrientation = System.Printing.PageOrientation.Landscape;
                    System.Diagnostics.Debug.Write("[가로로 인쇄]");
                }
                else {
                    printdlg.PrintTicket.PageOrientation = System.Printing.PageOrientation.Portrait;
                    System.Diagnostics.Debug.Write("[세로로 인쇄]");
                }

                _prtProgressDlg = new ProgressDialog("Print -> " + PenDoc[curLayerNumber].DocumentName, false);
                _prtProgressDlg.WindowStartupLocation = WindowStartupLocation.Manual;
                System.Windows.Point mp = this.PointToScreen(new System.Windows.Point(0, 0));
                _prtProgressDlg.Left = mp.X + (this.Width - _prtProgressDlg.Width) / 2.0;
                _prtProgressDlg.Top = mp.Y + (this.Height - _prtProgressDlg.Height) / 2.0;

                _prtProgressDlg.Show();

                FixedDocument fd = CreateFixedDocumentToPrint(PenDoc[curLayerNumber], pr);

                if (fd != null) {
                    System.Windows.Xps.XpsDocumentWriter xdw = System.Printing.PrintQueue.CreateXpsDocumentWriter(printdlg.PrintQueue);
                    try {
                        // WriteAsync returns at once, so the progress dialog is closed below
                        // before the write ends; the writer's completion and cancel handlers
                        // expect _prtProgressDlg and _prtDialog to be set.
                        if (printdlg.PrintTicket != null)
                            xdw.WriteAsync(fd, printdlg.PrintTicket);
                        else
                            xdw.WriteAsync(fd);

                    }
                    catch (Exception p) {
                        MessageBox.Show(Localization.LocalStrs.Str("strException") + "m2_PrintContentsOfEasyInkPage() -> " + p.ToString());
                    }
                }
                _prtProgressDlg.Close();
                _prtProgressDlg = null;

                printdlg = null;

            }
        }

        public void Print_Page(int pageno, InkDocument _printDoc) {

            if (_PrintA4PatternEnabled) {
                GDIPrint_SinglePage(pageno);
            }
            else {
                System.Windows.Controls.PrintDialog printdlg = new System.Windows.Controls.PrintDialog();
                printdlg.UserPageRangeEnabled = false;

                System.Printing.PrintQueue pq;
                System.Printing.PrintTicket pt;

                try {
                    if (printdlg.ShowDialog() == false)
                        return;
                    pq = printdlg.PrintQueue;
                    pt = printdlg.PrintTicket;
                }
                catch (Exception ec) {
                    System.Diagnostics.Debug.WriteLine("Printing Exception -> " + ec.Message);
                    return;
                }
                System.Windows.Controls.PageRange pr = new System.Windows.Controls.PageRange(pageno + 1);

                if (_printDoc.PaperDirection == enPaperDirection.Landscape) {
                    pt.PageOrientation = System.Printing.PageOrientation.Landscape;
                    // Media sizes are in 1/96-inch units: 1123 x 794 is about 297 x 210 mm, A4
                    // turned to landscape; portrait swaps the two.
                    pt.PageMediaSize = new System.Printing.PageMediaSize(1123.0, 794.0);
                }
                else {
                    pt.PageOrientation = System.Printing.PageOrientation.Portrait;
                    pt.PageMediaSize = new System.Printing.PageMediaSize(794.0, 1123.0);
                }

                _prtProgressDlg = new ProgressDialog("Print -> " + PenDoc[curLayerNumber].DocumentName, false);
                _prtProgressDlg.WindowStartupLocation = WindowStartupLocation.Manual;
                _prtProgressDlg.Left = this.Left + ((this.Width - _prtProgressDlg.Width) / 2.0);
                _prtProgressDlg.Top = this.Top + ((this.Height - _prtProgressDlg.Height) / 2.0);

                _prtProgressDlg.Show();
                // The document is built from the current layer's InkDocument, not from _printDoc;
                // _printDoc only decides the orientation.
                FixedDocument fd = CreateFixedDocumentToPrint(PenDoc[curLayerNumber], pr);

                if (fd != null) {
                    System.Windows.Documents.DocumentPaginator dm = fd.DocumentPaginator;
                    // PrintDocument is synchronous, so the progress dialog stays open until the
                    // pages are sent.
                    printdlg.PrintDocument(dm, "GDI");
                }

                _prtProgressDlg.Close();
                _prtProgressDlg = null;
                printdlg = null;
            }
        }

        #endregion
    }
}
