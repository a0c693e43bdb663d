using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using EasyDocuments;

namespace HiClass
{
    /// <summary>
    /// Scrolling and page turning on the note canvas, by touch, mouse, keys and the page buttons.
    /// At rest the three page views stand one page apart along the scroll direction with the
    /// current page at 0 ("parked").
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Scroll style, direction and view
        /// <summary>
        /// Applies _scrollStyle: page style turns whole pages, so auto scroll stops and the pages
        /// are parked.
        /// </summary>
        private void change_ScrollStyle()
        {
            if (_scrollStyle == enScrollStyle.Page)
            {
                autoScroll_Stop();
                TouchScreen_Parking();
            }
            adj_ScrollStyleButton();
            set_IsDisplayPenCursorforSmartPen();
        }

        /// <summary>
        /// Auto scroll works only in continuous scrolling of the one-page view, so its menu item is
        /// shown faded otherwise; mnAutoScroll_Click tells why when it is chosen anyway.
        /// </summary>
        private void adj_ScrollStyleButton()
        {
            if (_scrollStyle == enScrollStyle.Continous && _scrollView == enScrollView.OnePage)
                mnAutoScroll.Opacity = 1.0;
            else
                mnAutoScroll.Opacity = 0.2;
        }

        /// <summary>
        /// Applies _scrollDirection: the page views line up along the new direction.
        /// </summary>
        private void change_ScrollDirection()
        {
            TouchScreen_Parking();
            SetTopOfCurrentInkPage_ToEngine();
        }

        /// <summary>
        /// Lays the note canvas out for _scrollView. The two-page view shows the current page and
        /// the page after it side by side, as large as both fit; the one-page view fits one page.
        /// </summary>
        private void change_ScrollView()
        {
            if (_scrollView == enScrollView.TwoPage)
            {
                double scale = Math.Min(noteMasterCanvas.Width / (2 * _touchWidth), noteMasterCanvas.Height / _touchHeight);
                noteViewbox.Width = _touchWidth * scale;
                noteViewbox.Height = _touchHeight * scale;
                _zoomTouch = scale;
                // The page after stands right of the viewbox, so the viewbox must not clip it; the
                // page before would stand in the left margin, so it is hidden.
                noteViewbox.ClipToBounds = false;
                noteCanvas.Children[0].Visibility = Visibility.Hidden;
            }
            else
            {
                noteViewbox.ClipToBounds = true;
                noteCanvas.Children[0].Visibility = Visibility.Visible;
                return_SizeOfNoteViewboxToNoZoom();
            }
            TouchScreen_Parking();
            adj_ScrollStyleButton();
            SetTopOfCurrentInkPage_ToEngine();
        }

        /// <summary>
        /// Group study turns pages one by one: back to the one-page view at zoom 1, in page style.
        /// The configured style is kept, so the one-page view restores it later.
        /// </summary>
        private void Enter_PageScrollByPageMode()
        {
            if (_scrollView == enScrollView.TwoPage) change_ScrollView(enScrollView.OnePage);
            return_OriginalTouchScreen();
            _scrollStyle = enScrollStyle.Page;
            change_ScrollStyle();
        }
        #endregion

        #region Touch screen
        /// <summary>
        /// Puts the page views back at rest around the current page and keeps the page on the note
        /// canvas. When asked, the teacher's view is sent to the members of an ink chat.
        /// </summary>
        private void TouchScreen_Parking(bool isSyncToMembers = false)
        {
            _touchValue = 0;
            for (int i = 0; i < 3; i++)
            {
                if (_scrollDirection == enScrollDirection.Horizontal)
                {
                    Canvas.SetLeft(noteCanvas.Children[i], (i - 1) * _touchWidth);
                    Canvas.SetTop(noteCanvas.Children[i], 0);
                }
                else
                {
                    Canvas.SetLeft(noteCanvas.Children[i], 0);
                    Canvas.SetTop(noteCanvas.Children[i], (i - 1) * _touchHeight);
                }
            }
            _touch_Remanded = 0;
            locate_NoteViewboxIsInsideOfNoteMaster(0, 0);

            if (isSyncToMembers && IsCCInkChatEnabled && IsMemberTeacher) xmit_SyncPageScrollAndZoom();
        }

        private void TouchScreen_PrevPage()
        {
            turn_Page(-1);
            TouchScreen_Parking(true);
        }

        private void TouchScreen_NextPage()
        {
            turn_Page(1);
            TouchScreen_Parking(true);
        }

