/*
 * Turns the end of a press and mouse-wheel turns on the note canvas into page turns, parking at
 * the document ends, magnifier zoom, double-tap reset or scrolling. The left-button-up handler
 * reads the drag held in _touchFirst, _touchLast and _touchTicks. It then picks an action from the
 * view mode, the scroll style and the drag length. The wheel handler routes to the magnifier, the
 * auto-scroll speed, TouchScreen_Scroll or the keyboard page handlers. TouchScreen_Scroll either
 * pans noteViewbox inside noteMasterCanvas or shifts the three PageView children of noteCanvas
 * (previous, current, next), rotating them as the current page passes half its size and keeping
 * PenDoc[0]'s current page in step. Most paths report the new position through
 * SetTopOfCurrentInkPage_ToEngine, and scrolls are relayed to the ink chat when it is enabled.
 */
using System;
using System.Diagnostics;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using System.Windows.Input;
using System.Windows.Ink;
using System.Windows.Media.Effects;

using EasyDocuments;

using System.Management;
using System.Printing;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;

using HiClass3DSDK;
using Microsoft.WindowsAPICodePack.Shell;
using System.Windows.Forms.Integration;
using System.Net.Http;
using System.IO.Compression;
using U3DViewer;

using System.Net.WebSockets;
using penlabLibLib;
using System.Security.Policy;
using System.Web;
using System.Reflection.Emit;
using System.Xaml;
using Localization;

