using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;

namespace EasyDocuments
{
    /// <summary>
    /// The toolbar and the smart paper's toolpad: BTN_Dispatcher runs a BTN_Command on the
    /// document. In shape mode (BTN_Draw*, IsShape) each stroke collected on a page is drawn
    /// again as the shape that fits it.
    /// </summary>
    public partial class InkDocument
    {
        private static readonly Dictionary<BTN_Command, Color> s_buttonColors = new Dictionary<BTN_Command, Color>
        {
            { BTN_Command.Black, Colors.Black }, { BTN_Command.White, Colors.White }, { BTN_Command.Red, Colors.Red },
            { BTN_Command.Coral, Colors.Coral }, { BTN_Command.Yellow, Colors.Yellow }, { BTN_Command.Green, Colors.Green },
            { BTN_Command.Blue, Colors.Blue }, { BTN_Command.DarkBlue, Colors.DarkBlue }, { BTN_Command.Purple, Colors.Purple },
            { BTN_Command.Pink, Colors.Pink }, { BTN_Command.PenGreen, Colors.LightGreen },
            { BTN_Command.PenYellow, Colors.LightYellow }, { BTN_Command.PenBlue, Colors.LightSkyBlue }
        };

        // Tip of each pen style: shape, width, height. PenMarker is a highlighter, the others pens.
        private static readonly Dictionary<BTN_Command, Tuple<StylusTip, double, double>> s_penStyles = new Dictionary<BTN_Command, Tuple<StylusTip, double, double>>
        {
            { BTN_Command.PenPenbic, Tuple.Create(StylusTip.Ellipse, 1.5, 1.5) },
            { BTN_Command.PenMarker, Tuple.Create(StylusTip.Rectangle, 8.0, 20.0) },
            { BTN_Command.PenCRayon, Tuple.Create(StylusTip.Rectangle, 4.0, 4.0) },
            { BTN_Command.PenCrayonic, Tuple.Create(StylusTip.Rectangle, 6.0, 3.0) },
            { BTN_Command.PenTetra, Tuple.Create(StylusTip.Rectangle, 3.0, 3.0) },
            { BTN_Command.PenBstyle, Tuple.Create(StylusTip.Rectangle, 2.0, 8.0) },
            { BTN_Command.PenUstyle, Tuple.Create(StylusTip.Rectangle, 8.0, 2.0) },
            { BTN_Command.PenFat, Tuple.Create(StylusTip.Ellipse, 8.0, 8.0) }
        };

        // Shape that shape mode draws: BTN_DrawLn, BTN_DrawTriangle, BTN_DrawRect or BTN_DrawCircle.
        private BTN_Command _shape = BTN_Command.BTN_DrawLn;

        /// <summary>Shape mode: strokes are drawn again as the shape BTN_Draw* chose.</summary>
        public bool IsShape { get; set; }

