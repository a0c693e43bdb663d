/*
 * Runs the presentation toolbar and the floating text-formatting toolbar of the main window, and
 * turns the ruler, protractor and compass overlays on and off. Most toolbar handlers act on the
 * document at PenDoc[curLayerNumber]. Some pass the click on to the main tool handlers, such as
 * btnPencil_Click, and then set an ink tip color; others call document methods directly. Font
 * changes go to currentRTB: to its selection when there is one, and otherwise to the whole box.
 * The three measuring overlays share magicCanvas, and the canvas collapses only when all three
 * control fields are null. Ruler and protractor events map the tool's points from magicCanvas
 * through noteViewbox into the current ink page, then draw a stroke and a red text label there.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using EasyDocuments;


using System.Globalization;

using EasyUIControl;
using Localization;


namespace HiClass
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window, System.Windows.Markup.IComponentConnector
    {
        #region [Presentation Button]

        /// <summary>
        /// Shows the presentation toolbar and calls Hidden_UI(false). The page label shows the
        /// one-based current page over the total, so CurPageNumber 0 with TotalPages 12 shows "1 /
        /// 12".
        /// </summary>
        private void func_StartPresentation()
        {
            spPresentationToolbar.Visibility = Visibility.Visible;
            PTPageTextBlock.Text = (PenDoc[curLayerNumber].CurPageNumber + 1).ToString() + " / " + PenDoc[curLayerNumber].TotalPages.ToString();
            Hidden_UI(false);
        }

        private void PTPenmenuBtn_Click(object sender, RoutedEventArgs e)
        {
            Button b = (Button)sender;

            // Stores the button's top-left corner, in screen coordinates, in _PTpenXPos each time
            // the menu is toggled.
            _PTpenXPos = b.PointToScreen(new Point(0, 0));
                // Opens the button's context menu when it is closed and closes it when it is open.
                // The button must have a ContextMenu set.
                if (b.ContextMenu.IsOpen)
                    b.ContextMenu.IsOpen = false;
                else
                    b.ContextMenu.IsOpen = true;
        }
        private void PTPen1Btn_Click(object sender, RoutedEventArgs e)
        {
            // Selects the pencil tool through the main toolbar handler, then sets the current
            // layer's ink tip color to black. PTPen0 to PTPen6 differ only in the color they set.
            btnPencil_Click(sender, e);
            PenDoc[curLayerNumber].Set_InkTipColor(Colors.Black);
        }
        private void PTPen0Btn_Click(object sender, RoutedEventArgs e)
        {
            btnPencil_Click(sender, e);
            PenDoc[curLayerNumber].Set_InkTipColor(Colors.White);
        }
        private void PTPen2Btn_Click(object sender, RoutedEventArgs e)
        {
            btnPencil_Click(sender, e);
            PenDoc[curLayerNumber].Set_InkTipColor(Colors.Yellow);
        }
        private void PTPen3Btn_Click(object sender, RoutedEventArgs e)
        {
            btnPencil_Click(sender, e);
            PenDoc[curLayerNumber].Set_InkTipColor(Colors.Blue);
        }
        private void PTPen4Btn_Click(object sender, RoutedEventArgs e)
        {
            btnPencil_Click(sender, e);
            PenDoc[curLayerNumber].Set_InkTipColor(Colors.Red);
        }
        private void PTPen5Btn_Click(object sender, RoutedEventArgs e)
        {
            btnPencil_Click(sender, e);
            PenDoc[curLayerNumber].Set_InkTipColor(Colors.Green);
        }
        private void PTPen6Btn_Click(object sender, RoutedEventArgs e)
        {
            btnPencil_Click(sender, e);
            PenDoc[curLayerNumber].Set_InkTipColor(Colors.Purple);
        }
        private void PTMarker1Btn_Click(object sender, RoutedEventArgs e)
        {
            // Marker buttons follow the same pattern through btnMarker_Click: the tool is selected
            // first and the color is set after it.
            btnMarker_Click(sender, e);
            PenDoc[curLayerNumber].Set_InkTipColor(Colors.Yellow);
        }
        private void PTMarker2Btn_Click(object sender, RoutedEventArgs e)
        {
            btnMarker_Click(sender, e);
            PenDoc[curLayerNumber].Set_InkTipColor(Colors.Cyan);
        }
        private void PTMarker3Btn_Click(object sender, RoutedEventArgs e)
        {
            btnMarker_Click(sender, e);
            PenDoc[curLayerNumber].Set_InkTipColor(Colors.Green);
        }
        private void PTMarker4Btn_Click(object sender, RoutedEventArgs e)
        {
            btnMarker_Click(sender, e);
            PenDoc[curLayerNumber].Set_InkTipColor(Colors.Pink);
        }
        private void PTStylusBtn_Click(object sender, RoutedEventArgs e)
        {
        }
        private void PTSelectorBtn_Click(object sender, RoutedEventArgs e)
        {
            // Passes the same sender and event args to the main toolbar's selector handler. The
            // hand and eraser buttons below forward in the same way.
            btnSelector_Click(sender, e);
        }
        private void PTHandBtn_Click(object sender, RoutedEventArgs e)
        {
            btnHand_Click(sender, e);
        }
        private void PTEraserBtn_Click(object sender, RoutedEventArgs e)
        {
            // The presentation eraser maps to btnEraserStroke_Click.
            btnEraserStroke_Click(sender, e);
        }
        private void PTClearBtn_Click(object sender, RoutedEventArgs e)
        {
            // Clears the current layer's document through Clear_Screen at once, with no
            // confirmation step.
            PenDoc[curLayerNumber].Clear_Screen();
        }
        private void PTmasterBtn_Click(object sender, RoutedEventArgs e)
        {
            // Same open/close toggle as the pen menu, but it does not record a screen position.
            Button b = (Button)sender;
            if (b.ContextMenu.IsOpen)
                b.ContextMenu.IsOpen = false;
            else
                b.ContextMenu.IsOpen = true;
        }
        private void PTPrevPageBtn_Click(object sender, RoutedEventArgs e)
        {
            // Page navigation reuses the main window's previous and next handlers, so both
            // toolbars move through pages the same way.
            btnPrevpage_Click(sender, e);
        }
        private void PTNextPageBtn_Click(object sender, RoutedEventArgs e)
        {
            btnNextpage_Click(sender, e);
        }
        private void PTPageTextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Places a numeric pad near the page label. The label's top-left corner is converted
            // to window coordinates and moved to 5 units below the label, then converted to screen
            // coordinates.
            TextBlock TB = (TextBlock)sender;
            Point P2 = TB.TranslatePoint(new Point(0, 0), this);
            P2.Y += TB.ActualHeight + 5;
            P2 = this.PointToScreen(P2);

            EasyUIControl.NumericPadDialog diag = new NumericPadDialog();

            diag.Left = P2.X;
            // The pad's top is set to its own height plus 45 above that point. For example, a
            // point at Y 700 with a 300-high pad gives a top of 355.
            diag.Top = P2.Y - diag.Height - 45;
            // ShowDialog blocks until the pad closes, so InputNumber is read only after the user
            // has finished typing.
            diag.ShowDialog();

            int inputNum;
            inputNum = diag.InputNumber;

            Debug.Write("<" + inputNum.ToString() + ">");
            // Accepts only 1 through Documents.Count, because the pad gives a one-based page
            // number and GotoPage takes a zero-based index. With 10 pages, input 10 goes to index
            // 9, while 0 or 11 plays a beep.
            if (inputNum > 0 && inputNum <= PenDoc[curLayerNumber].Documents.Count)
            {
                inputNum--;
                PenDoc[curLayerNumber].GotoPage(inputNum, false);
            }
            else
                System.Media.SystemSounds.Beep.Play();
        }
        private void PTNoteTemplateBtn_Click(object sender, RoutedEventArgs e)
        {
            func_NoteTemplate();
        }
        private void PTGrabberBtn_Click(object sender, RoutedEventArgs e)
        {
            // Once func_GrabFromScreen returns, keyboard focus is put back on the main window and
            // a layout pass is forced.
            func_GrabFromScreen();
            this.Focus();
            this.UpdateLayout();
        }
        private void PTClassTalkVisibility_Click(object sender, RoutedEventArgs e)
        {
        }
        private void PTToolpadVisibility_Click(object sender, RoutedEventArgs e)
        {
            // Any state other than Visible, including Hidden, becomes Visible. A visible pad is
            // collapsed.
            if (ToolPad.Visibility == Visibility.Visible)
                ToolPad.Visibility = Visibility.Collapsed;
            else
                ToolPad.Visibility = Visibility.Visible;
        }
        private void PTExitBtn_Click(object sender, RoutedEventArgs e)
        {
            // When the note document's name is "paper", exiting goes through exit_HiPaperMode.
            // Otherwise the presentation toolbar is collapsed and Visible_UI restores the regular
            // UI.
            if (NoteDoc.DocumentName == "paper")
            {
                exit_HiPaperMode();
            }
            else
            {
                spPresentationToolbar.Visibility = Visibility.Collapsed;
                Visible_UI();
            }
        }

        #endregion

        #region [Panels]

        #region [RTB Toolbar]

        /// <summary>
        /// Sets each formatting control's tooltip from the localized string table, then fills the
        /// font list. Calling this again refreshes the tooltips, but the font list stays as it is
        /// because fill_RTB_Toolbar_FontFamily returns once items exist.
        /// </summary>
        private void setLanguage_RTBToolbar_Tooltip()
        {
            RTB_FontFamily.ToolTip = LocalStrs.Str("srtbFontFamily");
            RTB_FontSize.ToolTip = LocalStrs.Str("srtbFontSize");
            RTB_FontColor.ToolTip = LocalStrs.Str("srtbFontColor");

            ecBold.ToolTip = LocalStrs.Str("srtbBold");
            ecItalic.ToolTip = LocalStrs.Str("srtbItalic");
            ecUnderLine.ToolTip = LocalStrs.Str("srtbUnderLine");

            ecIncFont.ToolTip = LocalStrs.Str("srtbIncFont");
            ecDecFont.ToolTip = LocalStrs.Str("srtbDecFont");

            ecALeft.ToolTip = LocalStrs.Str("srtbAlignLeft");
            ecACenter.ToolTip = LocalStrs.Str("srtbAlignCenter");
            ecARight.ToolTip = LocalStrs.Str("srtbAlighRight");
            ecTBullet.ToolTip = LocalStrs.Str("srtbBullet");
            ecTNumber.ToolTip = LocalStrs.Str("srtbNumbering");

            ecDecIndent.ToolTip = LocalStrs.Str("srtbDecIndent");
            ecIncIndent.ToolTip = LocalStrs.Str("srtbIncIndent");




            fill_RTB_Toolbar_FontFamily();
        }
        private void fill_RTB_Toolbar_FontFamily()
        {
            // Fills the list only once. A later call sees the items and returns, so fonts are
            // never added twice and are not renamed after a UI culture change.
            if (RTB_FontFamily.Items.Count > 0) return;

            ComboBoxItem lbi;
            CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            System.Diagnostics.Debug.WriteLine("Culture Info ->[" + culture.Name + "][" + culture.EnglishName + "]");

            foreach (System.Windows.Media.FontFamily f in System.Windows.Media.Fonts.SystemFontFamilies)
            {
                FontFamily fontFamily = f;
                // When a system font family has a name in the current UI culture's language, a new
                // FontFamily is built from that localized name. Otherwise the system family object
                // is used unchanged.
                if (f.FamilyNames.ContainsKey(System.Windows.Markup.XmlLanguage.GetLanguage(CultureInfo.CurrentUICulture.Name)))
                {
                    string fontName = f.FamilyNames[System.Windows.Markup.XmlLanguage.GetLanguage(CultureInfo.CurrentUICulture.Name)];
                    if (!string.IsNullOrEmpty(fontName))
                        fontFamily = new FontFamily(fontName);
                }
                lbi = new ComboBoxItem();
                // The FontFamily is both the item's content and its font, so each entry shows in
                // its own typeface. RTB_FontFamily_SelectionChanged reads the family back from
                // Content.
                lbi.Content = fontFamily;
                lbi.FontFamily = fontFamily;
                lbi.FontSize = 14;

                RTB_FontFamily.Items.Add(lbi);
            }
        }

        /// <summary>
        /// Drags the toolbar. The first move with the left button down records the start point in
        /// window coordinates and captures the mouse. Each later move shifts Canvas.Left and
        /// Canvas.Top by the change since the last point. Moving from (100, 50) to (110, 45) moves
        /// the toolbar 10 right and 5 up.
        /// </summary>
        private void RTB_toolbar_MouseMove(object sender, MouseEventArgs e)
        {
            Point MousedownPT = e.GetPosition(this);


            if (e.LeftButton == MouseButtonState.Pressed)
            {
                Debug.Write("Toolbar");
                if (rtbDown == false)
                {  // For Start
                    rtbDown = true;
                    RTBPT = MousedownPT;
                    // Capture keeps move events coming to the toolbar even when the pointer leaves
                    // it during a fast drag.
                    Mouse.Capture(RTB_toolbar);
                }
                else
                {

                    double curLeft = (double)RTB_toolbar.GetValue(Canvas.LeftProperty);
                    double curTop = (double)RTB_toolbar.GetValue(Canvas.TopProperty);

                    RTB_toolbar.SetValue(Canvas.LeftProperty, curLeft + (e.GetPosition(this).X - RTBPT.X));
                    RTB_toolbar.SetValue(Canvas.TopProperty, curTop + (e.GetPosition(this).Y - RTBPT.Y));

                    // Saving the latest point means each move applies only the newest step, not
                    // the total distance since the press, which would make the toolbar speed away.
                    RTBPT = e.GetPosition(this);
                    RTB_toolbar.UpdateLayout();
                }
            }

        }

        private void RTB_toolbar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

            // Releasing capture and clearing rtbDown ends the drag. The next move with the button
            // down records a fresh start point.
            Mouse.Capture(null);
            rtbDown = false;

            Point MousedownPT = e.GetPosition(RTB_toolbar);
            Debug.WriteLine("<Set Font Color " + MousedownPT.X.ToString() + ">");

        }

        /// <summary>
        /// Matches the clicked button's Name to a WPF editing command and runs that command on
        /// currentRTB. A name that is not listed does nothing.
        /// </summary>
        private void EditingCommands_Click(object sender, RoutedEventArgs e)
        {
            Button b = sender as Button;
            // The command target is given explicitly because focus and the click are on the
            // toolbar button, not on the text box.
            IInputElement sourceRTB = currentRTB;

            switch (b.Name)
            {
                case "ecBold":
                    EditingCommands.ToggleBold.Execute(null, sourceRTB);
                    break;
                case "ecItalic":
                    EditingCommands.ToggleItalic.Execute(null, sourceRTB);
                    break;
                case "ecUnderLine":
                    EditingCommands.ToggleUnderline.Execute(null, sourceRTB);
                    break;
                case "ecIncFont":
                    EditingCommands.IncreaseFontSize.Execute(null, sourceRTB);
                    break;
                case "ecDecFont":
                    EditingCommands.DecreaseFontSize.Execute(null, sourceRTB);
                    break;
                case "ecALeft":
                    EditingCommands.AlignLeft.Execute(null, sourceRTB);
                    break;
                case "ecACenter":
                    EditingCommands.AlignCenter.Execute(null, sourceRTB);
                    break;
                case "ecARight":
                    EditingCommands.AlignRight.Execute(null, sourceRTB);
                    break;
                case "ecTBullet":
                    EditingCommands.ToggleBullets.Execute(null, sourceRTB);
                    break;
                case "ecTNumber":
                    EditingCommands.ToggleNumbering.Execute(null, sourceRTB);
                    break;
                case "ecDecIndent":
                    EditingCommands.DecreaseIndentation.Execute(null, sourceRTB);
                    break;
                case "ecIncIndent":
                    EditingCommands.IncreaseIndentation.Execute(null, sourceRTB);
                    break;
            }
        }
        private void RTB_SetFontBtn_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine(" ==== SetFont 0");
            // Acts only when currentRTB is an EasyAnnoRichTextBox. Its XText supplies the font
            // name and size that the Windows Forms font dialog starts with.
            if (currentRTB != null)
            {
                FrameworkElement fe = currentRTB as FrameworkElement;
                System.Diagnostics.Debug.WriteLine(" ==== SetFont 1" + fe.ToString());


                if (fe is EasyAnnoRichTextBox)
                {
                    System.Diagnostics.Debug.WriteLine(" ==== SetFont 2");
                    EasyAnnoRichTextBox xRTB = fe as EasyAnnoRichTextBox;



                    System.Windows.Forms.FontDialog fd = new System.Windows.Forms.FontDialog();
                    fd.Font = new System.Drawing.Font(xRTB.XText.GetFontName(), xRTB.XText.GetFontSize());
                    // Cancel leaves the text unchanged. Any other result applies the chosen
                    // family, size, italic and bold settings.
                    if (fd.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) return;
                    // With no selection, the settings go to a range that covers the whole
                    // document. Otherwise only the selected text changes.
                    if (xRTB.Selection.IsEmpty)
                    {
                        TextRange OBJ = new TextRange(xRTB.Document.ContentStart, xRTB.Document.ContentEnd);

                        OBJ.ApplyPropertyValue(TextElement.FontFamilyProperty, fd.Font.FontFamily.Name);
                        // The dialog works in points; WPF sizes are in 1/96 inch.
                        OBJ.ApplyPropertyValue(TextElement.FontSizeProperty, fd.Font.SizeInPoints * 96.0 / 72.0);
                        OBJ.ApplyPropertyValue(TextElement.FontStyleProperty, fd.Font.Italic ? FontStyles.Italic : FontStyles.Normal);
                        OBJ.ApplyPropertyValue(TextElement.FontWeightProperty, fd.Font.Bold ? FontWeights.Bold : FontWeights.Normal);
                    }
                    else
                    {
                        xRTB.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, fd.Font.FontFamily.Name);
                        // Uses the same point-to-unit conversion as the whole-document branch, so
                        // 12 pt becomes 12 × 96 / 72 = 16 units.
                        xRTB.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fd.Font.SizeInPoints * 96.0 / 72.0);
                        xRTB.Selection.ApplyPropertyValue(TextElement.FontStyleProperty, fd.Font.Italic ? FontStyles.Italic : FontStyles.Normal);
                        xRTB.Selection.ApplyPropertyValue(TextElement.FontWeightProperty, fd.Font.Bold ? FontWeights.Bold : FontWeights.Normal);
                    }
                }
            }
        }
        private void RTB_FontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (currentRTB != null)
            {
                // Reads the chosen item through SelectedIndex and takes the FontFamily that
                // fill_RTB_Toolbar_FontFamily stored as its Content.
                ComboBoxItem lbi = RTB_FontFamily.Items[RTB_FontFamily.SelectedIndex] as ComboBoxItem;
                FontFamily selectedFontFamily = lbi.Content as FontFamily;
                System.Diagnostics.Debug.WriteLine(" ==== Set FontFamily" + selectedFontFamily);

                // A selection gets the family as local formatting. With no selection, the box's
                // own FontFamily property changes, and text that has no family of its own inherits
                // it.
                if (!currentRTB.Selection.IsEmpty)
                    currentRTB.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, selectedFontFamily);
                else
                    currentRTB.FontFamily = selectedFontFamily;

                // The formatting toolbar is hidden after each choice.
                RTB_toolbar.Visibility = Visibility.Collapsed;
            }

        }
        private void RTB_FontSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (currentRTB != null)
            {
                ComboBoxItem lbi = RTB_FontSize.Items[RTB_FontSize.SelectedIndex] as ComboBoxItem;
                // Size items hold their text as string content, which is converted with the
                // current culture. For example, "24" becomes 24.0 units.
                double fontSize = Convert.ToDouble((string)lbi.Content);
                System.Diagnostics.Debug.WriteLine(" ==== Set FontSize" + fontSize);

                // Same rule as the family list: the selection if there is one, otherwise the
                // box-wide property.
                if (!currentRTB.Selection.IsEmpty)
                    currentRTB.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
                else
                    currentRTB.FontSize = fontSize;

                RTB_toolbar.Visibility = Visibility.Collapsed;
            }

        }
        private void RTB_FontColor_Click(object sender, RoutedEventArgs e)
        {
            if (currentRTB != null)
            {
                // Only an OK result from the color dialog changes any color. The toolbar is
                // collapsed whatever the result.
                EasyUIControl.shColorDialog diag = new EasyUIControl.shColorDialog();
                diag.ShowDialog();
                if (diag.Result == EasyUIControl.DialogResult.OK)
                {
                    Color newColor = (Color)diag.CurrentColor;

                    // With no selection the box's Foreground brush is replaced. Otherwise only the
                    // selected text gets the new brush.
                    if (currentRTB.Selection.IsEmpty)
                    {
                        currentRTB.Foreground = new SolidColorBrush(newColor);

                    }
                    else
                    {
                        currentRTB.Selection.ApplyPropertyValue(TextElement.ForegroundProperty, new SolidColorBrush(newColor));
                    }
                }
                RTB_toolbar.Visibility = Visibility.Collapsed;

            }
        }
        private void RTB_ExitBtn_Click(object sender, RoutedEventArgs e)
        {
            // Closes the annotation property dialog and clears its shown flag, then hides the
            // toolbar. If the current layer has a selection adorner, that adorner is cleared too.
            _annoDialog.Close();
            _annoPropertyDialogShowed = false;

            RTB_toolbar.Visibility = Visibility.Collapsed;
            if (PenDoc[curLayerNumber]._flagSelectedAdorner == true)
                PenDoc[curLayerNumber]._rrm_ClearAdornerLayerOfElement();
        }


        #endregion

        #region [SubFunction]

        /// <summary>
        /// Toggles the ruler. The first call sizes magicCanvas to the page, builds a RulerControl
        /// on it, centers it over the area noteMasterCanvas covers in noteGrid coordinates, and
        /// shows the canvas. The next call removes the ruler and sets the field back to null.
        /// </summary>
        private void func_Ruler()
        {
            if (_rulerControl == null)
            {
                magicCanvas.Width = PenDoc[curLayerNumber].PaperWidth;
                magicCanvas.Height = PenDoc[curLayerNumber].PaperHeight;
                // UpdateLayout applies the new canvas size before the ruler is built on it and
                // positioned.
                magicCanvas.UpdateLayout();

                _rulerControl = new RulerControl(magicCanvas);
                _rulerControl.RulerEvent += new RulerEventHandler(_rulerControl_RulerEvent);

                Point PT_tl = noteMasterCanvas.TranslatePoint(new Point(0, 0), noteGrid);
                Point PT_br = noteMasterCanvas.TranslatePoint(new Point(noteMasterCanvas.Width, noteMasterCanvas.Height), noteGrid);
                double visualSizeWidth = PT_br.X - PT_tl.X;
                double visualSizeHeight = PT_br.Y - PT_tl.Y;

                // Centers the control. If the page spans x 100 to 900 in noteGrid and the ruler is
                // 400 wide, originLeft is 100 + (800 - 400) / 2 = 300.
                double originLeft = PT_tl.X + (visualSizeWidth - _rulerControl.Width) / 2;
                double originTop = PT_tl.Y + (visualSizeHeight - _rulerControl.Height) / 2;


                Canvas.SetLeft(_rulerControl, originLeft);
                Canvas.SetTop(_rulerControl, originTop);


                magicCanvas.Children.Add(_rulerControl);
                magicCanvas.Visibility = Visibility.Visible;
                System.Diagnostics.Debug.WriteLine("Ruler-->" + magicCanvas.Width.ToString() + "," + magicCanvas.Height.ToString() + " Ruler Top->" + Canvas.GetTop(_rulerControl).ToString());
            }
            else
            {
                magicCanvas.Children.Remove(_rulerControl);

                _rulerControl = null;
                // The shared canvas stays visible while the protractor or the compass is still on
                // it.
                if (_compasControl == null && _protractorControl == null)
                    magicCanvas.Visibility = Visibility.Collapsed;
            }
        }

        private double GetHeightOf_ViewedInkPage()
        {
            // Scales the window height by the ratio of page height to viewbox height. A 1600-high
            // page in an 800-high viewbox, with a 900-high window, gives 1800.
            double rate = PenDoc[curLayerNumber].PaperHeight / noteViewbox.Height;

            double realHeight = this.Height * rate;

            return realHeight;
        }
        private void _rulerControl_RulerEvent(object sender, RulerEventArgs e)
        {
            // COMMAND 1 draws the measured segment. COMMAND 9 removes the ruler the same way
            // func_Ruler's second branch does. COMMAND 99 resets the ruler's page corners. Any
            // other value is ignored.
            if (e.COMMAND == 1)
            {
                System.Diagnostics.Debug.WriteLine("Ruler Anno -> " + e.SPT.ToString() + " <> " + e.EPT.ToString());
                Point topPT = getTopOfInkPageOnTheScreen();

                // The tool reports points in magicCanvas coordinates. They pass through
                // noteViewbox into the current ink page, so the stroke lands in page coordinates
                // at any zoom.
                Point P_Start = magicCanvas.TranslatePoint(e.SPT, noteViewbox);
                Point P_End = magicCanvas.TranslatePoint(e.EPT, noteViewbox);

                P_Start = noteViewbox.TranslatePoint(P_Start, PenDoc[curLayerNumber].CurInkPage);
                P_End = noteViewbox.TranslatePoint(P_End, PenDoc[curLayerNumber].CurInkPage);

                double underLineOfCanvas = PenDoc[curLayerNumber].PaperHeight - 27;

                // If either point lies above the page top or below PaperHeight minus 27, the ruler
                // beeps and draws nothing. On a 1000-high page only Y values from 0 to 973 pass. X
                // is not checked.
                if ((P_Start.Y < 0) || (P_End.Y < 0) || (P_Start.Y) > underLineOfCanvas || (P_End.Y) > underLineOfCanvas)
                {
                    System.Console.Beep();
                    return;
                }


                // Draws a blue stroke of width 2, then a red label 3 units below the start point,
                // rotated by the ruler's angle. The label shows the length in cm to one decimal,
                // so CENTI 7.26 shows "7.3 cm".
                PenDoc[curLayerNumber].Ink_RulerStroke(P_Start, P_End, 2, Colors.Blue);

                PenDoc[curLayerNumber].Annot_CreateObject_FreeText(new Rect(P_Start.X, P_Start.Y + 3, 100, 20), e.CENTI.ToString("F01") + " cm", e.ANGLE, Colors.Red);
            }
            else if (e.COMMAND == 9)
            {
                magicCanvas.Children.Remove(_rulerControl);

                _rulerControl = null;
                if (_compasControl == null && _protractorControl == null)
                    magicCanvas.Visibility = Visibility.Collapsed;

            }
            else if (e.COMMAND == 99)
            {
                // Gives the ruler the page's current top-left and bottom-right corners in noteGrid
                // coordinates, the same points func_Ruler used to center it.
                _rulerControl.LeftTop = noteMasterCanvas.TranslatePoint(new Point(0, 0), noteGrid);
                _rulerControl.RightBottom = noteMasterCanvas.TranslatePoint(new Point(noteMasterCanvas.Width, noteMasterCanvas.Height), noteGrid);
            }
        }

        /// <summary>
        /// Same toggle as func_Ruler, using a ProtractorControl. The canvas collapses only when the
        /// ruler and compass fields are also null.
        /// </summary>
        private void func_Protractor()
        {
            if (_protractorControl == null)
            {
                magicCanvas.Width = PenDoc[curLayerNumber].PaperWidth;
                magicCanvas.Height = PenDoc[curLayerNumber].PaperHeight;
                magicCanvas.UpdateLayout();

                _protractorControl = new ProtractorControl(magicCanvas);
                _protractorControl.ProtractorEvent += new ProtractorEventHandler(_protractorControl_ProtractorEvent);

                Point PT_tl = noteMasterCanvas.TranslatePoint(new Point(0, 0), noteGrid);
                Point PT_br = noteMasterCanvas.TranslatePoint(new Point(noteMasterCanvas.Width, noteMasterCanvas.Height), noteGrid);
                double visualSizeWidth = PT_br.X - PT_tl.X;
                double visualSizeHeight = PT_br.Y - PT_tl.Y;

                // Same centering rule as the ruler, using the protractor's own width and height.
                double originLeft = PT_tl.X + (visualSizeWidth - _protractorControl.Width) / 2;
                double originTop = PT_tl.Y + (visualSizeHeight - _protractorControl.Height) / 2;

                Canvas.SetLeft(_protractorControl, originLeft);
                Canvas.SetTop(_protractorControl, originTop);

                magicCanvas.Children.Add(_protractorControl);
                magicCanvas.Visibility = Visibility.Visible;
                System.Diagnostics.Debug.WriteLine("Ruler-->" + magicCanvas.Width.ToString() + "," + magicCanvas.Height.ToString() + " Protractor->" + _protractorControl.Width.ToString() + "," + _protractorControl.Height.ToString());
            }
            else
            {
                magicCanvas.Children.Remove(_protractorControl);

                _protractorControl = null;
                if (_rulerControl == null && _compasControl == null)
                    magicCanvas.Visibility = Visibility.Collapsed;
            }

        }
        private void _protractorControl_ProtractorEvent(object sender, ProtractorEventArgs e)
        {
            // An Angle of 777.0 resets the page corners. A start point of (0, 0) removes the
            // protractor. Any other event draws a measurement.
            if (e.Angle == 777.0)
            {
                _protractorControl.LeftTop = noteMasterCanvas.TranslatePoint(new Point(0, 0), noteGrid);
                _protractorControl.RightBottom = noteMasterCanvas.TranslatePoint(new Point(noteMasterCanvas.Width, noteMasterCanvas.Height), noteGrid);
            }
            else if (e.SPT.X == 0 && e.SPT.Y == 0)
            {
                System.Diagnostics.Debug.WriteLine("Close()");
                magicCanvas.Children.Remove(_protractorControl);

                _protractorControl = null;
                if (_rulerControl == null && _compasControl == null)
                    magicCanvas.Visibility = Visibility.Collapsed;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("MagicCanvas Top ==> " + Canvas.GetTop(noteViewbox).ToString());
                Point topPT = getTopOfInkPageOnTheScreen();

                // The radius point goes through the same canvas-to-viewbox-to-page mapping as the
                // start and end points.
                Point P_Start = magicCanvas.TranslatePoint(e.SPT, noteViewbox);
                Point P_End = magicCanvas.TranslatePoint(e.EPT, noteViewbox);
                Point P_Radius = magicCanvas.TranslatePoint(e.RPT, noteViewbox);

                P_Start = noteViewbox.TranslatePoint(P_Start, PenDoc[curLayerNumber].CurInkPage);
                P_End = noteViewbox.TranslatePoint(P_End, PenDoc[curLayerNumber].CurInkPage);
                P_Radius = noteViewbox.TranslatePoint(P_Radius, PenDoc[curLayerNumber].CurInkPage);

                double underLineOfCanvas = PenDoc[curLayerNumber].PaperHeight - 27;


                // All three points, the radius point included, must fall in the same vertical
                // range as the ruler's points, or the event beeps and draws nothing.
                if ((P_Start.Y < 0) || (P_End.Y < 0) || (P_Radius.Y < 0) || (P_Start.Y) > underLineOfCanvas || (P_End.Y) > underLineOfCanvas || (P_Radius.Y) > underLineOfCanvas)
                {
                    System.Console.Beep();
                    return;
                }

                // The protractor stroke is blue with width 2. The label is placed like the ruler's
                // but rotated by rotateAngle, not by the measured angle.
                PenDoc[curLayerNumber].Ink_ProtractorStroke(P_Start, P_End, P_Radius, 2, Colors.Blue);

                // The label's unit follows _language: a Korean UI shows "도", and any other shows
                // "Degrees". An Angle of 45 gives "45.0 Degrees".
                if (_language == enLanguage.ko_KR)
                    PenDoc[curLayerNumber].Annot_CreateObject_FreeText(new Rect(P_Start.X, P_Start.Y + 3, 100, 20), e.Angle.ToString("F01") + " 도", e.rotateAngle, Colors.Red);
                else
                    PenDoc[curLayerNumber].Annot_CreateObject_FreeText(new Rect(P_Start.X, P_Start.Y + 3, 100, 20), e.Angle.ToString("F01") + " Degrees", e.rotateAngle, Colors.Red);
            }
        }

        /// <summary>
        /// Same toggle and centering as the ruler and protractor, except that the CompassControl is
        /// built with magicBorder while still being added to magicCanvas's children.
        /// </summary>
        private void func_Compass()
        {
            if (_compasControl == null)
            {
                magicCanvas.Width = PenDoc[curLayerNumber].PaperWidth;
                magicCanvas.Height = PenDoc[curLayerNumber].PaperHeight;
                magicCanvas.UpdateLayout();

                _compasControl = new CompassControl(magicBorder);
                _compasControl.CompasEvent += new CompassEventHandler(_compasControl_CompasEvent);

                Point PT_tl = noteMasterCanvas.TranslatePoint(new Point(0, 0), noteGrid);
                Point PT_br = noteMasterCanvas.TranslatePoint(new Point(noteMasterCanvas.Width, noteMasterCanvas.Height), noteGrid);
                double visualSizeWidth = PT_br.X - PT_tl.X;
                double visualSizeHeight = PT_br.Y - PT_tl.Y;

                double originLeft = PT_tl.X + (visualSizeWidth - _compasControl.Width) / 2;
                double originTop = PT_tl.Y + (visualSizeHeight - _compasControl.Height) / 2;

                Canvas.SetLeft(_compasControl, originLeft);
                Canvas.SetTop(_compasControl, originTop);

                magicCanvas.Children.Add(_compasControl);
                magicCanvas.Visibility = Visibility.Visible;
                System.Diagnostics.Debug.WriteLine("Shadow Canvas-->" + magicCanvas.Width.ToString() + "," + magicCanvas.Height.ToString() + " Compass ->" + _compasControl.Width.ToString() + "," + _compasControl.Height.ToString());
            }
            else
            {
                magicCanvas.Children.Remove(_compasControl);

                _compasControl = null;
                // The canvas is hidden only once neither the ruler nor the protractor is still
                // open.
                if (_rulerControl == null && _protractorControl == null)
                    magicCanvas.Visibility = Visibility.Collapsed;
            }

        }
        #endregion

        #endregion
    }
}
