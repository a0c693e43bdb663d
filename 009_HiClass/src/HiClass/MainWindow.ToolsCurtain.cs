using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using EasyDocuments;

namespace HiClass
{
    /// <summary>
    /// The curtain over the page: a spotlight (the page dark but for a round spot) or a magic eye
    /// (a frame that uncovers what the page's "Mag" images hide). It lies on magicBorder, the size
    /// of the page panel, under magicMouse, which takes the presses. A press inside the spot moves
    /// it, a press outside resizes it. The page keeps its curtain (IsCurtainRectEnabled,
    /// CurtainType, CurtainRect), so the curtain comes back with the page.
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Opens a curtain of the given type with a spot of the given size in the middle of the
        /// part of the page on the screen.
        /// </summary>
        private void SpotLight_CurtainCanvas(en_CurtainType curtainType, double spotwidth, double spotheight)
        {
            delete_CurtainCanvas();

            _curtaintype = curtainType;
            _spot_width = _orgspot_width = _firstspot_width = spotwidth;
            _spot_height = _orgspot_height = _firstspot_height = spotheight;
            magicBorder.Visibility = Visibility.Visible;
            magicMouse.Visibility = Visibility.Visible;

            Point screenTopLeft = noteMasterCanvas.TranslatePoint(new Point(0, 0), magicBorder);
            _curtainXpos = Math.Max(0, screenTopLeft.X) + (Math.Min(noteCanvas.ActualWidth, get_InkPageWidthOnZoom()) - _spot_width * _zoomValue) / 2;
            _curtainYpos = Math.Max(0, screenTopLeft.Y) + (Math.Min(noteCanvas.ActualHeight, get_InkPageHeightOnZoom()) - _spot_height * _zoomValue) / 2;

            refresh_CurtainCanvas();
            place_CurtainRect();
        }

        /// <summary>
        /// Takes the curtain off the screen; the page keeps its own curtain.
        /// </summary>
        private void delete_CurtainCanvas()
        {
            if (_curtaintype == en_CurtainType.magicScope) reset_magicScopeInImage();
            magicBorder.Child = null;
            magicBorder.Visibility = Visibility.Collapsed;
            magicMouse.Visibility = Visibility.Collapsed;
            _curtainDown = false;
            _curtainInside = false;
            // The magnifier keeps its own type until delete_MagnifierCanvas.
            if (_curtaintype != en_CurtainType.magniScope) _curtaintype = en_CurtainType.none;
        }

        /// <summary>
        /// Moves the spot by dst from where it stood at the press, keeping it on the page.
        /// </summary>
        private void Move_SpotLightLocation(Point dst)
        {
            _curtainXpos = Math.Max(0, Math.Min(magicBorder.ActualWidth - _spot_width * _zoomValue, dst.X + _curtainRect.X));
            _curtainYpos = Math.Max(0, Math.Min(magicBorder.ActualHeight - _spot_height * _zoomValue, dst.Y + _curtainRect.Y));
            place_CurtainRect();
        }

        /// <summary>
        /// Resizes the spot by the drag (width, height) from the press. A press left of or above the
        /// spot moves that edge and keeps the opposite one; the spot never gets smaller than it
        /// opened.
        /// </summary>
        private void Adjust_SpotLightSize(double width, double height)
        {
            double _endpoint_x = _curtainXpos + _spot_width;
            double _endpoint_y = _curtainYpos + _spot_height;

            if (!xdirection)
            {
                _spot_width = Math.Max(_firstspot_width, _orgspot_width - width);
                _curtainXpos = _endpoint_x - _spot_width;
            }
            else
                _spot_width = Math.Max(_firstspot_width, _orgspot_width + width);

            if (!ydirection)
            {
                _spot_height = Math.Max(_firstspot_height, _orgspot_height - height);
                _curtainYpos = _endpoint_y - _spot_height;
            }
            else
                _spot_height = Math.Max(_firstspot_height, _orgspot_height + height);

            place_CurtainRect();
        }

        /// <summary>
        /// After a scroll or a zoom: the spot is moved up or down into the part of the page on the
        /// screen.
        /// </summary>
        private void AdjustTop_SpotLightLocation()
        {
            if (magicBorder.Child == null) return;

            double top = Math.Max(0, noteMasterCanvas.TranslatePoint(new Point(0, 0), magicBorder).Y);
            double bottom = top + get_InkPageHeightOnZoom();
            if (_curtainYpos + _spot_height * _zoomValue > bottom) _curtainYpos = bottom - _spot_height * _zoomValue;
            if (_curtainYpos < top) _curtainYpos = top;
            place_CurtainRect();
        }

        /// <summary>
        /// The smallest spot of the page's curtain is the size its tool opens it with (magic eye
        /// 130 x 50, spotlight 150 x 150); a smaller saved spot grows to it.
        /// </summary>
        private void set_DefaultSpotSize()
        {
            if (PenDoc[curLayerNumber].CurInkPage.CurtainType == en_CurtainType.MAGICEYE)
            {
                _firstspot_width = 130;
                _firstspot_height = 50;
            }
            else
            {
                _firstspot_width = 150;
                _firstspot_height = 150;
            }
            if (_spot_width < _firstspot_width) _spot_width = _orgspot_width = _firstspot_width;
            if (_spot_height < _firstspot_height) _spot_height = _orgspot_height = _firstspot_height;
        }

        // A press on the curtain: inside the spot it starts a move from the spot's place, outside
        // a resize towards that side. magicBorder takes the mouse until the button is released.
        private void magicMouse_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (_curtainDown) return;
            _curtainDown = true;
            _curtainPT = e.GetPosition(magicBorder);
            Mouse.Capture(magicBorder);

            if (_curtainPT.X > _curtainXpos && _curtainPT.X < _curtainXpos + _spot_width * _zoomValue
                && _curtainPT.Y > _curtainYpos && _curtainPT.Y < _curtainYpos + _spot_height * _zoomValue)
            {
                _curtainRect = new Rect(_curtainXpos, _curtainYpos, 0, 0);
                _curtainInside = true;
            }
            xdirection = (_curtainPT.X >= _curtainXpos);
            ydirection = (_curtainPT.Y >= _curtainYpos);
            e.Handled = true;
        }

        // Draws the spot at its place and size and keeps it as the page's curtain. The magic eye
        // also uncovers the page's "Mag" images under its frame.
        private void place_CurtainRect()
        {
            Rect spot = new Rect(_curtainXpos, _curtainYpos, _spot_width * _zoomValue, _spot_height * _zoomValue);
            if (_curtaintype == en_CurtainType.magicScope)
            {
                if (_magicScopeRectangle != null)
                {
                    Canvas.SetLeft(_magicScopeRectangle, spot.X);
                    Canvas.SetTop(_magicScopeRectangle, spot.Y);
                    _magicScopeRectangle.Width = spot.Width;
                    _magicScopeRectangle.Height = spot.Height;
                }
                opacitymask_ByRectOfSpotLight(spot);
            }
            else if (_myRectGeometrySpot != null)
            {
                _myRectGeometrySpot.Rect = spot;
                if (_curtaintype != en_CurtainType.sliding_curtain)
                    _myRectGeometrySpot.RadiusX = _myRectGeometrySpot.RadiusY = _spot_width / 2;
            }

            InkPage page = PenDoc[curLayerNumber].CurInkPage;
            page.IsCurtainRectEnabled = true;
            page.CurtainType = _curtaintype;
            page.CurtainRect = new Rect(_curtainXpos, _curtainYpos, _spot_width, _spot_height);
        }
    }
}
