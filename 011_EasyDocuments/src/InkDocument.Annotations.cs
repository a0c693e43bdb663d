using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DradaTro;
using DradaTro.Interactive.AcroForm;
using DradaTro.Interactive.Action;
using DradaTro.Interactive.Annotation;
using DradaTro.Interactive.ThreeD;
using RectangleF = System.Drawing.RectangleF;

namespace EasyDocuments
{
    /// <summary>
    /// The annotation layer: annotations made on a page (Annot_*), the PDF's own annotations
    /// (forms, links, 3D, markup) built into elements the first time their page is shown, layer
    /// order, copy and paste, action links and what reaches HiClass through InkDocuEvent
    /// (_P_AnnotCreated for 3D, form fields and ink media, _P_LinkGoto for PDF links, _P_Toolpad
    /// for toolpad buttons, _P_Erased for an annotation pressed with the eraser, _P_Hardkey for ink
    /// on a page while hard stickers are on).
    /// </summary>
    public partial class InkDocument
    {
        private const int FirstActionLinkNumber = 1000;
        private readonly HashSet<InkPage> _pagesWithPdfAnnotations = new HashSet<InkPage>();
        private int _objectSerialNumber;
        private int _actionLinkNumber = FirstActionLinkNumber - 1;

        /// <summary>Opacity of the PDF's markup annotations on the pages; redraw_AnnotationsInAPage applies it.</summary>
        public double AnnotationOpacity { get; set; } = 0.3;

        /// <summary>Ink drawn on a page is reported as _P_Hardkey (HiClass looks for the ink-tool sticker under it).</summary>
        public bool IsEnabledHardSticker { get; set; }

        /// <summary>A new number for an annotation's Tag, each time it is read.</summary>
        public int ObjectSerialNumber
        {
            get { return ++_objectSerialNumber; }
        }

        /// <summary>A new action-link number (1000 and above), each time it is read.</summary>
        public int Get_ActionLinkNumber
        {
            get { return ++_actionLinkNumber; }
        }

        #region making annotations
        public void Annot_CreateObject_AniGIF(InkPage page, string fileName, int stickerNumber, bool isAutoStart, bool isAutoRewind, bool isMagicEye)
        {
            EasyAnnoScreenAniGIF gif = new EasyAnnoScreenAniGIF();
            gif.Load(DocumentTemporaryFolder, fileName);
            Size size = image_Size(DocumentTemporaryFolder + fileName, 320);
            set_Flags(add_Annotation(page, gif, size.Width, size.Height, stickerNumber), isAutoStart, isAutoRewind, isMagicEye);
        }

        public void Annot_CreateObject_AttachFile(InkPage page, string fileName, int stickerNumber)
        {
            add_Annotation(page, new EasyAnnoAttachFile { FileName = Path.GetFullPath(fileName) }, 40, 40, stickerNumber);
        }

        public void Annot_CreateObject_Flash(InkPage page, string fileName, int stickerNumber, bool isAutoStart, bool isAutoRewind, bool isMagicEye)
        {
            EasyAnnoScreenFlash flash = new EasyAnnoScreenFlash { FileName = Path.GetFullPath(fileName) };
            set_Flags(add_Annotation(page, flash, 320, 240, stickerNumber), isAutoStart, isAutoRewind, isMagicEye);
            flash.Load();
        }

        /// <summary>A label (measurements of the ruler, protractor and compass) at rect on the current page, turned by angle degrees about its start.</summary>
        public void Annot_CreateObject_FreeText(Rect rect, string text, double angle, Color color)
        {
            if (CurInkPage == null)
                return;
            EasyAnnoFreeText label = new EasyAnnoFreeText
            {
                Text = text,
                Foreground = new SolidColorBrush(color),
                Background = Brushes.Transparent,
                BorderThickness = new Thickness(0),
                RenderTransform = new RotateTransform(angle)
            };
            add_Annotation(CurInkPage, label, rect, 0, false);
        }

        /// <summary>An empty text box to write in.</summary>
        public void Annot_CreateObject_FreeText(InkPage page, int stickerNumber, double width, double height)
        {
            EasyAnnoFreeText box = new EasyAnnoFreeText
            {
                AcceptsReturn = true,
                TextWrapping = TextWrapping.Wrap,
                FontSize = 16,
                Background = new SolidColorBrush(Color.FromArgb(0x80, 0xFF, 0xFF, 0xFF)),
                BorderBrush = Brushes.Gray
            };
            add_Annotation(page, box, width, height, stickerNumber);
            box.Focus();
        }