        /// <summary>
        /// Scrolling at zoom 1 or less, where the whole page is in view: in continuous style the
        /// three page views follow the finger (NewValue in screen units), and once the current page
        /// has moved more than half a page the neighbour becomes the current page. The view on the
        /// far side goes round to the near side, and the document is told the new page. Page style
        /// moves nothing; the page turns when the finger lifts.
        /// </summary>
        private void TouchScreen_Scroll_SmallSized(ScrollEventType _type, double NewValue)
        {
            if (_scrollStyle != enScrollStyle.Continous) return;

            InkDocument doc = PenDoc[curLayerNumber];
            bool horizontal = (_scrollDirection == enScrollDirection.Horizontal);
            double size = horizontal ? _touchWidth : _touchHeight;
            double position = (horizontal ? Canvas.GetLeft(noteCanvas.Children[1]) : Canvas.GetTop(noteCanvas.Children[1]))
                - NewValue / (_zoomTouch * _zoomValue);

            int turnTo = doc.CurPageNumber;
            if (position > size / 2 && doc.CurPageNumber > 0)
            {
                UIElement child = noteCanvas.Children[2];
                noteCanvas.Children.RemoveAt(2);
                noteCanvas.Children.Insert(0, child);
                position -= size;
                turnTo--;
            }
            else if (position < -size / 2 && doc.CurPageNumber < doc.TotalPages - 1)
            {
                UIElement child = noteCanvas.Children[0];
                noteCanvas.Children.RemoveAt(0);
                noteCanvas.Children.Add(child);
                position += size;
                turnTo++;
            }

            _touchValue = position;
            for (int i = 0; i < 3; i++)
            {
                if (horizontal) Canvas.SetLeft(noteCanvas.Children[i], position + (i - 1) * size);
                else Canvas.SetTop(noteCanvas.Children[i], position + (i - 1) * size);
            }
            _touch_Remanded = position;
            _touch_HalfSize = size / 2;

            if (turnTo != doc.CurPageNumber)
            {
                for (int i = 0; i < 3; i++)
                {
                    if (i == 1) ((PageView)noteCanvas.Children[i]).BorderOn();
                    else ((PageView)noteCanvas.Children[i]).BorderOff();
                }
                doc.GotoPage(turnTo, false);
                Debug.WriteLine("<" + _type.ToString() + " -> Page " + turnTo.ToString() + ">");
            }
        }

        /// <summary>
        /// The SonTouch setting: with it on, fingers move and zoom the page; the two-page view
        /// never takes finger manipulation.
        /// </summary>
        private void IsTouchDeviceEnabled(bool isEnabled)
        {
            noteViewbox.IsManipulationEnabled = isEnabled && (_scrollView == enScrollView.OnePage);
        }
        #endregion

        #region Keyboard and page buttons
        /// <summary>
        /// Parks the page views; a page reached by key or button starts at its beginning, also
        /// when zoomed.
        /// </summary>
        private void Keyboard_Parking()
        {
            TouchScreen_Parking();
            if (_zoomValue > 1)
            {
                Canvas.SetLeft(noteViewbox, 0);
                Canvas.SetTop(noteViewbox, 0);
            }
            SetTopOfCurrentInkPage_ToEngine();
        }

        private void Keyboard_FirstPage()
        {
            PenDoc[curLayerNumber].GotoPage(0, false);
            Keyboard_Parking();
        }

        private void Keyboard_LastPage()
        {
            PenDoc[curLayerNumber].GotoPage(PenDoc[curLayerNumber].TotalPages - 1, false);
            Keyboard_Parking();
        }

        private void Keyboard_PrevPage()
        {
            turn_Page(-1);
            Keyboard_Parking();
        }

        private void Keyboard_NextPage()
        {
            turn_Page(1);
            Keyboard_Parking();
        }

        private void btnPrevpage_Click(object sender, RoutedEventArgs e)
        {
            Keyboard_PrevPage();
        }

        private void btnNextpage_Click(object sender, RoutedEventArgs e)
        {
            Keyboard_NextPage();
        }

        // One page forward (direction 1) or back (-1), two in the two-page view, stopping at the
        // first and the last page.
        private void turn_Page(int direction)
        {
            InkDocument doc = PenDoc[curLayerNumber];
            int step = (_scrollView == enScrollView.TwoPage) ? 2 : 1;
            int pageNo = Math.Max(0, Math.Min(doc.TotalPages - 1, doc.CurPageNumber + direction * step));
            if (pageNo != doc.CurPageNumber) doc.GotoPage(pageNo, false);
        }
        #endregion
    }
}