namespace HiClass
{
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Does nothing unless _touchDown is set. Clearing the flag first means a second button-up
        /// for the same press takes no further action.
        /// </summary>
        private void cvMasterNote_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_touchDown)
            {
                Debug.Write("<NoteMasterCanvas LBUP[" + _isPenZoomRequested.ToString() + "] >");
                _touchDown = false;

                // Any release hides the rich-text toolbar if it is showing, before the gesture is
                // interpreted.
                if (RTB_toolbar.Visibility == Visibility.Visible)
                {
                    RTB_toolbar.Visibility = Visibility.Collapsed;
                }

                // In pen-zoom mode the release point, in noteMasterCanvas coordinates, becomes the
                // magnifier centre. The pending tap state is reset so this release cannot count as
                // the first half of a double tap.
                if (_isPenZoomRequested)
                {
                    cmMagnifier_ZoomIn(e.GetPosition(noteMasterCanvas));

                    _penFirstTouch = false;
                    // SetTopOfCurrentInkPage_ToEngine follows every outcome in this handler,
                    // including the early returns, so the engine sees the page position after any
                    // zoom, page turn or parking.
                    SetTopOfCurrentInkPage_ToEngine();
                    set_IsDisplayPenCursorforSmartPen();

                }
                else if (_scrollView == enScrollView.TwoPage)
                {
                    // Two-page view treats the release as a tap on one half of the canvas, and the
                    // drag distance is ignored. For example, on a 1600-wide canvas X = 700 goes
                    // back a page and X = 800 or more goes forward.
                    Point pp = e.GetPosition(noteMasterCanvas);
                    if (pp.X < (noteMasterCanvas.Width/2))
                    {
                        Debug.WriteLine(">> Prev TwoPage-> " + pp.X.ToString());
                        TouchScreen_PrevPage();
                    }
                    else
                    {
                        Debug.WriteLine(">> Next TwoPage-> " + pp.X.ToString());
                        TouchScreen_NextPage();
                    }

                    _penFirstTouch = false;
                    SetTopOfCurrentInkPage_ToEngine();

                }
                else
                {
                    // In continuous style a release never flicks to another page; it only checks
                    // the document ends and taps.
                    if (_scrollStyle == enScrollStyle.Continous)
                    {
                        // _tick is the press duration in milliseconds since _touchTicks; in this
                        // branch it is only logged.
                        long _tick = (DateTime.Now.Ticks - _touchTicks) / TimeSpan.TicksPerMillisecond;
                        // Measures the drag along the scroll axis. _valuefinal is the signed drag,
                        // positive toward the previous page. _msX is the viewbox offset at its
                        // leading edge, _meX is the gap after its trailing edge, and _left is the
                        // position of the current page view. The vertical block swaps in the Y,
                        // top and height equivalents.
                        double _valuefinal = _touchLast.X - _touchFirst.X;
                        double _msX = Canvas.GetLeft(noteViewbox);
                        double _meX = noteMasterCanvas.Width - (_msX + noteViewbox.Width);

                        // Requires noteCanvas to hold a child at index 1, the current page view.
                        double _left = Canvas.GetLeft(noteCanvas.Children[1]);
                        if (_scrollDirection == enScrollDirection.Vertical)
                        {
                            _valuefinal = _touchLast.Y - _touchFirst.Y;
                            _msX = Canvas.GetTop(noteViewbox);
                            _meX = noteMasterCanvas.Height - (noteViewbox.Height + _msX);
                            _left = Canvas.GetTop(noteCanvas.Children[1]);
                        }

                        // On the first page, a forward drag while the current page is already
                        // pushed past the start parks the view and returns, skipping tap
                        // detection.
                        if (_left > 0 && _valuefinal > 0 && PenDoc[0].CurPageNumber == 0)
                        {
                            _penFirstTouch = false;
                            TouchScreen_Parking(true);

                            SetTopOfCurrentInkPage_ToEngine();
                            return;
                        }

                        // Mirror case on the last page. A backward (negative) drag parks the view
                        // if the page sits before the origin or the viewbox leaves a gap at its
                        // trailing edge (_meX >= 0).
                        if (_valuefinal < 0 && (_left < 0 || _meX >= 0) && PenDoc[0].CurPageNumber == PenDoc[0].TotalPages - 1)
                        {
                            _penFirstTouch = false;
                            TouchScreen_Parking(true);

                            SetTopOfCurrentInkPage_ToEngine();
                            return;
                        }

                        // A release that moved less than 5 pixels counts as a tap. The first tap
                        // stores its time in _doubleTicks. A second tap within 300 ms is a double
                        // tap that calls return_OriginalTouchScreen and clears the pending state;
                        // a slower second tap becomes the new first tap. Any longer drag cancels a
                        // pending tap.
                        if (Math.Abs(_valuefinal) < 5)
                        {
                            if (!_penFirstTouch)
                            {
                                _doubleTicks = DateTime.Now.Ticks;
                                _penFirstTouch = true;

                            }
                            else
                            {
                                long _dtick = (DateTime.Now.Ticks - _doubleTicks) / TimeSpan.TicksPerMillisecond;
                                if (_dtick < 300)
                                {
                                    Debug.WriteLine("          +--><Double Tabbed>");
                                    return_OriginalTouchScreen();
                                    _penFirstTouch = false;
                                }
                                else
                                {
                                    _doubleTicks = DateTime.Now.Ticks;
                                    _penFirstTouch = true;

                                }
                            }

                        }
                        else _penFirstTouch = false;

                        Debug.WriteLine("   ==> MouseUpCOMPLETED[ noteCanvas : " + Canvas.GetTop(noteCanvas.Children[1]).ToString() +
                            "] noteViewbox[" + _msX.ToString() + "]->[length: " +
                            _valuefinal.ToString() + " ] [msx: " + _msX.ToString() + "] [mex: " + _meX.ToString() + "][" + _tick.ToString() + "]");

                    }
                    else
                    {
                        // Page style uses the same axis measurements as above, and the sign of the
                        // drag chooses between the previous and the next page.
                        long _tick = (DateTime.Now.Ticks - _touchTicks) / TimeSpan.TicksPerMillisecond;
                        double _valuefinal = _touchLast.X - _touchFirst.X;
                        double _valuefinalV = _touchLast.Y - _touchFirst.Y;
                        double _msX = Canvas.GetLeft(noteViewbox);
                        double _meX = noteMasterCanvas.Width - (_msX + noteViewbox.Width);
                        double _left = Canvas.GetLeft(noteCanvas.Children[1]);

                        double _m3 = noteMasterCanvas.Width / 5;
                        if (_scrollDirection == enScrollDirection.Vertical)
                        {
                            _valuefinal = _touchLast.Y - _touchFirst.Y;
                            _valuefinalV = _touchLast.X - _touchFirst.X;
                            _msX = Canvas.GetTop(noteViewbox);
                            _meX = noteMasterCanvas.Height - (noteViewbox.Height + _msX);
                            _left = Canvas.GetTop(noteCanvas.Children[1]);
                            _m3 = noteMasterCanvas.Height / 5;
                        }

                        // A positive drag aims at the previous page, and parking at the document
                        // start takes priority. Otherwise it is a flick only if it is longer than
                        // 20 * _zoomValue pixels and under 300 ms. At zoom 1.5, a 40-pixel drag in
                        // 200 ms turns the page, but the same drag in 400 ms does not.
                        if (_valuefinal > 0)
                        {
                            Debug.WriteLine("Prev Page[" + _tick.ToString() + "] => <noParkvalue:" + (_zoomValue * 20).ToString("F0") + "><length : " + _valuefinal.ToString("F0") + ">");
                            if (_left > 0 && PenDoc[0].CurPageNumber == 0)
                            {
                                _penFirstTouch = false;
                                TouchScreen_Parking(true);

                                SetTopOfCurrentInkPage_ToEngine();
                                return;
                            }

                            if (Math.Abs(_valuefinal) > (20 * _zoomValue) && _tick < 300)
                            {

                                _penFirstTouch = false;
                                TouchScreen_PrevPage();

                                SetTopOfCurrentInkPage_ToEngine();
                                return;
                            }

                        }  
                        else if (_valuefinal < 0)
                        {
                            // A negative drag aims at the next page. The last-page parking check
                            // comes first, then the same 20 * _zoomValue length and 300 ms limits.
                            Debug.WriteLine("Next Page[" + _tick.ToString() + "] => <noParkvalue:" + (_zoomValue * 20).ToString("F0") + "><length : " + _valuefinal.ToString("F0") + ">");
                            if ((_left < 0 || _meX >= 0) && PenDoc[0].CurPageNumber == PenDoc[0].TotalPages - 1)
                            {
                                _penFirstTouch = false;
                                TouchScreen_Parking(true);

                                SetTopOfCurrentInkPage_ToEngine();
                                return;
                            }

                            if (Math.Abs(_valuefinal) > (20 * _zoomValue) && _tick < 300)
                            {
                                _penFirstTouch = false;
                                TouchScreen_NextPage();

                                SetTopOfCurrentInkPage_ToEngine();
                                return;
                            }

                            
                        }

                        // Releases that were neither parked nor flicked reach here, including a
                        // drag of exactly zero. In this style, tap detection runs only in one-page
                        // view, with the same 5-pixel and 300 ms double-tap rules as the
                        // continuous branch.
                        if (Math.Abs(_valuefinal) < 5 && _scrollView == enScrollView.OnePage)
                        {
                            if (!_penFirstTouch)
                            {
                                _doubleTicks = DateTime.Now.Ticks;
                                _penFirstTouch = true;

                            }
                            else
                            {
                                long _dtick = (DateTime.Now.Ticks - _doubleTicks) / TimeSpan.TicksPerMillisecond;
                                if (_dtick < 300)
                                {
                                    Debug.WriteLine("          +--><Double Tabbed>");
                                    return_OriginalTouchScreen();
                                    _penFirstTouch = false;
                                }
                                else
                                {
                                    _doubleTicks = DateTime.Now.Ticks;
                                    _penFirstTouch = true;

                                }
                            }

                        }
                        else _penFirstTouch = false;

                        Debug.WriteLine("   => Mouse UP[ noteCanvas : " + Canvas.GetTop(noteCanvas.Children[1]).ToString() +
                            "] noteViewbox[" + _msX.ToString() + "]->[length: " +
                            _valuefinal.ToString() + " ] [msx: " + _msX.ToString() + "] [mex: " + _meX.ToString() + "][" + _tick.ToString() + "]");
                    }

                    // Reached by continuous releases and by page-style releases that did not
                    // return early.
                    SetTopOfCurrentInkPage_ToEngine();

                }

            }
        }


        /// <summary>
        /// Handled only while _boardVisibility is Visible. The mode is tested in order: magnifier,
        /// then running auto-scroll, then the scroll style.
        /// </summary>
        private void cvMasterNote_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (_boardVisibility == Visibility.Visible)
            {
                if (_mouseIsMagnifier)
                {
                    // Wheel down (negative Delta) enlarges by 5% and wheel up shrinks by 5%, both
                    // centred on the pointer.
                    if (e.Delta < 0)
                        notePage_Magnifier(e.GetPosition(noteMasterCanvas), 1.05);
                    else
                        notePage_Magnifier(e.GetPosition(noteMasterCanvas), 0.95);

                    // The current page is re-rendered only once the zoom differs from
                    // PageRenderQuility by more than 1. For example, zoom 3.2 against quality 2.0
                    // re-renders, while 2.8 does not; smaller steps keep the existing rendering.
                    double _gab = _zoomValue - PenDoc[0].PageRenderQuility;
                    Debug.Write("<" + e.GetPosition(noteMasterCanvas).ToString() + "> _zoomValue[" + _zoomValue.ToString() + "] RenderQuality[" + PenDoc[0].PageRenderQuility.ToString() + "]");
                    if (Math.Abs(_gab) > 1)
                    {
                        PenDoc[0].reRender_CurrentPage();
                    }

                    // Then repositions the viewbox against the master canvas with zero offset and
                    // reports the new page top to the engine.
                    locate_NoteViewboxIsInsideOfNoteMaster(0, 0);
                    SetTopOfCurrentInkPage_ToEngine();
                }
                else if (_autoScrollStarted)
                {
                    // During auto-scroll the wheel changes the speed instead of scrolling: down
                    // speeds it up, up slows it down.
                    if (e.Delta < 0)
                        autoScroll_SpeedUp();
                    else
                        autoScroll_SpeedDown();
                }
                else
                {

                    if (_scrollStyle == enScrollStyle.Continous)
                    {
                        // Scrolls by _ScrollSpeed divided by the zoom, so the step shrinks as the
                        // page is enlarged; a speed of 60 at zoom 2 moves 30. Wheel down sends a
                        // positive value as SmallIncrement and wheel up a negative value as
                        // SmallDecrement. TouchScreen_Scroll subtracts the value in both cases, so
                        // the sign alone sets the direction.
                        if (e.Delta < 0)
                        {
                            TouchScreen_Scroll(ScrollEventType.SmallIncrement, _ScrollSpeed / _zoomValue);
                        }
                        else
                        {
                            TouchScreen_Scroll(ScrollEventType.SmallDecrement, -(_ScrollSpeed / _zoomValue));
                        }


                        // After scrolling, the wheel direction stands in for the drag used by the
                        // release handler, with positive Delta meaning toward the start. Both axes
                        // use e.Delta as the direction.
                        double _value = e.Delta;
                        double _msX = Canvas.GetLeft(noteViewbox);
                        double _meX = noteMasterCanvas.Width - (_msX + noteViewbox.Width);
                        double _left = Canvas.GetLeft(noteCanvas.Children[1]);

                        if (_scrollDirection == enScrollDirection.Vertical)
                        {
                            _value = e.Delta;
                            _msX = Canvas.GetTop(noteViewbox);
                            _meX = noteMasterCanvas.Height - (noteViewbox.Height + _msX);
                            _left = Canvas.GetTop(noteCanvas.Children[1]);
                        }


                        // Applies the same document-end checks as a drag release. Scrolling up on
                        // the first page with the page past the start parks the view. So does
                        // scrolling down on the last page with the page before the origin or a
                        // trailing gap.
                        if (_left > 0 && _value > 0 && PenDoc[0].CurPageNumber == 0)
                        {
                            _penFirstTouch = false;
                            TouchScreen_Parking(true);
                        }
                        else if (_value < 0 && (_left < 0 || _meX >= 0) && PenDoc[0].CurPageNumber == PenDoc[0].TotalPages - 1)
                        {
                            _penFirstTouch = false;
                            TouchScreen_Parking(true);
                        }
                    }
                    else
                    {
                        // Page style turns one page per wheel event through the keyboard handlers.
                        // _lockMouseWheel is set and cleared around the synchronous call, so it
                        // only turns away a wheel event handled while that page turn is still
                        // running.
                        if (!_lockMouseWheel)
                        {
                            _lockMouseWheel = true;
                            if (e.Delta < 0)
                            {
                                Keyboard_NextPage();
                            }
                            else
                            {
                                Keyboard_PrevPage();
                            }

                            _lockMouseWheel = false;
                        }
                    }

                    // Reports the new position after either scroll style; the auto-scroll branch
                    // does not reach this call.
                    SetTopOfCurrentInkPage_ToEngine();

                }
            }
        }

        /// <summary>
        /// Scrolls the zoomed note by NewValue along the current axis; each new position is the old
        /// one minus NewValue. At zoom 1 or below the work goes to TouchScreen_Scroll_SmallSized.
        /// Above that, the method either pans noteViewbox or moves the three page views of
        /// noteCanvas (index 0 previous, 1 current, 2 next, spaced _touchWidth or _touchHeight
        /// apart). Only SmallDecrement and SmallIncrement move anything; other types go straight to
        /// the relay at the end.
        /// </summary>
        private void TouchScreen_Scroll(ScrollEventType _type, double NewValue)
        {
            if (_zoomValue <= 1)
            {
                TouchScreen_Scroll_SmallSized(_type, NewValue);
            }
            else
            {
                switch (_type)
                {
                    // Moves toward the start of the document: the content shifts right or down.
                    case ScrollEventType.SmallDecrement:
                        if (_scrollDirection == enScrollDirection.Horizontal)
                        {
                            double _left = Canvas.GetLeft(noteViewbox);
                            // The viewbox itself pans in page style, or when it is shifted left on
                            // the first page where no earlier page exists; otherwise the page
                            // strip moves.
                            if ((_left < 0 && PenDoc[curLayerNumber].CurPageNumber == 0) || _scrollStyle == enScrollStyle.Page)
                            {
                                // If the pan would leave a gap at the leading edge (_leftR > 0),
                                // _touchValue is reset to 0, and the left is pinned at 0 when the
                                // viewbox is taller than the master canvas. Otherwise the pan goes
                                // through, and _touchValue follows the current page position minus
                                // NewValue.
                                double _leftR = _left - NewValue;
                                if (_leftR > 0)
                                {
                                    _touchValue = 0;
                                    if (noteMasterCanvas.Height < noteViewbox.Height) _leftR = 0;
                                    Canvas.SetLeft(noteViewbox, _leftR);
                                }
                                else
                                {
                                    _touchValue = Canvas.GetLeft(noteCanvas.Children[1]) - (NewValue);
                                    Canvas.SetLeft(noteViewbox, _leftR);
                                }

                                // Records the current page position plus the viewbox offset
                                // divided by _zoomTouch and _zoomValue, together with half the
                                // zoomed ink-page width, for later scroll steps.
                                _touch_Remanded = Canvas.GetLeft(noteCanvas.Children[1]) + ((Canvas.GetLeft(noteViewbox)) / _zoomTouch / _zoomValue);
                                _touch_HalfSize = get_InkPageWidthOnZoom() / 2;
                            }
                            else
                            {
                                // Continuous scroll: all three page views move together by
                                // -NewValue and keep their fixed spacing.
                                double _value = Canvas.GetLeft(noteCanvas.Children[1]);
                                _touchValue = _value - (NewValue);

                                // _remanded is where the current page now sits, plus the viewbox
                                // offset scaled down by _zoomTouch and _zoomValue. Once it exceeds
                                // half the zoomed page width, the previous page has become the
                                // main one.
                                double _remanded = _touchValue + ((Canvas.GetLeft(noteViewbox)) / _zoomTouch / _zoomValue);
                                double _HalfSize = get_InkPageWidthOnZoom() / 2;

                                Canvas.SetLeft(noteCanvas.Children[0], _touchValue - _touchWidth);
                                Canvas.SetLeft(noteCanvas.Children[1], _touchValue);
                                Canvas.SetLeft(noteCanvas.Children[2], _touchValue + _touchWidth);
                                // Rotates the strip back one page, except on the first page. The
                                // next-page view (index 2) is recycled one spacing before view 0
                                // and moved to index 0, so the old previous view becomes current
                                // and takes the border. For example, with spacing 1000 and view 1
                                // moving to 410 past a half size of 400, view 0 is at -590 and the
                                // recycled view goes to -1590.
                                if (_remanded > _HalfSize && _scrollStyle == enScrollStyle.Continous)
                                {
                                    if (PenDoc[curLayerNumber].CurPageNumber > 0)
                                    {
                                        _touchValue = Canvas.GetLeft(noteCanvas.Children[0]);
                                        UIElement _child = noteCanvas.Children[2];
                                        Canvas.SetLeft(_child, _touchValue - _touchWidth);
                                        ((PageView)noteCanvas.Children[1]).BorderOff();
                                        ((PageView)noteCanvas.Children[0]).BorderOn();
                                        noteCanvas.Children.RemoveAt(2);
                                        noteCanvas.Children.Insert(0, _child);
                                        PenDoc[0].GotoPage(PenDoc[0].CurPageNumber - 1, false);
                                    }
                                }

                                // Fills the previous-page slot with a rendered document page if it
                                // does not hold an InkPage and an earlier page exists; this runs
                                // whether or not a rotation just happened.
                                if (!(((PageView)noteCanvas.Children[0]).Child is InkPage))
                                {

                                    if (!(PenDoc[curLayerNumber].CurPageNumber - 1 < 0))
                                    {
                                        ((PageView)noteCanvas.Children[0]).PenPage = PenDoc[0].render_RequestedDocumentPage(PenDoc[0].CurPageNumber - 1);
                                    }
                                }

                                // Recomputed from the positions after any rotation, so the stored
                                // values describe the new current view.
                                _touch_Remanded = Canvas.GetLeft(noteCanvas.Children[1]) + ((Canvas.GetLeft(noteViewbox)) / _zoomTouch / _zoomValue);
                                _touch_HalfSize = get_InkPageWidthOnZoom() / 2;
                            }
                        }
                        else
                        {
                            // Vertical counterpart of the branch above, using top offsets, heights
                            // and _touchHeight.
                            double _top = Canvas.GetTop(noteViewbox);
                            if ((_top < 0 && PenDoc[0].CurPageNumber == 0) || _scrollStyle == enScrollStyle.Page)
                            {
                                // Same gap check as horizontally: a positive new top is pinned to
                                // 0 when the viewbox is taller than the master canvas.
                                double _topR = _top - NewValue;
                                if (_topR > 0)
                                {
                                    _touchValue = 0;
                                    if (noteMasterCanvas.Height < noteViewbox.Height) _topR = 0;
                                    Canvas.SetTop(noteViewbox, _topR);
                                }
                                else
                                {
                                    _touchValue = Canvas.GetTop(noteCanvas.Children[1]) - (NewValue);
                                    Canvas.SetTop(noteViewbox, _topR);
                                }

                                _touch_Remanded = Canvas.GetTop(noteCanvas.Children[1]) + ((Canvas.GetLeft(noteViewbox)) / _zoomTouch / _zoomValue);
                                _touch_HalfSize = get_InkPageWidthOnZoom() / 2;
                            }
                            else
                            {
                                double _value = Canvas.GetTop(noteCanvas.Children[1]);
                                _touchValue = _value - (NewValue);

                                double _HalfSize = get_InkPageHeightOnZoom() / 2;
                                // _remanded is compared with half the zoomed ink-page height;
                                // passing it rotates the strip back one page, just as in the
                                // horizontal case.
                                double _remanded = _touchValue + ((Canvas.GetTop(noteViewbox)) / _zoomTouch / _zoomValue);

                                Canvas.SetTop(noteCanvas.Children[0], _touchValue - _touchHeight);
                                Canvas.SetTop(noteCanvas.Children[1], _touchValue);
                                Canvas.SetTop(noteCanvas.Children[2], _touchValue + _touchHeight);
                                if (_remanded > _HalfSize && _scrollStyle == enScrollStyle.Continous)
                                {
                                    if (PenDoc[0].CurPageNumber > 0)
                                    {
                                        _touchValue = Canvas.GetTop(noteCanvas.Children[0]);
                                        UIElement _child = noteCanvas.Children[2];
                                        Canvas.SetTop(_child, _touchValue - _touchHeight);
                                        ((PageView)noteCanvas.Children[1]).BorderOff();
                                        ((PageView)noteCanvas.Children[0]).BorderOn();
                                        noteCanvas.Children.RemoveAt(2);
                                        noteCanvas.Children.Insert(0, _child);
                                        PenDoc[0].GotoPage(PenDoc[0].CurPageNumber - 1, false);
                                    }
                                }

                                // Same previous-slot fill as in the horizontal branch.
                                if (!(((PageView)noteCanvas.Children[0]).Child is InkPage))
                                {

                                    if (!(PenDoc[0].CurPageNumber - 1 < 0))
                                    {
                                        ((PageView)noteCanvas.Children[0]).PenPage = PenDoc[0].render_RequestedDocumentPage(PenDoc[0].CurPageNumber - 1);
                                    }
                                }
                                _touch_Remanded = Canvas.GetTop(noteCanvas.Children[1]) + ((Canvas.GetLeft(noteViewbox)) / _zoomTouch / _zoomValue);
                                _touch_HalfSize = get_InkPageWidthOnZoom() / 2;
                            }
                        }
                        break;
                    // Moves toward the end of the document: the content shifts left or up.
                    case ScrollEventType.SmallIncrement:
                        if (_scrollDirection == enScrollDirection.Horizontal)
                        {
                            double _left = Canvas.GetLeft(noteViewbox);
                            // The viewbox pans unless its right edge is exactly flush with the
                            // master canvas's right edge, or always in page style. Once the edges
                            // are flush in continuous style, the page strip moves instead. The
                            // test is an exact floating-point equality, so the clamp below is what
                            // makes the edges meet.
                            if ((noteViewbox.Width + _left != noteMasterCanvas.Width) || (_scrollStyle == enScrollStyle.Page))
                            {
                                // Clamps so the right edges meet. For example, viewbox width 3000,
                                // master width 1920, left -1000 and NewValue 200 would give a
                                // right edge of 1800, so left is set to -1080 and _touchValue to
                                // 0.
                                if (noteViewbox.Width + (_left - NewValue) < noteMasterCanvas.Width)
                                {
                                    _touchValue = 0;
                                    Canvas.SetLeft(noteViewbox, -(noteViewbox.Width - noteMasterCanvas.Width));
                                }
                                else
                                {
                                    _touchValue = Canvas.GetLeft(noteCanvas.Children[1]) - (NewValue);
                                    Canvas.SetLeft(noteViewbox, _left - (NewValue));
                                }
                                // Toward the end, the stored distance adds PaperWidth to the
                                // current page position, so it measures the trailing edge rather
                                // than the leading one.
                                _touch_Remanded = PenDoc[0].PaperWidth + Canvas.GetLeft(noteCanvas.Children[1]) + ((Canvas.GetLeft(noteViewbox)) / _zoomTouch / _zoomValue);
                                _touch_HalfSize = get_InkPageWidthOnZoom() / 2;
                            }
                            else
                            {

                                // Continuous scroll with the viewbox flush: the three views move
                                // by -NewValue, and _remanded becomes the page's trailing edge
                                // (PaperWidth, plus the new position, plus the scaled viewbox
                                // offset).
                                double _value = Canvas.GetLeft(noteCanvas.Children[1]);
                                _touchValue = _value - (NewValue);

                                double _remanded = PenDoc[0].PaperWidth + _touchValue;
                                double _HalfSize = get_InkPageWidthOnZoom() / 2;

                                Canvas.SetLeft(noteCanvas.Children[0], _touchValue - _touchWidth);
                                Canvas.SetLeft(noteCanvas.Children[1], _touchValue);
                                Canvas.SetLeft(noteCanvas.Children[2], _touchValue + _touchWidth);

                                _remanded = _remanded + ((Canvas.GetLeft(noteViewbox)) / _zoomTouch / _zoomValue);

                                // Once the trailing edge is at or below half the zoomed page
                                // width, the strip rotates forward, except on the last page. The
                                // previous view (index 0) is recycled one spacing after view 2 and
                                // moved to the end, so the old next view becomes current. With
                                // spacing 1000 and view 2 at 600, the recycled view goes to 1600.
                                if (_remanded <= _HalfSize && _scrollStyle == enScrollStyle.Continous)
                                {
                                   
                                        if (PenDoc[0].CurPageNumber < PenDoc[0].TotalPages - 1)
                                        {
                                            _touchValue = Canvas.GetLeft(noteCanvas.Children[2]);
                                            UIElement _child = noteCanvas.Children[0];
                                            Canvas.SetLeft(_child, _touchValue + _touchWidth);
                                            ((PageView)noteCanvas.Children[1]).BorderOff();
                                            ((PageView)noteCanvas.Children[2]).BorderOn();
                                            noteCanvas.Children.RemoveAt(0);
                                            noteCanvas.Children.Add(_child);
                                            PenDoc[0].GotoPage(PenDoc[0].CurPageNumber + 1, false);
                                        }

                                   
                                }

                                _touch_Remanded = Canvas.GetLeft(noteCanvas.Children[1]) + ((Canvas.GetLeft(noteViewbox)) / _zoomTouch / _zoomValue);
                                _touch_HalfSize = get_InkPageWidthOnZoom() / 2;
                            }
                        }
                        else
                        {
                            // Vertical counterpart: the viewbox pans until its bottom edge is
                            // flush with the master canvas's bottom edge.
                            double _top = Canvas.GetTop(noteViewbox);

                            if ((noteViewbox.Height + _top != noteMasterCanvas.Height) || (_scrollStyle == enScrollStyle.Page))
                            {
                                // For example, viewbox height 2400, master 1080, top -1200 and
                                // NewValue 200 give 2400 - 1400 = 1000, which is below 1080, so
                                // the top becomes -1320.
                                if (noteViewbox.Height + (_top - NewValue) < noteMasterCanvas.Height)
                                {
                                    _touchValue = 0;
                                    Canvas.SetTop(noteViewbox, -(noteViewbox.Height - noteMasterCanvas.Height));
                                }
                                else
                                {
                                    _touchValue = Canvas.GetTop(noteCanvas.Children[1]) - (NewValue);
                                    Canvas.SetTop(noteViewbox, _top - (NewValue));
                                }
                                _touch_Remanded = PenDoc[0].PaperHeight - Canvas.GetTop(noteCanvas.Children[1]) + ((Canvas.GetLeft(noteViewbox)) / _zoomTouch / _zoomValue);
                                _touch_HalfSize = get_InkPageHeightOnZoom() / 2;
                            }
                            else
                            {


                                // Continuous vertical scroll: the trailing edge is PaperHeight,
                                // plus the new top, plus the scaled viewbox top. The strip rotates
                                // forward while this is strictly below half the zoomed page
                                // height, whereas the horizontal test also accepts equality.
                                double _value = Canvas.GetTop(noteCanvas.Children[1]);
                                _touchValue = _value - (NewValue);

                                double _remanded = PenDoc[0].PaperHeight + _touchValue;
                                double _HalfSize = get_InkPageHeightOnZoom() / 2;

                                _remanded = _remanded + ((Canvas.GetTop(noteViewbox)) / _zoomTouch / _zoomValue);

                                Canvas.SetTop(noteCanvas.Children[0], _touchValue - _touchHeight);
                                Canvas.SetTop(noteCanvas.Children[1], _touchValue);
                                Canvas.SetTop(noteCanvas.Children[2], _touchValue + _touchHeight);

                                if (_remanded < _HalfSize && _scrollStyle == enScrollStyle.Continous)
                                {
                                   
                                        if (PenDoc[0].CurPageNumber < PenDoc[0].TotalPages - 1)
                                        {
                                            _touchValue = Canvas.GetTop(noteCanvas.Children[2]);
                                            UIElement _child = noteCanvas.Children[0];
                                            Canvas.SetTop(_child, _touchValue + _touchHeight);
                                            ((PageView)noteCanvas.Children[1]).BorderOff();
                                            ((PageView)noteCanvas.Children[2]).BorderOn();
                                            noteCanvas.Children.RemoveAt(0);
                                            noteCanvas.Children.Add(_child);
                                            PenDoc[0].GotoPage(PenDoc[0].CurPageNumber + 1, false);
                                        }
                                    
                                }

                                _touch_Remanded = PenDoc[0].PaperHeight - Canvas.GetTop(noteCanvas.Children[1]) + ((Canvas.GetLeft(noteViewbox)) / _zoomTouch / _zoomValue);
                                _touch_HalfSize = get_InkPageHeightOnZoom() / 2;
                            }
                        }
                        break;
                }

            }

            // Runs for every call, including zoom 1 or below and scroll types that moved nothing,
            // but only while ink chat is enabled. With the pen-talk pipe enabled, the full page
            // scroll and zoom state is sent. Otherwise only a teacher member sends the raw type
            // and NewValue.
            if (IsCCInkChatEnabled)
            {
                if (IsOnPenTalkPipeEnabled)
                {
                    xmit_SyncPageScrollAndZoom();
                }
                else if(IsMemberTeacher)
                    xmitCmd_TouchScroll(_type, NewValue);

                Debug.Write(" <" + _type.ToString() + " : " + NewValue.ToString() + "> ");


            }
        }

    }
}
