using System.Drawing;
using System.Text;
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
            string path = PdfContent.StrokePath(new[] { 0.0, 1123.0 }, new[] { 0.0, 794.0 }, 4, 0, 0, 0,
                1123, 794, new RectangleF(10, 20, 842.25f, 595.5f));
            Assert.Contains("10 615.5 m\n852.25 20 l\nS Q", path);
            Assert.Contains(" 3 w ", path);
        }
    }
}
