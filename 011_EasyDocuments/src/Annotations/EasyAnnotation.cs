using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace EasyDocuments
{
    /// <summary>
    /// What every annotation on an InkPage carries: where it stood when last checked (AnnoRect,
    /// kept for copy and paste), how it starts, the printed sticker and the toolpad button that
    /// trigger it, and whether the magic eye hides it.
    /// </summary>
    public interface IEasyAnnotation
    {
        Rect AnnoRect { get; set; }
        bool IsAutoStart { get; set; }
        bool IsAutoRewind { get; set; }
        bool IsMagicEye { get; set; }
        int StickerNumber { get; set; }
        int ToolpadButton { get; set; }

        /// <summary>Stores the annotation's place on its page, moved by offset, in AnnoRect.</summary>
        void CheckPoint(Point offset);
    }

    /// <summary>An annotation that is one of the PDF page's own (pdfAnnotation).</summary>
    internal interface IEasyPdfAnnotation
    {
        DradaTro.Interactive.Annotation.CAnnotationWrap pdfAnnotation { get; }
    }

    /// <summary>
    /// A playing annotation (GIF, video, audio, Flash) that an action-link toolpad
    /// (ActionLinkNumber) plays and stops; in player mode it shows only while it plays.
    /// </summary>
    internal interface IEasyPlayable
    {
        int ActionLinkNumber { get; set; }
        bool IsEnabledPlayerMode { get; set; }
        bool IsPlaying { get; }
        void Play();
        void Stop();
    }

    /// <summary>
    /// An annotation drawn as a border around its content (image, player, path, form field...).
    /// </summary>
    public abstract class EasyAnnoElement : Border, IEasyAnnotation
    {
        public Rect AnnoRect { get; set; }
        public bool IsAutoStart { get; set; }
        public bool IsAutoRewind { get; set; }
        public bool IsMagicEye { get; set; }
        public int StickerNumber { get; set; }
        public int ToolpadButton { get; set; }

        public void CheckPoint(Point offset)
        {
            AnnoRect = EasyAnno.MovedBounds(this, offset);
        }

        /// <summary>The annotation as it is seen, at its size, for printing and thumbnails.</summary>
        public BitmapSource ThumbnailedBitmapSource()
        {
            return EasyAnno.Capture(this);
        }
    }

    /// <summary>
    /// An annotation drawn as a rounded box filled with its icon (toolpad, page link, memo,
    /// attached file, ink media); printing copies its outline and fill.
    /// </summary>
    public abstract class EasyAnnoShape : Shape, IEasyAnnotation
    {
        private static readonly Geometry s_box = freeze(new RectangleGeometry(new Rect(0, 0, 16, 16), 2, 2));

        protected EasyAnnoShape()
        {
            Stretch = Stretch.Fill;
            Stroke = Brushes.DimGray;
            StrokeThickness = 1;
        }

        public Rect AnnoRect { get; set; }
        public bool IsAutoStart { get; set; }
        public bool IsAutoRewind { get; set; }
        public bool IsMagicEye { get; set; }
        public int StickerNumber { get; set; }
        public int ToolpadButton { get; set; }

        public void CheckPoint(Point offset)
        {
            AnnoRect = EasyAnno.MovedBounds(this, offset);
        }

        protected override Geometry DefiningGeometry
        {
            get { return s_box; }
        }

        private static Geometry freeze(Geometry g)
        {
            g.Freeze();
            return g;
        }
    }

    /// <summary>Helpers the annotation elements share.</summary>
    internal static class EasyAnno
    {
        /// <summary>Left, top and size of an element on its InkPage (unset places count as 0).</summary>
        internal static Rect Bounds(FrameworkElement fe)
        {
            double left = InkCanvas.GetLeft(fe), top = InkCanvas.GetTop(fe);
            double w = double.IsNaN(fe.Width) ? fe.ActualWidth : fe.Width;
            double h = double.IsNaN(fe.Height) ? fe.ActualHeight : fe.Height;
            return new Rect(double.IsNaN(left) ? 0 : left, double.IsNaN(top) ? 0 : top, w, h);
        }

        internal static Rect MovedBounds(FrameworkElement fe, Point offset)
        {
            Rect r = Bounds(fe);
            r.Offset(offset.X, offset.Y);
            return r;
        }

        internal static void Place(FrameworkElement fe, Rect rect)
        {
            InkCanvas.SetLeft(fe, rect.X);
            InkCanvas.SetTop(fe, rect.Y);
            fe.Width = rect.Width;
            fe.Height = rect.Height;
        }

        /// <summary>The element drawn at its size (96 dpi), without its place or rotation; null when it has no size.</summary>
        internal static BitmapSource Capture(FrameworkElement fe)
        {
            Rect r = Bounds(fe);
            if (r.Width < 1 || r.Height < 1)
                return null;
            return Render((int)Math.Ceiling(r.Width), (int)Math.Ceiling(r.Height),
                dc => dc.DrawRectangle(new VisualBrush(fe) { Stretch = Stretch.Fill }, null, new Rect(0, 0, r.Width, r.Height)));
        }

        /// <summary>What draw draws, as a frozen bitmap of width x height pixels at 96 dpi.</summary>
        internal static BitmapSource Render(int width, int height, Action<DrawingContext> draw)
        {
            DrawingVisual dv = new DrawingVisual();
            using (DrawingContext dc = dv.RenderOpen())
                draw(dc);
            RenderTargetBitmap rtb = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
            rtb.Render(dv);
            rtb.Freeze();
            return rtb;
        }

        /// <summary>The image file, read whole (the file stays free), decodePixelWidth pixels wide (0: its own size).</summary>
        internal static BitmapImage LoadImage(Uri file, int decodePixelWidth)
        {
            BitmapImage image = new BitmapImage();
            image.BeginInit();
            image.UriSource = file;
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.DecodePixelWidth = decodePixelWidth;
            image.EndInit();
            image.Freeze();
            return image;
        }

        internal static Brush Frozen(Color color)
        {
            Brush b = new SolidColorBrush(color);
            b.Freeze();
            return b;
        }

        /// <summary>An icon: glyph drawn in fore over a rounded back.</summary>
        internal static Brush GlyphBrush(string glyph, Color fore, Color back)
        {
            FormattedText text = new FormattedText(glyph, CultureInfo.InvariantCulture, FlowDirection.LeftToRight,
                new Typeface("Segoe UI Symbol"), 24, Brushes.Black, 1.0);
            Geometry shape = text.BuildGeometry(new Point(0, 0));
            Rect b = shape.Bounds.IsEmpty ? new Rect(0, 0, 24, 24) : shape.Bounds;
            double side = Math.Max(b.Width, b.Height) * 1.5;
            DrawingGroup group = new DrawingGroup();
            group.Children.Add(new GeometryDrawing(new SolidColorBrush(back), null,
                new RectangleGeometry(new Rect(b.X + b.Width / 2 - side / 2, b.Y + b.Height / 2 - side / 2, side, side), side / 8, side / 8)));
            group.Children.Add(new GeometryDrawing(new SolidColorBrush(fore), null, shape));
            DrawingBrush brush = new DrawingBrush(group) { Stretch = Stretch.Uniform };
            brush.Freeze();
            return brush;
        }

        /// <summary>The document whose page the element stands on; null off a page.</summary>
        internal static InkDocument DocumentOf(FrameworkElement fe)
        {
            return (fe.Parent as InkPage)?.Owner;
        }
    }
}
