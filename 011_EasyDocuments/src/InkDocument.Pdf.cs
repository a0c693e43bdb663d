using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DradaTro;
using Color = System.Windows.Media.Color;

namespace EasyDocuments
{
    /// <summary>
    /// The document's PDF: loading, blank documents, image books, page insert / attach /
    /// duplicate / move / remove (done to the PDF and to Documents alike), page contents and
    /// saving a page. PDF page numbers are 1-based, Documents' 0-based.
    /// </summary>
    public partial class InkDocument
    {
        private static readonly string[] ImageBookExtensions = { ".jpg", ".jpeg", ".png", ".bmp", ".gif" };

        // Page units are 1/96 inch, PDF units 1/72 inch.
        private static float to_Points(double pageUnits)
        {
            return (float)(pageUnits * 72.0 / 96.0);
        }

        #region load
        /// <summary>Opens a PDF file as the document; the first page's crop box gives the paper size.</summary>
        public bool pdf_LoadPDFDocument(string pdfPath)
        {
            CPDFDocWrap pdf = new CPDFDocWrap(pdfPath);
            if (pdf.GetPageCount() <= 0)
            {
                pdf.Dispose();
                return false;
            }
            CPDFPageWrap first = pdf.GetPage(1);
            RectangleF crop = first.GetCropBox();
            first.Unload();
            open_PDF(pdf, crop.Width * 96.0 / 72.0, crop.Height * 96.0 / 72.0);
            DocumentType = enDocumentType.Generic;
            return true;
        }

        /// <summary>A new document of one blank page in the paper's present direction.</summary>
        public void pdf_MakeOnePageBlankedPDF()
        {
            pdf_LoadOnePageBlankedPDF(PaperDirection == enPaperDirection.Potrate);
        }

        /// <summary>A new document of one blank page, upright or lying, shown at once.</summary>
        public void pdf_LoadOnePageBlankedPDF(bool isVerticalPage)
        {
            double longSide = Math.Max(PaperWidth, PaperHeight);
            double shortSide = Math.Min(PaperWidth, PaperHeight);
            double width = isVerticalPage ? shortSide : longSide;
            double height = isVerticalPage ? longSide : shortSide;
            CPDFDocWrap pdf = new CPDFDocWrap();
            pdf.InsertPage(1, to_Points(width), to_Points(height)).Unload();
            open_PDF(pdf, width, height);
            DocumentType = enDocumentType.Generic;
            show_CurrentPage();
        }