        public void BTN_Dispatcher(BTN_Command cmd)
        {
            Color color;
            Tuple<StylusTip, double, double> style;
            if (s_buttonColors.TryGetValue(cmd, out color))
            {
                Set_InkTipColor(color);
                return;
            }
            if (s_penStyles.TryGetValue(cmd, out style))
            {
                IsShape = false;
                set_InkPenType(cmd == BTN_Command.PenMarker ? enCurrentPenType.highlighter : enCurrentPenType.pen);
                CurDrawingAttr.StylusTip = style.Item1;
                Set_InkTipSizes(style.Item2, style.Item3);
                return;
            }
            switch (cmd)
            {
                case BTN_Command.MouseMode:
                    Set_InkEditingMode(InkCanvasEditingMode.None);
                    break;
                case BTN_Command.PenMode:
                    Set_PenModeIsInk();
                    break;
                case BTN_Command.BTN_pencil:
                    IsShape = false;
                    set_InkPenType(enCurrentPenType.pen);
                    break;
                case BTN_Command.BTN_Highlighter:
                    IsShape = false;
                    set_InkPenType(enCurrentPenType.highlighter);
                    break;
                case BTN_Command.DRAG:
                    Set_InkEditingMode(InkCanvasEditingMode.Select);
                    break;
                case BTN_Command.Eraser:
                    Set_InkEditingMode(InkCanvasEditingMode.EraseByStroke);
                    break;
                case BTN_Command.ClearAll:
                    Clear_InkStrokesAndObjects();
                    break;
                case BTN_Command.PenLine:
                case BTN_Command.PenPen:
                case BTN_Command.PenBrush:
                    // Tip sizes 1, 2 and 3; the highlighter's are widened as the digital pen's are.
                    double size = cmd - BTN_Command.PenLine + 1;
                    if (_inkPenType == enCurrentPenType.highlighter)
                        size = size * 5.0 + 10.0;
                    Set_InkTipSizes(size, size);
                    break;
                case BTN_Command.BTN_DrawLn:
                case BTN_Command.BTN_DrawTriangle:
                case BTN_Command.BTN_DrawRect:
                case BTN_Command.BTN_DrawCircle:
                    _shape = cmd;
                    IsShape = true;
                    Set_PenModeIsInk();
                    break;
            }
        }

        // A collected stroke: in shape mode it is drawn again as the shape (in the same undo
        // step); while IsInkTagEnabled it is tagged with InkSerialNumber.
        private void Page_StrokeCollected(object sender, InkCanvasStrokeCollectedEventArgs e)
        {
            InkPage page = (InkPage)sender;
            Stroke stroke = e.Stroke;
            if (IsShape && page.Strokes.Contains(stroke))
            {
                Stroke shape = new Stroke(shape_Points(_shape, stroke.StylusPoints), stroke.DrawingAttributes.Clone());
                shape.DrawingAttributes.FitToCurve = false;
                InkEdit last = _history.Last;
                change_Page(page, () => page.Strokes.Replace(stroke, new StrokeCollection { shape }));
                if (last != null && last.Added.Contains(stroke))
                    last.Merge(new[] { shape }, new[] { stroke });
                stroke = shape;
            }
            if (IsInkTagEnabled)
                stroke.AddPropertyData(s_inkTagGuid, InkSerialNumber);
        }

        /// <summary>
        /// The points of shape fitted to the drawn points: a line from the first point to the
        /// last; a triangle, rectangle or ellipse in their bounds.
        /// </summary>
        private static StylusPointCollection shape_Points(BTN_Command shape, StylusPointCollection drawn)
        {
            double left = drawn.Min(p => p.X), right = drawn.Max(p => p.X);
            double top = drawn.Min(p => p.Y), bottom = drawn.Max(p => p.Y);
            List<Point> points = new List<Point>();
            switch (shape)
            {
                case BTN_Command.BTN_DrawTriangle:
                    points.Add(new Point((left + right) / 2, top));
                    points.Add(new Point(right, bottom));
                    points.Add(new Point(left, bottom));
                    points.Add(points[0]);
                    break;
                case BTN_Command.BTN_DrawRect:
                    points.Add(new Point(left, top));
                    points.Add(new Point(right, top));
                    points.Add(new Point(right, bottom));
                    points.Add(new Point(left, bottom));
                    points.Add(points[0]);
                    break;
                case BTN_Command.BTN_DrawCircle:
                    for (int i = 0; i <= 72; i++)
                    {
                        double a = i * Math.PI / 36;
                        points.Add(new Point((left + right) / 2 + (right - left) / 2 * Math.Cos(a),
                                             (top + bottom) / 2 + (bottom - top) / 2 * Math.Sin(a)));
                    }
                    break;
                default:
                    points.Add((Point)drawn[0]);
                    points.Add((Point)drawn[drawn.Count - 1]);
                    break;
            }
            return new StylusPointCollection(points);
        }
    }
}
