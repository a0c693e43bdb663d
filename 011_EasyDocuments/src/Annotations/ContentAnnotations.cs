using System;
using System.IO;
using System.IO.Compression;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using EasyUIControl;
using Path = System.IO.Path;

namespace EasyDocuments
{
    /// <summary>
    /// An image on the page (stamp, picture, screen capture, QR code). The image is kept as a
    /// file (FileName), so a copied stamp can be pasted again; with IsEnabledCursorAnimate it
    /// bounces while the pointer is over it.
    /// </summary>
    public class EasyAnnoStamp : EasyAnnoElement
    {
        public string FileName { get; set; }
        public string IconName { get; set; }
        public bool IsEnabledCursorAnimate { get; set; }

        internal void Load(string fileName)
        {
            FileName = fileName;
            Child = new Image { Source = EasyAnno.LoadImage(new Uri(Path.GetFullPath(fileName)), 0), Stretch = Stretch.Fill };
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            if (!IsEnabledCursorAnimate || Child == null)
                return;
            ScaleTransform scale = new ScaleTransform();
            Child.RenderTransformOrigin = new Point(0.5, 0.5);
            Child.RenderTransform = scale;
            DoubleAnimation grow = new DoubleAnimation(1.0, 1.1, TimeSpan.FromMilliseconds(400)) { AutoReverse = true, RepeatBehavior = RepeatBehavior.Forever };
            scale.BeginAnimation(ScaleTransform.ScaleXProperty, grow);
            scale.BeginAnimation(ScaleTransform.ScaleYProperty, grow);
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            if (Child != null)
                Child.RenderTransform = Transform.Identity;
        }
    }

    /// <summary>Clip art or a diagram from an SVG (or SVGZ, EMF, WMF) file, drawn as an image.</summary>
    public class EasyAnnoAttachFileSVG : EasyAnnoElement
    {
        public string FileName { get; set; }

        /// <summary>Draws FileName at twice the annotation's size (so it stays sharp when the page is zoomed).</summary>
        internal void Load()
        {
            int w = Math.Max(1, (int)(Width * 2)), h = Math.Max(1, (int)(Height * 2));
            using (System.Drawing.Bitmap bitmap = draw(FileName, w, h))
                Child = new Image { Source = WPFBitmap.CreateBitmapSourceFromBitmap(bitmap), Stretch = Stretch.Fill };
        }

        public void Dispose()
        {
            Child = null;
        }

        private static System.Drawing.Bitmap draw(string fileName, int w, int h)
        {
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            if (ext == ".svg" || ext == ".svgz")
            {
                using (Stream file = File.OpenRead(fileName))
                using (Stream svg = ext == ".svgz" ? new GZipStream(file, CompressionMode.Decompress) : file)
                    return Svg.SvgDocument.Open<Svg.SvgDocument>(svg).Draw(w, h);
            }
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(w, h);
            using (System.Drawing.Imaging.Metafile meta = new System.Drawing.Imaging.Metafile(fileName))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
                g.DrawImage(meta, 0, 0, w, h);
            return bitmap;
        }
    }

    /// <summary>A file attached to the page (FileName); pressing it opens the file.</summary>
    public class EasyAnnoAttachFile : EasyAnnoShape
    {
        private static readonly Brush s_icon = EasyAnno.GlyphBrush("\U0001F4CE", Colors.DimGray, Colors.WhiteSmoke);

        public EasyAnnoAttachFile()
        {
            Fill = s_icon;
        }

        public string FileName { get; set; }
    }

    /// <summary>
    /// A sticky memo: a note icon whose memo (EasyUIControl's MemoNoteControl, tied to the icon
    /// by a line) opens on the page; the text written and confirmed there is kept in MemoText.
    /// </summary>
    public class EasyAnnoTextMemo : EasyAnnoShape
    {
        private static readonly Brush s_icon = EasyAnno.GlyphBrush("\u270E", Colors.SaddleBrown, Colors.Khaki);
        private MemoNoteControl _memo;
        private Line _line;