        public void Annot_CreateObject_InkMedia(InkPage page, double x, double y)
        {
            EasyAnnoInkMedia media = new EasyAnnoInkMedia { InkSerialNumber = ObjectSerialNumber };
            add_Annotation(page, media, new Rect(x, y, 64, 64), 0, true);
            send_InkDocuEvent(media, enAttrCommand._P_AnnotCreated);
        }

        public void Annot_CreateObject_Pagepad(int buttonNumber, int pageSelected, ImageSource icon, InkPage page)
        {
            EasyAnnoPagepad pad = new EasyAnnoPagepad
            {
                ButtonNumber = buttonNumber,
                PageSelected = pageSelected,
                Fill = icon == null ? (Brush)Brushes.LightSteelBlue : new ImageBrush(icon),
                Stroke = Brushes.DimGray
            };
            pad.Hook(button_Pressed);
            add_Annotation(page, pad, 48, 48, 0);
        }

        public void Annot_CreateObject_RichTextBox(InkPage page, string text, double width, double height)
        {
            EasyAnnoRichTextBox box = new EasyAnnoRichTextBox
            {
                Background = new SolidColorBrush(Color.FromArgb(0x80, 0xFF, 0xFF, 0xFF)),
                BorderBrush = Brushes.LightGray,
                FontSize = 16
            };
            box.Document = new FlowDocument(new Paragraph(new Run(text ?? "")));
            box.TextChanged += box.fit_Height;
            add_Annotation(page, box, width, height, 0);
        }

        public void Annot_CreateObject_SVG(InkPage page, string fileName, int stickerNumber, bool isMagicEye, double width, double height)
        {
            EasyAnnoAttachFileSVG svg = new EasyAnnoAttachFileSVG { FileName = Path.GetFullPath(fileName) };
            set_Flags(add_Annotation(page, svg, width, height, stickerNumber), false, false, isMagicEye);
            svg.Load();
        }

        /// <summary>A sticky memo on the page, its note opened to write in.</summary>
        public void Annot_CreateObject_TextMemo(InkPage page, int stickerNumber)
        {
            EasyAnnoTextMemo memo = add_Annotation(page, new EasyAnnoTextMemo(), 32, 32, stickerNumber);
            memo.Set_InkPage(page);
        }

        /// <summary>A toolpad button (toolpadButton, below 1000 a paper-toolpad tool, from 1000 an action link).</summary>
        public void Annot_CreateObject_Toolpad(int toolpadButton, int stickerNumber, ImageSource image, InkPage page)
        {
            EasyAnnoToolpad pad = new EasyAnnoToolpad { ToolpadButton = toolpadButton };
            if (image != null)
                pad.Fill = new ImageBrush(image);
            pad.Hook(button_Pressed);
            add_Annotation(page, pad, 48, 48, stickerNumber);
        }

        public void Annot_CreateObject_Video(InkPage page, string fileName, int stickerNumber, bool isAutoStart, bool isAutoRewind, bool isMagicEye)
        {
            EasyAnnoScreenVideo video = new EasyAnnoScreenVideo { FileName = Path.GetFullPath(fileName) };
            set_Flags(add_Annotation(page, video, 320, 240, stickerNumber), isAutoStart, isAutoRewind, isMagicEye);
            video.Load();
        }

        public void Annot_CreateFromUser_Audio(InkPage page, string fileName, int stickerNumber, bool isAutoStart, bool isAutoRewind, bool isMagicEye)
        {
            EasyAnnoScreenAudio audio = new EasyAnnoScreenAudio { FileName = Path.GetFullPath(fileName) };
            set_Flags(add_Annotation(page, audio, 240, 60, stickerNumber), isAutoStart, isAutoRewind, isMagicEye);
            audio.Load();
        }

        public void Annot_CreateObject_WEB(InkPage page, string link, int stickerNumber)
        {
            add_Annotation(page, new EasyAnnoWEB { Link = link }, 240, 28, stickerNumber);
        }