        /// <summary>
        /// A folder of images as a book: one page per image file (in name order), the image as
        /// the page; the first image's shape sets the paper, its long side kept.
        /// </summary>
        public void book_loadImageBookDocument(string imageBookPath)
        {
            string[] files = Directory.GetFiles(imageBookPath)
                .Where(f => ImageBookExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToArray();
            if (files.Length == 0)
                return;
            BitmapFrame first = BitmapFrame.Create(new Uri(Path.GetFullPath(files[0])), BitmapCreateOptions.DelayCreation, BitmapCacheOption.None);
            double longSide = Math.Max(PaperWidth, PaperHeight);
            double width = longSide, height = longSide;
            if (first.PixelWidth >= first.PixelHeight)
                height = longSide * first.PixelHeight / first.PixelWidth;
            else
                width = longSide * first.PixelWidth / first.PixelHeight;

            CPDFDocWrap pdf = new CPDFDocWrap();
            for (int i = 0; i < files.Length; i++)
                pdf.InsertPage(i + 1, to_Points(width), to_Points(height)).Unload();
            open_PDF(pdf, width, height);
            for (int i = 0; i < files.Length; i++)
                _documents[i].UriPageBackground = new Uri(Path.GetFullPath(files[i]));
            DocumentType = enDocumentType.enImageDocument;
        }

        // Makes pdf the document's PDF with one fresh InkPage per page and no undo steps; the page
        // shown is set by the caller (Init_FirstPage).
        private void open_PDF(CPDFDocWrap pdf, double paperWidth, double paperHeight)
        {
            foreach (InkPage page in _book.Resize(0, new_InkPage))
                detach_FromParent(page);
            if (_currentPDF != null)
                _currentPDF.Dispose();
            _currentPDF = pdf;
            set_PaperSize(paperWidth, paperHeight);
            _book.Resize(pdf.GetPageCount(), new_InkPage);
            Clear_UndoRedoStack();
        }
        #endregion

        #region pages
        /// <summary>The current page's PDF page (the caller unloads it); null without a PDF.</summary>
        public CPDFPageWrap pdf_GetPage()
        {
            return (_currentPDF == null || CurInkPage == null) ? null : _currentPDF.GetPage(CurPageNumber + 1);
        }

        /// <summary>A new page after the last one, with contents as its page content; the current page stays.</summary>
        public InkPage pdf_CreateAndAppendNewPDFPage(byte[] contents)
        {
            return add_NewPage(TotalPages, contents, false);
        }

        /// <summary>A new page after the last one, which becomes the current page.</summary>
        public void pdf_AttachPage(byte[] contents = null)
        {
            add_NewPage(TotalPages, contents, true);
        }

        /// <summary>A new page after the current one, which becomes the current page.</summary>
        public void pdf_InsertPage(byte[] contents)
        {
            add_NewPage(CurPageNumber + 1, contents, true);
        }

        /// <summary>A copy of the current page (PDF page and ink) after it, which becomes the current page.</summary>
        public void pdf_DuplicatePage()
        {
            InkPage source = CurInkPage;
            if (source == null)
                return;
            int index = CurPageNumber + 1;
            if (_currentPDF != null)
                _currentPDF.ImportPage(_currentPDF, CurPageNumber + 1, index + 1).Unload();
            InkPage copy = new_InkPage(index);
            copy.Strokes = source.Strokes.Clone();
            copy.UriPageBackground = source.UriPageBackground;
            _book.Insert(index, copy, true);
            show_CurrentPage();
        }

        /// <summary>Moves page fromPageNo to toPageNo (0-based); with gotoPage the moved page becomes current.</summary>
        public void pdf_MovePage(int fromPageNo, int toPageNo, bool gotoPage)
        {
            if (fromPageNo == toPageNo || Get_InkPage(fromPageNo) == null || Get_InkPage(toPageNo) == null)
                return;
            if (_currentPDF != null)
                _currentPDF.MovePage(fromPageNo + 1, toPageNo + 1);
            _book.Move(fromPageNo, toPageNo, gotoPage);
            show_CurrentPage();
        }

        /// <summary>Removes the current page; the last page of a document stays.</summary>
        public void pdf_RemovePage()
        {
            if (TotalPages <= 1)
                return;
            if (_currentPDF != null)
                _currentPDF.RemovePage(CurPageNumber + 1);
            detach_FromParent(_book.Remove(CurPageNumber));
            show_CurrentPage();
        }

        private InkPage add_NewPage(int index, byte[] contents, bool gotoPage)
        {
            index = Math.Min(index, TotalPages);
            if (_currentPDF != null)
            {
                CPDFPageWrap page = _currentPDF.InsertPage(index + 1, to_Points(PaperWidth), to_Points(PaperHeight));
                if (contents != null && contents.Length > 0)
                    page.SetContent(contents);
                page.Unload();
            }
            InkPage inkPage = new_InkPage(index);
            _book.Insert(index, inkPage, gotoPage);
            if (gotoPage)
                show_CurrentPage();
            return inkPage;
        }
        #endregion

        #region page contents
        /// <summary>Replaces the current PDF page's content (a note template) and renders the page again.</summary>
        public void pdf_SetPageContents(byte[] contents)
        {
            CPDFPageWrap page = pdf_GetPage();
            if (page == null)
                return;
            page.SetContent(contents ?? new byte[0]);
            page.Unload();
            reRender_CurrentPage();
        }

        /// <summary>Takes the colour fill of Board_LoadAndFillTemplate(Color) off page pageNo.</summary>
        public void pdf_RemoveFullSizePathInPage(int pageNo)
        {
            InkPage inkPage = Get_InkPage(pageNo);
            if (_currentPDF == null || inkPage == null)
                return;
            CPDFPageWrap page = _currentPDF.GetPage(pageNo + 1);
            page.SetContent(PdfContent.RemoveFullSizePath(page.GetContent(), page.GetCropBox()));
            page.Unload();
            reRender_Page(inkPage);
        }

        /// <summary>
        /// Fills the current page with color under its content (a page without a PDF gets it as
        /// its background).
        /// </summary>
        public void Board_LoadAndFillTemplate(Color color)
        {
            InkPage inkPage = CurInkPage;
            if (inkPage == null)
                return;
            inkPage.UriPageBackground = null;
            CPDFPageWrap page = pdf_GetPage();
            if (page == null)
            {
                inkPage.Background = new SolidColorBrush(color);
                return;
            }
            page.SetContent(PdfContent.FillFullSizePath(page.GetContent(), page.GetCropBox(), color.R, color.G, color.B));
            page.Unload();
            reRender_CurrentPage();
        }

        /// <summary>Shows the image file as the current page.</summary>
        public void Board_LoadAndFillTemplate(string imagePath)
        {
            if (CurInkPage == null)
                return;
            CurInkPage.UriPageBackground = new Uri(Path.GetFullPath(imagePath));
            reRender_CurrentPage();
        }

        /// <summary>Shows the image as the current page (kept as a PNG in the temporary folder).</summary>
        public void Board_LoadAndFillTemplate(BitmapSource image)
        {
            Set_PageBackgroundImage(image, CurPageNumber);
        }
        #endregion

        #region save
        /// <summary>Saves the current page with its ink as a one-page PDF file.</summary>
        public void pdf_SaveAs_CurrentPage(string fileName)
        {
            InkPage inkPage = CurInkPage;
            if (inkPage == null)
                return;
            using (CPDFDocWrap pdf = new CPDFDocWrap())
            {
                save_PageInto(pdf, CurPageNumber, 1, inkPage.Strokes, inkPage);
                pdf.Save(fileName);
            }
        }

        // Puts page pageNo (0-based) into pdf as its page newPageNo, with strokes (page units on
        // inkPage) written into it: the PDF page, or a blank page of the paper's size without a PDF,
        // with the page's picture (UriPageBackground) drawn over it under the strokes.
        private void save_PageInto(CPDFDocWrap pdf, int pageNo, int newPageNo, StrokeCollection strokes, InkPage inkPage)
        {
            CPDFPageWrap page = _currentPDF != null
                ? pdf.ImportPage(_currentPDF, pageNo + 1, newPageNo)
                : pdf.InsertPage(newPageNo, to_Points(PaperWidth), to_Points(PaperHeight));
            if (inkPage.UriPageBackground != null)
                page.DrawImage(inkPage.UriPageBackground.LocalPath);
            pdf_AppendStrokesToPage(page, strokes, inkPage.Width, inkPage.Height);
            page.Unload();
        }

        /// <summary>
        /// Writes strokes (page units on a page of pageWidth x pageHeight) into the PDF page's
        /// content as stroked paths above what is there; a highlighter at half alpha as WPF shows
        /// it, other strokes at their colour's alpha.
        /// </summary>
        internal static void pdf_AppendStrokesToPage(CPDFPageWrap page, StrokeCollection strokes, double pageWidth, double pageHeight)
        {
            RectangleF crop = page.GetCropBox();
            StringBuilder sb = new StringBuilder("q\n");
            sb.Append(Encoding.Latin1.GetString(page.GetContent() ?? new byte[0]));
            sb.Append("\nQ\n");
            // One graphics state for each alpha, whatever number of strokes use it.
            Dictionary<byte, string> alphaStates = new Dictionary<byte, string>();
            foreach (Stroke stroke in strokes)
            {
                StylusPointCollection points = stroke.DrawingAttributes.FitToCurve ? stroke.GetBezierStylusPoints() : stroke.StylusPoints;
                double[] xs = points.Select(p => p.X).ToArray();
                double[] ys = points.Select(p => p.Y).ToArray();
                Color c = stroke.DrawingAttributes.Color;
                byte a = stroke.DrawingAttributes.IsHighlighter ? (byte)128 : c.A;
                string alphaState = null;
                if (a < 255 && !alphaStates.TryGetValue(a, out alphaState))
                    alphaStates[a] = alphaState = page.AddStrokeAlpha(a / 255.0);
                sb.Append(PdfContent.StrokePath(xs, ys, stroke.DrawingAttributes.Width, c.R, c.G, c.B, alphaState, pageWidth, pageHeight, crop));
            }
            page.SetContent(Encoding.Latin1.GetBytes(sb.ToString()));
        }
        #endregion
    }
}
