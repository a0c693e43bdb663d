/*
 * Runs a topmost window where the user drags out a rectangle with the left button while a red
 * outline follows the mouse. On button release a selection larger than 10 units on both sides is
 * converted to screen pixels and kept as GrabberRect with Result true; any other release gives
 * Result false. The window closes on every release, so both properties are set before it closes.
 * ScreenCapture copies any screen area, such as that rectangle, into a WPF BitmapSource.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace EasyUIControl
{
    public partial class Grabber : Window
    {
        /// <summary>
        /// Screen-pixel bounds of the accepted selection; stays an all-zero Rect when no selection
        /// is accepted.
        /// </summary>
        Rect _grabberrect;
        Point start;
        Point end;
        Rectangle rect;
        bool _result;
        Cursor _oldcursor;

        /// <summary>
        /// Marks that the drag has begun; the first move with the button down records the start
        /// point.
        /// </summary>
        bool leftButton = false;

        public Grabber()
        {
            InitializeComponent();
            Topmost = true;
        }
        public Rect GrabberRect
        {
            get { return _grabberrect; }
        }

        private void fullScreen_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // The first pressed move creates the outline at the press point; each later move
                // resizes it toward the pointer.
                if(leftButton == false)
                {
                    rect = new Rectangle();
                    leftButton = true;
                    start = e.GetPosition(this);
                    rect.Stroke = new SolidColorBrush(Colors.Red);
                    rect.StrokeThickness = 1;
                    Canvas.SetLeft(rect, start.X);
                    Canvas.SetTop(rect, start.Y);
                    fullScreen.Children.Add(rect);
                }
                else
                {
                    end = e.GetPosition(this);
                    // Using absolute sizes and the smaller coordinates lets the drag go in any
                    // direction: start (100,80) and end (40,120) give left 40, top 80, width 60,
                    // height 40.
                    double width = Math.Abs(start.X - end.X);
                    double height = Math.Abs(start.Y - end.Y);
                    rect.Width = width;
                    rect.Height = height;
                    double left = start.X;
                    double top = start.Y;
                    if (start.X > end.X) left = end.X;
                    if (start.Y > end.Y) top = end.Y;

                    Canvas.SetLeft(rect, left);
                    Canvas.SetTop(rect, top);
                }
            }
        }

        public bool Result
        {
            get { return _result; }
        }
        
        private void fullScreen_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // A release with no drag leaves rect null, and a drag of 10 units or less on either
            // side is rejected too; both close with Result false.
            _result = false;
            if (rect != null)
            {
                if (rect.Width > 10 && rect.Height > 10)
                {
                    double left = Canvas.GetLeft(rect);
                    double top = Canvas.GetTop(rect);
                    // PointToScreen maps both corners to device pixels, so under display scaling
                    // the rectangle differs from WPF units; at 150% a 100-unit width becomes about
                    // 150 pixels.
                    Point p1 = this.PointToScreen(new Point(left, top));
                    Point p2 = this.PointToScreen(new Point(left + rect.Width, top + rect.Height));
                    double width = Math.Abs(p2.X - p1.X);
                    double height = Math.Abs(p2.Y - p1.Y);
                    _grabberrect = new Rect(p1.X, p1.Y, width, height);
                    _result = true;
                }
            }
            // Restores the cursor saved in fullScreen_MouseEnter.
            this.Cursor = _oldcursor;
            Close();
        }


        private void fullScreen_MouseEnter(object sender, MouseEventArgs e)
        {
            _oldcursor = this.Cursor;
            // Saves the current cursor before showing the crosshair, so it can be restored on
            // release.
            this.Cursor = Cursors.Cross;
        }

        private void fullScreen_MouseLeave(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Truncates x and y to int, copies that screen area into a 32-bit ARGB bitmap, then
        /// round-trips it through PNG in memory so WPF's decoder can return it as the first frame;
        /// any exception shows a message box and gives null.
        /// </summary>
        public BitmapSource ScreenCapture(double x, double y, int width, int height)
        {
            try
            {
                System.Drawing.Rectangle rc = new System.Drawing.Rectangle();
                rc.X = (int)x;
                rc.Y = (int)y;
                rc.Width = width;
                rc.Height = height;
                System.Drawing.Size size = new System.Drawing.Size(rc.Width, rc.Height);
                rc.Size = size;

                System.Drawing.Bitmap capture = new System.Drawing.Bitmap(rc.Width, rc.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(capture))
                {
                    g.CopyFromScreen(rc.X, rc.Y, 0, 0, rc.Size, System.Drawing.CopyPixelOperation.SourceCopy);
                }

                System.IO.MemoryStream s = new System.IO.MemoryStream();
                capture.Save(s, System.Drawing.Imaging.ImageFormat.Png);
                // The stream is rewound after Save, otherwise the decoder would start reading at
                // its end.
                s.Position = 0;
                var pngBitmapDecoder = new PngBitmapDecoder(s, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.Default);
                BitmapSource bitmapSource = pngBitmapDecoder.Frames[0];
                return bitmapSource;
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception : ScreenCapture() -> " + e);
            }
            return null;
        }
    }
}
