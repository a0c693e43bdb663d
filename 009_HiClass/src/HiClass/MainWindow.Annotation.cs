/*
 * Implements the note window's presentation overlays: a spotlight or curtain layer over the note
 * canvas, a red "magic scope" frame that punches holes in the opacity masks of page elements
 * tagged "Mag", and a drag-to-move, drag-to-resize magnifier lens. It also loads page templates
 * from PDF or image files. The magnifier renders the note canvas into a cached bitmap and fills
 * the lens with a half-size region copied from that bitmap, which the lens stretches to twice its
 * size. Mouse-down records the press point and picks move or resize, mouse-move applies the offset
 * from that point, and mouse-up commits the size. Spot position and size live in shared
 * `_curtainXpos`/`_curtainYpos` and `_spot_*` fields that the drawing, moving and resizing methods
 * all read and write.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using DradaTro;
using penlabLibLib;
using Localization;
using EasyDocuments;
using System.IO;
using Path = System.Windows.Shapes.Path;

namespace HiClass
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Drag handler for the curtain overlay; it acts only while the button is held and
        /// `_curtainDown` is set, and mouse-up clears that flag. The offset from the press point
        /// `_curtainPT` is a move distance when the press began inside the spot, and a resize delta
        /// otherwise. The magniScope type measures against `magicCanvas`, and every other type
        /// measures against `magicBorder`.
        /// </summary>
        private void magicBorder_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (_curtainDown)
                {
                    if (_curtaintype == en_CurtainType.magniScope)
                    {
                        Point ptInMouse = e.GetPosition(magicCanvas);
                        if (_curtainInside)
                        {
                            ptInMouse.X = ptInMouse.X - _curtainPT.X;
                            ptInMouse.Y = ptInMouse.Y - _curtainPT.Y;
                            System.Diagnostics.Debug.Write("<Move: " + ptInMouse + ">");
                            Move_MagnifierLocation(ptInMouse);
                        }
                        else
                        {
                            Adjust_MagnifierSize(ptInMouse.X - _curtainPT.X, ptInMouse.Y - _curtainPT.Y);
                        }
                    }
                    else
                    {
                        Point ptInMouse = e.GetPosition(magicBorder);
                        if (_curtainInside)
                        {
                            ptInMouse.X = ptInMouse.X - _curtainPT.X;
                            ptInMouse.Y = ptInMouse.Y - _curtainPT.Y;
                            Move_SpotLightLocation(ptInMouse);
                        }
                        else
                        {
                            Adjust_SpotLightSize(ptInMouse.X - _curtainPT.X, ptInMouse.Y - _curtainPT.Y);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ends a curtain drag. After a resize it makes the current size the new base, so the next
        /// resize offset starts from it. For example, a width of 200 dragged by +50 becomes 250 and
        /// is committed, and a later +10 drag gives 260 rather than 210.
        /// </summary>
        private void magicBorder_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Mouse.Capture(null);
            _curtainDown = false;
            if (!_curtainInside)
            {
                _orgspot_height = _spot_height;
                _orgspot_width = _spot_width;
            }
            _curtainInside = false;            
        }

        /// <summary>
        /// Removes the holes that `opacitymask_ByRectOfSpotLight` cut, by clearing the opacity mask
        /// of every child on the current ink page whose ToolTip is the string "Mag".
        /// </summary>
        private void reset_magicScopeInImage()
        {
            InkPage curInkpage = PenDoc[curLayerNumber].CurInkPage;

            foreach (FrameworkElement fe in curInkpage.Children)
            {
                if ((string)fe.ToolTip == "Mag") fe.OpacityMask = null;
            }
            curInkpage.UpdateLayout();
        }

        /// <summary>
        /// Rebuilds the overlay's child shape for the current curtain type at the stored position.
        /// The overlay takes the note canvas's actual size first, and UpdateLayout runs before the
        /// shape is built so that the builders read current ActualWidth/ActualHeight values. Types
        /// not listed in the switch leave the child unchanged.
        /// </summary>
        private void refresh_CurtainCanvas()
        {
            magicBorder.Width = magicMouse.Width = noteCanvas.ActualWidth;
            magicMouse.Height = noteCanvas.ActualHeight;
            
            UpdateLayout();
            switch (_curtaintype)
            {
                case en_CurtainType.spotlight_on_dark:
                case en_CurtainType.spotlight_on_image:
                    magicBorder.Child = _draw_SpotLightRectangle(_curtaintype, _curtainXpos, _curtainYpos);
                    break;

                case en_CurtainType.sliding_curtain:
                    // A sliding curtain is sized to the whole window, and the current size, drag
                    // base and minimum size all reset to that value.
                    _spot_width = _orgspot_width =_firstspot_width = this.Width;
                    _spot_height = _orgspot_height = _firstspot_height = this.Height;

                    magicBorder.Child = _draw_SlidingCurtainRectangle(_curtainXpos, _curtainYpos);
                    break;

                case en_CurtainType.magicScope:
                    // Old masks are cleared before the scope frame is redrawn, so holes from the
                    // previous frame position do not remain on the page elements.
                    reset_magicScopeInImage();
                    magicBorder.Child = _draw_MagicScopeRectangle(_curtainXpos, _curtainYpos);
                    break;
            }
            magicBorder.UpdateLayout();
        }

        /// <summary>
        /// Restores the overlay from the curtain state saved on the current ink page (rectangle and
        /// type), or removes the overlay when that page has no curtain enabled. The saved rectangle
        /// sets position and size before the type-specific shape is built from those fields.
        /// </summary>
        private void reDraw_CurtainCanvas()
        {
            InkPage curInkPage = PenDoc[curLayerNumber].CurInkPage;
            if (curInkPage.IsCurtainRectEnabled)
            {
                delete_CurtainCanvas();
                magicMouse.Visibility = Visibility.Visible;
                magicBorder.Visibility = Visibility.Visible;
                magicBorder.Width = magicMouse.Width = noteCanvas.ActualWidth;
                magicMouse.Height = noteCanvas.ActualHeight;

                _curtainXpos = curInkPage.CurtainRect.X;
                _curtainYpos = curInkPage.CurtainRect.Y;
                _spot_width  = _orgspot_width = curInkPage.CurtainRect.Width;
                _spot_height = _orgspot_height = curInkPage.CurtainRect.Height;

                set_DefaultSpotSize();
                
                _curtaintype = curInkPage.CurtainType;

                UpdateLayout();

                switch (_curtaintype)
                {
                    case en_CurtainType.spotlight_on_dark:
                    case en_CurtainType.spotlight_on_image:
                        // The old child is detached and layout is run before the new spotlight
                        // path is attached.
                        magicBorder.Child  = null;
                        UpdateLayout();
                        magicBorder.Child = _draw_SpotLightRectangle(_curtaintype, _curtainXpos, _curtainYpos);

                        System.Diagnostics.Debug.WriteLine("Display Spot Curtain->" + curInkPage.IsCurtainRectEnabled.ToString() + "," + curInkPage.CurtainType.ToString() + "," + curInkPage.CurtainRect.ToString());
                        break;

                    case en_CurtainType.sliding_curtain:

                        _spot_width = _orgspot_width = _firstspot_width = this.Width;
                        _spot_height = _orgspot_height = _firstspot_height = this.Height;
                        magicBorder.Child = _draw_SlidingCurtainRectangle(_curtainXpos, _curtainYpos);

                        System.Diagnostics.Debug.Write("Display Sliding Curtain->" + curInkPage.CurtainType.ToString());
                        break;

                    case en_CurtainType.magicScope:
                    reset_magicScopeInImage();
                        magicBorder.Child = _draw_MagicScopeRectangle(_curtainXpos, _curtainYpos);
                        // The scope frame takes the stored rectangle's size as it is, replacing
                        // the zoom-scaled size that `_draw_MagicScopeRectangle` just set.
                        _magicScopeRectangle.Width = curInkPage.CurtainRect.Width;
                        _magicScopeRectangle.Height = curInkPage.CurtainRect.Height;
                        break;
                }
                magicBorder.UpdateLayout();
            }
            else
            {
                delete_CurtainCanvas();
                return;
            }
        }

        /// <summary>
        /// Cuts a see-through window into each "Mag"-tagged element where it overlaps the spot.
        /// Each element's bounds come from its InkCanvas Left/Top and Width/Height. The spot's
        /// top-left is translated from overlay coordinates to ink-page coordinates, and its size is
        /// kept. An element that does not overlap the spot loses its mask.
        /// </summary>
        private void opacitymask_ByRectOfSpotLight(Rect maskrect)
        {
            InkPage curInkpage = PenDoc[curLayerNumber].CurInkPage;

            foreach (FrameworkElement fe in curInkpage.Children)
            {
                if ((string)fe.ToolTip == "Mag")
                {
                    Rect elem = new Rect((double)fe.GetValue(InkCanvas.LeftProperty), (double)fe.GetValue(InkCanvas.TopProperty), (double)fe.Width, (double)fe.Height);
                    Rect rectmask = new Rect(maskrect.X, maskrect.Y, maskrect.Width, maskrect.Height);

                    Point ptcvt = magicBorder.TranslatePoint(new Point(rectmask.X, rectmask.Y), curInkpage);
                    rectmask.X = ptcvt.X;
                    rectmask.Y = ptcvt.Y;

                    System.Diagnostics.Debug.WriteLine("<Magic Rect->" + curInkpage.Width.ToString() + "," + magicBorder.Width.ToString());
                    // Example: an element at (100,100) sized 200×150 and a translated spot at
                    // (150,120) sized 80×80 intersect in (150,120,80,80), so the mask gets a hole
                    // at (50,20) relative to the element.
                    Rect rectin = Rect.Intersect(elem, rectmask);
                    if (!rectin.IsEmpty)
                    {
                        VisualBrush visBrush = opacitymask_UsingDrawingBrush(elem, rectin);
                        System.Diagnostics.Debug.Write(" <Scope-" + _curtainXpos.ToString() + ", " + elem.X.ToString() + ", " + rectmask.X.ToString() + ", " + rectin.X.ToString() + "..... " + fe.Width.ToString() + ", " + fe.ActualWidth.ToString() + "> ");
                        
                        fe.OpacityMask = visBrush;
                    }
                    else
                        fe.OpacityMask = null;
                }
            }
        }
        /// <summary>
        /// Builds an opacity mask in the element's own coordinates, with the spot moved so that it
        /// is relative to the image's top-left. A GeometryGroup uses the EvenOdd fill rule by
        /// default, so the spot, lying inside the full-image rectangle, becomes an unfilled hole:
        /// the element stays visible everywhere except inside the spot, where the mask is
        /// transparent.
        /// </summary>
        private VisualBrush opacitymask_UsingDrawingBrush(Rect imagerect, Rect spotrect)
        {
            double _x = spotrect.X - imagerect.X;
            double _y = spotrect.Y - imagerect.Y;

            Path fillPath = new Path();
            fillPath.Fill = Brushes.Black;

            GeometryGroup uniform_fillRect = new GeometryGroup();
            RectangleGeometry myRectGeometry1 = new RectangleGeometry();
            myRectGeometry1.Rect = new System.Windows.Rect(_x, _y, (double)spotrect.Width, (double)spotrect.Height);
            uniform_fillRect.Children.Add(myRectGeometry1);

            RectangleGeometry myRectGeometry2 = new RectangleGeometry();
            // The full-image rectangle at (0,0) gives the mask visual the same extent as the
            // element, so the brush lines the hole up with the element's pixels.
            myRectGeometry2.Rect = new System.Windows.Rect(0.0d, 0.0d, (double)imagerect.Width, (double)imagerect.Height);
            uniform_fillRect.Children.Add(myRectGeometry2);

            fillPath.Data = uniform_fillRect;

            VisualBrush visbrush = new VisualBrush();
            visbrush.Visual = fillPath;
            return visbrush;
         }

        /// <summary>
        /// Builds the spotlight shape at (left, top), scaled by `_zoomValue`, and keeps the spot
        /// geometry in `_myRectGeometrySpot` so other members can reach it. For spotlight_on_dark a
        /// canvas-sized rectangle is added, and with EvenOdd filling this gives black over the
        /// whole canvas with a clear spot. For spotlight_on_image only the spot rectangle exists,
        /// so the spot area itself is filled black.
        /// </summary>
        private Path _draw_SpotLightRectangle(en_CurtainType curtype, double left, double top)
        {
            Path fillPath = new Path();
            fillPath.Fill = Brushes.Black;

            GeometryGroup uniform_fillRect = new GeometryGroup();

            _myRectGeometrySpot = new RectangleGeometry();
            _myRectGeometrySpot.Rect = new System.Windows.Rect(left, top, _spot_width * _zoomValue, _spot_height * _zoomValue);
            _myRectGeometrySpot.RadiusX = _spot_width / 2;
            _myRectGeometrySpot.RadiusY = _spot_width / 2;
            uniform_fillRect.Children.Add(_myRectGeometrySpot);

            if (curtype == en_CurtainType.spotlight_on_dark)
            {
                RectangleGeometry myRectGeometry2 = new RectangleGeometry();
                myRectGeometry2.Rect = new System.Windows.Rect(0.0d, 0.0d, (double)noteCanvas.ActualWidth, (double)noteCanvas.ActualHeight);
                System.Diagnostics.Debug.WriteLine("<SpotLight : " + noteCanvas.ActualWidth + "," + noteCanvas.ActualHeight + ">");
                uniform_fillRect.Children.Add(myRectGeometry2);
            }

            fillPath.Data = uniform_fillRect;
            fillPath.VerticalAlignment = VerticalAlignment.Top;

            return fillPath;
        }

        /// <summary>
        /// Builds the sliding curtain as one blue rounded rectangle at (left, top), with the
        /// current spot size times `_zoomValue`. The curtain callers set that size to the window
        /// size first.
        /// </summary>
        private Path _draw_SlidingCurtainRectangle(double left, double top)
        {
            Path fillPath = new Path();
            fillPath.Fill = Brushes.Blue;

            GeometryGroup uniform_fillRect = new GeometryGroup();

            _myRectGeometrySpot = new RectangleGeometry();
            _myRectGeometrySpot.Rect = new System.Windows.Rect(left, top, _spot_width * _zoomValue, _spot_height * _zoomValue);
            _myRectGeometrySpot.RadiusX = 3;
            _myRectGeometrySpot.RadiusY = 3;
            uniform_fillRect.Children.Add(_myRectGeometrySpot);

            System.Diagnostics.Debug.WriteLine("================>SpotCurtainRect==>" + _myRectGeometrySpot.Rect.ToString());

            fillPath.Data = uniform_fillRect;

            return(fillPath);
        }

        /// <summary>
        /// Builds the magic scope as an unfilled red frame at (left, top) on a canvas the size of
        /// the overlay border. The frame is kept in `_magicScopeRectangle` so callers can resize
        /// it.
        /// </summary>
        private Canvas _draw_MagicScopeRectangle(double left, double top)
        {
            _magicScopeRectangle = new Rectangle();
            _magicScopeRectangle.Width = _spot_width * _zoomValue;
           _magicScopeRectangle.Height = _spot_height * _zoomValue;
            _magicScopeRectangle.Stroke = Brushes.Red;
            _magicScopeRectangle.StrokeThickness = 3;
            _magicScopeRectangle.RadiusX = 3;
            _magicScopeRectangle.RadiusY = 3;

            _magicScopeRectangle.SetValue(Canvas.LeftProperty, left);
            _magicScopeRectangle.SetValue(Canvas.TopProperty, top);

            Canvas mycanvas = new Canvas();
            mycanvas.Width = magicBorder.ActualWidth;
            mycanvas.Height = magicBorder.ActualHeight;
            mycanvas.Children.Add(_magicScopeRectangle);

            return mycanvas;
        }

        private void MoveCurtainToVertical_Click(object sender, RoutedEventArgs e)
        {
        }

        private void MoveCurtainToHorizontal_Click(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Turns off the curtain flag on the current ink page. `reDraw_CurtainCanvas` removes the
        /// overlay for a page whose flag is off.
        /// </summary>
        private void SetInkPageToNormal_Click(object sender, RoutedEventArgs e)
        {
            PenDoc[curLayerNumber].CurInkPage.IsCurtainRectEnabled = false;
        }

        private void MagicSpotCM_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Renders the note master canvas to a bitmap at 96 dpi, sized from its Width/Height
        /// truncated to whole pixels. At 96 dpi one device-independent unit equals one pixel, which
        /// the clamping in `BitmapCapture` relies on.
        /// </summary>
        private BitmapSource magnifierCapture()
        {
            RenderTargetBitmap bmp = new RenderTargetBitmap(
                (int)(noteMasterCanvas.Width), (int)(noteMasterCanvas.Height), 96, 96, PixelFormats.Default);
            bmp.Render(noteMasterCanvas);

            return bmp;
        }

        /// <summary>
        /// Toggles the magnifier. When the lens is hidden, it sizes the lens and its minimum size
        /// to the given values, stretches the overlay and its mouse layer over the note canvas, and
        /// centres the lens: a 1000×800 canvas with a 200×160 spot puts it at (400,320). When the
        /// lens is visible, it closes it. The edit menu's visibility is stored before the menu is
        /// hidden, so closing can restore it.
        /// </summary>
        public void open_MagnifierCanvas(double spotwidth, double spotheight)
        {
            _spot_width = _orgspot_width = _firstspot_width = spotwidth;
            _spot_height = _orgspot_height = _firstspot_height = spotheight;

            magniMouse.Width = magniCanvas.Width = noteMasterCanvas.Width;
            magniMouse.Height = magniCanvas.Height = noteMasterCanvas.Height;

            _magni_Editmenu = spEditMenu.Visibility;
            spEditMenu.Visibility = Visibility.Collapsed;

            if (magniCanvas.Visibility == Visibility.Collapsed)
            {
                magniCanvas.Visibility = Visibility.Visible;
                magniMouse.Visibility = Visibility.Visible;
                _curtainXpos = (magniCanvas.Width - _spot_width) / 2;
                _curtainYpos = (magniCanvas.Height - _spot_height) / 2;
                _draw_MagnifierRectangle(_curtainXpos, _curtainYpos);
                _curtaintype = en_CurtainType.magniScope;
            }
            else
            {
                delete_MagnifierCanvas();
            }
            magniCanvas.UpdateLayout();
        }

        /// <summary>
        /// Closes the magnifier only when it is visible: it removes the lens, hides the overlay,
        /// shows the note view box again, resets the curtain type to none and restores the edit
        /// menu's stored visibility.
        /// </summary>
        public void delete_MagnifierCanvas()
        {
            if (magniCanvas.Visibility == Visibility.Visible)
            {
                magniCanvas.Children.Clear();
                magniCanvas.Visibility = Visibility.Collapsed;
                magniMouse.Visibility = Visibility.Collapsed;
                noteViewbox.Visibility = Visibility.Visible;

                _curtaintype = en_CurtainType.none;
                UpdateLayout();

                spEditMenu.Visibility = _magni_Editmenu;
            }
        }

        /// <summary>
        /// Resizes the lens by a drag offset taken from the press point, starting from the base
        /// size `_orgspot_*`. The direction flags set on mouse-down choose the edge: when false,
        /// the left or top edge moves and the opposite edge stays fixed at the old end point; when
        /// true, the right or bottom edge grows. Sizes never go below the opening size
        /// `_firstspot_*`.
        /// </summary>
        public void Adjust_MagnifierSize(double width, double height)
        {
            double _endpoint_x = _curtainXpos + _spot_width;
            double _endpoint_y = _curtainYpos + _spot_height;

            if (magniCanvas.Visibility == Visibility.Visible)
            {
                if (!xdirection)
                {
                    // Example: x=300 and width 200 put the end at 500. A -50 drag gives width 250
                    // and x=250, while a +80 drag would give 120, so the width is clamped to 200
                    // and x stays at 300.
                    _spot_width = _orgspot_width - width;
                    if (_spot_width < _firstspot_width)
                    {
                        _spot_width = _firstspot_width;
                        _curtainXpos = _endpoint_x - _firstspot_width;
                    }
                    else
                        _curtainXpos = _endpoint_x - _spot_width;
                }
                else
                {
                    _spot_width = _orgspot_width + width;
                    if (_spot_width < _firstspot_width) _spot_width = _firstspot_width;
                }

                if (!ydirection)
                {
                    _spot_height = _orgspot_height - height;
                    if (_spot_height < _firstspot_height)
                    {
                        _spot_height = _firstspot_height;
                        _curtainYpos = _endpoint_y - _firstspot_height;
                    }
                    else
                        _curtainYpos = _endpoint_y - _spot_height;
                }
                else
                {
                    _spot_height = _orgspot_height + height;
                    if (_spot_height < _firstspot_height) _spot_height = _firstspot_height;
                }

                _magnifierRectangle.Width = _spot_width * _zoomValue;
                _magnifierRectangle.Height = _spot_height * _zoomValue;

                // The new position becomes the move base, and a zero move then re-clamps the lens
                // to the canvas and refills it for its new size.
                _curtainRect = new Rect(_curtainXpos, _curtainYpos, 0, 0);
                Move_MagnifierLocation(new Point(0, 0));
            }
        }

        /// <summary>
        /// Places the lens at the move base plus the drag offset, clamped to the canvas, and picks
        /// the half-size source region to magnify. Away from the edges that region is the lens's
        /// centre (left + w/4). Near an edge it slides toward the canvas edge so edge content can
        /// still be magnified.
        /// </summary>
        private void Move_MagnifierLocation(Point dst)
        {
            _curtainXpos = dst.X + _curtainRect.X;
            _curtainYpos = dst.Y + _curtainRect.Y;

            double _magnileft;
            double _magnitop;

            if (_curtainXpos < _spot_width / 4)
            {
                if (_curtainXpos < 0) _curtainXpos = 0;
                // On the left edge the source starts at 2·x, which reaches 0 when x is 0 and meets
                // the centre rule at x = w/4 (both give w/2).
                _magnileft = _curtainXpos * 2;
            }
            else if (_curtainXpos > magniCanvas.Width - _spot_width - _spot_width / 4)
            {
                if (_curtainXpos > magniCanvas.Width - _spot_width) _curtainXpos = magniCanvas.Width - _spot_width;
                // Example: canvas 1000 and w=200 start this branch at x=750. At the clamped
                // maximum x=800, overspace is 50, so the source starts at 900 and its 100-pixel
                // width reaches the right edge. At x=750 the source starts at 800, the same as the
                // centre rule.
                double overspace = (_spot_width / 4) - (magniCanvas.Width - (_curtainXpos + _spot_width));
                _magnileft = _curtainXpos + (_spot_width / 4) + overspace;
            }
            else
            {
                _magnileft = _curtainXpos + (_spot_width / 4);
            }

            if (_curtainYpos < _spot_height / 4)
            {
                if (_curtainYpos < 0) _curtainYpos = 0;
                _magnitop = _curtainYpos * 2;
            }
            else if (_curtainYpos > magniCanvas.Height - _spot_height - _spot_height / 4)
            {
                if (_curtainYpos > magniCanvas.Height - _spot_height) _curtainYpos = magniCanvas.Height - _spot_height;
                double overspace = (_spot_height / 4) - (magniCanvas.Height - (_curtainYpos + _spot_height));
                _magnitop = _curtainYpos + (_spot_height / 4) + overspace;
            }
            else
            {
                _magnitop = _curtainYpos + (_spot_height / 4);
            }

            // The copied region is half the lens in each direction, and the ImageBrush stretches
            // it over the whole lens, so it shows at twice the size. A failed capture shows plain
            // gray.
            BitmapSource a = BitmapCapture(_magnileft, _magnitop, (int)(_spot_width / 2), (int)(_spot_height / 2));

            if (a == null) _magnifierRectangle.Fill = Brushes.Gray;
            else
            {
                ImageBrush brush = new ImageBrush();

                brush.ImageSource = a;
                _magnifierRectangle.Fill = brush;
            }
            Canvas.SetLeft(_magnifierRectangle, _curtainXpos);
            Canvas.SetTop(_magnifierRectangle, _curtainYpos);

            return;
        }

        /// <summary>
        /// Starts a magnifier drag once per press and captures the mouse, so moves outside the
        /// layer still arrive. A press strictly inside the lens bounds starts a move, with the
        /// lens's current position as the base. Any other press is a resize, and pressing left of
        /// or above the lens sets the flag that makes the left or top edge the one that moves.
        /// </summary>
        private void magniMouse_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!_magnidown)
            {
                _magnidown = true;
                _curtainPT = e.GetPosition(magniCanvas);
                Mouse.Capture(magniMouse);
                double spotleft = (double)_magnifierRectangle.GetValue(Canvas.LeftProperty);
                double spottop = (double)_magnifierRectangle.GetValue(Canvas.TopProperty);

                if (_curtainPT.X > spotleft && _curtainPT.X < spotleft + _magnifierRectangle.Width)
                    if (_curtainPT.Y > spottop && _curtainPT.Y < spottop + _magnifierRectangle.Height)
                    {
                        _curtainRect = new Rect(spotleft, spottop, 0, 0);
                        _curtainInside = true;
                    }

                if (_curtainPT.X < spotleft) xdirection = false;
                else xdirection = true;
                if (_curtainPT.Y < spottop) ydirection = false;
                else ydirection = true;
            }
        }
        /// <summary>
        /// While the button is held during a lens drag, it passes the offset from the press point
        /// to a move or a resize, as chosen on mouse-down.
        /// </summary>
        private void magniMouse_MouseMove(object sender, MouseEventArgs e)
        {
            Point ptInMouse = e.GetPosition(magniCanvas);

            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (_magnidown)
                {
                    if (_curtainInside)
                    {
                        ptInMouse.X = ptInMouse.X - _curtainPT.X;
                        ptInMouse.Y = ptInMouse.Y - _curtainPT.Y;
                        Move_MagnifierLocation(ptInMouse);
                    }
                    else
                    {
                        Adjust_MagnifierSize(ptInMouse.X - _curtainPT.X, ptInMouse.Y - _curtainPT.Y);
                    }
                }
            }

        }
        /// <summary>
        /// Ends a lens drag. After a resize it commits the new size as the base for the next
        /// resize.
        /// </summary>
        private void magniMouse_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Mouse.Capture(null);
            _magnidown = false;
            if (!_curtainInside)
            {
                _orgspot_height = _spot_height;
                _orgspot_width = _spot_width;
            }
            _curtainInside = false;
        }

        /// <summary>
        /// Creates the lens at (left, top) with the zoom-scaled spot size and adds it to the
        /// magnifier overlay. Its first fill is copied from the half-size region starting at (left,
        /// top) itself, with no centre offset; later moves use the centred source.
        /// </summary>
        private void _draw_MagnifierRectangle(double left, double top)
        {
            _magnifierRectangle = new Rectangle();
            _magnifierRectangle.Width = _spot_width * _zoomValue;
            _magnifierRectangle.Height = _spot_height * _zoomValue;
            _magnifierRectangle.Stroke = Brushes.Black;
            _magnifierRectangle.StrokeThickness = 1;
            _magnifierRectangle.RadiusX = 3;
            _magnifierRectangle.RadiusY = 3;

            _magnifierRectangle.SetValue(Canvas.LeftProperty, left);
            _magnifierRectangle.SetValue(Canvas.TopProperty, top);

            double _cX = _spot_width / 4;
            double _cY = _spot_height / 4;

            BitmapSource a = BitmapCapture(left, top, (int)(_spot_width / 2), (int)(_spot_height / 2));

            if (a == null) _magnifierRectangle.Fill = Brushes.Gray;
            else
            {
                ImageBrush brush = new ImageBrush();

                brush.ImageSource = a;
                _magnifierRectangle.Fill = brush;
            }
            magniCanvas.Children.Add(_magnifierRectangle);
            return;
        }

        /// <summary>
        /// Refills the lens from the centre quarter of its current position without moving it. It
        /// does nothing before a lens exists, and out-of-range origins are left to `BitmapCapture`
        /// to clamp.
        /// </summary>
        private void _update_MagnifierRectangle()
        {
            if (_magnifierRectangle != null)
            {
                double x = _curtainXpos + _spot_width / 4;
                double y = _curtainYpos + _spot_height / 4;

                BitmapSource a = BitmapCapture(x, y, (int)(_spot_width / 2), (int)(_spot_height / 2));

                if (a == null) _magnifierRectangle.Fill = Brushes.Gray;
                else
                {
                    ImageBrush brush = new ImageBrush();
                    brush.ImageSource = a;
                    _magnifierRectangle.Fill = brush;
                }
            }
        }

        /// <summary>
        /// Setting true makes the next capture re-render the note canvas, and the setter calls the
        /// refill right away, so the lens shows fresh content at once. Setting false refills from
        /// the cached render.
        /// </summary>
        public bool IsMagnifireUpdateRequested
        {
            get { return _magnifierUpdateRequired; }
            set
            {
                _magnifierUpdateRequired = value;
                _update_MagnifierRectangle();
            }
        }

        /// <summary>
        /// Copies a width×height region out of the cached render of the note canvas, re-rendering
        /// first only when an update was requested. The origin is clamped into the bitmap, and the
        /// top is shifted by `_magniTop_Offset`. Pixels are copied with a stride of width·4 bytes
        /// and wrapped as a new 96-dpi bitmap. Any copy error is logged and gives null, which
        /// callers show as gray.
        /// </summary>
        private BitmapSource BitmapCapture(double x, double y, int width, int height)
        {
            if (_magnifierUpdateRequired)
            {
                _magniBitmap = null;
                _magniBitmap = magnifierCapture();
                _magnifierUpdateRequired = false;
            }
            if (x < 0) x = 0;
            if (y < 0) y = 0;
            if (x > _magniBitmap.Width - width) x = _magniBitmap.Width - width;
            if (y > _magniBitmap.Height - height) y = _magniBitmap.Height - height;
            
            try
            {
                pixelArray = new byte[width * 4 * height];

                Int32Rect rect = new Int32Rect((int)x, (int)y+_magniTop_Offset, width, height);

                _magniBitmap.CopyPixels(rect, pixelArray, width * 4, 0);
                return BitmapSource.Create(width, height, 96, 96, System.Windows.Media.PixelFormats.Bgra32, null, pixelArray, width * 4);
            }
            catch(Exception ex) { System.Diagnostics.Debug.WriteLine("<BitmapCapture>-"+ex.Message); }
            return null;
        }

        /// <summary>
        /// Opens the template dialog modally, and only if it is not already open; the field stays
        /// set until the dialog closes, so repeated calls do nothing in the meantime. The dialog is
        /// placed at the main window's position with localized labels. On OK the chosen note file,
        /// image folder and template kind are kept for next time.
        /// </summary>
        private void func_NoteTemplate()
        {
            System.Diagnostics.Debug.WriteLine("NoteTemplate[" + _currentTemplateIs.ToString() + "] -> Note[" + _defaultNoteTemplatePath + "] Image[" + _defaultImageTemplatePath + "]" + this.Width.ToString() + "," + this.Height.ToString());
            if (_noteTemplateDialog == null)
            {
                _noteTemplateDialog = new NoteTemplateDialog(this.Width, this.Height, _defaultNoteTemplatePath, _defaultImageTemplatePath);
                _noteTemplateDialog.NoteTemplateEvent += new NoteTemplateEventHandler(_noteDialog_NoteTemplateEvent);
                _noteTemplateDialog.TemPlateIs = _currentTemplateIs;
                _noteTemplateDialog.SetValue(Window.LeftProperty, Left);
                _noteTemplateDialog.SetValue(Window.TopProperty, Top);

                _noteTemplateDialog.NTD_Title = LocalStrs.Str("strNTD_Title");
                _noteTemplateDialog.NTD_Intro = LocalStrs.Str("strNTD_intro");
                _noteTemplateDialog.btnOther = (string)LocalStrs.Str("strOthersTemplate");
                _noteTemplateDialog.btnBasic = (string)LocalStrs.Str("strBasicTemplate");
                _noteTemplateDialog.btnOtherImage = (string)LocalStrs.Str("strOthersTemplateImage");
                _noteTemplateDialog.btnBasicImage = (string)LocalStrs.Str("strBasicTemplateImage");
                _noteTemplateDialog.btnCancel = LocalStrs.Str("strCancelBtn");

                _noteTemplateDialog.Topmost = true;
                if (_noteTemplateDialog.ShowDialog().GetValueOrDefault())
                {
                    _defaultNoteTemplatePath = _noteTemplateDialog.NoteTemplateFile;
                    _defaultImageTemplatePath = _noteTemplateDialog.ImageTemplateFolder;
                    _currentTemplateIs = _noteTemplateDialog.TemPlateIs;
                }
                _noteTemplateDialog = null;
            }
        }

        /// <summary>
        /// Applies a template while the dialog is still open. It first detaches any attached PDF
        /// page. Only command 0 is handled. PDF kinds copy the chosen page's content bytes into
        /// `_defaultPageTemplate`, which later new pages reuse, optionally save the page number to
        /// the configuration, and set them as the current page's content. Other kinds replace the
        /// page background with the chosen image. Any exception shows a localized error box.
        /// </summary>
        private void _noteDialog_NoteTemplateEvent(object sender, NoteTemplateEventArgs e)
        {
            try
            {
                NoteTemplateDialog nteDg = sender as NoteTemplateDialog;
                PenDoc[curLayerNumber].pdf_AttachPage(null);
                switch (e.Command)
                {
                    case 0:
                        if (nteDg.TemPlateIs == enTemplateIs.DefaultPDF || _noteTemplateDialog.TemPlateIs == enTemplateIs.UserPDF)
                        {
                            CPDFPageWrap curpage = nteDg.GetPage();
                            if (curpage != null)
                            {
                                System.Diagnostics.Debug.WriteLine("Board.Note Template Filled...");
                                _defaultPageTemplate = curpage.GetContent();
                                curpage.Unload();
                                if (e.SavePage)
                                {
                                    _configDlg.CNF_PageTemplateNo = nteDg.SelectedPage;
                                    _configDlg._save_configurationfile();
                                }
                                PenDoc[curLayerNumber].pdf_SetPageContents(_defaultPageTemplate);
                            }
                        }
                        else
                        {
                            // Template Image
                            string imagefile = nteDg.get_ImageTemplateFile();
                            System.Diagnostics.Debug.WriteLine("ImageTemplateFile[" + curLayerNumber + "] -> " + imagefile);
                            PenDoc[curLayerNumber].pdf_RemoveFullSizePathInPage(PenDoc[curLayerNumber].CurPageNumber);
                            PenDoc[curLayerNumber].Set_PageBackgroundClear();
                            PenDoc[curLayerNumber].Board_LoadAndFillTemplate(imagefile);
                        }
                        _refresh_ThumbnailView();
                        break;
                }
            }
            catch
            {
                MessageBox.Show("[Exception]->"+LocalStrs.Str("strToolTempletError"));
            }
        }

        /// <summary>
        /// Loads a starting template from NoteTemplate.pdf in the working directory. `pageno` is
        /// zero-based and the PDF page index one-based, so pageno 0 reads page 1. Pages from index
        /// 11 up also get the configured template colour fill. It returns true only when the page
        /// was applied; a missing page or any exception gives false.
        /// </summary>
        private bool init_BeginingNoteTemplate(int pageno)
        {
            try
            {
                CPDFDocWrap _noteTemplatePDF = new CPDFDocWrap(Environment.CurrentDirectory + @"\NoteTemplate.pdf");
                if (_noteTemplatePDF != null)
                {
                    CPDFPageWrap page = _noteTemplatePDF.GetPage(pageno+1);
                    if (page != null)
                    {
                        _defaultPageTemplate = page.GetContent();
                        PenDoc[curLayerNumber].pdf_SetPageContents(_defaultPageTemplate);
                        if(pageno>=11)
                            PenDoc[curLayerNumber].Board_LoadAndFillTemplate(_configDlg.CNF_PageTemplateColor);
                        page.Unload();
                        _noteTemplatePDF.Dispose();
                        return true;
                    }
                    _noteTemplatePDF.Dispose();
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Re-applies the cached page template to the current page, only when a non-empty template
        /// exists and filling new pages with it is turned on.
        /// </summary>
        private void func_FillPageAsNoteTemplate()
        {
            if (_defaultPageTemplate != null && _defaultPageTemplate.Length > 0 && _isFillPageWithNoteTemplate)
            {
                PenDoc[curLayerNumber].pdf_SetPageContents(_defaultPageTemplate);
                _refresh_ThumbnailView();
                System.Diagnostics.Debug.WriteLine("_defaultPageTemplate["+_isFillPageWithNoteTemplate+"] is ....."+_defaultPageTemplate.Length);
            }
        }

        /// <summary>
        /// Returns the raw content of one zero-based page of a PDF file, or null when the file is
        /// missing, the index is outside [0, page count) or loading fails. Example: for a 3-page
        /// file, pageno 2 reads page 3 and pageno 3 gives null. Any document still held from a
        /// previous call is disposed first.
        /// </summary>
        public byte[] GetOnePageContents_FromPDF(string FileName, int pageno=0)
        {
            byte[] _page_templates = null;

            System.Diagnostics.Debug.WriteLine(">> pdf_templates file name is " + FileName);

            if (_TempPagePDF != null) _TempPagePDF.Dispose();

            try
            {
                if (File.Exists(FileName))
                {
                    _TempPagePDF = new CPDFDocWrap(FileName);
                    if (_TempPagePDF != null)
                    {
                        int pgCnt = _TempPagePDF.GetPageCount();
                        if (pageno>=0 && pageno<pgCnt)
                        {
                            CPDFPageWrap curpage = _TempPagePDF.GetPage(pageno + 1);
                            _page_templates = curpage.GetContent();
                            curpage.Unload();
                            _TempPagePDF.Dispose();
                            _TempPagePDF = null;
                        }
                    }
                }
            }
            catch (Exception ex3)
            {
                MessageBox.Show("Exception : Load_Templates() -> " + ex3.Message);
                if (_TempPagePDF != null) _TempPagePDF.Dispose();
                _TempPagePDF = null;
            }
            return _page_templates;
        }
   }
}