        /// <summary>A picture from an image file, at its own size (at most 480 wide).</summary>
        public void Annot_CreateImage(InkPage page, string fileName, int stickerNumber, bool isAutoStart, bool isAutoRewind, bool isMagicEye)
        {
            EasyAnnoStamp image = new EasyAnnoStamp();
            image.Load(fileName);
            Size size = image_Size(fileName, 480);
            set_Flags(add_Annotation(page, image, size.Width, size.Height, stickerNumber), isAutoStart, isAutoRewind, isMagicEye);
        }

        /// <summary>A picture (screen capture, clipboard image) kept as a PNG in the temporary folder.</summary>
        public void Annot_CreateImageSource(InkPage page, ImageSource source, double width, double height)
        {
            if (source == null)
                return;
            EasyAnnoStamp image = new EasyAnnoStamp();
            image.Load(save_Png(to_Bitmap(source, width, height), "img" + DateTime.Now.Ticks.ToString()));
            add_Annotation(page, image, width, height, 0);
        }

        /// <summary>
        /// A QR code image carrying text; for A2 paper it is made half as large on the page, so
        /// that it prints at the same size on a sheet twice as wide.
        /// </summary>
        public void Annot_CreateQRCodeImage(InkPage page, BitmapSource code, string text, bool isA2Paper, double width, double height)
        {
            if (code == null)
                return;
            double scale = isA2Paper ? 0.5 : 1.0;
            EasyAnnoStamp image = new EasyAnnoStamp { IconName = text };
            image.Load(save_Png(code, "qr" + DateTime.Now.Ticks.ToString()));
            add_Annotation(page, image, width * scale, height * scale, 0);
        }

        /// <summary>A stamp: the stamp dialog's image, kept as fileName.png in the temporary folder.</summary>
        public void Annot_CreateStamp(InkPage page, string fileName, string iconName, BitmapSource bitmap, int stickerNumber,
            bool isAutoStart, bool isAutoRewind, bool isMagicEye, double width, double height)
        {
            if (bitmap == null)
                return;
            EasyAnnoStamp stamp = new EasyAnnoStamp { IconName = iconName };
            stamp.Load(save_Png(bitmap, fileName));
            set_Flags(add_Annotation(page, stamp, width, height, stickerNumber), isAutoStart, isAutoRewind, isMagicEye);
        }

        /// <summary>A shape from the shape collection: pathData is its path, rect its bounds (no wider than half the page).</summary>
        public void Annot_CreateShape_Path(InkPage page, string pathData, Rect rect)
        {
            EasyAnnoShapePath shape = new EasyAnnoShapePath
            {
                PathData = pathData,
                PathFill = Color.FromArgb(0x60, 0x1E, 0x90, 0xFF),
                PathStroke = Colors.Black,
                PathThickness = 2
            };
            shape.load_XPath();
            double scale = Math.Min(1.0, page.Width / 2 / Math.Max(rect.Width, 1));
            add_Annotation(page, shape, Math.Max(rect.Width * scale, 8), Math.Max(rect.Height * scale, 8), 0);
        }

        /// <summary>A 3D annotation of a U3D or PRC file on the current page.</summary>
        public void Annot_Create_U3D(string fileName)
        {
            Annot_Create_U3DFromASY(fileName, null);
        }

        public bool Annot_Create_U3DFromASY(string fileName, string asySource)
        {
            InkPage page = CurInkPage;
            return page != null && Annot_Create_U3DFromASY(fileName, asySource, new_Place(page, 320, 240));
        }

        /// <summary>
        /// Puts the 3D file into the current PDF page as a 3D annotation at rect (page units) and
        /// shows it; HiClass gets _P_AnnotCreated to put its 3D control in. False without a PDF or
        /// for a file that is not 3D.
        /// </summary>
        public bool Annot_Create_U3DFromASY(string fileName, string asySource, Rect rect)
        {
            InkPage page = CurInkPage;
            CPDFPageWrap pdfPage = pdf_GetPage();
            if (page == null || pdfPage == null || fileName == null)
                return false;
            RectangleF crop = pdfPage.GetCropBox();
            double scale = crop.Width / page.Width;
            C3DAnnotationWrap annot = pdfPage.Add3DAnnot(Path.GetFullPath(fileName), new RectangleF(
                (float)(crop.X + rect.X * scale), (float)(crop.Y + crop.Height - rect.Bottom * scale), (float)(rect.Width * scale), (float)(rect.Height * scale)));
            if (annot == null)
                return false;
            EasyAnnoU3D u3d = new EasyAnnoU3D { pdfAnnotation = annot, FileName = fileName, AsySource = asySource };
            add_Annotation(page, u3d, rect, 0, false);
            send_InkDocuEvent(u3d, enAttrCommand._P_AnnotCreated);
            return true;
        }

