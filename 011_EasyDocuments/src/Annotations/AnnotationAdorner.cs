using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace EasyDocuments
{
    /// <summary>
    /// The frame around the selected annotation: drag inside it to move the annotation, the
    /// corner handle to size it, the round handle above it to turn it about its middle. Changed
    /// is called after every move, size or turn.
    /// </summary>
    public class AnnotationAdorner : Adorner
    {
        private const double Handle = 12;
        private readonly VisualCollection _visuals;
        private readonly Thumb _move = new Thumb { Opacity = 0, Cursor = Cursors.SizeAll };
        private readonly Thumb _size = handle(Cursors.SizeNWSE, false);
        private readonly Thumb _turn = handle(Cursors.Hand, true);
        private readonly FrameworkElement _element;

        internal Action<FrameworkElement> Changed;

        internal AnnotationAdorner(FrameworkElement element) : base(element)
        {
            _element = element;
            _visuals = new VisualCollection(this) { _move, _size, _turn };
            _move.DragDelta += (s, e) => Move_AdornerFromKeyboard(e.HorizontalChange, e.VerticalChange);
            _size.DragDelta += (s, e) => resize(e.HorizontalChange, e.VerticalChange);
            _turn.DragDelta += (s, e) => turn();
        }

        /// <summary>Moves the annotation by (dx, dy) page units.</summary>
        public void Move_AdornerFromKeyboard(double dx, double dy)
        {
            Rect r = EasyAnno.Bounds(_element);
            InkCanvas.SetLeft(_element, r.X + dx);
            InkCanvas.SetTop(_element, r.Y + dy);
            Changed?.Invoke(_element);
        }

        private void resize(double dx, double dy)
        {
            Rect r = EasyAnno.Bounds(_element);
            _element.Width = Math.Max(Handle, r.Width + dx);
            _element.Height = Math.Max(Handle, r.Height + dy);
            InvalidateArrange();
            Changed?.Invoke(_element);
        }

        // The angle is that of the pointer seen from the annotation's middle, 0 straight above it.
        private void turn()
        {
            UIElement page = VisualTreeHelper.GetParent(_element) as UIElement;
            if (page == null)
                return;
            Rect r = EasyAnno.Bounds(_element);
            Vector v = Mouse.GetPosition(page) - new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
            double angle = Math.Round(Math.Atan2(v.X, -v.Y) * 180 / Math.PI);
            _element.RenderTransformOrigin = new Point(0.5, 0.5);
            if (_element.RenderTransform is RotateTransform rotate && !rotate.IsFrozen)
                rotate.Angle = angle;
            else
                _element.RenderTransform = new RotateTransform(angle);
            Changed?.Invoke(_element);
        }

        protected override int VisualChildrenCount
        {
            get { return _visuals.Count; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return _visuals[index];
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            Size s = AdornedElement.RenderSize;
            _move.Arrange(new Rect(s));
            _size.Arrange(new Rect(s.Width - Handle / 2, s.Height - Handle / 2, Handle, Handle));
            _turn.Arrange(new Rect(s.Width / 2 - Handle / 2, -Handle * 2.5, Handle, Handle));
            return finalSize;
        }

        protected override void OnRender(DrawingContext dc)
        {
            Pen frame = new Pen(Brushes.DodgerBlue, 1) { DashStyle = DashStyles.Dash };
            Size s = AdornedElement.RenderSize;
            dc.DrawRectangle(null, frame, new Rect(s));
            dc.DrawLine(frame, new Point(s.Width / 2, 0), new Point(s.Width / 2, -Handle * 1.5));
        }

        private static Thumb handle(Cursor cursor, bool round)
        {
            FrameworkElementFactory face = new FrameworkElementFactory(round ? typeof(System.Windows.Shapes.Ellipse) : typeof(System.Windows.Shapes.Rectangle));
            face.SetValue(System.Windows.Shapes.Shape.FillProperty, Brushes.White);
            face.SetValue(System.Windows.Shapes.Shape.StrokeProperty, Brushes.DodgerBlue);
            return new Thumb { Cursor = cursor, Template = new ControlTemplate(typeof(Thumb)) { VisualTree = face } };
        }
    }
}
