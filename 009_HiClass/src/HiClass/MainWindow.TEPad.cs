/*
 * Drives the floating eraser pad (TeraserPad) that sits over ToolPad and the teleraser menu
 * commands tied to it. Dragging the pad with the left button moves it, clamped so it can overhang
 * ToolPad by 23 units, and while TEPAD_EraserEnabled is set it removes strokes under the pad on
 * whichever of the first three page views it covers. TEpadBtn_MoveLocattion repeats that work for
 * a position sent from another peer, rescaled to the local ToolPad size. The drag state
 * (_buttonTE, _TePT, _Oxx/_Oyy, TEpadMove) is shared across handlers, and TeraserCenter_Click
 * reads TEpadMove to tell a click from a drag before resetting it. Most other handlers call
 * reset_Toolbox and then hand off to existing board, page, capture or presentation functions.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Diagnostics;
using System.Windows.Threading;
using Window = System.Windows.Window;
using System.Windows.Shapes;
using System.Windows.Media.Imaging;
using EasyUIControl;
using EasyDocuments;
using System.Xml.Serialization;
using System.Windows.Interop;
using System.Printing;
using WpfCustomFileDialog;
using System.Net.Http;

namespace HiClass
{
    public partial class MainWindow : Window
    {
        #region TEPad Command Function ()
        /// <summary>
        /// Drag handler for the pad. It does work only while _buttonTE is true and the left button
        /// is down. Each event moves the pad by the pointer delta since _TePT, so _TePT must
        /// already hold the pointer position in ToolPad coordinates when the drag starts.
        /// </summary>
        private void TEpadBtn_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (_buttonTE)
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    System.Windows.Point newTePT = e.GetPosition(ToolPad);
                    // New position is the pad's current left/top plus the pointer delta. Example:
                    // pad left 100, _TePT.X 50, pointer now at 58, so xx = 108.
                    double xx = (double)TeraserPad.GetValue(Window.LeftProperty) + (newTePT.X - _TePT.X);
                    double yy = (double)TeraserPad.GetValue(Window.TopProperty) + (newTePT.Y - _TePT.Y);
                    // Clamp on both axes so at most 23 units of the pad extend past any edge of
                    // ToolPad. Example: ToolPad 800 wide and pad 100 wide keep xx within -23..723.
                    if (xx < -23) xx = -23;
                    if (xx > ToolPad.ActualWidth - TeraserPad.Width + 23) xx = ToolPad.ActualWidth - TeraserPad.Width + 23;
                    if (yy < -23) yy = -23;
                    if (yy > ToolPad.ActualHeight - TeraserPad.Height + 23) yy = ToolPad.ActualHeight - TeraserPad.Height + 23;
                    // When the clamped position equals the last one stored (for example when
                    // pushing against an edge), the whole move is skipped: no repositioning,
                    // erasing, state update or broadcast.
                    if (xx != _Oxx || yy != _Oyy)
                    {
                        Canvas.SetLeft(TeraserPad, xx);
                        Canvas.SetTop(TeraserPad, yy);
                        int pageNo = -1;

                        // xpos/ypos are the pad's left/top plus the 23-unit overhang in ToolPad
                        // coordinates. They are used both for the inside-viewbox test and as the
                        // corner of the erase rectangle.
                        double xpos = xx + 23;
                        double ypos = yy + 23;

                        // Unlike xpos/ypos, ScreenPt is the pointer itself relative to
                        // noteViewbox, and only it decides which page view is under the pad.
                        System.Windows.Point ScreenPt = e.GetPosition(noteViewbox);

                        double viewLeft = Canvas.GetLeft(noteViewbox);
                        double viewWidth = noteViewbox.ActualWidth;
                        // In two-page view the visible area spans twice the single viewbox width.
                        if (_scrollView == enScrollView.TwoPage)
                            viewWidth += viewWidth;
                        double viewTop = Canvas.GetTop(noteViewbox);
                        double ratio;
                        // ratio maps page units to viewbox width: width divided by 1123 for
                        // landscape, by 794 otherwise. Example: a portrait viewbox 397 wide gives
                        // 0.5.
                        if (PenDoc[curLayerNumber].PaperDirection == enPaperDirection.Landscape)
                            ratio = noteViewbox.Width / 1123;
                        else
                            ratio = noteViewbox.Width / 794;
                        // A page is looked up only when the erase rectangle (Teraser size at xpos,
                        // ypos) lies strictly inside the viewbox bounds. Otherwise pageNo stays -1
                        // and nothing is erased.
                        if (xpos > viewLeft && xpos + Teraser.Width < viewLeft + viewWidth && ypos > viewTop && ypos + Teraser.Height < viewTop + noteViewbox.ActualHeight)
                        {
                            // noteCanvas.Children[1] is the reference page. Slot 0 is the band
                            // just before it and slot 2 the band just after, each taken to be as
                            // wide as slot 1, with all measures scaled by ratio.
                            if (_scrollDirection.Equals(enScrollDirection.Horizontal))
                            {
                                double start_pageviewNo1 = Canvas.GetLeft(noteCanvas.Children[1]) * ratio;
                                double width_pageviewNo1 = ((FrameworkElement)noteCanvas.Children[1]).ActualWidth * ratio;
                                double end_pageviewNo1 = start_pageviewNo1 + width_pageviewNo1;
                                // Example: start 400, width 300. X in 100..400 picks 0, 400..700
                                // picks 1, 700..1000 picks 2. The tests are strict, so a point
                                // exactly on a boundary, or beyond the three bands, leaves pageNo
                                // at -1.
                                if (ScreenPt.X > start_pageviewNo1 - width_pageviewNo1 && ScreenPt.X < start_pageviewNo1)
                                {
                                    pageNo = 0;
                                }
                                else if (ScreenPt.X > start_pageviewNo1 && ScreenPt.X < end_pageviewNo1)   // point is on the pageviewNo1
                                {
                                    pageNo = 1;
                                }
                                else if (ScreenPt.X > end_pageviewNo1 && ScreenPt.X < end_pageviewNo1 + width_pageviewNo1)
                                {
                                    pageNo = 2;
                                }
                                System.Diagnostics.Debug.Write("[ Hor PageviewNo<" + pageNo.ToString() + ">  <" + ScreenPt.X.ToString() + "> start(" + start_pageviewNo1.ToString() + ") left(" + viewLeft.ToString() + ") width(" + width_pageviewNo1.ToString() + ") end(" + end_pageviewNo1.ToString() + ") ] -> ");
                            }
                            else
                            {
                                // The vertical layout uses the same three-band test on Top and
                                // ActualHeight.
                                double start_pageviewNo1 = Canvas.GetTop(noteCanvas.Children[1]) * ratio;
                                double height_pageviewNo1 = ((FrameworkElement)noteCanvas.Children[1]).ActualHeight * ratio;
                                double end_pageviewNo1 = start_pageviewNo1 + height_pageviewNo1;
                                if (ScreenPt.Y > start_pageviewNo1 - height_pageviewNo1 && ScreenPt.Y < start_pageviewNo1)
                                {
                                    pageNo = 0;
                                }
                                else if (ScreenPt.Y > start_pageviewNo1 && ScreenPt.Y < end_pageviewNo1)   // point is on the pageviewNo1
                                {
                                    pageNo = 1;
                                }
                                else if (ScreenPt.Y > end_pageviewNo1 && ScreenPt.Y < end_pageviewNo1 + height_pageviewNo1)
                                {
                                    pageNo = 2;
                                }
                                System.Diagnostics.Debug.Write("[ Ver PageviewNo<" + pageNo.ToString() + "> <" + ScreenPt.Y.ToString() + "> start(" + start_pageviewNo1.ToString() + ") left(" + viewLeft.ToString() + ") height(" + height_pageviewNo1.ToString() + ") end(" + end_pageviewNo1.ToString() + ") ] -> ");
                            }
                        }

                        // -1 means outside the viewbox or outside all three bands, and then
                        // nothing on any page is touched.
                        if (pageNo >= 0)
                        {
                            // The chosen child is read as a PageView, and its PenPage holds the
                            // strokes to erase. Children 0 to 2 are expected to be PageView
                            // instances.
                            InkPage theInkPage = (noteCanvas.Children[pageNo] as PageView).PenPage;

                            if (theInkPage != null)
                            {
                                if (TEPAD_EraserEnabled)
                                {
                                    // The pad corner is converted from ToolPad space into the
                                    // InkPage's own space so the hit test runs in stroke
                                    // coordinates.
                                    System.Windows.Point ptInk = ToolPad.TranslatePoint(new System.Windows.Point(xpos, ypos), theInkPage);

                                    // Dividing by ratio converts the on-screen eraser size back
                                    // into page units. Example: eraser 40 wide at ratio 0.5 tests
                                    // an 80-wide rectangle. The percentage of 1 returns every
                                    // stroke with at least 1% of itself inside the rectangle.
                                    StrokeCollection removed = theInkPage.Strokes.HitTest(new System.Windows.Rect(ptInk.X, ptInk.Y, Teraser.Width / ratio, Teraser.Height / ratio), 1);

                                    // Whole strokes are removed, not the parts under the pad, and
                                    // only when the hit test found any.
                                    if (removed.Count > 0)
                                        theInkPage.Strokes.Remove(removed);
                                    System.Diagnostics.Debug.WriteLine("Current PageView[" + pageNo.ToString() + "] ...ScrollStyle[" + _scrollDirection.ToString() + "] ... " +
                                        "noteViewbox[" + viewLeft.ToString() + "," + viewTop.ToString() + "," + noteViewbox.ActualWidth.ToString() + "," + noteViewbox.ActualHeight.ToString() + "] ... " +
                                        "toolpad[" + ScreenPt.X.ToString() + "," + ScreenPt.Y.ToString() + "," + ToolPad.Width.ToString() + "," + ToolPad.Height.ToString() + "] note canvas [0 : " + Canvas.GetLeft(noteCanvas.Children[0]).ToString() + "," + Canvas.GetTop(noteCanvas.Children[0]).ToString()
                                        + "] [1 : " + Canvas.GetLeft(noteCanvas.Children[1]).ToString() + "," + Canvas.GetTop(noteCanvas.Children[1]).ToString()
                                        + "] [2 : " + Canvas.GetLeft(noteCanvas.Children[2]).ToString() + "," + Canvas.GetTop(noteCanvas.Children[2]).ToString()
                                        + "]");
                                }
                                // TEpadMove counts moves that landed on a page with an InkPage,
                                // whether or not erasing is on. TeraserCenter_Click treats a press
                                // with fewer than 2 such moves as a click.
                                TEpadMove++;
                            }
                            else System.Diagnostics.Debug.Write("<OUT>");
                        }
                        // The pointer and clamped position are saved so the next event's delta and
                        // no-change check are measured from this move.
                        _TePT = newTePT;
                        _Oxx = xx;
                        _Oyy = yy;
                        // Only a teacher with ink chat enabled broadcasts the move. It sends the
                        // clamped position with the local ToolPad size so the receiver can rescale
                        // it.
                        if (IsCCInkChatEnabled)
                            if (IsMemberTeacher)
                                xmitCmd_TEPadMove(xx, yy, ToolPad.ActualWidth, ToolPad.ActualHeight);
                    }
                }
            }
        }
        /// <summary>
        /// Applies a pad position received from another peer. srcWidth/srcHeight are the sender's
        /// ToolPad size. The incoming values are compared with _Oxx/_Oyy before rescaling, while
        /// the values stored at the end are the rescaled ones.
        /// </summary>
        private void TEpadBtn_MoveLocattion(double xx, double yy, double srcWidth, double srcHeight)
        {

            if (xx != _Oxx || yy != _Oyy)
            {
                // Each axis is scaled separately and then shifted back by 23 scaled units.
                // Example: sender 800 wide, local 1600, so wRatio is 2 and xx 100 becomes (100 -
                // 23) * 2 = 154.
                double wRatio = ToolPad.ActualWidth / srcWidth;
                double hRatio = ToolPad.ActualHeight / srcHeight;
                xx = xx * wRatio - 23 * wRatio;
                yy = yy * hRatio - 23 * hRatio;

                Canvas.SetLeft(TeraserPad, xx);
                Canvas.SetTop(TeraserPad, yy);
                // Layout is forced right after repositioning so the pad's new placement is applied
                // before the page lookup and erase that follow.
                TeraserPad.UpdateLayout();

                int pageNo = -1;
                // There is no pointer here, so the pad's new corner translated into noteViewbox
                // space takes the place of the pointer position used by the drag handler.
                System.Windows.Point ScreenPt = ToolPad.TranslatePoint(new System.Windows.Point(xx, yy), noteViewbox);

                double viewLeft = Canvas.GetLeft(noteViewbox);
                double viewWidth = noteViewbox.ActualWidth;
                if (_scrollView == enScrollView.TwoPage)
                    viewWidth += viewWidth;
                double viewTop = Canvas.GetTop(noteViewbox);
                double ratio;
                if (PenDoc[curLayerNumber].PaperDirection == enPaperDirection.Landscape)
                    ratio = noteViewbox.Width / 1123;
                else
                    ratio = noteViewbox.Width / 794;
                // Same containment test as the drag path, but it uses the rescaled corner and
                // TeraserPad's size.
                if (xx > viewLeft && xx + TeraserPad.Width < viewLeft + viewWidth && yy > viewTop && yy + TeraserPad.Height < viewTop + noteViewbox.ActualHeight)
                {
                    // Same three-band page selection as in the drag handler: slot 1 is the
                    // reference, slots 0 and 2 are the bands before and after it.
                    if (_scrollDirection.Equals(enScrollDirection.Horizontal))
                    {
                        double start_pageviewNo1 = Canvas.GetLeft(noteCanvas.Children[1]) * ratio;
                        double width_pageviewNo1 = ((FrameworkElement)noteCanvas.Children[1]).ActualWidth * ratio;
                        double end_pageviewNo1 = start_pageviewNo1 + width_pageviewNo1;
                        if (ScreenPt.X > start_pageviewNo1 - width_pageviewNo1 && ScreenPt.X < start_pageviewNo1)
                        {
                            pageNo = 0;
                        }
                        else if (ScreenPt.X > start_pageviewNo1 && ScreenPt.X < end_pageviewNo1)   // point is on the pageviewNo1
                        {
                            pageNo = 1;
                        }
                        else if (ScreenPt.X > end_pageviewNo1 && ScreenPt.X < end_pageviewNo1 + width_pageviewNo1)
                        {
                            pageNo = 2;
                        }

                        System.Diagnostics.Debug.Write("[ PageviewNo<" + pageNo.ToString() + ">  <" + ScreenPt.X.ToString() + "> start(" + start_pageviewNo1.ToString() + ") left(" + viewLeft.ToString() + ") width(" + width_pageviewNo1.ToString() + ") end(" + end_pageviewNo1.ToString() + ") ] -> ");
                    }
                    else
                    {
                        double start_pageviewNo1 = Canvas.GetTop(noteCanvas.Children[1]) * ratio;
                        double height_pageviewNo1 = ((FrameworkElement)noteCanvas.Children[1]).ActualHeight * ratio;
                        double end_pageviewNo1 = start_pageviewNo1 + height_pageviewNo1;
                        if (ScreenPt.Y > start_pageviewNo1 - height_pageviewNo1 && ScreenPt.Y < start_pageviewNo1)
                        {
                            pageNo = 0;
                        }
                        else if (ScreenPt.Y > start_pageviewNo1 && ScreenPt.Y < end_pageviewNo1)   // point is on the pageviewNo1
                        {
                            pageNo = 1;
                        }
                        else if (ScreenPt.Y > end_pageviewNo1 && ScreenPt.Y < end_pageviewNo1 + height_pageviewNo1)
                        {
                            pageNo = 2;
                        }
                        System.Diagnostics.Debug.Write("[ <" + ScreenPt.Y.ToString() + "> start(" + start_pageviewNo1.ToString() + ") left(" + viewLeft.ToString() + ") height(" + height_pageviewNo1.ToString() + ") end(" + end_pageviewNo1.ToString() + ") ] -> ");
                    }
                }
                // Erasing matches the local drag path. This path does not increment TEpadMove and
                // does not rebroadcast, so a received move never echoes back.
                if (pageNo >= 0)
                {
                    InkPage theInkPage = (noteCanvas.Children[pageNo] as PageView).PenPage;
                    if (theInkPage != null)
                    {
                        if (TEPAD_EraserEnabled)
                        {
                            System.Windows.Point ptInk = ToolPad.TranslatePoint(new System.Windows.Point(xx, yy), theInkPage);
                            // Erase rectangle uses TeraserPad's size divided by ratio to express
                            // it in page units.
                            StrokeCollection removed = theInkPage.Strokes.HitTest(new System.Windows.Rect(ptInk.X, ptInk.Y, TeraserPad.Width / ratio, TeraserPad.Height / ratio), 1);

                            if (removed.Count > 0)
                                theInkPage.Strokes.Remove(removed);
                            System.Diagnostics.Debug.WriteLine("Current PageView[" + pageNo.ToString() + "] ...ScrollStyle[" + _scrollDirection.ToString() + "] ... " +
                                "noteViewbox[" + viewLeft.ToString() + "," + viewTop.ToString() + "," + noteViewbox.ActualWidth.ToString() + "," + noteViewbox.ActualHeight.ToString() + "] ... " +
                                "toolpad[" + ScreenPt.X.ToString() + "," + ScreenPt.Y.ToString() + "," + ToolPad.Width.ToString() + "," + ToolPad.Height.ToString() + "] note canvas [0 : " + Canvas.GetLeft(noteCanvas.Children[0]).ToString() + "," + Canvas.GetTop(noteCanvas.Children[0]).ToString()
                                + "] [1 : " + Canvas.GetLeft(noteCanvas.Children[1]).ToString() + "," + Canvas.GetTop(noteCanvas.Children[1]).ToString()
                                + "] [2 : " + Canvas.GetLeft(noteCanvas.Children[2]).ToString() + "," + Canvas.GetTop(noteCanvas.Children[2]).ToString()
                                + "]");
                        }
                    }
                }
                // The rescaled position is kept for the next no-change comparison.
                _Oxx = xx;
                _Oyy = yy;
            }
        }
        #endregion

        #region TEPad Page Template (템플릿 및 캡쳐/필기/판서)
        /// <summary>
        /// Menu handlers that open a panel or start a tool call reset_Toolbox(true) first. The pen,
        /// marker, hand and clear handlers pass false instead.
        /// </summary>
        private void TEPAD_cmTemplate_Click(object sender, RoutedEventArgs e)
        {
            reset_Toolbox(true);
            page_PageTemplate();
        }

        /// <summary>
        /// Inserts a page built from a screen grab after resetting the toolbox.
        /// </summary>
        private void TEPAD_cmPageGrabber_Click(object sender, RoutedEventArgs e)
        {
            reset_Toolbox(true);
            fnInsertPageScreenGrabber();
        }
        #endregion

        #region TEPad Screen Grabber (화면 캡쳐)
        /// <summary>
        /// Starts a window screen grab after resetting the toolbox.
        /// </summary>
        private void TEPAD_cmScreenGrabber_Click(object sender, RoutedEventArgs e)
        {
            reset_Toolbox(true);
            fnInsertWindowScreenGrabber();
        }

        private void TEPAD_cmGrabber_Click(object sender, RoutedEventArgs e)
        {
            reset_Toolbox(true);
            fnInsertScreenGrabber();
        }
        #endregion

        #region TEPAD Presentation (PPT 및 타이머)
        /// <summary>
        /// Resets the toolbox, then starts the presentation mode.
        /// </summary>
        private void TEPAD_PT_Click(object sender, RoutedEventArgs e)
        {
            reset_Toolbox(true);
            func_StartPresentation();
        }
        #endregion

        /// <summary>
        /// Toggles the pen cursor on the current layer's document. The menu header always shows the
        /// opposite action, so it reads "off" text while the cursor is on. Set_Cursor applies the
        /// new state.
        /// </summary>
        private void TEPAD_PenCursor_Click(object sender, RoutedEventArgs e)
        {
            if (PenDoc[curLayerNumber].IsPenCursor == true)
            {
                PenDoc[curLayerNumber].IsPenCursor = false;
                TEPAD_PenCursor.Header = menuitem_Header(Localization.LocalStrs.Str("strPenCursorOn"));
            }
            else
            {
                PenDoc[curLayerNumber].IsPenCursor = true;
                TEPAD_PenCursor.Header = menuitem_Header(Localization.LocalStrs.Str("strPenCursorOff"));
            }
            PenDoc[curLayerNumber].Set_Cursor();
        }

        /// <summary>
        /// Toggles ink checking on NoteDoc, and only when the sender is a MenuItem. The first child
        /// of wpMnItemPenChecker is shown while checking is off and hidden while it is on.
        /// </summary>
        private void TEPAD_IsPenChecker_Click(object sender, RoutedEventArgs e)
        {
            MenuItem PenChecker = sender as MenuItem;
            if (PenChecker != null)
            {
                if (NoteDoc.IsInkCheckEnabled == true)
                {
                    NoteDoc.IsInkCheckEnabled = false;
                    wpMnItemPenChecker.Children[0].Visibility = Visibility.Visible;
                }
                else
                {
                    NoteDoc.IsInkCheckEnabled = true;
                    wpMnItemPenChecker.Children[0].Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Both branches open the monitor pipe server centred horizontally over the window: Left +
        /// (Width - 483) / 2, so Left 0 and Width 1920 give 718. On first load the handler also
        /// swaps the page-button images, stops multi-study, shows the master menu and switches
        /// hotkey mode if the board is visible in teaching mode. Otherwise it switches only when
        /// the board is hidden.
        /// </summary>
        private void TEPAD_P2PRemoteScreen_Click(object sender, RoutedEventArgs e)
        {
            if (!_IsP2PMonitorLoaded)
            {
                int centerX = (int)(Left + (Width - 483) / 2);                
                load_P2PMonNamedPipeServer(centerX, (int)((Height - 260) / 2));
                TPPrevPageOrEraser.Source = TPAsPrevPage.Source;
                TPNextPageOrPush.Source = TPAsNextPage.Source;
                HiClassCircleMenu.InvalidateVisual();
                cmStopMultiStudy_Click(this, null);
                btnMasterMenu.Visibility = Visibility.Visible;
                if (_boardVisibility == Visibility.Visible && TeachingMode == enTeachingMode.Teaching)
                        switching_Hotkey();
            }
            else
            {
                int centerX = (int)(Left + (Width - 483) / 2);
                load_P2PMonNamedPipeServer(centerX, (int)((Height - 260) / 2));
                if (_boardVisibility == Visibility.Collapsed)
                    switching_Hotkey();
            }
        }

        private void TEPAD_StopWatch_Click(object sender, RoutedEventArgs e)
        {
            reset_Toolbox(true);
            
            func_StopWatch();
        }

        #region TEPAD Toolbox (텔레패드 툴박스 On/Off)
        /// <summary>
        /// Acts as one switch for both toolbars: if either is visible, both are hidden. Showing
        /// restores the tool menu always and the edit menu except for HiPoll. The header names the
        /// next action.
        /// </summary>
        private void TEPAD_cmTMenuPos_Click(object sender, RoutedEventArgs e)
        {
            if (spToolMenu.Visibility == Visibility.Visible || spEditMenu.Visibility == Visibility.Visible)
            {
                spToolMenu.Visibility = Visibility.Collapsed;
                spEditMenu.Visibility = Visibility.Collapsed;
                TEPAD_cmTMenuPos.Header = menuitem_Header(Localization.LocalStrs.Str("strToolbarOn"));
            }
            else
            {
                spToolMenu.Visibility = Visibility.Visible;
                if (Configurations.ProductName != enProductName.HiPoll)
                    spEditMenu.Visibility = Visibility.Visible;
                TEPAD_cmTMenuPos.Header = menuitem_Header(Localization.LocalStrs.Str("strToolbarOff"));
            }
        }
        #endregion

        #region TEPAD Clear / Undo / Redo (화면전체, 되돌리기, 뒤로가기)
        /// <summary>
        /// Resets the toolbox without the panel reset, then reuses the board's clear-strokes
        /// handler.
        /// </summary>
        private void TEPAD_cmClear_Click(object sender, RoutedEventArgs e)
        {
            reset_Toolbox(false);
            btnClearStroke_Click(sender, e);
        }        
        #endregion       
        #region Presentation (PPT 판서)
        /// <summary>
        /// Leaving the window page just switches hotkey mode. Entering it also resets the toolbox
        /// first.
        /// </summary>
        private void exit_WindowPage_Click(object sender, RoutedEventArgs e)
        {
            switching_Hotkey();
        }
        private void toggle_Sontouch_Click(object sender, RoutedEventArgs e)
        {
            // Hands the sontouch toggle to the keyboard helper.
            EasyKBD.PenKey_ToggleSontouch();
        }

        #region Screenshot (모니터 판서)
        private void enter_WindowPage_Click(object sender, RoutedEventArgs e)
        {
            reset_Toolbox(true);
            switching_Hotkey();
        }
        #endregion
        #region Browser (웹 및 스크린 얼라이브)
        private void renewal_BrowserPage_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Saves the current monitor with its ink as a new page. It appends a page, copies the
        /// current strokes to it, minimises this window, captures the monitor this window is on,
        /// sets that image as the new page's background, then restores the window.
        /// </summary>
        private void save_WindowsPage_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.Screen curScreen = System.Windows.Forms.Screen.FromHandle(new WindowInteropHelper(this).Handle);
            int screenWidth = curScreen.Bounds.Width;
            int screenHeight = curScreen.Bounds.Height;

            // The pad's context menu is closed and collapsed, with layout run, so it does not
            // appear in the capture.
            TeraserCenter.ContextMenu.IsOpen = false;
            TeraserCenter.ContextMenu.Visibility = Visibility.Collapsed;
            TeraserCenter.ContextMenu.UpdateLayout();

            InkPage newPage = PenDoc[curLayerNumber].pdf_CreateAndAppendNewPDFPage(null);
            _refresh_ThumbnailView();
            // A clone gives the new page its own stroke collection, so later edits to the current
            // page do not change it.
            newPage.Strokes = PenDoc[curLayerNumber].CurInkPage.Strokes.Clone();

            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                WindowState = WindowState.Minimized;
            }));
            // Let the dispatcher finish the minimise and render work before capturing.
            System.Windows.Application.Current.Dispatcher.Invoke(DispatcherPriority.ApplicationIdle, new Action(() => { }));
            BitmapSource screenImage = ScreenCapture(curScreen.Bounds.X, curScreen.Bounds.Y, screenWidth, screenHeight);
            Debug.WriteLine("Screen Ink Saved..." + screenWidth.ToString() + ", " + screenHeight.ToString());
            // Count - 1 addresses the page appended above, on the assumption that appending puts
            // it last.
            PenDoc[curLayerNumber].Set_PageBackgroundImage(screenImage, PenDoc[curLayerNumber].Documents.Count - 1);
            // The context menu is made visible again only after the capture has been taken.
            TeraserCenter.ContextMenu.Visibility = Visibility.Visible;
            // The window is restored only if it is still minimised after the capture.
            if (WindowState == WindowState.Minimized)
            {
                System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    WindowState = WindowState.Normal;
                }));
            }
        }
        #endregion
        #endregion

        #region TEPAD Pen/Mark/Hand (제도기)
        /// <summary>
        /// Pen Mode Button Action (circle menu and teleraser)
        /// </summary>
        private void TEpenBtn_Click(object sender, RoutedEventArgs e)
        {
            // Clears the toolbox, then reuses the board's pencil handler so the pen setup matches
            // the main toolbar.
            reset_Toolbox(false);
            btnPencil_Click(sender, new RoutedEventArgs());
        }

        private void TEmarkerBtn_Click(object sender, RoutedEventArgs e)
        {
            reset_Toolbox(false);
            // Same as the pen button, but selects the marker.
            btnMarker_Click(sender, new RoutedEventArgs());
        }

        /// <summary>
        /// With the board visible this selects the hand tool. Otherwise it selects the selector and
        /// clears both the screen ink and the undo/redo history of the current layer. Shape mode is
        /// switched off in both cases.
        /// </summary>
        private void TEhandBtn_Click(object sender, RoutedEventArgs e)
        {
            reset_Toolbox(false);
            if (_boardVisibility == System.Windows.Visibility.Visible)
            {
                btnHand_Click(sender, new RoutedEventArgs());
            }
            else
            {
                btnSelector_Click(sender, new RoutedEventArgs());
                PenDoc[curLayerNumber].Clear_Screen();
                PenDoc[curLayerNumber].Clear_UndoRedoStack();
            }
            PenDoc[curLayerNumber].IsShape = false;
        }

        /// <summary>
        /// Redo and undo reset the toolbox and then run the shared history functions.
        /// </summary>
        private void TEredoBtn_Click(object sender, RoutedEventArgs e)
        {
            reset_Toolbox(true);
            fnRedo();
        }

        private void TEundoBtn_Click(object sender, RoutedEventArgs e)
        {
            reset_Toolbox(true);
            fnUndo();
        }

        /// <summary>
        /// Handles circle-menu items. A string header marks a colour item, whose SolidColorBrush
        /// background becomes the ink colour. Other items use Tag: "4" switches to the stroke
        /// eraser, "3" gives width 5, "2" gives 3, and anything else 1.5.
        /// </summary>
        private void circle_ColorMenu_Click(object sender, RoutedEventArgs e)
        {
            CircleMenuItem menuItem = sender as CircleMenuItem;
            if (menuItem.Header is string)
            {
                SolidColorBrush col = menuItem.Background as SolidColorBrush;
                Debug.Write("[ CurPenMode[" + PenDoc[curLayerNumber].CurPenMode.ToString() + "] -> Color is " + col.Color.ToString() + "]");
                PenDoc[curLayerNumber].Set_InkTipColor(col.Color);
            }
            else
            {
                double defWidth = 1.5;
                if ((string)menuItem.Tag == "4")
                {
                    btnEraserStroke_Click(this, new RoutedEventArgs());
                }
                else
                {
                    if ((string)menuItem.Tag == "3")
                    {
                        defWidth = 5;
                        Debug.Write("[Thick]");
                    }
                    else
                    {
                        if ((string)menuItem.Tag == "2")
                        {
                            defWidth = 3;
                            Debug.Write("[Mid]");
                        }
                        else
                        {
                            Debug.Write("[Thin]");
                        }
                    }
                    // Marker widths are four times the pen widths. Example: Tag "3" in marker mode
                    // sets 20 by 20.
                    if (PenDoc[curLayerNumber].CurPenMode == enCurrentPenType.Marker)
                        defWidth *= 4;
                    PenDoc[curLayerNumber].Set_InkTipSizes(defWidth, defWidth);
                }
            }
            // When the board is hidden, page view 1's InkPage gets a white rectangle at opacity
            // 0.005 as a VisualBrush background, so it has a painted but almost invisible surface.
            // An existing VisualBrush background is kept, and the method returns early.
            if (_boardVisibility == System.Windows.Visibility.Collapsed)
            {
                InkPage background = (noteCanvas.Children[1] as PageView).PenPage;
                if (background.Background is VisualBrush)
                    return;
                else
                {
                    Rectangle r = new Rectangle();
                    r.Width = background.Width;
                    r.Height = background.Height;

                    r.Fill = Brushes.White;
                    r.Opacity = 0.005;

                    VisualBrush vb = new VisualBrush(r);
                    background.Background = vb;
                }
            }
        }
        #endregion

        #region TEPAD Page Navigation (이전 및 다음 페이지)
        /// <summary>
        /// Previous Page in Teleraser
        /// </summary>
        private void TEprevpageBtn_Click(object sender, RoutedEventArgs e)
        {
            // With the board visible, teaching mode goes to the previous page and other modes
            // select the selector. With the board hidden, a page-up key is sent to the foreground
            // process, unless HiPoll is in ink mode, where the button does nothing.
            reset_Toolbox(true);
            if (_boardVisibility == System.Windows.Visibility.Visible)
            {
                if (TeachingMode == enTeachingMode.Teaching) btnPrevpage_Click(sender, new RoutedEventArgs());
                else
                {
                    btnSelector_Click(sender, new RoutedEventArgs());
                }
            }
            else
            {
                if (Configurations.ProductFunctionType == enProductFunctionType.HiPoll && NoteDoc.CurInkPage.EditingMode == InkCanvasEditingMode.Ink) 
                {
                    return;                
                }
                // m_strCurrentExeName is filled by this lookup. When it stays null, no key is
                // sent.
                KB_GetCurrentProcessforHotkey();
                if (m_strCurrentExeName != null)
                    EasyKBD.KB_PageUp_ByProcess(m_strCurrentExeName);
            }
        }
        private void TEnextpageBtn_Click(object sender, RoutedEventArgs e)
        {
            // Mirrors the previous-page button. With the board visible it advances only in
            // teaching mode. With the board hidden in HiPoll ink mode, it pushes to share instead
            // of sending page-down.
            reset_Toolbox(true);
            if (_boardVisibility == System.Windows.Visibility.Visible)
            {
                if (TeachingMode == enTeachingMode.Teaching) btnNextpage_Click(sender, e);
            }
            else
            {
                if (Configurations.ProductFunctionType == enProductFunctionType.HiPoll && NoteDoc.CurInkPage.EditingMode == InkCanvasEditingMode.Ink)
                {
                    TEPAD_cmPushToShare_Click(TEPAD_cmPushToShare, null);
                    return;
                }
                KB_GetCurrentProcessforHotkey();
                if (m_strCurrentExeName != null)
                    EasyKBD.KB_PageDown_ByProcess(m_strCurrentExeName);
            }
        }
        #endregion

        #region Teraser Mouse Control Function (텔레패드 마우스 컨트롤)
        private void TEpadBtn_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Debug.WriteLine("<TEPad Center Up>");
        }

        /// <summary>
        /// Ends a press on the pad's centre button. Mouse capture is released first. The menu is
        /// built and toggled only when _buttonTE is set and fewer than 2 page-touching moves
        /// happened, so a real drag does not open it.
        /// </summary>
        private void TeraserCenter_Click(object sender, RoutedEventArgs e)
        {
            Debug.WriteLine("<TEraserCenter TEpadMove:" + TEpadMove.ToString() + "  _boardVisibility: " + _boardVisibility.ToString() + ">");
            Mouse.Capture(null);
            if (TEpadMove < 2 && _buttonTE)
            {
                if (_boardVisibility == System.Windows.Visibility.Visible)
                {
                    // For HiPoll on the board, nearly all pad items are hidden. TEPAD_cmWindows is
                    // collapsed and then set visible, and the later assignment wins.
                    if (Configurations.ProductName == enProductName.HiPoll)
                    {
                        TEPAD_cmTemplate.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_cmAddPageWithTemplate.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_cmPageGrabber.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_cmEraserEnable.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_PenCursor.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_SimpleBoard.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_cmTMenuPos.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_cmWindows.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_L1.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_L2.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_L3.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_cmSaveWinScreen.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_cmScreenGrabber.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_cmEraserEnableW.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_cmBoards.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_TextToSpeech.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_cmWindows.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        // For other products on the board, template, page grab, toolbar and window
                        // items appear only in teaching mode. Clear, eraser, separators and
                        // text-to-speech appear in any mode, while capture and recording items are
                        // hidden.
                        if (TeachingMode == enTeachingMode.Teaching)
                        {
                            TEPAD_cmTemplate.Visibility = System.Windows.Visibility.Visible;
                            TEPAD_cmAddPageWithTemplate.Visibility = System.Windows.Visibility.Visible;
                            TEPAD_cmPageGrabber.Visibility = System.Windows.Visibility.Visible;
                            TEPAD_cmTMenuPos.Visibility = Visibility.Visible;
                            TEPAD_cmWindows.Visibility = Visibility.Visible;
                        }
                        TEPAD_cmClear.Visibility = System.Windows.Visibility.Visible;
                        TEPAD_cmEraserEnable.Visibility = System.Windows.Visibility.Visible;
                        if (Configurations.ProductName == enProductName.Board)
                            TEPAD_SimpleBoard.Visibility = System.Windows.Visibility.Visible;
                        TEPAD_L1.Visibility = System.Windows.Visibility.Visible;
                        TEPAD_L2.Visibility = System.Windows.Visibility.Visible;
                        TEPAD_L3.Visibility = System.Windows.Visibility.Visible;
                        TEPAD_cmSaveWinScreen.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_cmScreenGrabber.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_cmEraserEnableW.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_cmBoards.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_TextToSpeech.Visibility = System.Windows.Visibility.Visible;

                        TEPAD_camRecord.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_camStop.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_camSeper.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_L5.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_cmClose.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    TEPAD_cmRenewalBrowser.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    // With the board hidden, board-only items are hidden and the recording, close
                    // and boards items are shown. The screen-save, screen-grab and eraser items
                    // are shown except for HiPoll.
                    TEPAD_cmSaveWinScreen.Header = Localization.LocalStrs.Str("strWinScreenSave");
                    TEPAD_cmTemplate.Visibility = System.Windows.Visibility.Collapsed;
                    TEPAD_cmAddPageWithTemplate.Visibility = System.Windows.Visibility.Collapsed;
                    TEPAD_cmPageGrabber.Visibility = System.Windows.Visibility.Collapsed;
                    TEPAD_cmEraserEnable.Visibility = System.Windows.Visibility.Collapsed;
                    TEPAD_SimpleBoard.Visibility = System.Windows.Visibility.Collapsed;
                    TEPAD_cmTMenuPos.Visibility = Visibility.Collapsed;
                    TEPAD_cmWindows.Visibility = Visibility.Collapsed;
                    TEPAD_L1.Visibility = System.Windows.Visibility.Collapsed;
                    TEPAD_L2.Visibility = System.Windows.Visibility.Collapsed;
                    TEPAD_L3.Visibility = System.Windows.Visibility.Collapsed;
                    if (Configurations.ProductName == enProductName.HiPoll)
                    {
                        TEPAD_cmSaveWinScreen.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_cmScreenGrabber.Visibility = System.Windows.Visibility.Collapsed;
                        TEPAD_cmEraserEnableW.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    else
                    {
                        TEPAD_cmSaveWinScreen.Visibility = System.Windows.Visibility.Visible;
                        TEPAD_cmScreenGrabber.Visibility = System.Windows.Visibility.Visible;

                        TEPAD_cmEraserEnableW.Visibility = System.Windows.Visibility.Visible;
                    }
                    TEPAD_camRecord.Visibility = System.Windows.Visibility.Visible;
                    TEPAD_camStop.Visibility = System.Windows.Visibility.Visible;
                    TEPAD_camSeper.Visibility = System.Windows.Visibility.Visible;
                    TEPAD_L5.Visibility = System.Windows.Visibility.Visible;
                    TEPAD_cmClose.Visibility = System.Windows.Visibility.Visible;
                    TEPAD_cmBoards.Visibility = System.Windows.Visibility.Visible;
                    TEPAD_TextToSpeech.Visibility = System.Windows.Visibility.Collapsed;
                    TEPAD_cmRenewalBrowser.Visibility = System.Windows.Visibility.Collapsed;
                }

                // The sender is treated as a Button with a ContextMenu. Its open state is flipped,
                // so a second click closes the menu.
                Button b = sender as Button;
                if (b.ContextMenu.IsOpen)
                    b.ContextMenu.IsOpen = false;
                else
                    b.ContextMenu.IsOpen = true;
            }
            // The drag state is reset on every click, including the case where the menu was not
            // toggled, so the next press starts from zero.
            _buttonTE = false;
            TEpadMove = 0;
            _Oxx = _Oyy = 0;
            e.Handled = true;
        }
        #endregion

        #region Toolpad (뒤로가기 창)
        private void cmFitToWhereBtn_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Flips the flag that both pad-move paths check before erasing. Both eraser menu items get
        /// the same header, which names the next action.
        /// </summary>
        private void TEPAD_cmEraserEnable_Click(object sender, RoutedEventArgs e)
        {
            if (TEPAD_EraserEnabled)
            {
                TEPAD_EraserEnabled = false;
                TEPAD_cmEraserEnable.Header = menuitem_Header(Localization.LocalStrs.Str("strTPadEraserOn"));
                TEPAD_cmEraserEnableW.Header = menuitem_Header(Localization.LocalStrs.Str("strTPadEraserOn"));
            }
            else
            {
                TEPAD_EraserEnabled = true;
                TEPAD_cmEraserEnable.Header = menuitem_Header(Localization.LocalStrs.Str("strTPadEraserOff"));
                TEPAD_cmEraserEnableW.Header = menuitem_Header(Localization.LocalStrs.Str("strTPadEraserOff"));
            }
        }
        #endregion

    }
}