        // Puts a new annotation of w x h in the middle of the page's width, a little below the
        // top of what the viewer shows.
        private T add_Annotation<T>(InkPage page, T element, double w, double h, int stickerNumber) where T : FrameworkElement
        {
            return add_Annotation(page, element, new_Place(page, w, h), stickerNumber, true);
        }

        private Rect new_Place(InkPage page, double w, double h)
        {
            double left = Math.Max(0, (page.Width - w) / 2);
            double top = Math.Max(0, Math.Min(Math.Max(0, ScrollMarginTop) + 40, page.Height - h));
            return new Rect(left, top, w, h);
        }

        // The annotation gets its place, a serial number (Tag) and its sticker, goes on the page
        // and, on the current page, becomes the selected one.
        private T add_Annotation<T>(InkPage page, T element, Rect rect, int stickerNumber, bool isSelected) where T : FrameworkElement
        {
            EasyAnno.Place(element, rect);
            element.Tag = ObjectSerialNumber;
            if (element is IEasyAnnotation annotation)
                annotation.StickerNumber = stickerNumber;
            page.Children.Add(element);
            if (!is_PdfAnnotation(element))
                record_Elements(page, new UIElement[] { element }, new UIElement[0]);
            if (isSelected && page == CurInkPage)
                _rrm_SelectAdornerOfAnnotation(element);
            return element;
        }

        /// <summary>Whether element stands for an annotation of the PDF page (one built from it, or a 3D annotation put into it).</summary>
        internal static bool is_PdfAnnotation(UIElement element)
        {
            return (element as IEasyPdfAnnotation)?.pdfAnnotation != null;
        }

        // A pasted annotation (put on its page by HiClass) can be undone like a made one.
        private static void pasted(FrameworkElement element)
        {
            if (element.Parent is InkPage page)
                page.Owner?.record_Elements(page, new UIElement[] { element }, new UIElement[0]);
        }

        // Magic-eye annotations carry the "Mag" tooltip HiClass's magic scope looks for.
        private static void set_Flags(FrameworkElement element, bool isAutoStart, bool isAutoRewind, bool isMagicEye)
        {
            IEasyAnnotation annotation = (IEasyAnnotation)element;
            annotation.IsAutoStart = isAutoStart;
            annotation.IsAutoRewind = isAutoRewind;
            annotation.IsMagicEye = isMagicEye;
            if (isMagicEye)
                element.ToolTip = "Mag";
        }

        // The image's size, made no wider than maxWidth; 240 x 180 when it cannot be read.
        private static Size image_Size(string fileName, double maxWidth)
        {
            try
            {
                BitmapFrame frame = BitmapFrame.Create(new Uri(Path.GetFullPath(fileName)), BitmapCreateOptions.DelayCreation, BitmapCacheOption.None);
                double scale = Math.Min(1.0, maxWidth / Math.Max(frame.PixelWidth, 1));
                return new Size(Math.Max(frame.PixelWidth * scale, 8), Math.Max(frame.PixelHeight * scale, 8));
            }
            catch (Exception e) when (e is IOException || e is NotSupportedException || e is UriFormatException)
            {
                return new Size(240, 180);
            }
        }

        private static BitmapSource to_Bitmap(ImageSource source, double width, double height)
        {
            if (source is BitmapSource bitmap)
                return bitmap;
            return EasyAnno.Render(Math.Max(1, (int)width), Math.Max(1, (int)height), dc => dc.DrawImage(source, new Rect(0, 0, width, height)));
        }

        // Saves the picture as name.png in the temporary folder and returns the file.
        private string save_Png(BitmapSource bitmap, string name)
        {
            string file = Path.Combine(DocumentTemporaryFolder ?? Path.GetTempPath(), name + ".png");
            PngBitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            using (FileStream fs = new FileStream(file, FileMode.Create))
                encoder.Save(fs);
            return file;
        }
        #endregion

        #region layer order
        public void Annot_Layer_TopPosition()
        {
            Annot_Layer_TopPosition(CurInkPage);
        }

        public void Annot_Layer_TopPosition(InkPage page)
        {
            move_SelectedInLayer(page, count => count - 1);
        }

