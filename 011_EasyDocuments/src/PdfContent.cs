using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace EasyDocuments
{
    /// <summary>
    /// The PDF content-stream text InkDocument writes into its pages: the full-size path that
    /// fills a page with a colour (Board_LoadAndFillTemplate) and the paths of ink strokes saved
    /// with a page. Content bytes are read as Latin-1, one char per byte.
    /// </summary>
    internal static class PdfContent
    {
        private static readonly Regex FullSizePath = new Regex(
            @"^q [0-9.]+ [0-9.]+ [0-9.]+ rg (-?[0-9.]+) (-?[0-9.]+) ([0-9.]+) ([0-9.]+) re f Q\n");

        private static string Num(double value)
        {
            return value.ToString("0.###", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Puts a path filling the whole crop box with (r,g,b) under the page's content, in place
        /// of any full-size path already there.
        /// </summary>
        public static byte[] FillFullSizePath(byte[] content, RectangleF crop, byte r, byte g, byte b)
        {
            string fill = "q " + Num(r / 255.0) + " " + Num(g / 255.0) + " " + Num(b / 255.0) + " rg "
                + Num(crop.X) + " " + Num(crop.Y) + " " + Num(crop.Width) + " " + Num(crop.Height) + " re f Q\n";
            return Encoding.Latin1.GetBytes(fill + Encoding.Latin1.GetString(RemoveFullSizePath(content, crop)));
        }

        /// <summary>
        /// Takes away the full-size path at the head of the content, if there is one covering the
        /// crop box (within a point); anything else is left as it is.
        /// </summary>
        public static byte[] RemoveFullSizePath(byte[] content, RectangleF crop)
        {
            string text = Encoding.Latin1.GetString(content ?? new byte[0]);
            Match m = FullSizePath.Match(text);
            if (!m.Success)
                return content ?? new byte[0];
            double w = double.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture);
            double h = double.Parse(m.Groups[4].Value, CultureInfo.InvariantCulture);
            if (Math.Abs(w - crop.Width) > 1 || Math.Abs(h - crop.Height) > 1)
                return content;
            return Encoding.Latin1.GetBytes(text.Substring(m.Length));
        }

        /// <summary>
        /// One stroke as a stroked path. xs/ys are page units (y down) on a page of pageWidth x
        /// pageHeight; they are scaled onto the crop box with y turned upward, as PDF wants.
        /// alphaState names the page's ExtGState (/CA) a see-through stroke is drawn in; null for none.
        /// </summary>
        public static string StrokePath(double[] xs, double[] ys, double width, byte r, byte g, byte b, string alphaState,
            double pageWidth, double pageHeight, RectangleF crop)
        {
            double sx = crop.Width / pageWidth;
            double sy = crop.Height / pageHeight;
            StringBuilder sb = new StringBuilder();
            sb.Append("q ").Append(alphaState == null ? "" : alphaState + " gs ")
              .Append(Num(r / 255.0)).Append(' ').Append(Num(g / 255.0)).Append(' ').Append(Num(b / 255.0))
              .Append(" RG ").Append(Num(width * sx)).Append(" w 1 J 1 j\n");
            for (int i = 0; i < xs.Length; i++)
            {
                sb.Append(Num(crop.X + xs[i] * sx)).Append(' ').Append(Num(crop.Y + crop.Height - ys[i] * sy));
                sb.Append(i == 0 ? " m\n" : " l\n");
            }
            if (xs.Length == 1)
                sb.Append(Num(crop.X + xs[0] * sx)).Append(' ').Append(Num(crop.Y + crop.Height - ys[0] * sy)).Append(" l\n");
            sb.Append("S Q\n");
            return sb.ToString();
        }
    }
}
