/*
 * Shows one image from a path in a window sized to fit it, and reports back when the window
 * closes. The caller passes a handler to the constructor, sets ImageViewPath and calls Play to
 * load and size the image. Stop, or any other way of closing, runs Window_Closing, which sets
 * IsClosingRequested and sends the handler an argument carrying the Closed command.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using System.ComponentModel;

namespace EasyUIControl
{
    public partial class ImageViewerDialog : System.Windows.Window
    {
        public delegate void ImageViewerDialogEventHandler(object sender, ImageViewerDialogArgs e);

        public string ImageViewPath { get; set; }
        public bool IsClosingRequested { get; set; }

        public event ImageViewerDialogEventHandler ImageViewerDialogEvent;

        public ImageViewerDialog(ImageViewerDialogEventHandler imageViewerDialogEvent)
        {
            InitializeComponent();
            // Assignment replaces any handler already attached to the event instead of adding to
            // it.
            ImageViewerDialogEvent = imageViewerDialogEvent;
            IsClosingRequested = false;
        }

        public void Play()
        {

            if (ImageViewPath != null)
            {
                try
                {
                    BitmapImage bimg = new BitmapImage();
                    bimg.BeginInit();
                    // The path is parsed as a URI; a path that cannot be parsed, or an image that
                    // fails to load, lands in the empty catch and leaves the window as it was.
                    bimg.UriSource = new Uri(ImageViewPath);
                    bimg.EndInit();
                    double s;
                    // Images wider than 640 units are scaled to 640 wide with their aspect kept,
                    // so 1280 by 720 becomes 640 by 360; smaller images keep their own size.
                    if (bimg.Width > 640)
                    {
                        dlgImageView.Width = s = 640;
                        this.Width = s;
                        dlgImageView.Height = s = 640 * (bimg.Height / bimg.Width);
                        this.Height = s;
                    }
                    else
                    {
                        dlgImageView.Width = s = bimg.Width;
                        this.Width = s;
                        dlgImageView.Height = s = bimg.Height;
                        this.Height = s;
                    }
                    dlgImageView.Source = bimg;
                    this.UpdateLayout();
                }
                catch
                {

                }
            }
        }

        public void Stop()
        {
            Close();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            IsClosingRequested = true;
            ImageViewerDialogArgs imgargs = new ImageViewerDialogArgs(enImageViewerCommand.Closed);
            ImageViewerDialogEvent(this, imgargs);
        }
    }

    public class ImageViewerDialogArgs : EventArgs
    {
        public ImageViewerDialogArgs(enImageViewerCommand imageViewerCommand) {
            ImageViewerCommand = imageViewerCommand;
        }

        public string MSG { get; set; }

        public enImageViewerCommand ImageViewerCommand { get; set; }
    }
}
