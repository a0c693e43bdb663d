/*
 * Edit, page and shape commands for the main window, almost all acting on the current layer's
 * document, PenDoc[curLayerNumber]. Paste takes one of two paths: if the current ink page can
 * paste, clipboard XAML is checked by IsAnnotationXaml, loaded, given a fresh serial tag, placed
 * and selected; otherwise clipboard text or an image becomes a new annotation. Page menu items
 * carry an integer in their Tag that PageEditMenu_Command turns into an enPageEdit value and
 * dispatches, and most page operations end by refreshing the thumbnail view. The shape collector's
 * events either build path, line or shape annotations, wire up the collector once it reports it is
 * shown, or write an embedded SVG resource to a file and insert it. The remaining methods keep
 * undo/redo controls in step with the document and fill menu headers with localized strings.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Annotations;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.IO;
using System.Windows.Interop;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using System.Media;

using WpfCustomFileDialog;
using Microsoft.Win32;
using EasyDocuments;
using EasyUIControl;

using Microsoft.Win32.SafeHandles;
using System.Runtime.InteropServices;
using Point = System.Windows.Point;
using System.Diagnostics;

using System.Drawing;
using Size = System.Drawing.Size;

using System.Collections.Specialized;
using System.Xml;
using System.Windows.Threading;
using Rectangle = System.Windows.Shapes.Rectangle;
using Matrix = System.Windows.Media.Matrix;
using Color = System.Windows.Media.Color;

using Path = System.IO.Path;
using System.Net.Sockets;
using enPathCommand = EasyUIControl.PathCollectorEventArgs.enPathCollectionMessage;

namespace HiClass
{
    /// <summary>
    /// DorviDex Presentation
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        #region 메뉴 명령 정의
        /// <summary>
        /// Another application may have put the XAML on the clipboard, so it is built only when it
        /// holds no more than a copied annotation is made of: primitives and strings, x:Null, WPF's
        /// own elements, brushes and geometries (DependencyObjects of System.Windows.*) and this
        /// program's annotations. Of the XAML directives only those WPF's restrictive reader lets
        /// through, and initialization text, pass.
        /// </summary>
        private static bool IsAnnotationXaml(string xaml)
        {
            // The reader uses WPF's schema context, so each element resolves to the same CLR type
            // XamlReader.Load would later create, and the check walks the nodes without building
            // any object.
            using (System.Xaml.XamlXmlReader reader = new System.Xaml.XamlXmlReader(XmlReader.Create(new StringReader(xaml)), System.Windows.Markup.XamlReader.GetWpfSchemaContext()))
            {
                while (reader.Read())
                {
                    // Only object starts and member starts are inspected; values, end nodes and
                    // namespace declarations pass without a check.
                    if (reader.NodeType == System.Xaml.XamlNodeType.StartObject)
                    {
                        // UnderlyingType is null when the schema context cannot map the element to
                        // a CLR type, and such an element is rejected by the test below.
                        Type type = reader.Type.UnderlyingType;
                        // Because && binds tighter than ||, a DependencyObject subclass passes
                        // only if its namespace starts with System.Windows or it is declared in
                        // the assembly that holds IEasyAnnotation. Primitives, strings and x:Null
                        // pass on their own.
                        if (type == null || !(type.IsPrimitive || type == typeof(string) || type == typeof(System.Windows.Markup.NullExtension)
                            || type.IsSubclassOf(typeof(DependencyObject)) && (type.Namespace?.StartsWith("System.Windows") == true || type.Assembly == typeof(IEasyAnnotation).Assembly)))
                            return false;
                    }
                    else if (reader.NodeType == System.Xaml.XamlNodeType.StartMember && reader.Member.IsDirective
                        && System.Xaml.XamlLanguage.XamlNamespaces.Contains(reader.Member.PreferredXamlNamespace)
                        && reader.Member != System.Xaml.XamlLanguage.Name && reader.Member != System.Xaml.XamlLanguage.Key && reader.Member != System.Xaml.XamlLanguage.Items
                        && reader.Member != System.Xaml.XamlLanguage.PositionalParameters && reader.Member != System.Xaml.XamlLanguage.Initialization)
                        return false;
                }
            }
            // Reached only when every node passed, so a single disallowed type or directive
            // anywhere in the document is enough to return false.
            return true;
        }

        private void fnPaste()
        {
            // When the current ink page can paste, clipboard XAML is treated as a copied
            // annotation. Otherwise the clipboard is read as outside data (text or an image) and
            // turned into a new annotation.
            if (PenDoc[curLayerNumber].CurInkPage.CanPaste())
            {
                Debug.Write("fnPaste()->InkPage->");
                if (Clipboard.GetDataObject().GetData(DataFormats.Xaml) is string value)
                {
                    FrameworkElement fe;
                    try
                    {
                        // The XAML is checked before XamlReader.Load creates any object. Rejected
                        // XAML ends the paste silently, the same as a parse error.
                        if (!IsAnnotationXaml(value)) return;
                        StringReader stringReader = new StringReader(value);
                        XmlReader xmlReader = XmlReader.Create(stringReader);
                        fe = (FrameworkElement)System.Windows.Markup.XamlReader.Load(xmlReader);
                        Debug.WriteLine("Pasted Children is a [" + fe.GetType()?.ToString() + "] as IEasAnnotation[" + (fe is IEasyAnnotation) + "] Tag[" + fe.Tag?.ToString() + "]");
                    }
                    catch 
                    {
                        // A parse failure, or a root element that is not a FrameworkElement (the
                        // cast fails), ends the paste with no message.
                        return;
                    }

                    //일단 Xaml 형식(내부)이므로, 새로운 데이터로 만들어 주어야 한다.
                    if (fe is IEasyAnnotation)
                    {
                        // Only FrameworkElements that implement IEasyAnnotation get this far; any
                        // other loaded element is dropped without being added to the page.
                        InkPage ip = PenDoc[curLayerNumber].CurInkPage;
                        Rect rect = (fe as IEasyAnnotation).AnnoRect;
                        Random rnd = new Random();
                    
                        // If an annotation with the same truncated rectangle is already on the
                        // page, the copy is moved right and down by a random 5 to 49 units on each
                        // axis (Next's upper bound is exclusive) so it does not sit exactly over
                        // the original.
                        if(IsSameAnnotation_AsSameLocation(ip, rect))
                        {
                            // With rect.X = 100 and a draw of 20, the copy's left edge is 120.
                            // Each axis draws its own offset.
                            InkCanvas.SetLeft(fe, rect.X + rnd.Next(5, 50));
                            InkCanvas.SetTop(fe, rect.Y + rnd.Next(5, 50));
                        }
                        else
                        {
                            InkCanvas.SetLeft(fe, rect.X);
                            InkCanvas.SetTop(fe, rect.Y);
                        }

                        // The pasted element gets a new serial number as its Tag, so the copy and
                        // its source never share a tag. IsSamePage_WithClipboard reads these tags
                        // as ints.
                        fe.Tag = PenDoc[curLayerNumber].ObjectSerialNumber;
                        ip.Children.Add(fe);
                        // Any existing selection adorners are cleared before the pasted element is
                        // selected, so the copy ends up as the only selected annotation.
                        PenDoc[curLayerNumber]._rrm_ClearAdornerLayerOfElement();
                        PenDoc[curLayerNumber]._rrm_SelectAdornerOfAnnotation(fe);

                        Debug.WriteLine("     + is located at [" + rect.ToString() + "]");

                        //주체 요소의 이벤트 연결
                        if (fe is EasyAnnoToolpad) PenDoc[curLayerNumber].recover_EasyAnnoToolpadEvent(fe as EasyAnnoToolpad);
                        else if (fe is EasyAnnoPagepad) PenDoc[curLayerNumber].recover_EasyAnnoPagepadEvent(fe as EasyAnnoPagepad);
                        else if (fe is EasyAnnoShapePath) PenDoc[curLayerNumber].paste_EasyAnnoShapePath(fe as EasyAnnoShapePath);
                        else if (fe is EasyAnnoRichTextBox) PenDoc[curLayerNumber].paste_EasyAnnoRichTextBox(fe as EasyAnnoRichTextBox);
                        else if (fe is EasyAnnoTextMemo) (fe as EasyAnnoTextMemo).Set_InkPage(PenDoc[curLayerNumber].CurInkPage);
                        else if (fe is EasyAnnoScreenVideo) PenDoc[curLayerNumber].paste_EasyAnnoScreenVideo(fe as EasyAnnoScreenVideo);
                        else if (fe is EasyAnnoScreenAudio) PenDoc[curLayerNumber].paste_EasyAnnoScreenAudio(fe as EasyAnnoScreenAudio);
                        else if (fe is EasyAnnoInkMedia) PenDoc[curLayerNumber].paste_EasyAnnoInkMedia(fe as EasyAnnoInkMedia);
                    }
                }
                else
                {
                    // Inside an ink page, audio, image and plain text on the clipboard are only
                    // logged and nothing is inserted.
                    if (Clipboard.ContainsAudio())
                        Debug.WriteLine("Paste->Audio Data");
                    else if (Clipboard.ContainsImage())
                        Debug.WriteLine("Paste->Image Data");
                    else if (Clipboard.ContainsText())
                        Debug.WriteLine("Paste->Text Data");
                }
            }
            else
            {
                Debug.Write("fnPaste()->Windows->");
                // A file drop list is only logged, and the checks below run whether one was found
                // or not.
                if (Clipboard.ContainsFileDropList())
                {
                    Debug.WriteLine("Paste->FileDropList Is : ");
                    System.Collections.Specialized.StringCollection rs = Clipboard.GetFileDropList();
                    foreach (String f in rs)
                    {
                        Debug.WriteLine("     +-->" + f);
                    }
                }

                // Audio is checked first, then text, then image, so clipboard data offering both
                // text and an image is pasted as text.
                if (Clipboard.ContainsAudio())
                {
                    Debug.WriteLine("Paste->Audio Data");
                }
                else if (Clipboard.ContainsText())
                {
                    Debug.WriteLine("Paste->Text Data");
                    string s = Clipboard.GetText();
                    // The box size follows from the text length. 100 characters give 240 wide and
                    // (100/15+1)*17 = 119 high. 300 characters give 357 high, which is more than
                    // the width, so the box switches to 480 wide and (300/30+1)*17 = 187 high.
                    double w = 240, h = (s.Length / 15 + 1) * 17;
                    if (h > w)
                    {
                        w = 480;
                        h = (s.Length / 30 + 1) * 17;
                    }
                    PenDoc[curLayerNumber].Annot_CreateObject_RichTextBox(PenDoc[curLayerNumber].CurInkPage, s, w, h);
                }
                else if (Clipboard.ContainsImage())
                {
                    Debug.WriteLine("Paste->Image Data");
                    // Pasted images are placed at a fixed 480 by 320 size, whatever the bitmap's
                    // own dimensions.
                    PenDoc[curLayerNumber].Annot_CreateImageSource(PenDoc[curLayerNumber].CurInkPage, Clipboard.GetImage() as System.Windows.Media.ImageSource, 480.0, 320.0);
                }
            }
        }

        /// <summary>
        /// Returns true when any child's Tag equals tagno. It expects every child to be a
        /// FrameworkElement whose Tag holds a boxed int.
        /// </summary>
        private bool IsSamePage_WithClipboard(InkPage ip, int tagno)
        {
            // Linear scan that stops at the first match. A page with no children returns false.
            for (int cnt = 0; cnt < ip.Children.Count; cnt++)
            {
                if ((int)((ip.Children[cnt] as FrameworkElement).Tag) == tagno)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Reports whether an annotation already on the page has the same rectangle as the one
        /// being pasted. The comparison is on values truncated to whole numbers.
        /// </summary>
        private bool IsSameAnnotation_AsSameLocation(InkPage ip, Rect rect)
        {
            for (int cnt = 0; cnt < ip.Children.Count; cnt++)
            {
                UIElement ele = ip.Children[cnt];
                // Children that are not annotations (for example other elements on the ink page)
                // are skipped.
                if (ele is IEasyAnnotation)
                {
                    Rect annoRect = (ele as IEasyAnnotation).AnnoRect;

                    Debug.WriteLine("[" + cnt + "]     + Element[" + annoRect.ToString() + "]");
                    Debug.WriteLine("[ ]     + Org    [" + rect.ToString() + "]");


                    // Truncating to int makes nearby positions count as equal. X of 100.7 and
                    // 100.2 both become 100, so a copy moved by less than one unit still counts as
                    // the same location.
                    if (((int)(annoRect.X) == (int)(rect.X)) &&
                        ((int)(annoRect.Y) == (int)(rect.Y)) &&
                        ((int)(annoRect.Width) == (int)(rect.Width)) &&
                        ((int)(annoRect.Height) == (int)(rect.Height)))
                        return true;
                }
            }
            return false;
        }

        private void fnDeleteAnnotation()
        {
            // If the selected annotation is ink media, the ink media close button's own handler
            // runs before the delete key action.
            if (PenDoc[curLayerNumber]._SelectedAdorner is EasyAnnoInkMedia)
                inkCloseBtn_Click(this, new RoutedEventArgs());

            // Deletion itself is done by the document's delete-key handler, which acts on whatever
            // is currently selected there.
            PenDoc[curLayerNumber].key_Delete();
        }

        private void fnClearStrokes()
        {
            // Delegates the whole clear to the document's Clear_Screen without closing any ink
            // media.
            PenDoc[curLayerNumber].Clear_Screen();
        }

        private void fnClearStrokesAndNewObjects()
        {
            // As in fnDeleteAnnotation, selected ink media is closed through its close button
            // handler before anything else is cleared.
            if (PenDoc[curLayerNumber]._SelectedAdorner is EasyAnnoInkMedia)
                inkCloseBtn_Click(this, new RoutedEventArgs());

            // The toolbox is reset before the document clears its strokes and objects.
            reset_Toolbox(true);
            PenDoc[curLayerNumber].Clear_InkStrokesAndObjects();
        }

        private void fnClearClipboard()
        {
            Clipboard.Clear();
        }
        #endregion

        #region 주석 추가 Layer 관련된 명령 정의
        private void fnLayerForward()
        {
            // Each of the four layer commands hands the z-order change for the current selection
            // to the current layer's document.
            PenDoc[curLayerNumber].Annot_Layer_MoveForeward();
        }
        private void fnLayerBackward()
        {
            PenDoc[curLayerNumber].Annot_Layer_MoveBackward();
        }

        private void fnLayerTop()
        {
            PenDoc[curLayerNumber].Annot_Layer_TopPosition();
        }

        private void fnLayerBottom()
        {
            PenDoc[curLayerNumber].Annot_Layer_BottomPosition();
        }
        #endregion

        #region Ribbon Command Routing Method
        /// <summary>
        /// Keeps the menu items and the toolbar buttons for undo and redo in the same state.
        /// Unavailable actions are disabled and dimmed to 0.2 opacity, and available ones are
        /// enabled at full opacity.
        /// </summary>
        private void change_UndoRedo_ButtonStatus()
        {
            // CanUnDo and CanReDo are read on each call, so this must run again after every action
            // that changes the document's history for the controls to stay current.
            if (PenDoc[curLayerNumber].CanUnDo)
            {
                mnUndo.IsEnabled = true;
                mnUndo.Opacity = 1.0;
                TEundoBtn.IsEnabled = true;
                TEundoBtn.Opacity = 1.0;
            }
            else
            {
                mnUndo.IsEnabled = false;
                mnUndo.Opacity = 0.2;
                TEundoBtn.IsEnabled = false;
                TEundoBtn.Opacity = 0.2;
            }

            if (PenDoc[curLayerNumber].CanReDo)
            {
                mnRedo.IsEnabled = true;
                mnRedo.Opacity = 1.0;
                TEredoBtn.IsEnabled = true;
                TEredoBtn.Opacity = 1.0;
            }
            else
            {
                mnRedo.IsEnabled = false;
                mnRedo.Opacity = 0.2;
                TEredoBtn.IsEnabled = false;
                TEredoBtn.Opacity = 0.2;
            }
        }

        /// <summary>
        /// Each page menu header is built by menuitem_Header from a localized string looked up by
        /// key.
        /// </summary>
        private void setLanguage_PageMenu_Header()
        {
            mnBackgroundColor.Header = menuitem_Header(Localization.LocalStrs.Str("strmnBackgroundColor"));
            mnBackgroundImage.Header = menuitem_Header(Localization.LocalStrs.Str("strmnBackgroundImage"));
            mnBackgroundClear.Header = menuitem_Header(Localization.LocalStrs.Str("strmnBackgroundClear"));
            mnPageInsert.Header = menuitem_Header(Localization.LocalStrs.Str("strmnInsertPage"));
            mnPageAttach.Header = menuitem_Header(Localization.LocalStrs.Str("strmnAttachPage"));
            mnPageMove.Header = menuitem_Header(Localization.LocalStrs.Str("strmnPageMove"));
            mnPageDuplicate.Header = menuitem_Header(Localization.LocalStrs.Str("strmnPageDuplicate"));
            mnPageRemove.Header = menuitem_Header(Localization.LocalStrs.Str("strmnPageRemove"));
            // This header is a fixed English string and does not change with the selected
            // language.
            mnNameCardAttach.Header = "Attach Page with NameCard";
        }

        private void btnNotePage_Click(object sender, RoutedEventArgs e)
        {

        }

        private void btnNotePage_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The position is relative to the button, so X below 0 or beyond ActualWidth means the
            // mouse was released to the left or right of it. Only then is the context menu opened;
            // the vertical position is not checked.
            Point pos = e.GetPosition((Button)sender);
            Button btn = (Button)sender;
            if (pos.X < 0 || pos.X > btn.ActualWidth)
            {
                btnNotePage.ContextMenu.IsOpen = true;
            }
        }

        private void mnPageEdit_Click(object sender, RoutedEventArgs e)
        {
            // The menu item's Tag must be a string holding an integer. A null Tag converts to 0,
            // and non-numeric text throws a FormatException.
            MenuItem item = (MenuItem)sender;
            PageEditMenu_Command(Convert.ToInt32((string)item.Tag));
        }

        #region Page Edit Menu 구동 함수
        /// <summary>
        /// 페이지 메뉴 구동 명령
        /// </summary>
        private void PageEditMenu_Command(int idx)
        {
            // The command is saved in _pageEditCmd before dispatch, so the last chosen page
            // command stays readable after the switch. A value that matches no case is stored but
            // does nothing.
            _pageEditCmd = (enPageEdit)idx;

            switch (_pageEditCmd)
            {
                case enPageEdit.Color:
                    page_BackgroundColor();
                    break;

                case enPageEdit.Image:
                    page_BackgroundImage();
                    break;

                case enPageEdit.Pattern:
                    page_BackgroundPattern();
                    break;

                case enPageEdit.Clear:
                    page_BackgroundClear();
                    break;

                case enPageEdit.Insert:
                    page_Insert();
                    break;

                case enPageEdit.Attach:
                    page_Attach();
                    break;

                case enPageEdit.Move:
                    page_Move();
                    break;

                case enPageEdit.Duplicate:
                    page_Duplicate();
                    break;

                case enPageEdit.Remove:
                    page_Remove();
                    break;

                case enPageEdit.PageNameCard:
                    pageAttach_withNameCardTemplate();
                    break;

                case enPageEdit.RevPageRenderingColor:
                    page_ReverseCurrentPDFDocumentPage();
                    break;
            }
        }

        /// <summary>
        /// Page_SaveAs 
        /// </summary>
        private void page_SaveAs(string fname = null)
        {
            // The default name is built from the day, hour and minute plus the one-based page
            // number. Day 7, hour 9, minute 5 on page index 2 gives nc070905_003.pdf.
            if (fname == null)
                fname = "nc" + DateTime.Now.Day.ToString("D2") + DateTime.Now.Hour.ToString("D2") + DateTime.Now.Minute.ToString("D2") + "_" + (PenDoc[curLayerNumber].CurPageNumber + 1).ToString("D03") + ".pdf";

            WpfCustomFileDialog.SaveFileDialog<SaveTypeChecker> sfd = new WpfCustomFileDialog.SaveFileDialog<SaveTypeChecker>()
            {
                Filter = "PDF files (*.pdf)|*.pdf",
                FileName = fname,
                FileDlgStartLocation = WpfCustomFileDialog.AddonWindowLocation.Right_Bottom,

                OverwritePrompt = true,
                InitialDirectory = NoteDoc.DocumentClassTalkFolder,
                DefaultExt = "pdf",
                RestoreDirectory = true,
                FixedSize = false
            };

            // A cancelled dialog leaves the document untouched.
            if (sfd.ShowDialog() == true)
            {
                try
                {
                    // Viewers and media are stopped first, then the incremental-save choice made
                    // in the dialog add-on is copied to the document before the current page is
                    // written to the chosen file.
                    stopAll_U3DViewerAndMedia();
                    PenDoc[curLayerNumber].IsSaveIncrementalOnly = SaveTypeChecker._isIncrementalSaveChecked;
                    PenDoc[curLayerNumber].pdf_SaveAs_CurrentPage(sfd.FileName);
                }
                catch (Exception k)
                {
                    // Any exception from stopping media or saving is shown in a message box
                    // instead of propagating.
                    MessageBox.Show(Localization.LocalStrs.Str("strException") + "Page_SaveAs()" + k.Message);
                }
            }
        }

        /// <summary>
        /// Page_Template
        /// </summary>
        private void page_PageTemplate()
        {
            func_NoteTemplate();
        }


        /// <summary>
        /// Page_BackgroundColor
        /// </summary>
        private void page_BackgroundColor()
        {
            // The dialog is seeded with the document's custom color array, and after OK that same
            // array is handed back to Get_CustomColor.
            shColorDialog cdl = new shColorDialog();
            Color[] _custom = PenDoc[curLayerNumber].CustomColor;
            cdl.Set_CustomColor(_custom);
            cdl.Left = ezLeft(cdl);
            cdl.Top = ezTop(cdl);
            cdl.ShowDialog();

            // Only an OK result applies the color: the page template is filled with it, thumbnails
            // are refreshed, and the color is stored as the configured page template color.
            if (cdl.Result == EasyUIControl.DialogResult.OK)
            {
                System.Diagnostics.Debug.WriteLine("Page Background Color [" + cdl.CurrentColor.ToString() + "] DialogResult[" + cdl.Result.ToString() + "]");
                PenDoc[curLayerNumber].Board_LoadAndFillTemplate(cdl.CurrentColor);
                _refresh_ThumbnailView();

                cdl.Get_CustomColor(_custom);
                _configDlg.CNF_PageTemplateColor = cdl.CurrentColor;
            }
        }

        /// <summary>
        /// Page_BackgroundImage
        /// </summary>
        private void page_BackgroundImage()
        {
            // Thumbnails are refreshed even when the image dialog was cancelled or loading the
            // file failed.
            func_FillPageBackgroundImage();
            _refresh_ThumbnailView();
        }

        /// <summary>
        /// Page_BackgroundPattern
        /// </summary>
        private void page_BackgroundPattern()
        {

        }

        /// <summary>
        /// Page_BackgroundClear
        /// </summary>
        private void page_BackgroundClear()
        {
            //일단 배경 제거
            PenDoc[curLayerNumber].pdf_RemoveFullSizePathInPage(PenDoc[curLayerNumber].CurPageNumber);
            // The full-size path is removed from the current page before the page background
            // itself is cleared.
            PenDoc[curLayerNumber].Set_PageBackgroundClear();
            _refresh_ThumbnailView();
        }

        /// <summary>
        /// Page_Insert
        /// </summary>
        private void page_Insert()
        {
            // The default template is used only if it is non-null, non-empty and template filling
            // is turned on. In every other case the page is inserted with a null template.
            if ((_defaultPageTemplate != null) && (_defaultPageTemplate.Length > 0) && _isFillPageWithNoteTemplate)
            {
                PenDoc[curLayerNumber].pdf_InsertPage(_defaultPageTemplate);
                System.Diagnostics.Debug.WriteLine("Insert_Page _defaultPageTemplate[" + _isFillPageWithNoteTemplate.ToString() + "] is ....." + _defaultPageTemplate.Length.ToString());
            }
            else
                PenDoc[curLayerNumber].pdf_InsertPage(null);


            _refresh_ThumbnailView();
        }


        /// <summary>
        /// Page_Attach
        /// </summary>
        private void page_Attach()
        {
            // Same template rule as page_Insert, but the new page is attached through
            // pdf_AttachPage instead of inserted.
            if ((_defaultPageTemplate != null) && (_defaultPageTemplate.Length > 0) && _isFillPageWithNoteTemplate)
            {
                PenDoc[curLayerNumber].pdf_AttachPage(_defaultPageTemplate);
                System.Diagnostics.Debug.WriteLine("Insert_Page _defaultPageTemplate[" + _isFillPageWithNoteTemplate.ToString() + "] is ....." + _defaultPageTemplate.Length.ToString());
            }
            else
                PenDoc[curLayerNumber].pdf_AttachPage(null);

            _refresh_ThumbnailView();
        }

        /// <summary>
        /// Page_Move
        /// </summary>
        private void page_Move()
        {
            // The numeric pad is positioned from the note canvas size, using fixed 100 and 155
            // offsets.
            NumericPadDialog np_pgDlg = new NumericPadDialog(((noteMasterCanvas.Width - 100) / 2), ((noteMasterCanvas.Height - 155) / 2));
            np_pgDlg.ShowDialog();
            int _dest_pageno = np_pgDlg.InputNumber;
            System.Diagnostics.Debug.Write("<" + _dest_pageno.ToString() + ">");

            // The number typed is one-based and must lie between 1 and the document count.
            // Entering 3 moves the current page to index 2.
            if ((_dest_pageno > 0) && (_dest_pageno <= PenDoc[curLayerNumber].Documents.Count))
            {
                _dest_pageno -= 1;
                // Moving a page onto its own position is treated as invalid, the same as an
                // out-of-range number.
                if (PenDoc[curLayerNumber].CurPageNumber != _dest_pageno)
                {
                    PenDoc[curLayerNumber].pdf_MovePage(PenDoc[curLayerNumber].CurPageNumber, _dest_pageno, true);
                    _refresh_ThumbnailView();
                    return;
                }
            }
            // Reached only when no move took place: an out-of-range number, or the current page
            // was chosen.
            SystemSounds.Beep.Play();
        }

        /// <summary>
        /// Page_Duplicate
        /// </summary>
        private void page_Duplicate()
        {
            PenDoc[curLayerNumber].pdf_DuplicatePage();
            _refresh_ThumbnailView();
        }

        /// <summary>
        /// Page_Remove
        /// </summary>
        private void page_Remove()
        {
            // The last page cannot be removed; a document with one page gets a beep and an
            // explanation instead of the confirmation.
            if (PenDoc[curLayerNumber].TotalPages > 1)
            {
                MessageBoxResult res = MessageBox.Show(Localization.LocalStrs.Str("strMsgPageRemove"), "Warning", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation, MessageBoxResult.OK);
                if (res == MessageBoxResult.OK)
                {
                    (noteCanvas.Children[0] as PageView).Child = null;
                    (noteCanvas.Children[1] as PageView).Child = null;
                    (noteCanvas.Children[2] as PageView).Child = null;

                    // The first three canvas children are expected to be PageViews, and their
                    // Child references are cleared before the page is removed from the document.
                    PenDoc[curLayerNumber].pdf_RemovePage();
                    _refresh_ThumbnailView();
                }
            }
            else
            {
                SystemSounds.Beep.Play();
                MessageBox.Show(Localization.LocalStrs.Str("strMsgCanNotPageRemove"), "Confirm", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        private void page_AttachNewAndFillImage(String imagePath)
        {
            // Unlike the menu commands, both overloads act on NoteDoc, not on the current layer's
            // document. A new page is attached with no template and then filled with the given
            // image.
            NoteDoc.pdf_AttachPage(null);
            NoteDoc.Board_LoadAndFillTemplate(imagePath);
            _refresh_ThumbnailView();
        }

        private void page_AttachNewAndFillImage(BitmapSource imagesource)
        {
            NoteDoc.pdf_AttachPage(null);
            NoteDoc.Board_LoadAndFillTemplate(imagesource);
            _refresh_ThumbnailView();
        }

        private void func_FillPageBackgroundImage()
        {
            // 이미지 파일의 경로 입력 받기
            OpenFileDialog fileDlg = new OpenFileDialog();
            fileDlg.Filter = "Image Files (*.jpg, *.png, *.bmp, *.gif)|*.jpg;*.png;*.bmp;*.gif;";
            fileDlg.RestoreDirectory = true;

            // ShowDialog returns false on cancel, so nothing is loaded. Any error while loading
            // the chosen image is swallowed and the background stays as it was.
            if (fileDlg.ShowDialog().Value)
            {
                try
                {
                    PenDoc[curLayerNumber].Board_LoadAndFillTemplate(fileDlg.FileName);
                }
                catch { }
            }
        }

        private void pageAttach_withNameCardTemplate()
        {
            // 이미지 파일의 경로 입력 받기
            OpenFileDialog fileDlg = new OpenFileDialog();
            fileDlg.Filter = "Image Files (*.jpg, *.png, *.bmp, *.gif)|*.jpg;*.png;*.bmp;*.gif;";
            fileDlg.RestoreDirectory = true;

            if (fileDlg.ShowDialog().Value)
            {
                try
                {
                    // Any exception from loading the chosen image and saving the name card is
                    // swallowed.
                    LoadConsultingPageAndSaveNameCard(fileDlg.FileName);
                }
                catch { }
            }

        }

        private void page_ReverseCurrentPDFDocumentPage()
        {
            // The toggle applies only in Note teaching mode while the board is visible; otherwise
            // the command does nothing.
            if ((TeachingMode == enTeachingMode.Note) && (_boardVisibility == Visibility.Visible))
            {
                if (NoteDoc.IsReversedRenderingPageColor)
                    NoteDoc.IsReversedRenderingPageColor = false;
                else
                    NoteDoc.IsReversedRenderingPageColor = true;

                // The note canvas ink page is refreshed after the flag flips, so the page is drawn
                // with the new rendering setting.
                Refresh_InkPageOfNoteCanvas();

                // The ink tool follows the rendering state: white while the page colors are
                // reversed, red after switching back.
                if (NoteDoc.IsReversedRenderingPageColor)
                    inktool_White();
                else
                    inktool_Red();
            }
        }

        #endregion // end of routing of PageMenu
        #region Multi Language at ShapePath + Diagram

        private void setLanguage_ShapePath_Header()
        {
            // The collector reference is only set once the collector reports ShowCollectorDone, so
            // until then this call does nothing.
            if (_pathCollector == null)
                return;

            _pathCollector.TT00 = Localization.LocalStrs.Str("strShape00"); ;
            _pathCollector.TT01 = Localization.LocalStrs.Str("strShape01");
            _pathCollector.TT02 = Localization.LocalStrs.Str("strShape02");
            _pathCollector.TT03 = Localization.LocalStrs.Str("strShape03");
            _pathCollector.TT04 = Localization.LocalStrs.Str("strShape04");
            _pathCollector.TT06 = Localization.LocalStrs.Str("strShape06");
            _pathCollector.TT99 = Localization.LocalStrs.Str("strShape99");

            _pathCollector.TTMathShapes = Localization.LocalStrs.Str("strMathShapes");
        }

        #endregion

        #region EasyUIControl.PathAnnoCollections EventHandler

        private void btnShape_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Command arrives as a byte and is compared against the enPathCommand values cast to byte.
        /// Any exception from a branch is caught below and reported in a message box.
        /// </summary>
        private void _pathCollector_PathCollectedEvent(object sender, PathCollectorEventArgs e)
        {
            try
            {
                System.Diagnostics.Debug.WriteLine("PathShape[" + e.Command.ToString() + "] -> " + sender.GetType()?.ToString());
                switch (e.Command)
                {
                    case (byte)enPathCommand.PathDone:
                        // The path's bounds are measured with a default Pen, and that rectangle
                        // becomes the shape's placement and size.
                        Rect rt = e.PathSelected.GetRenderBounds(new System.Windows.Media.Pen());
                        // The geometry is written out as path markup using the ko-KR culture, so
                        // its number format follows that culture. The UTF-8 encode and decode that
                        // follows returns the same text.
                        _currentPathStr = e.PathSelected.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("ko-KR"));
                        byte[] shapeptr = Encoding.UTF8.GetBytes(_currentPathStr);

                        _currentPathStr = Encoding.UTF8.GetString(shapeptr);

                        PenDoc[curLayerNumber].Annot_CreateShape_Path(PenDoc[curLayerNumber].CurInkPage, _currentPathStr, rt);
                        System.Diagnostics.Debug.WriteLine("ShapePath[ " + e.PathGroupName + " ][" + rt.ToString() + "]" + _currentPathStr.Length.ToString() + "->" + _currentPathStr);
                        // Each completed shape closes the shape button's context menu.
                        btnShape.ContextMenu.IsOpen = false;
                        break;

                    case (byte)enPathCommand.LineDone:
                        fnInsertLine();
                        btnShape.ContextMenu.IsOpen = false;
                        break;

                    case (byte)enPathCommand.TriangleDone:
                        fnInsertTriangle();
                        btnShape.ContextMenu.IsOpen = false;
                        break;

                    case (byte)enPathCommand.RectangleDone:
                        fnInsertRectangle();
                        btnShape.ContextMenu.IsOpen = false;
                        break;

                    case (byte)enPathCommand.EllipseDone:
                        fnInsertEllipse();
                        btnShape.ContextMenu.IsOpen = false;
                        break;

                    case (byte)enPathCommand.ShowCollectorDone:
                        System.Diagnostics.Debug.WriteLine("@@ --> EasyUIControl.PathAnnoCollections.iLanguage Initialized by XAML [" + PathAnnoCollections.SelfInstance?.ToString() + "]....");
                        // The collector is taken from PathAnnoCollections' static SelfInstance.
                        // Setting the language, the touch menu and the disabled state then depends
                        // on that instance not being null.
                        _pathCollector = PathAnnoCollections.SelfInstance as PathAnnoCollections;
                        setLanguage_ShapePath_Header();


                        // A mouse device gets the non-touch menu layout, and every other touch
                        // style gets the touch layout.
                        if (_touchStyle == enTouchStyle.MouseDevice)
                            _pathCollector.setup_TouchDeviceMenu(false);
                        else
                            _pathCollector.setup_TouchDeviceMenu(true);

                        _pathCollector.DisableMenu();
                        break;

                    case (byte)enPathCommand.DiagramInsertOrDelete:
                    case (byte)enPathCommand.SVGimageClicked:
                        // SVGindex picks one embedded SVG resource from 0 to 32. Any other index
                        // leaves the array empty, so no file is written and no annotation is
                        // created.
                        byte[] SVGary = new byte[0];
                        switch (e.SVGindex)
                        {
                            case 0: SVGary = HiClass.Properties.Resources.ku; break;
                            case 1: SVGary = HiClass.Properties.Resources.sakakbul; break;
                            case 2: SVGary = HiClass.Properties.Resources.sakagidung; break;
                            case 3: SVGary = HiClass.Properties.Resources.cutSakakbul; break;
                            case 4: SVGary = HiClass.Properties.Resources.samkakbul; break;
                            case 5: SVGary = HiClass.Properties.Resources.samkakgidung; break;
                            case 6: SVGary = HiClass.Properties.Resources.samkakbul_1; break;
                            case 7: SVGary = HiClass.Properties.Resources.cutsamkakbul; break;
                            case 8: SVGary = HiClass.Properties.Resources.okakgidung; break;
                            case 9: SVGary = HiClass.Properties.Resources.okakbul; break;
                            case 10: SVGary = HiClass.Properties.Resources.cutokakbul; break;
                            case 11: SVGary = HiClass.Properties.Resources.wongidung; break;
                            case 12: SVGary = HiClass.Properties.Resources.wonbul; break;
                            case 13: SVGary = HiClass.Properties.Resources.cutwonbul; break;

                            case 14: SVGary = HiClass.Properties.Resources.jikyukmyunche; break;

                            case 15: SVGary = HiClass.Properties.Resources._2xycross; break;
                            case 16: SVGary = HiClass.Properties.Resources._2angle; break;
                            case 17: SVGary = HiClass.Properties.Resources._2quaterwon; break;
                            case 18: SVGary = HiClass.Properties.Resources._2twopiearrow; break;
                            case 19: SVGary = HiClass.Properties.Resources._2twoarrow; break;
                            case 20: SVGary = HiClass.Properties.Resources._2pieline; break;
                            case 21: SVGary = HiClass.Properties.Resources._2onepiearrow; break;
                            case 22: SVGary = HiClass.Properties.Resources._2arrow; break;

                            case 23: SVGary = HiClass.Properties.Resources._30twofx; break;
                            case 24: SVGary = HiClass.Properties.Resources._31log; break;
                            case 25: SVGary = HiClass.Properties.Resources._32sin; break;
                            case 26: SVGary = HiClass.Properties.Resources._33expfx; break;
                            case 27: SVGary = HiClass.Properties.Resources._34cosin; break;
                            case 28: SVGary = HiClass.Properties.Resources._35tan; break;

                            case 29: SVGary = HiClass.Properties.Resources._4regular_dodecahedron; break;
                            case 30: SVGary = HiClass.Properties.Resources._4regular_icosahedron; break;
                            case 31: SVGary = HiClass.Properties.Resources._4regular_octahedron; break;
                            case 32: SVGary = HiClass.Properties.Resources._4xyz_axis; break;
                        }

                        if (SVGary.Length > 0)
                        {
                            // The resource bytes are written to a new file with an automatic name,
                            // and FileMode.Create overwrites an existing file of that name. The
                            // SVG annotation is then created from that file path at 240 by 160.
                            String fname = get_AutoFileNameForSVG();
                            FileStream fs = new FileStream(fname, FileMode.Create);
                            fs.Position = 0;
                            fs.Write(SVGary, 0, SVGary.Length);
                            fs.Close();

                            PenDoc[curLayerNumber].Annot_CreateObject_SVG(PenDoc[curLayerNumber].CurInkPage, fname, 0, false, 240, 160);
                            System.Diagnostics.Debug.WriteLine("[ SVG ]->[" + e.SVGindex + "] [" + fname + "] [" + SVGary.Length.ToString() + "] bytes loaded...");
                        }
                        break;
                }
            }
            catch (Exception k)
            {
                // The message depends on the command: SVGimageClicked gets a diagram message, and
                // every other command gets the shape message with the current path string and its
                // length.
                if (e.Command == (byte)enPathCommand.SVGimageClicked)
                    MessageBox.Show("[Ex : Diagram ] -> " + k.Message);
                else
                    MessageBox.Show("[Ex : Shapes <" + _currentPathStr + ">]" + _currentPathStr.Length.ToString() + " -> " + k.Message);
            }
        }

        #endregion

        private void btnShape_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Same rule as the note page button: a release outside the button's horizontal extent
            // opens the shape context menu.
            Point pos = e.GetPosition((Button)sender);
            Button btn = (Button)sender;
            if (pos.X < 0 || pos.X > btn.ActualWidth)
            {
                btnShape.ContextMenu.IsOpen = true;
            }
        }

        private void setLanguage_ToolboxMenu_Header()
        {
            // Toolbox headers are filled from localized strings before toolSonTouchAsWhat runs.
            btnMinimize.Header = menuitem_Header(Localization.LocalStrs.Str("strbtnMinimize"));

            mnDualTouchEnabler.Header = menuitem_Header(Localization.LocalStrs.Str("strmnIRTouchOn"));

            mnDualTouchEnabler.Header = menuitem_Header(Localization.LocalStrs.Str("strmnIRTouchOn"));
            mnMagicEye.Header = menuitem_Header(Localization.LocalStrs.Str("strmnMagicEye"));
            mnSpotLight.Header = menuitem_Header(Localization.LocalStrs.Str("strmnSpotLight"));
            mnMagnifier.Header = menuitem_Header(Localization.LocalStrs.Str("strmnMagnifier"));
            mnRuler.Header = menuitem_Header(Localization.LocalStrs.Str("strmnRuler"));
            mnProtractor.Header = menuitem_Header(Localization.LocalStrs.Str("strmnProtractor"));
            mnCompass.Header = menuitem_Header(Localization.LocalStrs.Str("strmnCompass"));

            toolSonTouchAsWhat();
        }

        private void mnToolbox_Click(object sender, RoutedEventArgs e)
        {
            // As in mnPageEdit_Click, the Tag must be a string holding an integer, and it is
            // parsed to pick the toolbox command.
            MenuItem item = (MenuItem)sender;
            ToolboxMenu_Command(Convert.ToInt32((string)item.Tag));
        }
        #endregion
    }
}
