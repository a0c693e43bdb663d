using System;
using System.Windows;
using System.Windows.Controls;

namespace HiClassControl.CustomCtrl
{
    /// <summary>
    /// The tele-pad's circle menu: its items stand on a ring, the first at the top and the others
    /// clockwise at equal angles, each centred on the ring.
    /// </summary>
    public class CircleMenu : Panel
    {
        protected override Size MeasureOverride(Size availableSize)
        {
            foreach (UIElement child in InternalChildren)
                child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            double width = double.IsInfinity(availableSize.Width) ? 0 : availableSize.Width;
            double height = double.IsInfinity(availableSize.Height) ? 0 : availableSize.Height;
            return new Size(width, height);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            int count = InternalChildren.Count;
            double radius = Math.Min(finalSize.Width, finalSize.Height) / 2;
            for (int i = 0; i < count; i++)
            {
                UIElement child = InternalChildren[i];
                Size size = child.DesiredSize;
                double angle = 2 * Math.PI * i / count;
                double ring = radius - Math.Max(size.Width, size.Height) / 2;
                double x = finalSize.Width / 2 + ring * Math.Sin(angle) - size.Width / 2;
                double y = finalSize.Height / 2 - ring * Math.Cos(angle) - size.Height / 2;
                child.Arrange(new Rect(new Point(x, y), size));
            }
            return finalSize;
        }
    }
}

namespace HiClass
{
    /// <summary>
    /// One item of the circle menu: a colour (string Header, Background brush) or a tool (Tag).
    /// </summary>
    public class CircleMenuItem : MenuItem
    {
    }
}
