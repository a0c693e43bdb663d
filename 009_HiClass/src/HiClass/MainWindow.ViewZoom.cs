using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

using EasyDocuments;

namespace HiClass
{
    /// <summary>
    /// Size and place of the page view: the window fills the screen or its working area,
    /// noteMasterCanvas fills the window, and noteViewbox shows the page panel (noteGrid, one page
    /// in page units) in it at the fit size times _zoomValue.
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Width of the part of an ink page the note canvas shows at the current zoom, in page
        /// units; at zoom 2 it is half of what zoom 1 shows.
        /// </summary>
        private double get_InkPageWidthOnZoom()
        {
            return noteMasterCanvas.Width / (_zoomTouch * _zoomValue);
        }

        private double get_InkPageHeightOnZoom()
        {
            return noteMasterCanvas.Height / (_zoomTouch * _zoomValue);
        }

        /// <summary>
        /// Sizes the viewbox for the configured fit at zoom 1 and centres it. The fit size is kept
        /// as the viewbox's origin size, and _zoomTouch as the page's scale at that size.
        /// </summary>
        private void return_SizeOfNoteViewboxToNoZoom()
        {
            _zoomValue = 1;
            Zoom_NoteViewBox();

            ViewBox_Width_Origin = noteViewbox.Width;
            ViewBox_Height_Origin = noteViewbox.Height;
            // The viewbox scales the page panel uniformly, by the smaller of the two ratios.
            if (noteCanvas.Width > 0 && noteCanvas.Height > 0)
                _zoomTouch = Math.Min(ViewBox_Width_Origin / noteCanvas.Width, ViewBox_Height_Origin / noteCanvas.Height);
        }

        /// <summary>
        /// After a document is loaded: the fit size for its paper, then the zoom in use again,
        /// centred on the note canvas.
        /// </summary>
        private void make_ViewboxToCenterOfCanvas()
        {
            double zoom = _zoomValue;
            return_SizeOfNoteViewboxToNoZoom();
            if (zoom != 1.0)
            {
                _zoomValue = zoom;
                Zoom_NoteViewBox();
            }
        }

        /// <summary>
        /// After the window changed its size or state: the note canvas follows the window and the
        /// page is fitted and centred again; the tele-pad goes back to the middle on request.
        /// </summary>
        private void locateAndCorrectSize_noteViewbox(bool isCenterOfToolpad)
        {
            // The window's new size shows in ActualWidth/ActualHeight after a layout pass.
            UpdateLayout();
            change_SizeOfApplicationWindows();
            UpdateLayout();

            make_ViewboxToCenterOfCanvas();
            if (_scrollView == enScrollView.TwoPage) change_ScrollView();
            TouchScreen_Parking();

            if (isCenterOfToolpad) Set_ToolpadPosition(VerticalAlignment.Center);
            SetTopOfCurrentInkPage_ToEngine();
        }

        /// <summary>
        /// Moves the zoomed page across the scroll direction by the drag step (the scroll direction
        /// is TouchScreen_Scroll's part), then keeps it on the note canvas: a page smaller than the
        /// canvas is centred, a larger one may not leave a gap at either edge. The two pages of the
        /// two-page view count as one.
        /// </summary>
        private void locate_NoteViewboxIsInsideOfNoteMaster(double xDistance, double yDistance)
        {
            if (double.IsNaN(noteViewbox.Width) || double.IsNaN(noteViewbox.Height)) return;

            double viewWidth = noteViewbox.Width;
            if (_scrollView == enScrollView.TwoPage) viewWidth += viewWidth;
            double left = Canvas.GetLeft(noteViewbox);
            double top = Canvas.GetTop(noteViewbox);
            if (double.IsNaN(left)) left = 0;
            if (double.IsNaN(top)) top = 0;

            if (_scrollDirection == enScrollDirection.Horizontal) top -= yDistance;
            else left -= xDistance;

            if (viewWidth <= noteMasterCanvas.Width) left = (noteMasterCanvas.Width - viewWidth) / 2;
            else left = Math.Min(0, Math.Max(noteMasterCanvas.Width - viewWidth, left));

            if (noteViewbox.Height <= noteMasterCanvas.Height) top = (noteMasterCanvas.Height - noteViewbox.Height) / 2;
            else top = Math.Min(0, Math.Max(noteMasterCanvas.Height - noteViewbox.Height, top));

            Canvas.SetLeft(noteViewbox, left);
            Canvas.SetTop(noteViewbox, top);
        }

