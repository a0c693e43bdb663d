using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using DradaTro;
using DradaTro.Error;
using SkiaSharp;
using Xunit;

namespace HiClass.Tests.DradaTro
{
    public class CPDFDocWrapTests : IDisposable
    {
        private const string Content1 = "1 0 0 rg 0 0 100 300 re f";
        private const string Content2 = "0 0 1 rg 100 50 200 100 re f";
        private readonly string _dir = Directory.CreateTempSubdirectory("dradatro").FullName;

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        // Page 1: 200 x 300 with no crop box, its left half red. Page 2: a 400 x 100 crop box at
        // (100, 50) in a larger media box, the crop box's left half blue.
        private string WriteTwoPagePdf()
        {
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R 4 0 R] /Count 2 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 200 300] /Contents 5 0 R >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 600 200] /CropBox [100 50 500 150] /Contents 6 0 R >>",
                "<< /Length " + Content1.Length + " >>\nstream\n" + Content1 + "\nendstream",
                "<< /Length " + Content2.Length + " >>\nstream\n" + Content2 + "\nendstream",
            };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            StringBuilder xref = new StringBuilder("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
            for (int i = 0; i < objects.Length; i++)
            {
                xref.Append(pdf.Length.ToString("D10") + " 00000 n \n");
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xrefAt = pdf.Length;
            pdf.Append(xref).Append("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xrefAt + "\n%%EOF\n");
            string path = Path.Combine(_dir, "two.pdf");
            File.WriteAllText(path, pdf.ToString(), Encoding.ASCII);
            return path;
        }

        private static byte[] Pixel(CPDFBitmapWrap bitmap, int x, int y)
        {
            byte[] bgra = new byte[4];
            Marshal.Copy(bitmap.GetBuffer() + (y * bitmap.GetWidth() + x) * 4, bgra, 0, 4);
            return bgra;
        }

        [Fact]
        public void OpenedPdf_GivesPagesCropBoxesContentAndThumbnails()
        {
            using CPDFDocWrap doc = new CPDFDocWrap(WriteTwoPagePdf());
            Assert.Equal(2, doc.GetPageCount());

            CPDFPageWrap page1 = doc.GetPage(1), page2 = doc.GetPage(2);
            Assert.Equal(new RectangleF(0, 0, 200, 300), page1.GetCropBox());
            Assert.Equal(new RectangleF(100, 50, 400, 100), page2.GetCropBox());
            Assert.Equal(Content1, Encoding.ASCII.GetString(page1.GetContent()));
            Assert.Equal(Content2, Encoding.ASCII.GetString(page2.GetContent()));
            Assert.Null(doc.GetPage(3));

            using (CPDFBitmapWrap thumb = page1.GetThumbnailImage(0.5f))
            {
                Assert.Equal(100, thumb.GetWidth());
                Assert.Equal(150, thumb.GetHeight());
                Assert.Equal(new byte[] { 0, 0, 255, 255 }, Pixel(thumb, 20, 75));
                Assert.Equal(new byte[] { 255, 255, 255, 255 }, Pixel(thumb, 80, 75));
            }
            using (CPDFBitmapWrap thumb = page2.GetThumbnailImage(0.25f))
            {
                Assert.Equal(100, thumb.GetWidth());
                Assert.Equal(25, thumb.GetHeight());
                Assert.Equal(new byte[] { 255, 0, 0, 255 }, Pixel(thumb, 20, 12));
                Assert.Equal(new byte[] { 255, 255, 255, 255 }, Pixel(thumb, 80, 12));
            }
            page1.Unload();
            page2.Unload();
        }

        // A page's picture saved with it (InkDocument.save_PageInto) covers the crop box, over the page's content.
        [Fact]
        public void DrawImage_CoversTheCropBox_OverTheContent()
        {
            string png = Path.Combine(_dir, "green.png");
            using (SKBitmap green = new SKBitmap(2, 2))
            {
                green.Erase(SKColors.Lime);
                File.WriteAllBytes(png, green.Encode(SKEncodedImageFormat.Png, 100).ToArray());
            }
            using CPDFDocWrap doc = new CPDFDocWrap(WriteTwoPagePdf());
            CPDFPageWrap page2 = doc.GetPage(2);
            page2.DrawImage(png);
            using CPDFBitmapWrap thumb = page2.GetThumbnailImage(0.25f);
            Assert.Equal(new byte[] { 0, 255, 0, 255 }, Pixel(thumb, 1, 1));
            Assert.Equal(new byte[] { 0, 255, 0, 255 }, Pixel(thumb, 98, 23));
        }

        [Fact]
        public void MissingFile_RaisesCPDFExceptionWrap()
        {
            CPDFExceptionWrap e = Assert.Throws<CPDFExceptionWrap>(() => new CPDFDocWrap(Path.Combine(_dir, "none.pdf")));
            Assert.Equal(ET_ErrorCodeWrap.ET_IOError_CannotOpenFile, e.ErrorCode);
        }

        [Fact]
        public void PageOperations_KeepPagesInOrder_AndSaveThem()
        {
            string path = Path.Combine(_dir, "ops.pdf");
            using (CPDFDocWrap doc = new CPDFDocWrap())
            {
                doc.InsertPage(1, 100, 100).SetContent(Encoding.ASCII.GetBytes("% a"));
                CPDFPageWrap b = doc.InsertPage(1, 200, 200);
                b.SetContent(Encoding.ASCII.GetBytes("% b"));
                Assert.Null(doc.InsertPage(4, 10, 10));
                doc.ImportPage(doc, 1, 3);                  // b a b
                Assert.True(doc.MovePage(1, 2));           // a b b
                Assert.True(doc.RemovePage(3));            // a b
                Assert.False(doc.RemovePage(3));
                Assert.Equal(new RectangleF(0, 0, 200, 200), b.GetCropBox());
                using (CPDFBitmapWrap thumb = b.GetThumbnailImage(0.1f))
                    Assert.Equal(20, thumb.GetWidth());
                Assert.True(doc.Save(path));
            }
            using CPDFDocWrap saved = new CPDFDocWrap(path);
            Assert.Equal(2, saved.GetPageCount());
            Assert.Equal("% a", Encoding.ASCII.GetString(saved.GetPage(1).GetContent()));
            Assert.Equal("% b", Encoding.ASCII.GetString(saved.GetPage(2).GetContent()));
            Assert.Equal(200, saved.GetPage(2).GetCropBox().Width);
        }
    }
}