        public void Annot_Layer_BottomPosition()
        {
            Annot_Layer_BottomPosition(CurInkPage);
        }

        public void Annot_Layer_BottomPosition(InkPage page)
        {
            move_SelectedInLayer(page, count => 0);
        }

        public void Annot_Layer_MoveForeward()
        {
            Annot_Layer_MoveForeward(CurInkPage);
        }

        public void Annot_Layer_MoveForeward(InkPage page)
        {
            move_SelectedInLayer(page, count => Math.Min(count - 1, page.Children.IndexOf(_SelectedAdorner) + 1));
        }

        public void Annot_Layer_MoveBackward()
        {
            Annot_Layer_MoveBackward(CurInkPage);
        }

        public void Annot_Layer_MoveBackward(InkPage page)
        {
            move_SelectedInLayer(page, count => Math.Max(0, page.Children.IndexOf(_SelectedAdorner) - 1));
        }

        // Puts the selected annotation of page at the index newIndex(count of children) gives
        // (later children lie above earlier ones); it stays selected.
        private void move_SelectedInLayer(InkPage page, Func<int, int> newIndex)
        {
            FrameworkElement element = _SelectedAdorner;
            if (page == null || element == null || !page.Children.Contains(element))
                return;
            int index = newIndex(page.Children.Count);
            _rrm_ClearAdornerLayerOfElement();
            page.Children.Remove(element);
            page.Children.Insert(index, element);
            _rrm_SelectAdornerOfAnnotation(element);
        }
        #endregion

        #region paste
        // What copying (XAML) does not keep is made again for the pasted annotation.
        public void paste_EasyAnnoShapePath(EasyAnnoShapePath shape)
        {
            shape.load_XPath();
            pasted(shape);
        }

        public void paste_EasyAnnoRichTextBox(EasyAnnoRichTextBox box)
        {
            box.TextChanged += box.fit_Height;
            pasted(box);
        }

        public void paste_EasyAnnoScreenVideo(EasyAnnoScreenVideo video)
        {
            video.Load();
            pasted(video);
        }

        public void paste_EasyAnnoScreenAudio(EasyAnnoScreenAudio audio)
        {
            audio.Load();
            pasted(audio);
        }

        /// <summary>The pasted ink media replays under a number of its own, so removing its strokes leaves the original's.</summary>
        public void paste_EasyAnnoInkMedia(EasyAnnoInkMedia media)
        {
            media.InkSerialNumber = ObjectSerialNumber;
            pasted(media);
        }

        public void recover_EasyAnnoToolpadEvent(EasyAnnoToolpad pad)
        {
            pad.Hook(button_Pressed);
            pasted(pad);
        }

        public void recover_EasyAnnoPagepadEvent(EasyAnnoPagepad pad)
        {
            pad.Hook(button_Pressed);
            pasted(pad);
        }
        #endregion

        #region action links
        /// <summary>Takes the action-link buttons of number actionLinkNumber off every page.</summary>
        public void Delete_AnnoActionToolpad(int actionLinkNumber)
        {
            foreach (InkPage page in _documents)
            {
                EasyAnnoToolpad[] pads = page.Children.OfType<EasyAnnoToolpad>().Where(p => p.ToolpadButton == actionLinkNumber).ToArray();
                if (pads.Any(p => p == _SelectedAdorner))
                    _rrm_ClearAdornerLayerOfElement();
                if (pads.Length > 0)
                    record_Elements(page, new UIElement[0], pads);
                foreach (EasyAnnoToolpad pad in pads)
                    page.Children.Remove(pad);
            }
        }

