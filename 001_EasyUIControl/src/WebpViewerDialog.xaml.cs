/*
 * Shows a bitmap in a WPF dialog, scaled to the window's width with its aspect ratio kept; the
 * caller creates the dialog, then passes the image to SetWebpImage.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Image = System.Windows.Controls.Image;

namespace EasyUIControl
{
    /// <summary>
    /// WebpViewerDialog.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class WebpViewerDialog : Window
    {
        public WebpViewerDialog()
        {
            InitializeComponent();
        }
        public void SetWebpImage(BitmapSource bitmapSource)
        {
            // Scale factor from image width to window width: a 400x300 image in an 800-wide window
            // gives 2, so the box becomes 800x600.
            double heightRatio = this.Width / bitmapSource.Width;
            webpImageBox.Width = this.Width;
            webpImageBox.Height = bitmapSource.Height * heightRatio;
            webpImageBox.Source = bitmapSource;
            this.UpdateLayout();
        }
    }
}
