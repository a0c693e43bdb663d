/*
 * Provides a memo window with an InkCanvas for handwritten notes, offering pen, marker, eraser and
 * four ink colours, plus a timestamp label. Post sets WillSendMemo, raises PostMemoEvent with
 * command 1 and closes the window. The owner can set a background image with either
 * Fill_MemopadBackground overload and write the pad to a JPEG with JPEG_CaptureInkPageAsImage. New
 * clears the strokes and resets the background and timestamp.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

 

namespace EasyUIControl
{
    public class PostMemoEventArgs : EventArgs
    {
        public PostMemoEventArgs(int command)
        {
            this.Command = command;
        }
        public int Command { get; set; }
    }

    /// <summary>
    /// MemopadDialog.xaml에 대한 상호 작용 논리
    /// </summary>
    

    public partial class MemopadDialog : Window
    {
        public bool WillSendMemo { get; set; }
        public event PostMemoEventHandler PostMemoEvent = null;

        public MemopadDialog()
        {
            InitializeComponent();

            MemoPad.DefaultDrawingAttributes.Width = 1.5;
            MemoPad.DefaultDrawingAttributes.Height = 1.5;
            MemoPad.DefaultDrawingAttributes.Color = Colors.Red;
            DateTime dt = new DateTime(DateTime.Now.Ticks);
            // Fields are not zero-padded, so minute 5 is shown as "5" rather than "05".
            mTOD.Text = dt.Month.ToString() + "." + dt.Day.ToString() + "   " + dt.Hour.ToString() + ":" + dt.Minute.ToString();
            mTOD.Foreground = Brushes.Blue;

            this.WillSendMemo = false;
            this.UpdateLayout();
        }

        private void mPen_Click(object sender, RoutedEventArgs e)
        {
            MemoPad.EditingMode = InkCanvasEditingMode.Ink;
            MemoPad.DefaultDrawingAttributes.IsHighlighter = false;
            MemoPad.DefaultDrawingAttributes.Width = 1.5;
            MemoPad.DefaultDrawingAttributes.Height = 1.5;
        }

        /// <summary>
        /// A 10 px highlighter stroke; WPF draws highlighter ink semi-transparently, so underlying
        /// content stays visible.
        /// </summary>
        private void mMaker_Click(object sender, RoutedEventArgs e)
        {
            MemoPad.EditingMode = InkCanvasEditingMode.Ink;
            MemoPad.DefaultDrawingAttributes.Width = 10;
            MemoPad.DefaultDrawingAttributes.Height = 10;
            MemoPad.DefaultDrawingAttributes.IsHighlighter = true;
        }

        private void mEraser_Click(object sender, RoutedEventArgs e)
        {
            MemoPad.EditingMode = InkCanvasEditingMode.EraseByStroke;
        }

        private void mBlack_Click(object sender, RoutedEventArgs e)
        {
            // Picking a colour while erasing switches back to ink so the next stroke draws,
            // keeping the current pen or marker size.
            if (MemoPad.EditingMode == InkCanvasEditingMode.EraseByStroke) MemoPad.EditingMode = InkCanvasEditingMode.Ink;
            MemoPad.DefaultDrawingAttributes.Color = Colors.Black;
        }

        private void mRed_Click(object sender, RoutedEventArgs e)
        {
            if (MemoPad.EditingMode == InkCanvasEditingMode.EraseByStroke) MemoPad.EditingMode = InkCanvasEditingMode.Ink;
            MemoPad.DefaultDrawingAttributes.Color = Colors.Red;
        }

        private void mGreen_Click(object sender, RoutedEventArgs e)
        {
            if (MemoPad.EditingMode == InkCanvasEditingMode.EraseByStroke) MemoPad.EditingMode = InkCanvasEditingMode.Ink;
            MemoPad.DefaultDrawingAttributes.Color = Colors.Green;
        }

        private void mBlue_Click(object sender, RoutedEventArgs e)
        {
            if (MemoPad.EditingMode == InkCanvasEditingMode.EraseByStroke) MemoPad.EditingMode = InkCanvasEditingMode.Ink;
            MemoPad.DefaultDrawingAttributes.Color = Colors.Blue;
        }

        private void mNew_Click(object sender, RoutedEventArgs e)
        {
            // Replaces any image brush set by Fill_MemopadBackground with a plain pale-yellow
            // fill.
            MemoPad.Background = new SolidColorBrush(Color.FromRgb(0xFF, 0xFF, 0xEF));
            MemoPad.Strokes.Clear();

            DateTime dt = new DateTime(DateTime.Now.Ticks);
            mTOD.Text = dt.Month.ToString() + "." + dt.Day.ToString() + "   " + dt.Hour.ToString() + ":" + dt.Minute.ToString();
            mTOD.Foreground = Brushes.Blue;
             
        }

        /// <summary>
        /// The only path that sets WillSendMemo to true; closing the window any other way leaves it
        /// false.
        /// </summary>
        private void mPost_Click(object sender, RoutedEventArgs e)
        {
            WillSendMemo = true;
            PostMemoEventArgs eve = new PostMemoEventArgs(1);
            if (PostMemoEvent != null) PostMemoEvent(this, eve);
            Close();
        }


        /// <summary>
        /// Renders MemoPad at its explicit Width/Height and 96 DPI, so one device-independent unit
        /// becomes one pixel, and writes the result as JPEG. An existing file is overwritten. Any
        /// exception is shown in a message box and returns false.
        /// </summary>
        public bool JPEG_CaptureInkPageAsImage(string filePath)
        {
            try
            {

                // mTOD is hidden for the render and made visible again once the bitmap is drawn.
                this.mTOD.Visibility = Visibility.Hidden;
                this.mTOD.UpdateLayout();
                RenderTargetBitmap targetBitmap = new RenderTargetBitmap((int)this.MemoPad.Width, (int)this.MemoPad.Height,
                    96d, 96d, PixelFormats.Default);
                targetBitmap.Render(this.MemoPad);

                this.mTOD.Visibility = Visibility.Visible;
                this.mTOD.UpdateLayout();
                JpegBitmapEncoder encoder = new JpegBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(targetBitmap));
                FileStream stm = new FileStream(filePath, FileMode.Create);
                encoder.Save(stm);
                stm.Close();
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("PostMemoDialog.JPEG_SaveInkPage()" + e.ToString());
            }
            return false;

        }


        /// <summary>
        /// The path must be absolute, because new Uri rejects a relative string. The image is
        /// stretched to fill the pad, so its aspect ratio is not kept.
        /// </summary>
        public bool Fill_MemopadBackground(string filepath)
        {
            BitmapImage bi = new BitmapImage();
            bi.BeginInit();
            bi.UriSource = new Uri(filepath);
            bi.EndInit();
            System.Windows.Controls.Image im = new System.Windows.Controls.Image();
            im.Stretch = Stretch.Fill;
            im.StretchDirection = StretchDirection.Both;
            im.Source = bi;
            VisualBrush visualBrush = new VisualBrush(im);
            this.MemoPad.Background = visualBrush;
            return true;
        }

        /// <summary>
        /// Same as the path overload but takes an already loaded bitmap; returns true whenever no
        /// exception is thrown.
        /// </summary>
        public bool Fill_MemopadBackground(BitmapSource bs)
        {
            System.Windows.Controls.Image im = new System.Windows.Controls.Image();
            im.Stretch = Stretch.Fill;
            im.StretchDirection = StretchDirection.Both;
            im.Source = bs;
            VisualBrush visualBrush = new VisualBrush(im);
            this.MemoPad.Background = visualBrush;
            return true;
        }
    }
}
