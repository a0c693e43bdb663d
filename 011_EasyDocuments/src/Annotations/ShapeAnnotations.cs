using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace EasyDocuments
{
    /// <summary>
    /// The figure of a shape path: its geometry fitted to the element's size, filled and stroked,
    /// with an optional glow (a wide soft outline in the glow colour) and drop shadow.
    /// </summary>
    public class HandiPath : FrameworkElement
    {
        private float _glowThickness;
        private Color _glowColor = Colors.Yellow;
        private HandiShadowMode _shadowMode;

        public Geometry Data { get; set; }
        public Brush Fill { get; set; }
        public Brush Stroke { get; set; }
        public double StrokeThickness { get; set; } = 2;

        internal float GlowThickness
        {
            get { return _glowThickness; }
        }

        internal Color GlowColor
        {
            get { return _glowColor; }
        }

        internal HandiShadowMode ShadowMode
        {
            get { return _shadowMode; }
        }

        public void SetGlowThickness(float thickness)
        {
            _glowThickness = Math.Max(0, thickness);
        }

        public void SetGlowColor(Color color)
        {
            _glowColor = color;
        }

        public void SetShadowMode(HandiShadowMode mode)
        {
            _shadowMode = mode;
        }

        /// <summary>Draws the path again with the glow and shadow last set.</summary>
        public void Invalidate()
        {
            // Shadow modes after None go round from top-left (135 degrees) clockwise in 45 degree steps.
            Effect = _shadowMode == HandiShadowMode.hdShadowNone ? null : new DropShadowEffect
            {
                Direction = (135 - ((int)_shadowMode - 1) * 45 + 360) % 360,
                ShadowDepth = 6,
                BlurRadius = 8,
                Opacity = 0.5
            };
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext dc)
        {
            if (Data == null || Data.Bounds.IsEmpty)
                return;
            Rect b = Data.Bounds;
            double pad = StrokeThickness / 2 + _glowThickness;
            Matrix fit = Matrix.Identity;
            fit.Translate(-b.X, -b.Y);
            fit.Scale(Math.Max(ActualWidth - 2 * pad, 1) / Math.Max(b.Width, 1e-6), Math.Max(ActualHeight - 2 * pad, 1) / Math.Max(b.Height, 1e-6));
            fit.Translate(pad, pad);
            Geometry figure = Data.Clone();
            figure.Transform = new MatrixTransform(fit);
            if (_glowThickness > 0)
                dc.DrawGeometry(null, new Pen(new SolidColorBrush(_glowColor) { Opacity = 0.6 }, StrokeThickness + 2 * _glowThickness)
                { LineJoin = PenLineJoin.Round }, figure);
            dc.DrawGeometry(Fill, Stroke == null ? null : new Pen(Stroke, StrokeThickness) { LineJoin = PenLineJoin.Round }, figure);
        }
    }

    /// <summary>
    /// A shape from the shape collection (a path) drawn by its HandiPath (XPath). save_XPath keeps
    /// the path and its looks in plain properties, so a copied shape comes back whole when pasted.
    /// </summary>
    public class EasyAnnoShapePath : EasyAnnoElement
    {
        public HandiPath XPath
        {
            get { return Child as HandiPath; }
        }

        public string PathData { get; set; }
        public Color PathFill { get; set; }
        public Color PathStroke { get; set; }
        public double PathThickness { get; set; }
        public float GlowThickness { get; set; }
        public Color GlowColor { get; set; }
        public HandiShadowMode ShadowMode { get; set; }

        public void save_XPath()
        {
            HandiPath path = XPath;
            if (path == null || path.Data == null)
                return;
            PathData = path.Data.ToString(CultureInfo.InvariantCulture);
            PathFill = (path.Fill as SolidColorBrush)?.Color ?? Colors.Transparent;
            PathStroke = (path.Stroke as SolidColorBrush)?.Color ?? Colors.Transparent;
            PathThickness = path.StrokeThickness;
            GlowThickness = path.GlowThickness;
            GlowColor = path.GlowColor;
            ShadowMode = path.ShadowMode;
        }

        /// <summary>Makes XPath from the saved path and looks.</summary>
        internal void load_XPath()
        {
            if (string.IsNullOrEmpty(PathData))
                return;
            HandiPath path = new HandiPath
            {
                Data = Geometry.Parse(PathData),
                Fill = new SolidColorBrush(PathFill),
                Stroke = new SolidColorBrush(PathStroke),
                StrokeThickness = PathThickness
            };
            path.SetGlowThickness(GlowThickness);
            path.SetGlowColor(GlowColor);
            path.SetShadowMode(ShadowMode);
            path.Invalidate();
            Child = path;
        }
    }
}