        /// <summary>The annotations played by action link actionLinkNumber lose it (and player mode) and show again.</summary>
        public void Delete_AnnoActionLinkFromAnnotation(int actionLinkNumber)
        {
            foreach (InkPage page in _documents)
            {
                foreach (UIElement child in page.Children)
                {
                    if (child is IEasyPlayable played && played.ActionLinkNumber == actionLinkNumber)
                    {
                        played.ActionLinkNumber = 0;
                        played.IsEnabledPlayerMode = false;
                        child.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        // An action-link button plays or stops the current page's annotations of its number; in
        // player mode they show while they play and hide when stopped.
        private void run_ActionLink(int actionLinkNumber)
        {
            if (CurInkPage == null)
                return;
            foreach (UIElement child in CurInkPage.Children)
            {
                if (!(child is IEasyPlayable played) || played.ActionLinkNumber != actionLinkNumber)
                    continue;
                bool start = !played.IsPlaying || (played.IsEnabledPlayerMode && child.Visibility != Visibility.Visible);
                if (start)
                {
                    child.Visibility = Visibility.Visible;
                    played.Play();
                }
                else
                {
                    played.Stop();
                    if (played.IsEnabledPlayerMode)
                        child.Visibility = Visibility.Hidden;
                }
            }
        }
        #endregion

        #region pages' annotations
        /// <summary>Applies AnnotationOpacity to the PDF markup annotations of page pageNo.</summary>
        public void redraw_AnnotationsInAPage(int pageNo)
        {
            InkPage page = Get_InkPage(pageNo);
            if (page == null)
                return;
            foreach (EasyAnnoMarkup markup in page.Children.OfType<EasyAnnoMarkup>())
                markup.Opacity = AnnotationOpacity;
        }

        /// <summary>
        /// Draws page pageNo's background with its annotations (not its ink) into the page's
        /// GroupStudyBitmapsource, for the group-study panel; an existing one is kept unless isForced.
        /// </summary>
        public void update_BitmapSourceWithAnnotsForGroupStudy(int pageNo, bool isForced)
        {
            InkPage page = Get_InkPage(pageNo);
            if (page == null || (!isForced && page.GroupStudyBitmapsource != null))
                return;
            render_Page(page);
            page.GroupStudyBitmapsource = EasyAnno.Render((int)Math.Ceiling(page.Width), (int)Math.Ceiling(page.Height), dc =>
            {
                dc.DrawRectangle(page.Background ?? Brushes.White, null, new Rect(0, 0, page.Width, page.Height));
                foreach (FrameworkElement child in page.Children.OfType<FrameworkElement>().Where(c => c.Visibility == Visibility.Visible))
                {
                    Rect r = EasyAnno.Bounds(child);
                    Point origin = new Point(child.RenderTransformOrigin.X * r.Width, child.RenderTransformOrigin.Y * r.Height);
                    Matrix m = Matrix.Identity;
                    m.Translate(-origin.X, -origin.Y);
                    m.Append(child.RenderTransform.Value);
                    m.Translate(origin.X + r.X, origin.Y + r.Y);
                    dc.PushTransform(new MatrixTransform(m));
                    dc.DrawRectangle(new VisualBrush(child) { Stretch = Stretch.Fill }, null, new Rect(0, 0, r.Width, r.Height));
                    dc.Pop();
                }
            });
        }

        /// <summary>Makes the current page the page the PDF's scripts act on (this.pageNum, 0-based).</summary>
        public void set_ActiveJavaPage()
        {
            _currentPDF?.ExecuteJS("this.pageNum = " + CurPageNumber.ToString() + ";");
        }

        /// <summary>Takes annot out of page's PDF page.</summary>
        internal void pdf_RemoveAnnotation(InkPage page, CAnnotationWrap annot)
        {
            CPDFPageWrap pdfPage = _currentPDF?.GetPage(page.PageNo + 1);
            if (pdfPage == null)
                return;
            pdfPage.RemoveAnnot(annot);
            pdfPage.Unload();
        }

        /// <summary>
        /// Takes the selected annotation off its page (and, if it is one of the PDF's, out of the
        /// PDF page) after clearing the selection. Only user-made ones can come back by Undo (a
        /// 3D annotation has left its PDF page when HiClass disposed it).
        /// </summary>
        internal void remove_SelectedAnnotation()
        {
            FrameworkElement element = _SelectedAdorner;
            _rrm_ClearAdornerLayerOfElement();
            if (!(element?.Parent is InkPage page))
                return;
            CAnnotationWrap annot = (element as IEasyPdfAnnotation)?.pdfAnnotation;
            if (annot != null)
                pdf_RemoveAnnotation(page, annot);
            else if (!(element is EasyAnnoU3D))
                record_Elements(page, new UIElement[0], new UIElement[] { element });
            page.Children.Remove(element);
        }

        // The first time a page of the PDF is shown, its annotations become elements on it; 3D
        // annotations and form fields are then reported to HiClass.
        private void load_PdfAnnotations(InkPage page)
        {
            if (_pagesWithPdfAnnotations.Contains(page))
                return;
            CPDFPageWrap pdfPage = _currentPDF?.GetPage(page.PageNo + 1);
            if (pdfPage == null)
                return;
            _pagesWithPdfAnnotations.Add(page);
            RectangleF crop = pdfPage.GetCropBox();
            double scale = page.Width / crop.Width;
            List<FrameworkElement> made = new List<FrameworkElement>();
            for (int i = 0, count = pdfPage.GetAnnotCount(); i < count; i++)
            {
                CAnnotationWrap annot = pdfPage.GetAnnot(i);
                FrameworkElement element = annot == null ? null : new_PdfAnnotation(annot);
                if (element == null)
                {
                    annot?.Dispose();
                    continue;
                }
                RectangleF r = annot.GetRect();
                Rect rect = new Rect((r.X - crop.X) * scale, (crop.Y + crop.Height - r.Y - r.Height) * scale, r.Width * scale, r.Height * scale);
                EasyAnno.Place(element, rect);
                element.Tag = ObjectSerialNumber;
                if (element is EasyAnnoMarkup markup)
                {
                    markup.Draw(page_Points(annot.GetPoints(), rect, crop, scale), annot.GetColor(), annot.GetContents());
                    markup.Opacity = AnnotationOpacity;
                }
                page.Children.Add(element);
                made.Add(element);
            }
            foreach (FrameworkElement element in made)
                if (element is EasyAnnoU3D || element is EasyAnnoWidget)
                    send_InkDocuEvent(element, enAttrCommand._P_AnnotCreated);
        }

        private FrameworkElement new_PdfAnnotation(CAnnotationWrap annot)
        {
            switch (annot)
            {
                case CPushButtonFieldWrap _: return new EasyAnnoWidgetButton { pdfAnnotation = annot };
                case CCheckBoxFieldWrap _: return new EasyAnnoWidgetCheck { pdfAnnotation = annot };
                case CRadioButtonFieldWrap _: return new EasyAnnoWidgetRadioButton { pdfAnnotation = annot };
                case CListBoxFieldWrap _: return new EasyAnnoWidgetListbox { pdfAnnotation = annot };
                case CComboFieldWrap _: return new EasyAnnoWidgetCombobox { pdfAnnotation = annot };
                case CTextBoxFieldWrap _: return new EasyAnnoWidgetTextbox { pdfAnnotation = annot };
                case CSignatureFieldWrap _: return new EasyAnnoWidgetSignature { pdfAnnotation = annot };
                case C3DAnnotationWrap _: return new EasyAnnoU3D { pdfAnnotation = annot };
            }
            switch (annot.GetType())
            {
                case PDFAnnotationTypeWrap.ET_ANNOT_Link:
                    using (CActionWrap action = annot.GetAction())
                    {
                        if (action is CGoto3DActionWrap)
                            return new EasyAnnoLinkGoto3D { pdfAnnotation = annot };
                    }
                    EasyAnnoPagepad link = new EasyAnnoPagepad { pdfAnnotation = annot };
                    link.Hook(button_Pressed);
                    return link;
                case PDFAnnotationTypeWrap.ET_ANNOT_Highlight: return new EasyAnnoHighLight { pdfAnnotation = annot };
                case PDFAnnotationTypeWrap.ET_ANNOT_Polyline: return new EasyAnnoPolyLine { pdfAnnotation = annot };
                case PDFAnnotationTypeWrap.ET_ANNOT_Polygon: return new EasyAnnoPolygon { pdfAnnotation = annot };
                case PDFAnnotationTypeWrap.ET_ANNOT_Text: return new EasyAnnoPopup { pdfAnnotation = annot };
                case PDFAnnotationTypeWrap.ET_ANNOT_FreeText: return new EasyAnnoHtmlFreeText { pdfAnnotation = annot };
                case PDFAnnotationTypeWrap.ET_ANNOT_Watermark: return new EasyAnnoWatermark { pdfAnnotation = annot };
            }
            return null;
        }

        // PDF points (x, y pairs, y up) as points on an annotation placed at rect on the page.
        private static PointCollection page_Points(float[] xy, Rect rect, RectangleF crop, double scale)
        {
            PointCollection points = new PointCollection();
            for (int i = 0; xy != null && i + 1 < xy.Length; i += 2)
                points.Add(new Point((xy[i] - crop.X) * scale - rect.X, (crop.Y + crop.Height - xy[i + 1]) * scale - rect.Y));
            return points;
        }
        #endregion
    }
}
