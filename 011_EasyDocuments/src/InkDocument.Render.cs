using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DradaTro;
using Brush = System.Windows.Media.Brush;
using Brushes = System.Windows.Media.Brushes;
using Rect = System.Windows.Rect;

namespace EasyDocuments
{
    /// <summary>
    /// Rendering: a page's picture is its image file (UriPageBackground) or its PDF page drawn by
    /// CPDFPageWrap.GetThumbnailImage at the scale asked; on the page it becomes the background.
    /// A page keeps the quality it was rendered at (InkPage.RenderedQuality) and is drawn again
    /// only when that differs from PageRenderQuility or was reset.
    /// </summary>
    public partial class InkDocument
    {
        private const float ThumbnailQuality = 0.25f;
        private const float PrintQuality = 2.0f;

        /// <summary>Renders the current page if it is not rendered at PageRenderQuility yet.</summary>
        public void render_CurrentDocumentPage()
        {
            if (CurInkPage != null)
                render_Page(CurInkPage);
        }

        /// <summary>Renders the current page again (after its content or background changed).</summary>
        public void reRender_CurrentPage()
        {
            if (CurInkPage != null)
                reRender_Page(CurInkPage);
        }

        // The page is to be rendered again; the current page is at once, others when shown.
        private void reRender_Page(InkPage page)
        {
            page.RenderedQuality = 0;
            if (page == CurInkPage)
                render_Page(page);
        }

        /// <summary>Page pageNo rendered and free to be shown (taken out of where it stood).</summary>
        public InkPage render_RequestedDocumentPage(int pageNo)
        {
            InkPage page = Get_InkPage(pageNo);
            if (page == null)
                return null;
            detach_FromParent(page);
            render_Page(page);
            return page;
        }

        /// <summary>A small picture of page pageNo with its ink, for the thumbnail list.</summary>
        public Brush render_CurrentDocumentPageForThumbnail(int pageNo)
        {
            InkPage page = Get_InkPage(pageNo);
            if (page == null)
                return null;
            BitmapSource picture = get_PageBitmapSource(pageNo, ThumbnailQuality);
            Rect bounds = new Rect(0, 0, page.Width, page.Height);
            DrawingGroup drawing = new DrawingGroup();
            using (DrawingContext dc = drawing.Open())
            {
                if (picture != null)
                    dc.DrawImage(picture, bounds);
                else
                    dc.DrawRectangle(page.Background ?? Brushes.White, null, bounds);
                page.Strokes.Draw(dc);
            }
            return new DrawingBrush(drawing);
        }

        /// <summary>Page pageNo's picture at print quality; null for a page that has none (layer pages).</summary>
        public Brush render_CurrentDocumentPageForPrinting(int pageNo)
        {
            BitmapSource picture = Get_InkPage(pageNo) == null ? null : get_PageBitmapSource(pageNo, PrintQuality);
            return picture == null ? null : new ImageBrush(picture);
        }

        private void render_Page(InkPage page)
        {
            float quality = Math.Max(PageRenderQuility, 0.5f);
            if (page.RenderedQuality == quality)
                return;
            BitmapSource picture = get_PageBitmapSource(page.PageNo, quality);
            if (picture == null)
                return;
            page.Background = new ImageBrush(picture);
            page.RenderedQuality = quality;
        }

        // The page's picture, quality x its size in pixels: the image file, or the PDF page
        // (colours inverted when IsReversedRenderingPageColor); null when it has neither.
        private BitmapSource get_PageBitmapSource(int pageNo, float quality)
        {
            InkPage inkPage = _documents[pageNo];
            if (inkPage.UriPageBackground != null)
                return EasyAnno.LoadImage(inkPage.UriPageBackground, (int)(inkPage.Width * quality));
            if (_currentPDF == null)
                return null;

            CPDFPageWrap page = _currentPDF.GetPage(pageNo + 1);
            RectangleF crop = page.GetCropBox();
            float scale = crop.Width > 0 ? (float)(inkPage.Width * quality / crop.Width) : quality;
            CPDFBitmapWrap bitmap = page.GetThumbnailImage(scale);
            int width = bitmap.GetWidth();
            int height = bitmap.GetHeight();
            int stride = width * 4;
            byte[] pixels = new byte[stride * height];
            Marshal.Copy(bitmap.GetBuffer(), pixels, 0, pixels.Length);
            bitmap.Dispose();
            page.Unload();

            if (IsReversedRenderingPageColor)
            {
                // Pbgra32 is premultiplied, so a colour turns into alpha - colour.
                for (int i = 0; i < pixels.Length; i += 4)
                {
                    pixels[i] = (byte)(pixels[i + 3] - pixels[i]);
                    pixels[i + 1] = (byte)(pixels[i + 3] - pixels[i + 1]);
                    pixels[i + 2] = (byte)(pixels[i + 3] - pixels[i + 2]);
                }
            }
            BitmapSource picture = BitmapSource.Create(width, height, 96, 96, PixelFormats.Pbgra32, null, pixels, stride);
            picture.Freeze();
            return picture;
        }
    }
}
