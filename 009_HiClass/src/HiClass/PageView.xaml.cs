/*
 * Wraps a single InkPage at a fixed size inside a frame whose brush and thickness are set
 * separately. The brush switches between a highlight color (red by default) and dark slate gray,
 * while thickness is either one or zero, so a highlight is visible only while thickness is
 * nonzero. Border_Enabled leaves thickness unchanged while MainWindow.IsDorvidexHandsupEnabled is
 * true.
 */
using EasyDocuments;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Controls;

namespace HiClass
{
    public class PageView : Border
    {
        public PageView(double viewWidth, double viewHeight)
        {
            Width = viewWidth;
            Height = viewHeight;

            BorderBrush = Brushes.DarkSlateGray;
        }

        public void Reset_BorderLine()
        {
            BorderBrush = null;
            BorderThickness = new Thickness(0.0);
        }

        public void BorderOn()
        {
            BorderBrush = new SolidColorBrush(Colors.Red);
        }

        public void BorderOn(Color color)
        {
            BorderBrush = new SolidColorBrush(color);
        }

        public void BorderOff()
        {
            BorderBrush = Brushes.DarkSlateGray;
        }

        public void Border_Enabled()
        {
            if(!MainWindow.IsDorvidexHandsupEnabled)
                BorderThickness = new Thickness(1.0);
        }

        public void Border_Disabled()
        {
            BorderThickness = new Thickness(0.0);
        }

        public InkPage PenPage
        {
            // The cast throws if Child holds anything other than an InkPage, and returns null when
            // no child is set.
            get { return (InkPage)Child; }
            set { Child = value; }
        }
    }
}
