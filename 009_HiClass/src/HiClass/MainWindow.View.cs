using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using EasyDocuments;

namespace HiClass
{
    /// <summary>
    /// The pages on the note canvas. noteCanvas holds three PageViews side by side along the scroll
    /// direction: [0] the page before, [1] the current page, [2] the page after. Each PageView hosts
    /// one InkPage of the shown layer's document (PenDoc[curLayerNumber]).
    /// </summary>
    public partial class MainWindow : Window
    {
        private void InitializeNoteCanvas()
        {
            noteCanvas.Children.Clear();
            for (int i = 0; i < 3; i++)
            {
                PageView pageView = new PageView(NoteDoc.PaperWidth, NoteDoc.PaperHeight);
                // Files and text dropped on a page become annotations of that page.
                pageView.AllowDrop = true;
                pageView.PreviewDragEnter += PageView_PreviewDragEnter;
                pageView.PreviewDragOver += PageView_PreviewDragEnter;
                pageView.PreviewDrop += PageView_PreviewDrop;
                pageView.Border_Enabled();
                noteCanvas.Children.Add(pageView);
            }

            // The curtain layers stay hidden until a curtain is opened. magicMouse lies over the
            // curtain and takes the presses; a transparent fill makes all of it hit-testable.
            magicBorder.Visibility = Visibility.Collapsed;
            magicMouse.Visibility = Visibility.Collapsed;
            magicCanvas.Visibility = Visibility.Collapsed;
            magicMouse.Fill = Brushes.Transparent;
            magicMouse.IsHitTestVisible = true;
            magicMouse.MouseLeftButtonDown += magicMouse_MouseLeftButtonDown;

            reSize_PagePanel();
        }

        /// <summary>
        /// Shows the current page of the shown layer with its neighbours and puts the three page
        /// views back at rest.
        /// </summary>
        private void Attach_InkPageToNoteCanvas()
        {
            fill_PageViewsOfNoteCanvas();
            TouchScreen_Parking();
            ((PageView)noteCanvas.Children[1]).BorderOn();
            SetTopOfCurrentInkPage_ToEngine();
        }

        /// <summary>
        /// Takes every ink page off the note canvas, so the pages can be shown by another panel (an
        /// element has one parent).
        /// </summary>
        private void Detach_InkPageFromNoteCanvas()
        {
            foreach (UIElement child in noteCanvas.Children)
            {
                PageView pageView = child as PageView;
                if (pageView != null) pageView.PenPage = null;
            }
        }

        /// <summary>
        /// Shows the document's pages again around its current page, where the page views stand now,
        /// so a page change keeps the scroll position of a continuous scroll. Then the page labels,
        /// the pen links and the page's own curtain follow the page.
        /// </summary>
        private void Refresh_InkPageOfNoteCanvas()
        {
            fill_PageViewsOfNoteCanvas();
            update_PageToolbarAndSmartPenInfo();
            reDraw_CurtainCanvas();
        }

        // The three page views get the pages before, at and after the current page; a page that
        // does not exist leaves its view empty. All views are emptied first, because a page that
        // moves from one view to another must leave the first before it can join the second. A
        // page another panel shows (group study) stays there.
        private void fill_PageViewsOfNoteCanvas()
        {
            InkDocument doc = PenDoc[curLayerNumber];
            Detach_InkPageFromNoteCanvas();
            for (int i = 0; i < 3; i++)
            {
                int pageNo = doc.CurPageNumber - 1 + i;
                if (pageNo < 0 || pageNo >= doc.TotalPages) continue;

                InkPage page = (i == 1) ? doc.CurInkPage : doc.render_RequestedDocumentPage(pageNo);
                if (page != null && page.Parent == null)
                    ((PageView)noteCanvas.Children[i]).PenPage = page;
            }
        }

        /// <summary>
        /// Puts the page's background image back after the page was emptied for the desktop hot-key
        /// mode. Only pages shown from an image (UriPageBackground) have one.
        /// </summary>
        private void restore_PageBitmapSource(InkPage inkPage)
        {
            if (inkPage.UriPageBackground == null) return;

            BitmapImage bitmap = new BitmapImage();
            bitmap.BeginInit();
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            bitmap.UriSource = inkPage.UriPageBackground;
            bitmap.EndInit();
            inkPage.Background = new ImageBrush(bitmap) { Stretch = Stretch.Fill };
        }

        /// <summary>
        /// After a page change: the page numbers on the presentation toolbar and the group study
        /// panel, the undo/redo buttons, the thumbnail selection, and the smart pens' link to the
        /// page they now write on.
        /// </summary>
        private void update_PageToolbarAndSmartPenInfo()
        {
            InkDocument doc = PenDoc[curLayerNumber];
            PTPageTextBlock.Text = (doc.CurPageNumber + 1).ToString() + " / " + doc.TotalPages.ToString();
            if (TeachingMode == enTeachingMode.Studying && _groupStudyPanel != null)
                _groupStudyPanel.PageTextBlock = (doc.CurPageNumber + 1).ToString() + "/" + doc.TotalPages.ToString();

            change_UndoRedo_ButtonStatus();
            _update_ezThumbnailBookSelectedIndex();

            if (dPen != null) adjust_PenToWhichInkPage();
            Debug.WriteLine("<Page " + (doc.CurPageNumber + 1).ToString() + "/" + doc.TotalPages.ToString() + " Layer[" + curLayerNumber.ToString() + "]>");
        }
    }
}
