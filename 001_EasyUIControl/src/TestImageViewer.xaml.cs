/*
 * WPF window that displays a bitmap at its natural size with a caption, both set through
 * write-only properties after construction.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace EasyUIControl
{
    public partial class TestImageViewer : Window
    {
        public BitmapSource SetImageSource
        {
            set
            {
                // BitmapSource Width and Height are in device-independent units, so the control
                // matches the bitmap's DPI-adjusted size.
                testimage.Width = value.Width;
                testimage.Height = value.Height;
                testimage.Source = value;
            }
        }

        public string SetText
        {
            set
            {
                testComment.Text = value;
                // Forces a synchronous layout pass so the new caption is measured right away.
                this.UpdateLayout();
            }
        }

        public TestImageViewer()
        {
            InitializeComponent();
        }
    }
}