        /// <summary>
        /// Sizes the page panel and its three page views to the paper of the shown document and
        /// shows its pages in them.
        /// </summary>
        private void reSize_PagePanel()
        {
            InkDocument doc = PenDoc[curLayerNumber];
            _touchWidth = doc.PaperWidth;
            _touchHeight = doc.PaperHeight;

            noteGrid.Width = noteCanvas.Width = magicBorder.Width = magicMouse.Width = magicCanvas.Width = _touchWidth;
            noteGrid.Height = noteCanvas.Height = magicBorder.Height = magicMouse.Height = magicCanvas.Height = _touchHeight;
            foreach (UIElement child in noteCanvas.Children)
            {
                PageView pageView = child as PageView;
                if (pageView == null) continue;
                pageView.Width = _touchWidth;
                pageView.Height = _touchHeight;
            }
            Attach_InkPageToNoteCanvas();
            Debug.WriteLine("reSize_PagePanel(" + _touchWidth.ToString() + "," + _touchHeight.ToString() + ")");
        }

        /// <summary>
        /// The window's panels take the window's size: the master grid and the note canvas. Before
        /// the window is shown its own size, or else the primary screen's, is used.
        /// </summary>
        private void change_SizeOfApplicationWindows()
        {
            double width = (ActualWidth > 0) ? ActualWidth : Width;
            double height = (ActualHeight > 0) ? ActualHeight : Height;
            if (double.IsNaN(width)) width = SystemParameters.PrimaryScreenWidth;
            if (double.IsNaN(height)) height = SystemParameters.PrimaryScreenHeight;

            gdMasterGrid.Width = noteMasterCanvas.Width = width;
            gdMasterGrid.Height = noteMasterCanvas.Height = height;
        }

        /// <summary>
        /// The normal (not full) screen: the working area of the monitor the window is on, so the
        /// task bar stays visible.
        /// </summary>
        private void set_normalSizeHiClassWindows()
        {
            System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.FromHandle(new WindowInteropHelper(this).Handle);
            _normalWidth = screen.WorkingArea.Width;
            _normalHeight = screen.WorkingArea.Height;

            Left = screen.WorkingArea.X;
            Top = screen.WorkingArea.Y;
            Width = _normalWidth;
            Height = _normalHeight;
        }

        /// <summary>
        /// Zooms the page by ratio around pt (a point of the note canvas), so the point under the
        /// wheel stays where it is.
        /// </summary>
        private void notePage_Magnifier(Point pt, double ratio)
        {
            double oldLeft = Canvas.GetLeft(noteViewbox);
            double oldTop = Canvas.GetTop(noteViewbox);
            double oldWidth = noteViewbox.Width;
            double oldHeight = noteViewbox.Height;

            _zoomValue = _zoomValue * ratio;
            Zoom_NoteViewBox();

            Canvas.SetLeft(noteViewbox, pt.X - (pt.X - oldLeft) * noteViewbox.Width / oldWidth);
            Canvas.SetTop(noteViewbox, pt.Y - (pt.Y - oldTop) * noteViewbox.Height / oldHeight);
        }

        /// <summary>
        /// A requested pen zoom: doubles the zoom at pt, as the magnifier enlarges twice, and ends
        /// the request.
        /// </summary>
        private void cmMagnifier_ZoomIn(Point pt)
        {
            notePage_Magnifier(pt, 2.0);
            locate_NoteViewboxIsInsideOfNoteMaster(0, 0);
            _isPenZoomRequested = false;
        }
    }
}
