/*
 * Handles the main window's keyboard shortcuts and its annotation insert menu. Key presses update
 * hand-kept Ctrl/Shift/Alt flags and then dispatch on the key: page and scroll navigation, nudging
 * a selected annotation, diagnostic dumps to the debug output or message boxes, and tool or window
 * commands. The annotation context menu turns each item's numeric Tag into an enAnnoMenuCmd, and
 * AnnoMenu_Command routes it to an fnInsert… helper. Many helpers open a modal dialog and, only
 * when the user confirms, create the object on the current page of the active layer,
 * PenDoc[curLayerNumber]. The QR code helper and the F3/F6 dumps use NoteDoc instead.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Net.Http;
using Microsoft.Win32;

using System.Management;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using WpfCustomFileDialog;

using System.Windows.Documents;

using System.Windows.Forms.Integration;

using EasyDocuments;
using EasyUIControl;

using HiClass3DSDK;
using System.Printing;
using Localization;

namespace HiClass
{
    public partial class MainWindow : Window
    {
        #region ============================================ KeyBoard Event Part ============================================

        /// <summary>
        /// Modifier state is tracked by hand: OnKeyDown sets these flags and this handler clears
        /// them, and every shortcut reads the flags rather than Keyboard.Modifiers. A key-up is
        /// not seen once focus has left the window, so OnDeactivated clears the flags.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Only the six modifier keys are handled here; every other key-up is ignored, so a
            // flag stays set until its own key is released or the window is deactivated.
            switch (e.Key)
            {
                // Left and right variants share one flag, so releasing either Ctrl key clears
                // ControlKeyPressed even if the other is still held.
                case Key.LeftCtrl:
                case Key.RightCtrl:
                    ControlKeyPressed = false;
                    Debug.Write("<CtrlUp>");
                    break;
                case Key.LeftShift:
                case Key.RightShift:
                    ShiftKeyPressed = false;
                    Debug.Write("<ShiftUp>");
                    break;
                case Key.LeftAlt:
                case Key.RightAlt:
                    AltKeyPressed = false;
                    Debug.Write("<AltUp>");
                    break;
            }
        }

        protected override void OnDeactivated(EventArgs e)
        {
            // The base handler runs first so normal deactivation handling happens before the flags
            // are reset.
            base.OnDeactivated(e);
            // All three flags are cleared at once, so a modifier still physically held when focus
            // returns counts as released until its key-down is seen again.
            ControlKeyPressed = ShiftKeyPressed = AltKeyPressed = false;
        }
        //
        private void xmit_CurrentPageStreamer()
        {
            // Send Page Streamer 
            if (IsCCInkChatEnabled && IsMemberTeacher)
            {
                // Assumes child 1 of noteCanvas is the PageView that holds the current pen page.
                InkPage ip = (noteCanvas.Children[1] as PageView).PenPage;
                // Only a page whose background is an ImageBrush is sent. Any other background
                // sends nothing and logs nothing, because the else branch belongs to the outer
                // condition.
                if (ip.Background is ImageBrush)
                {
                    xmitCmd_InkPage(1, ip);
                }
            }
            else
                Debug.WriteLine("xmit_CurrentPageStreamer()->아무것도 안보내요...");
        }
        /// <summary>
        /// The modifier flags set in this switch are what every later shortcut checks. A shortcut
        /// such as Ctrl+S works only if the Ctrl key-down reached this handler first.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Every key-down, including modifiers, is written to the debug output before dispatch.
            Debug.Write(" <" + e.Key.ToString() + "> ");
            switch (e.Key)
            {
                // Escape runs a fixed sequence: stop stroke playback, stop auto-scroll, beep,
                // leave presentation mode if its toolbar is showing, then move the window to the
                // top-left corner. Holding Ctrl or Alt suppresses all of it.
                case Key.Escape:
                    if (!ControlKeyPressed && !AltKeyPressed)
                    {
                        // 1. playStrokes
                        if (_playStrokes != 0) playStrokes_Stop();
                        // 2. AutoScroll
                        if (_autoScrollStarted) autoScroll_Stop();
                        // system Sound 
                        System.Media.SystemSounds.Beep.Play();
                        // 3. Presentation 
                        if (spPresentationToolbar.Visibility == Visibility.Visible) PTExitBtn_Click(this, new RoutedEventArgs());
                        // 4. Then Window Gone to Top Left !!!
                        HiClass_HomeKey();
                    }
                    // Escape with Ctrl or Alt held falls through to here and does nothing.
                    break;
                // Ctrl+Page Up only acts in continuous scroll style; in any other style it does
                // nothing. Page Up without Ctrl or Alt changes page instead.
                case Key.Prior: // Page Up
                    // Ctrl+Page Up first scrolls by 30, then measures the view edges to decide
                    // whether to park the touch screen.
                    if (ControlKeyPressed)
                    {
                        // In continuous style the view is scrolled first, and the edge tests below
                        // then decide whether to park.
                        if (_scrollStyle == enScrollStyle.Continous)
                        {
                            // The scroll happens before the edge values are read, so the tests
                            // below see the position after the move.
                            TouchScreen_Scroll(ScrollEventType.SmallIncrement, 30);
                            // GoUP

                            double len_scroll = -30;
                            // Horizontal defaults: vml is the viewbox's left offset, and vme is
                            // the gap between its right edge and the master canvas's right edge.
                            // With a master width of 1000, a left of 100 and a viewbox width of
                            // 800, vme is 100.
                            double vml = Canvas.GetLeft(noteViewbox);
                            double vme = noteMasterCanvas.Width - (vml + noteViewbox.Width);
                            // The left offset of the page view inside noteCanvas is read as well.
                            double nvl = Canvas.GetLeft(noteCanvas.Children[1]);

                            // Vertical scrolling measures the same three values along the Y axis,
                            // using tops and heights.
                            if (_scrollDirection == enScrollDirection.Vertical)
                            {
                                len_scroll = -30;
                                vml = Canvas.GetTop(noteViewbox);
                                vme = noteMasterCanvas.Height - (noteViewbox.Height + vml);
                                nvl = Canvas.GetTop(noteCanvas.Children[1]);

                            }

                            // With len_scroll fixed at -30 in this branch, this test cannot pass.
                            // Only the test below can park the screen.
                            if (nvl > 0 && len_scroll > 0 && PenDoc[0].CurPageNumber == 0)
                            {
                                _penFirstTouch = false;
                                TouchScreen_Parking(true);
                                break;
                            }

                            // The screen parks when the view is on the last page and either the
                            // page view has moved past the start edge (nvl < 0) or the viewbox no
                            // longer reaches the far edge (vme >= 0). The break leaves the whole
                            // switch, so the debug line below is skipped.
                            if (len_scroll < 0 && (nvl < 0 || vme >= 0) && PenDoc[0].CurPageNumber == PenDoc[0].TotalPages - 1)
                            {
                                _penFirstTouch = false;
                                TouchScreen_Parking(true);
                                break;
                            }

                            // The log line reports the viewbox offset twice, once as the viewbox
                            // value and once as msx, and always reads the page view's top whatever
                            // the direction.
                            Debug.WriteLine("Wheel Up[ noteCanvas : " + Canvas.GetTop(noteCanvas.Children[1]) + "] noteViewbox[" + vml.ToString() + "]->[length: " + len_scroll.ToString() + " ] [msx: " + vml.ToString() + "] [mex: " + vme.ToString() + "]");

                        }
                    }
                    else if (!ControlKeyPressed && !AltKeyPressed)
                    {
                        // Autoscroll 중이면.. 
                        // ( 다시 캔버스로 돌아오면서 높이 증가시키기 위해 아래쪽으로 약간 스크롤 )
                        if (_autoScrollTimer.IsEnabled) _autoScrollType = ScrollEventType.SmallDecrement;
                        //
                        Keyboard_PrevPage();
                    }
                    // Page Up with Alt held, or with Ctrl outside continuous style, ends here with
                    // no effect.
                    break;

                // Mirrors Page Up: Ctrl scrolls by -30 in continuous style and tests the edges,
                // while the plain key goes to the next page.
                case Key.Next: // Page Down
                    //
                    // 페이지 Down
                    //
                    if (ControlKeyPressed)
                    {
                        // Outside continuous style, Ctrl+Page Down does nothing.
                        if (_scrollStyle == enScrollStyle.Continous)
                        {
                            // The scroll is applied before the edges are measured, as in the Page
                            // Up branch.
                            TouchScreen_Scroll(ScrollEventType.SmallDecrement, -30);
                            // GoDown

                            double hlen = 30;
                            // hl and he hold the leading offset and the trailing gap of the
                            // viewbox on the horizontal axis, replaced by vertical values below
                            // when needed.
                            double hl = Canvas.GetLeft(noteViewbox);
                            double he = noteMasterCanvas.Width - (hl + noteViewbox.Width);
                            double nvl = Canvas.GetLeft(noteCanvas.Children[1]);

                            // Vertical scrolling swaps every measurement to tops and heights.
                            if (_scrollDirection == enScrollDirection.Vertical)
                            {
                                hlen = 30;
                                hl = Canvas.GetTop(noteViewbox);
                                he = noteMasterCanvas.Height - (noteViewbox.Height + hl);
                                nvl = Canvas.GetTop(noteCanvas.Children[1]);
                            }

                            // With hlen fixed at 30, this is the test that can fire: on the first
                            // page, with the page view past the start edge (nvl > 0), the screen
                            // parks. The break skips the log line.
                            if (nvl > 0 && hlen > 0 && PenDoc[0].CurPageNumber == 0)
                            {
                                _penFirstTouch = false;
                                TouchScreen_Parking(true);
                                break;
                            }

                            // hlen is never negative in this branch, so this last-page test cannot
                            // pass here.
                            if (hlen < 0 && (nvl < 0 || he >= 0) && PenDoc[0].CurPageNumber == PenDoc[0].TotalPages - 1)
                            {
                                _penFirstTouch = false;
                                TouchScreen_Parking(true);
                                break;
                            }
                            // Reached only when neither parking test fired.
                            Debug.WriteLine("Wheel Up[ noteCanvas : " + Canvas.GetTop(noteCanvas.Children[1]) + "] noteViewbox[" + hl.ToString() + "]->[length: " + hlen.ToString() + " ] [msx: " + hl.ToString() + "] [mex: " + he.ToString() + "]");
                        }
                    }
                    else if (!ControlKeyPressed && !AltKeyPressed)
                    {
                        // Autoscroll 중이면.. 
                        // ( 다시 캔버스로 돌아오면서 높이 증가시키기 위해 아래쪽으로 약간 스크롤 )
                        if (_autoScrollTimer.IsEnabled) _autoScrollType = ScrollEventType.SmallIncrement;
                        //
                        Keyboard_NextPage();
                    }
                    // Page Down with Alt held, or with Ctrl outside continuous style, ends here
                    // with no effect.
                    break;
                // Home and End ignore the modifier flags, so Ctrl+Home behaves the same as Home.
                case Key.Home:
                    Keyboard_FirstPage();
                    break;
                case Key.End:
                    Keyboard_LastPage();
                    break;
                // Each arrow key does two independent things. While auto-scroll runs, Up and Down
                // set its direction and Right and Left change its speed. With Ctrl held and an
                // annotation selected on the active layer, the key also nudges that annotation by
                // one unit.
                case Key.Up:
                    if (_autoScrollTimer.IsEnabled) _autoScrollType = ScrollEventType.SmallIncrement;
                    // Up nudges the selected annotation by -1 on Y, which moves it up in screen
                    // coordinates.
                    if (ControlKeyPressed && PenDoc[curLayerNumber]._flagSelectedAdorner)
                    {
                        PenDoc[curLayerNumber].CurrentSelectedAdorner.Move_AdornerFromKeyboard(0, -1.0d);
                    }
                    break;
                // Down sets the auto-scroll type to SmallDecrement, the opposite of Up.
                case Key.Down:
                    if (_autoScrollTimer.IsEnabled) _autoScrollType = ScrollEventType.SmallDecrement;
                    if (ControlKeyPressed && PenDoc[curLayerNumber]._flagSelectedAdorner)
                    {
                        PenDoc[curLayerNumber].CurrentSelectedAdorner.Move_AdornerFromKeyboard(0, 1.0d);
                    }
                    break;
                // Right speeds up auto-scroll rather than changing its direction.
                case Key.Right:
                    if (_autoScrollTimer.IsEnabled) autoScroll_SpeedUp();
                    if (ControlKeyPressed && PenDoc[curLayerNumber]._flagSelectedAdorner)
                    {
                        PenDoc[curLayerNumber].CurrentSelectedAdorner.Move_AdornerFromKeyboard(1.0d, 0);
                    }
                    break;
                // Left slows auto-scroll down and, with Ctrl held, nudges the selection by -1 on
                // X.
                case Key.Left:
                    if (_autoScrollTimer.IsEnabled) autoScroll_SpeedDown();
                    if (ControlKeyPressed && PenDoc[curLayerNumber]._flagSelectedAdorner)
                    {
                        PenDoc[curLayerNumber].CurrentSelectedAdorner.Move_AdornerFromKeyboard(-1.0d, 0);
                    }
                    break;
                // Ink-media annotations are closed through their close-button handler before the
                // layer's own delete runs, so that handler's cleanup happens first. key_Delete
                // then runs for every selection type.
                case Key.Delete:	// Adorner Modification Key:
                    if (PenDoc[curLayerNumber]._SelectedAdorner is EasyAnnoInkMedia) inkCloseBtn_Click(this, new RoutedEventArgs());
                    PenDoc[curLayerNumber].key_Delete();
                    break;
                case Key.F1:
                    break;
                // Ctrl+F2 runs the same normal/maximize toggle as Ctrl+M.
                case Key.F2:
                    if (ControlKeyPressed)
                    {
                        btnNorMaxHiClassScreen_Click(btnNorMaxHiClassScreen, null);
                    }
                    break;

                // Writes each stroke's point count and its first and last points for the current
                // page of NoteDoc. It relies on every stroke having at least one point, because
                // index 0 and Count-1 are read directly.
                case Key.F3:
                    //stroke 정보 출력 
                    Debug.WriteLine("\n===============Strokes=================");
                    for (int q = 0; q < NoteDoc.CurInkPage.Strokes.Count; q++)
                    {
                        System.Windows.Ink.Stroke stk = NoteDoc.CurInkPage.Strokes[q];
                        StylusPointCollection scol = stk.StylusPoints;
                        Debug.WriteLine("stroke[" + q + "][" + scol.Count + "]->[" + scol[0].X + "," + scol[0].Y + "][" + scol[scol.Count - 1].X + "," + scol[scol.Count - 1].Y + "]");
                    }
                    Debug.WriteLine("\n\n");
                    break;
                // The Ctrl+Shift test comes first. Otherwise the Ctrl-only branch would also catch
                // Ctrl+Shift and the monitor report could never be reached.
                case Key.F4:
                    if (ControlKeyPressed && ShiftKeyPressed)
                    {
                        // The monitor report lists the window's own bounds, the primary screen
                        // size from SystemParameters and every Windows Forms screen with its
                        // primary flag and bounds.
                        get_MainScreenSize();
                        System.Windows.Forms.Screen[] scrs = System.Windows.Forms.Screen.AllScreens;
                        string scr_str = "[HiClass -> " + Left + "," + Top + "," + Width + "," + Height + " ]\n";
                        scr_str += "[Primary -> " + SystemParameters.PrimaryScreenWidth + "," + SystemParameters.PrimaryScreenHeight + "]\n";
                        foreach (System.Windows.Forms.Screen scr in scrs) scr_str += "[" + scr.DeviceName + "(" + scr.Primary.ToString() + ") -> " + scr.Bounds.ToString() + "]\n";
                        //
                        MessageBox.Show(scr_str, "Monitors Information");
                    }
                    else if (ControlKeyPressed)
                    {
                        // The text stays "no info" only if the processor query returns no rows.
                        string str_info = "no info";
                        ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("select * from Win32_Processor");
                        foreach (System.Management.ManagementObject queryObj in searcher.Get())
                        {
                            // Plain assignment, not appending: each processor row replaces the
                            // text, so only the last one returned is shown.
                            str_info = "CPU Name => [" + queryObj["Name"] + "]\n              Serial No[ " + queryObj["processorID"] + "]\n";
                        }
                        // Each searcher is disposed after its loop. Graphics and memory rows are
                        // appended to the processor text.
                        searcher.Dispose();
                        // Graphics
                        ManagementObjectSearcher searcher2 = new System.Management.ManagementObjectSearcher("select * from Win32_VideoController");
                        // One line is added per video controller the query returns.
                        foreach (System.Management.ManagementObject queryObj in searcher2.Get()) str_info += "Graphics =>[" + queryObj["Description"] + "]\n";
                        searcher2.Dispose();
                        // Memory
                        ManagementObjectSearcher searcher3 = new System.Management.ManagementObjectSearcher("select * from Win32_ComputerSystem");
                        // Win32_ComputerSystem reports total physical memory in bytes, shown here
                        // without conversion.
                        foreach (System.Management.ManagementObject queryObj in searcher3.Get()) str_info += "Memory  => [" + queryObj["totalphysicalmemory"] + "]\n";
                        searcher3.Dispose();
                        //
                        MessageBox.Show(str_info, "System Information");
                    }
                    //
                    break;
                // F5 starts a presentation only when one is not already showing; it has no
                // modifier requirement.
                case Key.F5:
                    if (spPresentationToolbar.Visibility != Visibility.Visible) func_StartPresentation();
                    break; //
                case Key.F6:
                    // Writes the raw content bytes of NoteDoc's current PDF page to the debug
                    // output, decoded as UTF-8.
                    byte[] data = NoteDoc.CurPDFPage.GetContent();
                    string utf8_string = Encoding.UTF8.GetString(data, 0, data.Length);
                    Debug.WriteLine("Page==>" + utf8_string);
                    break;
                case Key.F8:
                    break;
                // Ctrl+Alt+F9 lists every ink page and the render border's actual size in the
                // debug output.
                case Key.F9:
                    if (ControlKeyPressed && AltKeyPressed)
                    {
                        displayInfo_AllInkPage();
                        Debug.WriteLine("------------GS_RenderBorder[" + GS_RenderBorder.ActualWidth + ", " + GS_RenderBorder.ActualHeight + "]--------------------");
                    }
                    break; //
                    
                // Ctrl+F11 reports which monitor holds the window. A device name containing
                // DISPLAY2 gives 1 and DISPLAY3 gives 2; any other monitor, including DISPLAY1,
                // gives 0.
                case Key.F11: 
                    if (ControlKeyPressed)
                    {
                        int screen_no = 0;
                        // The screen is found from the window handle, so the answer follows where
                        // the window is now, not where it started.
                        System.Windows.Forms.Screen main_scr = System.Windows.Forms.Screen.FromHandle(new WindowInteropHelper(this).Handle);
                        if (main_scr.DeviceName.Contains("DISPLAY2")) screen_no = 1;
                        else if (main_scr.DeviceName.Contains("DISPLAY3")) screen_no = 2;
                        //
                        MessageBox.Show("HiClass is Monitor [" + screen_no+"]");
                    }
                    break; //
                // Ctrl+F12 captures the main note screen.
                case Key.F12: // Capture Main Screen
                    if (ControlKeyPressed) NoteScreen_Capture();
                    break;

                case Key.I:
                    if (ControlKeyPressed)
                    {
                        page_ReverseCurrentPDFDocumentPage();
                    }
                    break;
                // Ctrl+R and Ctrl+S both open the paper tablet launcher and differ only in the
                // first code passed.
                case Key.R:
                    if (ControlKeyPressed) PaperTablet_Launcher(831, 0);
                    break;
                case Key.S:
                    if (ControlKeyPressed) PaperTablet_Launcher(832, 0);
                    break;
                // Ctrl+B and Ctrl+G update the window's own tool state first and then tell the
                // active layer's dispatcher, so both sides agree on the current pen.
                case Key.B:
                    if (ControlKeyPressed)
                    {
                        inktool_pencil();
                        PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.BTN_pencil);
                    }
                    break;
                case Key.G:
                    if (ControlKeyPressed)
                    {
                        inktool_Marker();
                        PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.BTN_Highlighter);
                    }
                    break;
                // Ctrl+M runs the same normal/maximize toggle as Ctrl+F2.
                case Key.M:
                    if (ControlKeyPressed)
                    {
                        btnNorMaxHiClassScreen_Click(btnNorMaxHiClassScreen, null);
                    }
                    break;
                // Ctrl+H switches the hotkey mode only while TPenPanel is hidden.
                case Key.H:
                    if (ControlKeyPressed)
                    {
                        if (TPenPanel.Visibility != Visibility.Visible) switching_Hotkey();
                    }
                    break;
                // Ctrl+Shift+A attaches the current page only while TPenPanel is hidden and the
                // board is visible.
                case Key.A:
                    // attach current page
                    if (ControlKeyPressed && ShiftKeyPressed)
                    {
                        if (TPenPanel.Visibility != Visibility.Visible && _boardVisibility == Visibility.Visible) page_Attach();
                    }
                    break;
                // Ctrl+E clears the active layer's screen, again only while TPenPanel is hidden.
                case Key.E:
                    // clear screen
                    if (TPenPanel.Visibility != Visibility.Visible && ControlKeyPressed)
                    {
                        Debug.Write("[ClearScreen]");
                        PenDoc[curLayerNumber].Clear_Screen();
                    }
                    break;
                // Ctrl+Z logs the active ink page's cursor and gives that page keyboard focus.
                case Key.Z:
                    if (ControlKeyPressed)
                    {
                        Debug.WriteLine(PenDoc[curLayerNumber].CurInkPage.Cursor);
                        PenDoc[curLayerNumber].CurInkPage.Focus();
                    }
                    break;
                // Modifier key-downs only set flags. A repeated key-down while the key is held
                // sets the same flag again with no other effect.
                case Key.LeftCtrl:
                case Key.RightCtrl:
                    ControlKeyPressed = true;
                    Debug.Write("<CtrlDown>");
                    break;
                case Key.LeftShift:
                case Key.RightShift:
                    ShiftKeyPressed = true;
                    Debug.Write("<ShiftDown>");
                    break;
                case Key.LeftAlt:
                case Key.RightAlt:
                    AltKeyPressed = true;
                    Debug.Write("<AltDown>");
                    break;
                // Any key not listed above is only logged.
                default:
                    Debug.Write("<Down: "+e.Key.ToString()+">");
                    break;
            }
        }

        /// <summary>
        /// Moves the window to the top-left of the desktop in device-independent units.
        /// UpdateLayout forces a layout pass at once rather than waiting for the dispatcher.
        /// </summary>
        private void HiClass_HomeKey()
        {
            Left = 0;
            Top = 0;
            this.UpdateLayout();
        }

        /// <summary>
        /// Rebuilds every annotation menu header from LocalStrs at call time, through
        /// menuitem_Header. A header keeps its old text until this runs again.
        /// </summary>
        private void setLanguage_AnnotationMenu_Header()
        {
            mnInsertQRCode.Header = menuitem_Header(Localization.LocalStrs.Str("strmnInsertQRcode"));
            mnInsertFreeText.Header = menuitem_Header(Localization.LocalStrs.Str("strmnInsertFreeText"));
            mnInsertStickey.Header = menuitem_Header(Localization.LocalStrs.Str("strmnInsertStickey"));
            mnInsertVideo.Header = menuitem_Header(Localization.LocalStrs.Str("strmnInsertVideo"));
            mnInsertAudio.Header = menuitem_Header(Localization.LocalStrs.Str("strmnInsertAudio"));
            mnInsertStamp.Header = menuitem_Header(Localization.LocalStrs.Str("strmnInsertStamp"));
            mnInsertImage.Header = menuitem_Header(Localization.LocalStrs.Str("strmnInsertImage"));
            mnInsertU3D.Header = menuitem_Header(Localization.LocalStrs.Str("strInsertU3D"));
            mnInsertMath3D.Header = menuitem_Header(Localization.LocalStrs.Str("strInsertMath3D"));
            mnInsertClipArt.Header = menuitem_Header(Localization.LocalStrs.Str("strInsertClipArt"));
            mnInsertAniGIF.Header = menuitem_Header(Localization.LocalStrs.Str("strmnInsertAniGIF"));
            mnInsertFlash.Header = menuitem_Header(Localization.LocalStrs.Str("strmnInsertFlash"));
            mnInsertInkMedia.Header = menuitem_Header(Localization.LocalStrs.Str("strmnInsertInkMedia"));
            mnGrabberInsert.Header = menuitem_Header(Localization.LocalStrs.Str("strGrabber"));
            mnAttachFile.Header = menuitem_Header(Localization.LocalStrs.Str("strmnAttachFile"));
            mnInkToolLinker.Header = menuitem_Header(Localization.LocalStrs.Str("strmnInkToolLinker"));
            mnPageLinker.Header = menuitem_Header(Localization.LocalStrs.Str("strmnPageLinker"));
            mnWebLinker.Header = menuitem_Header(Localization.LocalStrs.Str("strmnWebLinker"));
            mnTTSAutoInsert.Header = menuitem_Header(Localization.LocalStrs.Str("strToolTTS"));
            mnYoutubeLinker.Header = menuitem_Header(Localization.LocalStrs.Str("strmnInsertYoutubeWeb"));
        }
        //
        private void btnAnnot_Click(object sender, RoutedEventArgs e)
        {
        }
        //

        private void btnAnnot_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The release point is taken relative to the pressed button.
            Point pt = e.GetPosition((Button)sender);
            Button srcBtn = (Button)sender;

            // The menu opens only when the mouse is released outside the button's left or right
            // edge. A release inside the button, or outside only vertically, leaves it closed.
            if (pt.X < 0 || pt.X > srcBtn.ActualWidth)
            {
                btnAnnot.ContextMenu.IsOpen = true;
            }
        }
        //
        private void cmAnnotationMenu_Click(object sender, RoutedEventArgs e)
        {
            // Each menu item's Tag must be a string holding the enum's integer value. A null Tag
            // converts to 0, a non-numeric string makes Convert.ToInt32 throw, and a non-string
            // Tag fails the cast.
            MenuItem selectedMenuItem = (MenuItem)sender;
            AnnoMenu_Command((enAnnoMenuCmd)(Convert.ToInt32((string)selectedMenuItem.Tag)));
        }
		//
        private void AnnoMenu_Command( enAnnoMenuCmd annoMenu )
        {
            // Values with no case here, including ones reached through an unexpected Tag number,
            // fall out of the switch and do nothing.
            switch (annoMenu)
            {
                // The four shape commands do not create a shape here; they switch the active
                // layer's drawing mode through its dispatcher.
                case EasyUIControl.enAnnoMenuCmd.Line:
                    fnInsertLine();
                    break;
                case EasyUIControl.enAnnoMenuCmd.Triangle:
                    fnInsertTriangle();
                    break;
                case EasyUIControl.enAnnoMenuCmd.Rectangle:
                    fnInsertRectangle();
                    break;
                case EasyUIControl.enAnnoMenuCmd.Ellipse:
                    fnInsertEllipse();
                    break;
                case EasyUIControl.enAnnoMenuCmd.TextBox:
                    fnInsertRTB();
                    break;
                case EasyUIControl.enAnnoMenuCmd.StickerBox:
                    fnInsertStickerPopup();
                    break;
                case EasyUIControl.enAnnoMenuCmd.VideoPlayer:
                    fnInsertVideo();
                    break;
                case EasyUIControl.enAnnoMenuCmd.AudioPlayer:
                    fnInsertAudio();
                    break;
                case EasyUIControl.enAnnoMenuCmd.Stamp:
                    fnInsertStamp();
                    break;
                case EasyUIControl.enAnnoMenuCmd.ImageFile:
                    fnInsertImage();
                    break;
                case EasyUIControl.enAnnoMenuCmd.ClipArt:
                    fnInsertClipArt();
                    break;
                case EasyUIControl.enAnnoMenuCmd.AniGif:
                    fnInsertAniGIF();
                    break;
                case EasyUIControl.enAnnoMenuCmd.Flash:
                    fnInsertFlash();
                    break;
                case EasyUIControl.enAnnoMenuCmd.InkMedia:
                    fnInsertInkMedia();
                    break;
                case EasyUIControl.enAnnoMenuCmd.ScreenGrab:
                    fnInsertScreenGrabber();
                    break;
                case EasyUIControl.enAnnoMenuCmd.AttachedFile:
                    fnAttachFile();
                    break;
                case EasyUIControl.enAnnoMenuCmd.InkToolLink:
                    fnInkToolLinker();
                    break;
                case EasyUIControl.enAnnoMenuCmd.PageLink:
                    fnPageLinker();
                    break;
                case EasyUIControl.enAnnoMenuCmd.WebLink:
                    fnWebLinker();
                    break;
                case EasyUIControl.enAnnoMenuCmd.U3D:
                    fnInsertU3D();
                    break;
                case EasyUIControl.enAnnoMenuCmd.TTS:
                    // Text-to-speech starts only while the text grabber is off; otherwise the
                    // command is ignored.
                    if ( !_isTextGrabberEnabled ) atFirst_TTSButton();
                    break;

                case enAnnoMenuCmd.InsertQRcode:
                    fnInsertQRCode();
                    break;
                case enAnnoMenuCmd.InsertAirMouse:  // Air Menu가 Hide 되기 때문에, Air Mouse를 여기서 처리 할 수 없음.
                    break;
                // Close collapses the menu rather than inserting anything.
                case enAnnoMenuCmd.Close:
                    Collapsed_Menu();
                    break;
            }
        }
        
        /// <summary>
        /// Only when the dialog reports OK and produced an image is a QR code image added, and it
        /// goes to NoteDoc's current ink page.
        /// </summary>
        private void fnInsertQRCode()
        {
            DicaCodeEncodingDialog dlg = new DicaCodeEncodingDialog();
            // Only Left is set from ezLeft; Top keeps the dialog's own default.
            dlg.Left = ezLeft(dlg);
            dlg.ShowDialog();
            if (dlg.IsOK)
            {
                if (dlg.DicaCodeImageSource != null)
                {
                    // The size passed is fixed at 54.4 by 54.4, whatever the image size; the A2
                    // paper flag comes from the dialog.
                    NoteDoc.Annot_CreateQRCodeImage(NoteDoc.CurInkPage, dlg.DicaCodeImageSource, dlg.DicaCodeText, dlg.IsA2PaperEnabled, 54.4, 54.4);
                }
            }
        }

        // 2. Graphical Object(Insert)
        private void fnInsertLine()
        {
            // for -> BTN_DrawLn 
            PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.BTN_DrawLn);
        }

        /// <summary>
        /// Triangle, rectangle and ellipse follow the same pattern as the line: a mode change on
        /// the active layer.
        /// </summary>
        private void fnInsertTriangle()
        {
            PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.BTN_DrawTriangle);
        }
        private void fnInsertRectangle()
        {
            PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.BTN_DrawRect);
        }
        private void fnInsertEllipse()
        {
            PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.BTN_DrawCircle);
        }

        /// <summary>
        /// Places new ink media at a random spot on the current page, with X and Y each between 200
        /// and 300. For example, a NextDouble of 0.5 gives 250.
        /// </summary>
        private void fnInsertInkMedia()
        {
            Random rc = new Random();
            PenDoc[curLayerNumber].Annot_CreateObject_InkMedia(PenDoc[curLayerNumber].CurInkPage, 200 + 100*rc.NextDouble(), 200 + rc.NextDouble() * 100);
        }

        /// <summary>
        /// The window's width is saved before minimizing, so the grab can use the normal width
        /// while the window is out of the way.
        /// </summary>
        private void fnInsertScreenGrabber()
        {
            double tempW = this.Width;
            // Minimizing first keeps the window out of the screen grab; UpdateLayout applies the
            // change before grabbing.
            this.WindowState = WindowState.Minimized;
            UpdateLayout();
            //
            func_GrabFromScreen(tempW);
            // 원복
            this.WindowState = WindowState.Normal;
            // The window comes back as Normal whatever state it had before, so a maximized window
            // returns unmaximized.
            this.Focus();
            this.UpdateLayout();
        }
        //
        private void fnInsertPageScreenGrabber()
        {
            // Delegates to func_GrabFromPageScreen.
            func_GrabFromPageScreen();
        }
        //
        private void fnInsertWindowScreenGrabber()
        {
            // The grabber window is sized to the whole area reported by getAllScreenSize and
            // placed at 0,0 so the user can select anywhere on the desktop.
            getAllScreenSize();
            Debug.WriteLine("All Screen Area->" + _fs_Width.ToString() + ", " + _fs_Height.ToString());
            grab = new EasyUIControl.Grabber();
            grab.Width = _fs_Width;
            grab.Height = _fs_Height;
            grab.SetValue(Window.LeftProperty, 0.0);
            grab.SetValue(Window.TopProperty, 0.0);
            // Modal: nothing below runs until the grabber closes.
            grab.ShowDialog();
            //
            if (grab.Result )
            {
                // The hotkey mode is switched and the current page attached before the capture is
                // taken and inserted.
                switching_Hotkey();
                //
                page_Attach();

                // The image is captured from the selected rectangle.
                System.Windows.Rect grabRect = grab.GrabberRect;
                System.Windows.Media.Imaging.BitmapSource cap = grab.ScreenCapture(grabRect.X, grabRect.Y, (int)grabRect.Width, (int)grabRect.Height);
                if (cap != null)
                {
                    // Converts the capture from screen pixels to paper units using the
                    // window-to-paper width ratio. With a 1200-wide window and 800-wide paper, a
                    // 600 by 300 capture becomes 400 by 200.
                    double w_cliped = cap.Width / (Width / PenDoc[curLayerNumber].PaperWidth);
                    double h_cliped = cap.Height * (w_cliped / cap.Width);
                    // A capture larger than the paper in either direction is inserted at a fixed
                    // 480 by 320 instead of its scaled size.
                    if (w_cliped > PenDoc[curLayerNumber].PaperWidth || h_cliped > PenDoc[curLayerNumber].PaperHeight)
                        PenDoc[curLayerNumber].Annot_CreateImageSource(PenDoc[curLayerNumber].CurInkPage, cap, 480, 320);
                    else
                        PenDoc[curLayerNumber].Annot_CreateImageSource(PenDoc[curLayerNumber].CurInkPage, cap, w_cliped, h_cliped);
                }
            }
        }

        /// <summary>
        /// The file picker allows one file at a time.
        /// </summary>
        private void fnInsertU3D()
        {
            Microsoft.Win32.OpenFileDialog openU3D = new Microsoft.Win32.OpenFileDialog();
            openU3D.Filter = "PDF 3D Files (*.u3d,*.prc,*.stl, *.obj)|*.u3d;*.prc;*.stl;*.obj";
            openU3D.RestoreDirectory = true;
            openU3D.Multiselect = false;
            //
            if (openU3D.ShowDialog().Value)
            {
                // .stl and .obj files are converted through the importer dialog first; .u3d and
                // .prc paths go straight to Annot_Create_U3D.
                if(openU3D.FileName.EndsWith(".stl", StringComparison.OrdinalIgnoreCase) || openU3D.FileName.EndsWith(".obj", StringComparison.OrdinalIgnoreCase))
                {
                    ZALROVIAImporterDialog zalrovia = new ZALROVIAImporterDialog();
                    zalrovia.Set3DSourcePath = openU3D.FileName;
                    zalrovia.ShowDialog();
                    // If the importer does not report success, nothing is inserted.
                    if(zalrovia.IsU3DEnabled)
                    {
                        PenDoc[curLayerNumber].Annot_Create_U3D(zalrovia.GetU3DSavedPath);
                    }
                }
                else 
                    PenDoc[curLayerNumber].Annot_Create_U3D(openU3D.FileName);
            }
        }
        // for Movie
        private void fnInsertVideo()
        {
            // Video, flash, audio, image and attachment insertion share one pattern: a single-file
            // picker, then creation on the active layer's current page only when the user
            // confirms.
            Microsoft.Win32.OpenFileDialog openMovie = new Microsoft.Win32.OpenFileDialog();
            openMovie.Filter = "Video Files (*.wmv, *.avi, *.mp4, *.mov, *.mkv )|*.wmv;*.avi;*.mp4;*.mov;*.mkv;";
            openMovie.RestoreDirectory = true;

            if (openMovie.ShowDialog().Value)
            {
                PenDoc[curLayerNumber].Annot_CreateObject_Video(PenDoc[curLayerNumber].CurInkPage, openMovie.FileName, 0, false, false, false);
            }
        }
        // for Flash
        private void fnInsertFlash()
        {
            Microsoft.Win32.OpenFileDialog openFlash = new Microsoft.Win32.OpenFileDialog();
            openFlash.Filter = "Flash Files (*.swf, *.flv)|*.swf;*.flv";
            openFlash.RestoreDirectory = true;

            if (openFlash.ShowDialog().Value)
            {
                PenDoc[curLayerNumber].Annot_CreateObject_Flash(PenDoc[curLayerNumber].CurInkPage, openFlash.FileName, 0, false, false, false);
            }
        }

        private void fnInsertAudio()
        {
            Microsoft.Win32.OpenFileDialog openAudio = new Microsoft.Win32.OpenFileDialog();
            openAudio.Filter = "Audio Files (*.mp3, *.wma, *.wav)|*.mp3;*.wma;*.wav;";
            openAudio.RestoreDirectory = true;

            if (openAudio.ShowDialog().Value)
            {
                PenDoc[curLayerNumber].Annot_CreateFromUser_Audio(PenDoc[curLayerNumber].CurInkPage, openAudio.FileName, 0, false, false, false);
            }
        }

        /// <summary>
        /// The stamp comes back through StampEvent, so the handler must be attached before the
        /// modal ShowDialog. A new dialog on each call means handlers never pile up on one
        /// instance.
        /// </summary>
        private void fnInsertStamp()
        {
            StampDialog stampDialog = new StampDialog();
            stampDialog.StampEvent += new EasyStampEventHandler(_stampDialog_StampEvent);
            stampDialog.Left = ezLeft(stampDialog);
            stampDialog.Top = ezTop(stampDialog);
            stampDialog.Topmost = true;
            stampDialog.ShowDialog();
        }

        /// <summary>
        /// Creates the chosen stamp on the current page at the bitmap's own width and height.
        /// </summary>
        private void _stampDialog_StampEvent(object sender, StampEventArgs e)
        {
            // The current tick count, as a string, is passed as the stamp's name argument.
            string epochString = (DateTime.Now.Ticks).ToString();
            PenDoc[curLayerNumber].Annot_CreateStamp(PenDoc[curLayerNumber].CurInkPage, epochString, e.IconName, e.BitMapSource, 0, false, false, false, e.BitMapSource.Width, e.BitMapSource.Height);

            Debug.WriteLine("STAMP->IconName" + e.IconName + ", FileName --> " + epochString + " 크기는 -> " + e.BitMapSource.Width.ToString() + "," + e.BitMapSource.Height.ToString());
        }

        /// <summary>
        /// Only jpg, png, bmp and gif files are offered.
        /// </summary>
        private void fnInsertImage()
        {
            Microsoft.Win32.OpenFileDialog openImage = new Microsoft.Win32.OpenFileDialog();
            openImage.Filter = "Image Files (*.jpg, *.png, *.bmp, *.gif)|*.jpg;*.png;*.bmp;*.gif;";
            openImage.RestoreDirectory = true;

            if (openImage.ShowDialog().Value)
            {
                PenDoc[curLayerNumber].Annot_CreateImage(PenDoc[curLayerNumber].CurInkPage, openImage.FileName, 0, false, false, false);
            }
        }

        /// <summary>
        /// Any file type may be attached.
        /// </summary>
        private void fnAttachFile()
        {
            Microsoft.Win32.OpenFileDialog openAttach = new Microsoft.Win32.OpenFileDialog();
            openAttach.Filter = "Attachment files (*.*)|*.*;";
            openAttach.RestoreDirectory = true;

            if (openAttach.ShowDialog().Value)
            {
                PenDoc[curLayerNumber].Annot_CreateObject_AttachFile(PenDoc[curLayerNumber].CurInkPage, openAttach.FileName, 0);
            }
        }

        // Page link
        private void fnPageLinker()
        {
            // Page count => PenDoc[curLayerNumber].Documents.Count
            LinkPageBoxDialog dlg = new LinkPageBoxDialog(PenDoc[curLayerNumber].Documents.Count);
            // The dialog is placed with ezLeft and ezTop and kept topmost.
            dlg.Left = ezLeft(dlg);
            dlg.Top = ezTop(dlg);
            dlg.Topmost = true;
            dlg.ShowDialog();
            // Only a confirmed dialog creates the page pad.
            if (dlg.Result)
            {
                // The pad is attached to the active layer's page at CurPageNumber, read straight
                // from Documents.
                InkPage cur = PenDoc[curLayerNumber].Documents[PenDoc[curLayerNumber].CurPageNumber];
                int num = dlg.ButtonNumber;
                //
                Debug.WriteLine("Page ToolPad Selected OK : " + num + "," + dlg.PageSelected.ToString());
                // The page icon is cloned so the new pad has its own copy of the dialog's image.
                PenDoc[curLayerNumber].Annot_CreateObject_Pagepad(dlg.ButtonNumber, dlg.PageSelected, dlg.PageIconSource.Clone(), cur);
            }
        }

        /// <summary>
        /// The dialog is kept in a field while it is open and set back to null once it closes.
        /// </summary>
        private void fnWebLinker()
        {
            // The dialog is created in web-link mode, with the current language passed as an
            // integer.
            _linkerDialog = new LinkBoxDialog(en_DialogBox.WebLink, (int)_language );
            _linkerDialog.Left = ezLeft(_linkerDialog);
            _linkerDialog.Top = ezTop(_linkerDialog);
            _linkerDialog.Topmost = true;
            // ////////////// 코드 진행 블로킹 지점 /////////////////
            _linkerDialog.ShowDialog();
            //////////////////////////////////////////////////
            if (_linkerDialog.GetLinkData != null && _linkerDialog.GetLinkData != "E")
            {
                // A web link is created only when the dialog returns data that is neither null nor
                // the string "E".
                PenDoc[curLayerNumber].Annot_CreateObject_WEB(PenDoc[curLayerNumber].CurInkPage, _linkerDialog.GetLinkData, _linkerDialog.StickerNumber );
            }
            // Clearing the field after every use means it is non-null only while this dialog is
            // open.
            _linkerDialog = null;
        }
        #endregion
    }
}