        public EasyAnnoTextMemo()
        {
            Fill = s_icon;
        }

        public string MemoText { get; set; }

        internal bool IsOpen
        {
            get { return _memo != null && _memo.IsVisible; }
        }

        /// <summary>Opens the memo on page, beside the icon (the icon must stand on page).</summary>
        public void Set_InkPage(InkPage page)
        {
            if (page == null || _memo != null)
                return;
            Rect icon = EasyAnno.Bounds(this);
            _memo = new MemoNoteControl { Width = 220, Height = 160 };
            _line = new Line { Stroke = Brushes.Goldenrod, StrokeThickness = 1, X1 = icon.Right, Y1 = icon.Top + icon.Height / 2 };
            double left = Math.Min(icon.Right + 20, Math.Max(0, page.Width - _memo.Width));
            double top = Math.Min(icon.Top, Math.Max(0, page.Height - _memo.Height));
            InkCanvas.SetLeft(_memo, left);
            InkCanvas.SetTop(_memo, top);
            _line.X2 = left;
            _line.Y2 = top + 18;
            _memo.Set_ParentCanvas(page, _line);
            _memo.MemoDescription = MemoText ?? "";
            _memo.IsVisibleChanged += memo_IsVisibleChanged;
            page.Children.Add(_line);
            page.Children.Add(_memo);
        }

        // The memo hides itself on OK, Cancel or close; OK keeps its text. It then leaves the page.
        private void memo_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (_memo.IsVisible)
                return;
            if (_memo.Result)
                MemoText = _memo.MemoDescription;
            MemoNoteControl memo = _memo;
            Line line = _line;
            _memo = null;
            _line = null;
            Dispatcher.BeginInvoke(new Action(() =>
            {
                InkDocument.detach_FromParent(memo);
                InkDocument.detach_FromParent(line);
            }));
        }
    }

    /// <summary>The formatting of an EasyAnnoRichTextBox's selection, for the font dialog.</summary>
    public class EasyAnnoRichText
    {
        private readonly RichTextBox _box;

        internal EasyAnnoRichText(RichTextBox box)
        {
            _box = box;
        }

        public string GetFontName()
        {
            FontFamily family = _box.Selection.GetPropertyValue(TextElement.FontFamilyProperty) as FontFamily;
            return (family ?? _box.FontFamily).Source;
        }

        /// <summary>Font size of the selection in points.</summary>
        public float GetFontSize()
        {
            object size = _box.Selection.GetPropertyValue(TextElement.FontSizeProperty);
            return (float)((size is double d ? d : _box.FontSize) * 72.0 / 96.0);
        }
    }

    /// <summary>A rich text box on the page; it grows downward to show all its text.</summary>
    public class EasyAnnoRichTextBox : RichTextBox, IEasyAnnotation
    {
        public EasyAnnoRichTextBox()
        {
            XText = new EasyAnnoRichText(this);
        }

        public EasyAnnoRichText XText { get; private set; }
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

        internal void fit_Height(object sender, TextChangedEventArgs e)
        {
            double need = Document.ContentEnd.GetCharacterRect(LogicalDirection.Backward).Bottom + Padding.Bottom + BorderThickness.Bottom + 8;
            if (!double.IsInfinity(need) && need > Height)
                Height = need;
        }
    }

    /// <summary>A plain text box on the page (labels of the ruler, protractor and compass, free text).</summary>
    public class EasyAnnoFreeText : TextBox, IEasyAnnotation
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
    }

    /// <summary>A web link (Link) shown as its address; pressing it opens it in the browser.</summary>
    public class EasyAnnoWEB : EasyAnnoElement
    {
        private string _link;

        public string Link
        {
            get { return _link; }
            set
            {
                _link = value;
                Child = new TextBlock
                {
                    Text = value,
                    Foreground = Brushes.Blue,
                    TextDecorations = TextDecorations.Underline,
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    VerticalAlignment = VerticalAlignment.Center,
                    Margin = new Thickness(4, 0, 4, 0)
                };
            }
        }
    }
}
