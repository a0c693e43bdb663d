/*
 * These members of the main window cover audio playback, a recording clock, auto-scrolling of the
 * note view, a page-thumbnail side panel, drag-and-drop onto pages, the license dialog and two
 * hardware identifiers read through WMI. Audio playback builds a MediaElement inside cvTool and
 * tracks it with _isPlayingAudio, which every other audio method checks first. The thumbnail panel
 * fills ezThumbNailBook with one blank rectangle per page and then paints pages on demand,
 * recording each page's state in the parallel list _thumbnailSkin, so both collections must always
 * stay the same length and in the same order. Page navigation reaches the document through
 * PenDoc[curLayerNumber]. Scrolling, wheel and selection handlers share _old_value and
 * _lock_ezThumbnailBook.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Shapes;
using System.Windows.Resources;
using System.Threading;
using System.Media;
using System.Management;
using Microsoft.Win32;

using EasyUIControl;
using EasyDocuments;
using HiClass3DSDK;
using Windows = System.Windows;
using penlabLibLib;
using Localization;

namespace HiClass
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Prepares a file for playback without starting it. Any clip already loaded is stopped and
        /// removed first. With LoadedBehavior set to Manual, nothing plays until _audio_Play calls
        /// Play(). The element is hosted in cvTool, and the file name is taken as a relative URI.
        /// </summary>
        private void _audio_PlayWithInkStrokes(string filename)
        {
            if (_isPlayingAudio) _audio_Stop();

            _playAudio = new MediaElement();
            _playAudio.Source = new Uri(filename, UriKind.Relative);
            _playAudio.LoadedBehavior = MediaState.Manual;
            _playAudio.UnloadedBehavior = MediaState.Manual;
            // When the clip finishes, the handler below releases the element, so the caller does
            // not have to.
            _playAudio.MediaEnded += new System.Windows.RoutedEventHandler(_playAudio_MediaEnded);

            cvTool.Children.Add(_playAudio);

            // Once this flag is set, _audio_Play, _audio_PausePlaying, _audio_Volume and
            // _audio_Stop act on this element. While it is clear, they do nothing.
            _isPlayingAudio = true;
            _playAudioFile = filename;
        }

        /// <summary>
        /// Runs when playback reaches the end. It clears the source, closes the player, takes it
        /// out of cvTool and resets the clock text. After this, another clip can be loaded.
        /// </summary>
        private void _playAudio_MediaEnded(object sender, System.Windows.RoutedEventArgs e)
        {
            Debug.WriteLine("MediaEnded Event...........................................................");

            _playAudio.Source = null;
            _playAudio.Close();

            cvTool.Children.Remove(_playAudio);
            _isPlayingAudio = false;
            InkRecTextBlock.Text = "00:00:00";  
        }

        /// <summary>
        /// Starts playback or resumes it after a pause. It does nothing if no clip was loaded by
        /// _audio_PlayWithInkStrokes.
        /// </summary>
        private void _audio_Play()
        {
            if (_isPlayingAudio)
            {
                _playAudio.Play();
            }
        }

        /// <summary>
        /// Stops playback, releases the media source and removes the element from cvTool. The clock
        /// text is reset to zero even when nothing was playing.
        /// </summary>
        public void _audio_Stop()
        {
            if (_isPlayingAudio)
            {
                _playAudio.LoadedBehavior = MediaState.Manual;
                _playAudio.Stop();
                var uri = _playAudio.Source;
                uri = null;
                _playAudio.Source = null;
                _playAudio.Close();

                cvTool.Children.Remove(_playAudio);
                _isPlayingAudio = false;
            }
            InkRecTextBlock.Text = "00:00:00";
        }

        /// <summary>
        /// Pausing keeps _isPlayingAudio set, so a later _audio_Play resumes from the same position
        /// instead of needing a reload.
        /// </summary>
        public void _audio_PausePlaying()
        {
            if (_isPlayingAudio)
            {
                _playAudio.LoadedBehavior = MediaState.Manual;
                _playAudio.Pause();
                Debug.Write("<Pause>");
            }
        }

        /// <summary>
        /// Passes the value straight to MediaElement.Volume, whose scale runs from 0 to 1. The call
        /// is ignored when no clip is loaded.
        /// </summary>
        public void _audio_Volume(double value)
        {
            if (_isPlayingAudio) _playAudio.Volume = value;
        }

        // for RecordAudio Timer
        private void Setup_audioTimer()
        {
            // A DispatcherTimer ticks on the UI thread, so the tick handler can write to
            // InkRecTextBlock directly.
            _audioTimer = new DispatcherTimer();
            _audioTimer.Interval = new TimeSpan(0, 0, 1);
            _audioTimer.Tick += new EventHandler(_audioTimer_Tick);
        }
        /// <summary>
        /// Advances the recording clock by one second per tick and redraws it as HH:MM:SS.
        /// TPEN_START is the rollover count for both seconds and minutes. Hours are never wrapped.
        /// </summary>
        private void _audioTimer_Tick(object sender, EventArgs e)
        {
            _audSec++;
            if (_audSec >= TPEN_START) {
                _audMin++;
                _audSec = 0;
            }
            if (_audMin >= TPEN_START) {
                _audHour++;
                _audMin = 0;
            }
            InkRecTextBlock.Text = _audHour.ToString("D2") + ":" + _audMin.ToString("D2") + ":" + _audSec.ToString("D2");
        }
        /// <summary>
        /// Zeroes all three counters before starting, so each new recording counts from 00:00:00.
        /// </summary>
        private void _audioTimer_start()
        {
            _audSec = _audMin = _audHour = 0;
            _audioTimer.Start();
        }
        /// <summary>
        /// Resumes counting after a stop and keeps the elapsed time, unlike _audioTimer_start.
        /// </summary>
        private void _audioTimer_Restart()
        {
            _audioTimer.Start();
        }

        private void _audioTimer_stop()
        {
            _audioTimer.Stop();
        }
        /// <summary>
        /// Stops the clock, zeroes the counters and clears the display in a single step.
        /// </summary>
        private void _audioTimer_Reset()
        {
            _audioTimer.Stop();
            _audSec = _audMin = _audHour = 0;
            InkRecTextBlock.Text = "00:00:00";
        }

        /// <summary>
        /// The interval is taken from whatever _autoScrollMSEC holds at setup. autoScroll_Start
        /// later sets its own value.
        /// </summary>
        private void Setup_AutoScrollTimer() {
            _autoScrollTimer = new DispatcherTimer();
            _autoScrollTimer.Interval = new TimeSpan(0, 0, 0, 0, _autoScrollMSEC);
            _autoScrollTimer.Tick += new EventHandler(_autoScrollTimer_Tick);
        }

        /// <summary>
        /// Does nothing if the timer is already running. Each new start resets the tick interval to
        /// 6 ms, so any speed chosen during an earlier run is dropped.
        /// </summary>
        private void autoScroll_Start() {
            if (!_autoScrollTimer.IsEnabled) {
                _autoScrollMSEC = 6;
                _autoScrollTimer.Interval = new TimeSpan(0, 0, 0, 0, _autoScrollMSEC);
                _autoScrollTimer.Start();
                _autoScrollStarted = true;
            }
        }

        /// <summary>
        /// Acts only when a run was started here. It restores spPageView's IsEnabled and sets the
        /// direction back to forward (SmallIncrement) for the next run.
        /// </summary>
        private void autoScroll_Stop() {
            if (_autoScrollStarted) {
                _autoScrollTimer.Stop();
                _autoScrollStarted = false;
                spPageView.IsEnabled = true;
                _autoScrollType = ScrollEventType.SmallIncrement;
            }
        }

        /// <summary>
        /// Shortens the tick interval by 1 ms, down to a floor of 0. For example, 6 becomes 5 ms.
        /// When the value would drop below 0, it is clamped and the timer's interval is left as it
        /// was.
        /// </summary>
        private void autoScroll_SpeedUp() {
            _autoScrollMSEC--;
            if (_autoScrollMSEC < 0) _autoScrollMSEC = 0;
            else _autoScrollTimer.Interval = new TimeSpan(0, 0, 0, 0, _autoScrollMSEC);
            Debug.Write("<U>");
        }

        /// <summary>
        /// Lengthens the tick interval by 1 ms, up to a ceiling of 10 ms. Past that, the value is
        /// clamped and the interval is left as it was.
        /// </summary>
        private void autoScroll_SpeedDown() {
            _autoScrollMSEC++;
            if (_autoScrollMSEC > 10) _autoScrollMSEC = 10;
            else _autoScrollTimer.Interval = new TimeSpan(0, 0, 0, 0, _autoScrollMSEC);
            Debug.Write("<D>");
        }

        /// <summary>
        /// Each tick scrolls one step of _autoScrollDelta in the current direction. It then checks
        /// whether the first or last page has been reached and, if so, reverses direction, so the
        /// view bounces between the two ends.
        /// </summary>
        private void _autoScrollTimer_Tick(object sender, EventArgs e) {
            if (_autoScrollType == ScrollEventType.SmallDecrement) {
                TouchScreen_Scroll(_autoScrollType, -_autoScrollDelta);
            } else {
                TouchScreen_Scroll(_autoScrollType, _autoScrollDelta);
            }
            
            // By default these hold horizontal figures. miY is the viewbox's left offset, mxY is
            // the space left to its right, rny is the left offset of noteCanvas.Children[1], and
            // rAy is the canvas width.
            double miY, mxY, rny, rAy = noteMasterCanvas.Width;
            miY = Canvas.GetLeft(noteViewbox);
            mxY = noteMasterCanvas.Width - (miY + noteViewbox.Width);
            rny = Canvas.GetLeft(noteCanvas.Children[1]);

            // In vertical mode, the same four values are taken from top offsets and heights
            // instead.
            if (_scrollDirection == enScrollDirection.Vertical) {
                miY = Canvas.GetTop(noteViewbox);
                mxY = noteMasterCanvas.Height - (noteViewbox.Height + miY);
                rny = Canvas.GetTop(noteCanvas.Children[1]);
                rAy = noteMasterCanvas.Height;
            }
            // The start counts as reached when scrolling backward on page 0 with the viewbox
            // offset at or above 0 and the child offset above 0. The end counts as reached when
            // scrolling forward on the last page with no space left past the viewbox and the child
            // offset at or below 0 (rny + rAy <= rAy reduces to rny <= 0).
            if (miY >= 0 && rny > 0 && PenDoc[curLayerNumber].CurPageNumber == 0 && _autoScrollType == ScrollEventType.SmallDecrement) {
                _atTheEndOfPDFDocument = true;
            }else if (rny + rAy <= rAy && mxY >= 0 && PenDoc[curLayerNumber].CurPageNumber == PenDoc[curLayerNumber].TotalPages - 1 && _autoScrollType == ScrollEventType.SmallIncrement) {
                _atTheEndOfPDFDocument = true;
            }
            Debug.WriteLine("[" + PenDoc[curLayerNumber].CurPageNumber.ToString() + "][" + _atTheEndOfPDFDocument.ToString() + "] AutoScroll[" + _autoScrollType.ToString() + "] proc[" + rny.ToString() + "] [msx : " + miY.ToString() + "] [mex: " + mxY.ToString() + "]");

            // The flag is cleared right away, so it reverses direction once per boundary hit and
            // does not stay latched.
            if (_atTheEndOfPDFDocument) {
                _atTheEndOfPDFDocument = false;
                if (_autoScrollType == ScrollEventType.SmallDecrement)
                    _autoScrollType = ScrollEventType.SmallIncrement;
                else
                    _autoScrollType = ScrollEventType.SmallDecrement;
            }
        }

        /// <summary>
        /// Toggles the thumbnail panel. It is placed on the side opposite the menu, 50 units in
        /// from the edge. The first time it opens, it builds one blank slot per page and paints the
        /// first ten. When it is already visible, it is torn down and hidden.
        /// </summary>
        private void func_ViewThumbnailNote() {
            // ezThumbNailBook Item Make
            if (ezThumbNailBorder.Visibility == Visibility.Collapsed) {
                if (_menuHorizontal == System.Windows.HorizontalAlignment.Right) {
                    ezThumbNailBorder.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                    ezThumbNailBorder.Margin = new Thickness(50, 0, 0, 0);
                } else {
                    ezThumbNailBorder.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                    ezThumbNailBorder.Margin = new Thickness(0, 0, 50, 0);
                }
                ezThumbNailBorder.Visibility = Visibility.Visible;
                if (!_thumbnailLoaded) {
                    _make_BlankedThumbnail();
                    _load_thumbnailBook();
                    _thumbnailLoaded = true;
                }
            } else {
                // Visibility is visible
                _dispose_ThumbnailBook();
                ezThumbNailBorder.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Rebuilds the panel from scratch, but only while it is visible. This is needed after the
        /// page count changes, because both ezThumbNailBook and _thumbnailSkin must have one entry
        /// per page. Painting restarts from the last scroll position kept in _old_value.
        /// </summary>
        private void _refresh_ThumbnailView()
        {
            if (ezThumbNailBorder.Visibility == Visibility.Visible) {
                _thumbnailLoaded = false;
                _thumbnailSkin.Clear();
                ezThumbNailBook.Items.Clear();
                _make_BlankedThumbnail();
                _load_ThumbnailBookFromCurrentPage();
                _thumbnailLoaded = true;
            }
        }

        /// <summary>
        /// Adds one ListBoxItem per page. Each holds a StackPanel whose child 0 is the 1-based page
        /// label and whose child 1 is a gray-outlined rectangle at one eleventh of the paper size.
        /// Other methods depend on that child order when they paint or read a slot. A matching 0
        /// ("not painted") is appended to _thumbnailSkin for each slot.
        /// </summary>
        private void _make_BlankedThumbnail() {

            for (int i = 0; i < PenDoc[curLayerNumber].TotalPages; i++) { // maxpage

                ListBoxItem lbi = new ListBoxItem();
                lbi.MouseEnter += new System.Windows.Input.MouseEventHandler(lbi_MouseEnter);
                lbi.MouseLeave += new System.Windows.Input.MouseEventHandler(lbi_MouseLeave);
                StackPanel sp = new StackPanel();
                TextBlock tb = new TextBlock();
                tb.Text = (i + 1).ToString();
                tb.Foreground = System.Windows.Media.Brushes.Yellow;
                tb.FontWeight = FontWeights.Bold;
                sp.Children.Add(tb);
                Rectangle r = new Rectangle();
                r.Width = PenDoc[curLayerNumber].PaperWidth / 11;
                r.Height = PenDoc[curLayerNumber].PaperHeight / 11;
                r.Stroke = System.Windows.Media.Brushes.Gray;
                r.StrokeThickness = 1;
                sp.Children.Add(r);
                sp.Margin = new Thickness(3, 3, 3, 3);
                lbi.Content = sp;
                ezThumbNailBook.Items.Add(lbi);
                _thumbnailSkin.Add(0);
            }
        }

        /// <summary>
        /// Clears both the item list and the skin list together and hides the panel. Once
        /// _thumbnailLoaded is false, the selection and scroll handlers stop reacting.
        /// </summary>
        private void _dispose_ThumbnailBook() {
            if (_thumbnailLoaded) {
                ezThumbNailBorder.Visibility = Visibility.Collapsed;
                _thumbnailLoaded = false;
                _thumbnailSkin.Clear();
                ezThumbNailBook.Items.Clear();
            }
        }
        private void ezThumbNailBook_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            _dispose_ThumbnailBook();
        }

        /// <summary>
        /// Inserts a blank slot for a newly added page at index page, or appends it when page is at
        /// or past the end. The matching 0 goes into _thumbnailSkin at the same index.
        /// </summary>
        private void _attach_NewBlankedThumbnail(int page) {
            ListBoxItem lbi = new ListBoxItem();
            lbi.MouseEnter += new System.Windows.Input.MouseEventHandler(lbi_MouseEnter);
            lbi.MouseLeave += new System.Windows.Input.MouseEventHandler(lbi_MouseLeave);
            StackPanel sp = new StackPanel();
            TextBlock tb = new TextBlock();
            tb.Text = (page + 1).ToString();
            sp.Children.Add(tb);
            Rectangle r = new Rectangle();
            r.Width = PenDoc[curLayerNumber].PaperWidth / 11;
            r.Height = PenDoc[curLayerNumber].PaperHeight / 11;
            r.Stroke = System.Windows.Media.Brushes.Gray;
            r.StrokeThickness = 1;
            sp.Children.Add(r);
            sp.Margin = new Thickness(3, 3, 3, 3);
            lbi.Content = sp;

            Debug.WriteLine("< _attach_BlankedThumbNail(" + ezThumbNailBook.Items.Count.ToString() + ") - " + page.ToString() + " >");
            if (page >= ezThumbNailBook.Items.Count) {
                ezThumbNailBook.Items.Add(lbi);
                _thumbnailSkin.Add(0);
            } else {
                ezThumbNailBook.Items.Insert(page, lbi);
                _thumbnailSkin.Insert(page, 0);
            }
            // Every slot after the inserted one shifts up by one, so its label is rewritten to
            // index + 1. For example, inserting at page 2 turns the old labels 3, 4 into 4, 5.
            // SelectionChanged reads these labels to decide which page to open.
            for (int i = page + 1; i < ezThumbNailBook.Items.Count; i++) {
                lbi = (ListBoxItem)ezThumbNailBook.Items[i];
                sp = (StackPanel)lbi.Content;
                tb = (TextBlock)sp.Children[0];
                tb.Text = (i + 1).ToString();
            }
        }

        /// <summary>
        /// Paints the first ten pages, or all of them when there are fewer than ten, and marks each
        /// as 1 ("painted"). _last_thumbnail_index then points at the next unpainted slot for the
        /// parameterless _attach_ThumbNail.
        /// </summary>
        private void _load_thumbnailBook() {
            _last_thumbnail_index = 10;
            if (PenDoc[curLayerNumber].TotalPages < 10) _last_thumbnail_index = PenDoc[curLayerNumber].TotalPages;

            ListBoxItem lbi;
            for (int i = 0; i < _last_thumbnail_index; i++) {
                lbi = (ListBoxItem)ezThumbNailBook.Items[i];
                StackPanel sp = (StackPanel)lbi.Content;
                Rectangle r = (Rectangle)sp.Children[1];
                r.Fill = PenDoc[curLayerNumber].render_CurrentDocumentPageForThumbnail(i);
                _thumbnailSkin[i] = 1;
            }
            ezThumbNailBook.UpdateLayout();
        }

        /// <summary>
        /// Paints from the page index saved in _old_value onward, but only when that index is a
        /// valid page.
        /// </summary>
        private void _load_ThumbnailBookFromCurrentPage() {
            if (_old_value >= 0 && _old_value < PenDoc[curLayerNumber].TotalPages) {
                int start_page = (int)_old_value;
                for (int i = start_page; i < start_page + 10 || i < PenDoc[curLayerNumber].TotalPages; i++) _attach_ThumbNail(i);
            }
        }
        /// <summary>
        /// Paints the slot at _last_thumbnail_index if it is still blank and then moves the index
        /// forward. If that slot was already painted, the index stays where it is.
        /// </summary>
        private void _attach_ThumbNail() {
            if (_last_thumbnail_index >= PenDoc[curLayerNumber].TotalPages) return;

            if (_thumbnailSkin[_last_thumbnail_index] == 0) {
                ListBoxItem lbi = (ListBoxItem)ezThumbNailBook.Items[_last_thumbnail_index];
                StackPanel sp = (StackPanel)lbi.Content;
                Rectangle r = (Rectangle)sp.Children[1];
                r.Fill = PenDoc[curLayerNumber].render_CurrentDocumentPageForThumbnail(_last_thumbnail_index);

                Debug.WriteLine("< _attach_ThumbNail(" + ezThumbNailBook.Items.Count.ToString() + ") - " + _last_thumbnail_index.ToString() + " >");
                _thumbnailSkin[_last_thumbnail_index] = 1;
                _last_thumbnail_index++;
                ezThumbNailBook.UpdateLayout();
            }
        }

        /// <summary>
        /// Paints one page's slot only if its skin value is 0, so repeated calls from the scroll
        /// handlers render each page once. Indexes at or past the page count are ignored.
        /// </summary>
        private void _attach_ThumbNail(int pgno) {
            if (pgno >= PenDoc[curLayerNumber].TotalPages) return;

            if (_thumbnailSkin[pgno] == 0) {
                ListBoxItem lbi = (ListBoxItem)ezThumbNailBook.Items[pgno];
                StackPanel sp = (StackPanel)lbi.Content;
                Rectangle r = (Rectangle)sp.Children[1];
                r.Fill = PenDoc[curLayerNumber].render_CurrentDocumentPageForThumbnail(pgno);
                
                Debug.WriteLine("< _attach_ThumbNail(" + ezThumbNailBook.Items.Count.ToString() + ") - " + pgno.ToString() + " >");
                _thumbnailSkin[pgno] = 1;
                ezThumbNailBook.UpdateLayout();
            }
        }


        /// <summary>
        /// Always repaints the current page, even if it was painted before, so ink drawn on it
        /// appears in its thumbnail. It marks the slot as 2, which keeps the on-demand painters
        /// from overwriting it.
        /// </summary>
        private void _attach_ThumbNailInkPage() {

            int pgno = PenDoc[curLayerNumber].CurPageNumber;
            ListBoxItem lbi = (ListBoxItem)ezThumbNailBook.Items[pgno];
            StackPanel sp = (StackPanel)lbi.Content;
            Rectangle r = (Rectangle)sp.Children[1];
            r.Fill = PenDoc[curLayerNumber].render_CurrentDocumentPageForThumbnail(pgno);

            Debug.WriteLine("< _attach_ThumbNail(" + ezThumbNailBook.Items.Count.ToString() + ") - " + pgno.ToString() + " >");
            _thumbnailSkin[pgno] = 2;
            ezThumbNailBook.UpdateLayout();
        }

        /// <summary>
        /// Hover highlight: the item turns yellow when the pointer enters and goes back to
        /// transparent when it leaves.
        /// </summary>
        private void lbi_MouseLeave(object sender, MouseEventArgs e) {
            ListBoxItem lbi = (ListBoxItem)sender;
            lbi.Background = System.Windows.Media.Brushes.Transparent;
        }

        private void lbi_MouseEnter(object sender, MouseEventArgs e) {
            ListBoxItem lbi = (ListBoxItem)sender;
            lbi.Background = System.Windows.Media.Brushes.Yellow;
        }

        /// <summary>
        /// Keeps the panel's selection in step with the document's current page. It scrolls that
        /// page into view and paints it and the nine pages after it.
        /// </summary>
        private void _update_ezThumbnailBookSelectedIndex()
        {
            if (_thumbnailLoaded && ezThumbNailBook.Visibility == Visibility.Visible) {
                int current_page = PenDoc[curLayerNumber].CurPageNumber;
                if (PenDoc[curLayerNumber].CurPageNumber != ezThumbNailBook.SelectedIndex) {
                    // Setting SelectedIndex raises SelectionChanged. The lock makes that handler
                    // skip its GotoPage call, so it does not navigate again to the page that is
                    // already shown.
                    _lock_ezThumbnailBook = true;
                    int csi = PenDoc[curLayerNumber].CurPageNumber;
                    ezThumbNailBook.SelectedIndex = csi;
                    _lock_ezThumbnailBook = false;
                    ListBoxItem lbi = (ListBoxItem)ezThumbNailBook.Items[csi];
                    ezThumbNailBook.ScrollIntoView(lbi);
                    for (int i = current_page; i < current_page+10; i++ ) _attach_ThumbNail(i);
                }
            }
        }

        /// <summary>
        /// Runs when the user picks a thumbnail. The target page comes from the slot's label text
        /// minus one, not from SelectedIndex. After navigating, it repaints that page's thumbnail.
        /// </summary>
        private void ezThumbNailBook_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            Debug.WriteLine("@@@@@ SelectedIndex - " + _lock_ezThumbnailBook.ToString() +"@@@@@");
            if (_thumbnailLoaded && !_lock_ezThumbnailBook) {
                ListBoxItem lbi = (ListBoxItem)ezThumbNailBook.Items[ezThumbNailBook.SelectedIndex];
                StackPanel sp = (StackPanel)lbi.Content;
                TextBlock tb = (TextBlock)sp.Children[0];
                int page = System.Convert.ToInt32(tb.Text);
                PenDoc[curLayerNumber].GotoPage(page - 1, false);
                _attach_ThumbNailInkPage();
                Debug.WriteLine("<SChanged:" + ezThumbNailBook.Items.CurrentItem?.ToString() + "," + ezThumbNailBook.Items.CurrentPosition.ToString() + ">");
            }
        }

        /// <summary>
        /// Scrollbar drags paint the ten pages starting at the new position. The position is then
        /// stored in _old_value, which the wheel handler and the refresh path use as the top page.
        /// </summary>
        private void ezThumbNailBook_Scroll(object sender, System.Windows.Controls.Primitives.ScrollEventArgs e) {
            if (_old_value == e.NewValue) return;
            
            for (int i = (int)e.NewValue; i < (int)e.NewValue + 10; i++) _attach_ThumbNail(i);
            _old_value = e.NewValue;
        }

        /// <summary>
        /// Paints the pages in view, treating VerticalOffset as the first visible item index and
        /// ViewportHeight as a count of items. One extra slot is painted past the viewport.
        /// </summary>
        private void ezThumbNailBook_ScrollChanged(object sender, ScrollChangedEventArgs e) {
            if (_thumbnailLoaded) {
                // extended state
                Debug.WriteLine("E.Height.Change->" + e.ExtentHeight.ToString() + "," + e.ExtentHeightChange.ToString() + " ...VerticalOffset[" + e.VerticalOffset.ToString() + "] VerticalChange[" + e.VerticalChange.ToString() + "]" + "...VP.Height.Change->" + e.ViewportHeight.ToString() + "," + e.ViewportHeightChange.ToString());
                for (int i = 0; i < e.ViewportHeight + 1; i++) _attach_ThumbNail((int)e.VerticalOffset + i);
            }
        }

        /// <summary>
        /// Wheel scrolling moves the tracked top page by three: down for a negative delta, up for a
        /// positive one. It then paints ten pages from there. For example, with _old_value at 5,
        /// scrolling down paints pages 8 to 17 and stores 8. Moves that would leave the valid page
        /// range are ignored.
        /// </summary>
        private void ezThumbNailBook_PreviewMouseWheel(object sender, MouseWheelEventArgs e) {
            Debug.WriteLine("@@@@@ Wheel - " + _old_value.ToString() + "@@@@@ delta = " + e.Delta.ToString());
            int up_page;
            if (e.Delta < 0) up_page = (int)_old_value + 3;
            else up_page = (int)_old_value - 3;
            if(up_page >= 0 && up_page < PenDoc[curLayerNumber].TotalPages) {
                for (int i = up_page; i < up_page + 10; i++) _attach_ThumbNail(i);
                _old_value = up_page;
            }
        }

        /// <summary>
        /// Shows the copy cursor only for data IsDropable accepts. Marking the event handled keeps
        /// other handlers from changing the effect.
        /// </summary>
        private void PageView_PreviewDragEnter(object sender, System.Windows.DragEventArgs e)
        {
            Debug.Write("Drag[X] Source[" + e.OriginalSource.GetType()?.ToString() + "] => ");

            if (IsDropable(e)) e.Effects = DragDropEffects.Copy;
            else
            {
                e.Effects = System.Windows.DragDropEffects.None;
            }
            e.Handled = true;
        }


        private void PageView_PreviewDrop(object sender, System.Windows.DragEventArgs e)
        {
            // The event is marked handled before the acceptance check, so even a rejected drop
            // does not bubble on to other handlers.
            e.Handled = true; // for bubble event...
            if (!IsDropable(e)) return;

            Debug.WriteLine("[] == Drag & Drop == ] e.Data.GetFormats() -> " + e.Data.GetFormats()?.ToString());

            PageView pageView = sender as PageView;
            int page_no = pageView.PenPage.PageNo;
            System.Windows.Point pt = e.GetPosition(pageView.PenPage);
            // A drop on a page other than the current one first navigates there. The previous
            // page's snapshot is cleared and the drop point is re-measured against the new current
            // ink page. Every annotation below is created on CurInkPage. The point is used only in
            // the log lines.
            if (PenDoc[curLayerNumber].CurPageNumber != page_no) {
                PenDoc[curLayerNumber].GotoPage(page_no, false);
                _touchValue = 0;    // 이전페이지 snap 영상을 정리
                TouchScreen_Parking();
                pt = e.GetPosition(PenDoc[curLayerNumber].CurInkPage);
            }
            string msg = "null";
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Note that you can have more than one file.
                string[] files = e.Data.GetData(DataFormats.FileDrop, true) as string[];
                // Only a drop of exactly one existing file is handled. Lists with more files are
                // ignored here, even though IsDropable accepts them.
                if (files.Length == 1)
                {
                    if (File.Exists(files[0]))
                    {
                        FileInfo f = new FileInfo(files[0]);
                        
                        // The extension is upper-cased, so .jpg and .JPG take the same branch.
                        // Images, videos and audio files each become the matching annotation type.
                        switch (f.Extension.ToUpper())
                        {
                            case ".JPG":
                            case ".PNG":
                            case ".GIF":
                            case ".BMP":
                                PenDoc[curLayerNumber].Annot_CreateImage(PenDoc[curLayerNumber].CurInkPage, files[0], 0, false, false, false);
                                Debug.WriteLine("[ File.Image Drop ] ==> Page[" + page_no.ToString() +"] -> Location["+ pt.X.ToString("F0") + "," + pt.Y.ToString("F0") + "] DropType[" + f.Extension + "] ");
                                break;
                            case ".WMV":
                            case ".AVI":
                            case ".MP4":
                                PenDoc[curLayerNumber].Annot_CreateObject_Video(PenDoc[curLayerNumber].CurInkPage, files[0], 0, false, false, false);
                                Debug.WriteLine("[ File.Video Drop ] ==> Page[" + page_no.ToString() + "] -> Location[" + pt.X.ToString("F0") + "," + pt.Y.ToString("F0") + "] DropType[" + f.Extension + "] ");
                                break;
                            case ".MP3":
                            case ".WMA":
                            case ".WAV":
                                PenDoc[curLayerNumber].Annot_CreateFromUser_Audio(PenDoc[curLayerNumber].CurInkPage, files[0], 0, false, false, false);
                                Debug.WriteLine("[ File.Audio Drop ] ==> Page[" + page_no.ToString() + "] -> Location[" + pt.X.ToString("F0") + "," + pt.Y.ToString("F0") + "] DropType[" + f.Extension + "] ");
                                break;
                            case ".U3D":
                            case ".PRC":
                                // 3D files are added only when the configuration selects EasyU3D
                                // support. Otherwise the drop is ignored.
                                if (Configurations.Support3DType == enSupport3DType.EasyU3D)
                                {
                                    PenDoc[curLayerNumber].Annot_Create_U3D(files[0]);
                                    Debug.WriteLine("[ 3D File Drop ] ==> Page[" + page_no.ToString() + "] -> Location[" + pt.X.ToString("F0") + "," + pt.Y.ToString("F0") + "] DropType[" + f.Extension + "] ");
                                }
                                break;
                            default:
                                // Any other file type becomes an attached-file annotation, but
                                // only when ProductFunctionType is not Full.
                                if (Configurations.ProductFunctionType != enProductFunctionType.Full)
                                {
                                    PenDoc[curLayerNumber].Annot_CreateObject_AttachFile(PenDoc[curLayerNumber].CurInkPage, files[0], 0);
                                    Debug.WriteLine("[ File.Attach Drop ] ==> Page[" + page_no.ToString() + "] -> Location[" + pt.X.ToString("F0") + "," + pt.Y.ToString("F0") + "] DropType[" + f.Extension + "] ");
                                }
                                break;
                        }
                    }
                }
            }
            else if (e.Data.GetDataPresent(DataFormats.UnicodeText) || e.Data.GetDataPresent(DataFormats.Text))
            {
                // The UnicodeText form is read first; a drop that offers only Text falls back to it.
                msg = e.Data.GetData(DataFormats.UnicodeText) as string;
                if (msg == null) msg = e.Data.GetData(DataFormats.Text) as string;
                // The text box starts 240 wide, with one 17-unit line for every 15 characters. If
                // that would be taller than it is wide, the width doubles to 480 at 30 characters
                // per line. For example, 100 characters gives 240 by 119. 300 characters first
                // gives 357, which is over 240, so it becomes 480 by 187.
                double w1 = 240;
                double h1 = (msg.Length / 15 + 1) * 17;
                if (h1 > w1)
                {
                    w1 = 480;
                    h1 = (msg.Length / 30 + 1) * 17;
                }
                PenDoc[curLayerNumber].Annot_CreateObject_RichTextBox(PenDoc[curLayerNumber].CurInkPage, msg, w1, h1);
                Debug.WriteLine("[ Text Drop ] ==> Page[" + page_no.ToString() + "] -> Location[" + pt.X.ToString("F0") + "," + pt.Y.ToString("F0") + "] DropType[" + msg + "] ");
            }
            else if (e.Data.GetDataPresent(DataFormats.Bitmap))
            {
                msg = "Bitmap";
                Debug.WriteLine("[ Bitmap Drop ] ==> Page[" + page_no.ToString() + "] -> Location[" + pt.X.ToString("F0") + "," + pt.Y.ToString("F0") + "] DropType[" + msg + "] ");
            }
        }

        /// <summary>
        /// Decides whether dragged data can be dropped. Nothing is accepted while the rich-text
        /// toolbar is visible. Text and bitmaps are always accepted. A file list is accepted when
        /// its first file exists on disk.
        /// </summary>
        bool IsDropable(System.Windows.DragEventArgs e)
        {

            if (RTB_toolbar.Visibility == Visibility.Visible) return false;

            if (e.Data.GetDataPresent(DataFormats.UnicodeText) || e.Data.GetDataPresent(DataFormats.Text))
            {
                return true;
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = e.Data.GetData(DataFormats.FileDrop, true) as string[];
                if (files.Length >= 1)
                {
                    if (File.Exists(files[0]))
                    {
                        return true;
                    }
                }
            }
            else if (e.Data.GetDataPresent(DataFormats.Bitmap))
            {
                return true;
            };

            return false;
        }

        /// <summary>
        /// Opens the modal information dialog with the stored license key filled in. It shows the
        /// "registered" state if Decode_OneSerialKey accepts that key, or the registration form if
        /// it does not. The subtitle text is Korean for ko_KR and English otherwise. The dialog is
        /// centered and kept on top.
        /// </summary>
        private void func_LicenseInformation()
        {
            
            InformationDialog iDlg = new InformationDialog(enProductName.DORVIDEX_KID, false);
            iDlg.LicenseResisterEvent += new ConfigurationEventHandler(iDlg_LicenseResisterEvent);
            iDlg.SetLicenseKey(_configDlg.CNF_LicenseKey);
            if (!Decode_OneSerialKey(_configDlg.CNF_LicenseKey)) iDlg.SetLicenseResister();
            else iDlg.SetLicenseOK();

            iDlg.Title = Configurations.ProductName.ToString() + "TV  Information    " + versionString;
            iDlg.SetSubDescription(" Dorvidex Board ");
            if (_language == enLanguage.ko_KR)
            {
                iDlg.Set_Subtitle0 = "모든사람이 인터넷에서 화상으로 통신하고, 스마트펜과 스마트칠판으로 소통하고,";
                iDlg.Set_Subtitle1 = "전세계 어디서나 비대면 가상교실에서 수업을 할 수 있습니다."; 
            }
            else
            {
                iDlg.Set_Subtitle0 = "Everyone communicates via video on the Internet, collaborates with SmartPen and SmartBoard,";
                iDlg.Set_Subtitle1 = "and educate using Virtual Classrooms anywhere in the world."; 
            }
            iDlg.Left = ezCenter(iDlg);
            iDlg.Top = ezTop(iDlg);
            iDlg.Topmost = true;
            iDlg.ShowDialog();
        }

        /// <summary>
        /// Runs when the user submits a key from the dialog. A key that decodes is saved to the
        /// configuration and to the registry, after any earlier registry entry is removed. The
        /// dialog then closes and the NotForSale banner is hidden. A key that does not decode shows
        /// a localized error and leaves the dialog on its registration form.
        /// </summary>
        private void iDlg_LicenseResisterEvent(object sender, ConfigurationEventArgs e)
        {
            InformationDialog iDlg = sender as InformationDialog;
            string sKey = iDlg.GetLicenseKey();
            bool success = Decode_OneSerialKey(sKey);
            if (success)
            {
                Debug.WriteLine(LicenseContents());
                _configDlg.CNF_LicenseKey = sKey;
                try
                {
                    RegistryKey_Delete(productKeyName);
                }
                catch
                {
                    Debug.WriteLine("[최초로 키를 등록할 때는 하위키가 없어서 Exception이 발생하게 됩니다...]");
                }
                RegistryKey_Write(productKeyName, sKey);
                iDlg.SetLicenseOK();
                iDlg.Close();

                NotForSale.Visibility = Visibility.Collapsed;
            }
            else
            {
                System.Windows.MessageBox.Show(LocalStrs.Str("strErrLicenseInfo"));
                iDlg.SetLicenseResister();
            }
        }

        //to declare CPU_ID, get CPU_ID func
        private string get_CPU_ID()
        {
            string cpuInfo = string.Empty;

            // Queries WMI's Win32_Processor class. The first instance with a non-empty processorID
            // supplies the result, and the rest are skipped. If there are no instances, the empty
            // string is returned.
            ManagementClass mc = new ManagementClass("win32_processor");
            ManagementObjectCollection moc = mc.GetInstances();

            foreach (ManagementObject mo in moc)
            {
                if (cpuInfo == "")
                {
                    cpuInfo = mo.Properties["processorID"].Value.ToString();
                }
            }
            return cpuInfo;
        }

        //to declared VolumeSerialNumber 
        private string get_HardDisk_ID()
        {
            // Binds to WMI's Win32_LogicalDisk entry for drive C:. Get() loads its properties so
            // that VolumeSerialNumber can be read.
            ManagementObject mo = new ManagementObject("win32_logicaldisk.deviceid=\"C:\"");
            mo.Get();
            return mo["VolumeSerialNumber"].ToString();
        }
    }
}
