using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using DradaTro;
using EasyDocuments;
using Xunit;

namespace HiClass.Tests.EasyDocuments
{
    public class PdfContentTests
    {
        private static readonly RectangleF A4 = new RectangleF(0, 0, 842, 595);

        [Fact]
        public void FillFullSizePath_ReplacesEarlierFill_AndRemoveGivesBackTheContent()
        {
            byte[] content = Encoding.Latin1.GetBytes("BT /F1 12 Tf (x) Tj ET\n");
            byte[] once = PdfContent.FillFullSizePath(content, A4, 255, 0, 0);
            byte[] twice = PdfContent.FillFullSizePath(once, A4, 0, 0, 255);
            Assert.Equal("q 0 0 1 rg 0 0 842 595 re f Q\nBT /F1 12 Tf (x) Tj ET\n", Encoding.Latin1.GetString(twice));
            Assert.Equal(content, PdfContent.RemoveFullSizePath(twice, A4));
        }

        [Fact]
        public void RemoveFullSizePath_LeavesAPathSmallerThanThePage()
        {
            byte[] content = Encoding.Latin1.GetBytes("q 1 1 1 rg 0 0 100 100 re f Q\nrest");
            Assert.Equal(content, PdfContent.RemoveFullSizePath(content, A4));
        }

        [Fact]
        public void StrokePath_ScalesOntoCropBox_WithYUpward()
        {
            string path = PdfContent.StrokePath(new[] { 0.0, 1123.0 }, new[] { 0.0, 794.0 }, 4, 0, 0, 0, null,
                1123, 794, new RectangleF(10, 20, 842.25f, 595.5f));
            Assert.Contains("10 615.5 m\n852.25 20 l\nS Q", path);
            Assert.Contains(" 3 w ", path);
        }

        // A highlighter stroke as pdf_AppendStrokesToPage writes it: red at half alpha over white.
        [Fact]
        public void StrokePath_WithAStrokeAlphaState_IsSeeThrough()
        {
            using CPDFDocWrap doc = new CPDFDocWrap();
            CPDFPageWrap page = doc.InsertPage(1, 100, 100);
            string path = PdfContent.StrokePath(new[] { 0.0, 100.0 }, new[] { 50.0, 50.0 }, 20, 255, 0, 0, page.AddStrokeAlpha(0.5),
                100, 100, page.GetCropBox());
            page.SetContent(Encoding.Latin1.GetBytes(path));
            using CPDFBitmapWrap thumb = page.GetThumbnailImage(1);
            Assert.InRange(Marshal.ReadByte(thumb.GetBuffer(), (50 * thumb.GetWidth() + 50) * 4), 120, 135);
        }
    }
}
