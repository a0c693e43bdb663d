/*
 * A WPF compass overlay placed on a host canvas that the user can drag, rotate, resize and use to
 * draw arcs. Pressing the body starts a move, which is clamped so the control's center stays
 * between LeftTop and RightBottom. Dragging the draw thumb turns angleLine around a fixed pivot
 * and records the line's tip as a stroke on circlePage. When the drag ends, draw_Circle maps that
 * stroke into host canvas coordinates and hands it to the host through CompasEvent, together with
 * rotation, radius and center. The rotate thumb turns the same line without recording, and the
 * size thumb sets the radius in centimetres.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;


namespace EasyUIControl
{
    /// <summary>
    /// Request sent to the host through CompasEvent: Command selects the kind (1 finished stroke, 9
    /// exit, 99 press in this file), and only command 1 fills the other properties.
    /// </summary>
    public class CompasEventArgs : EventArgs
    {
        private Stroke _stroke;
        private double _Angle;
        private int _command;
        private double _centi;
        private Point _pt;
        public CompasEventArgs()
        {
            _command = 0;
        }

        public Stroke STROKE
        {
            get
            {
                return _stroke;
            }
            set
            {
                _stroke = value;
            }
        }

        public double Angle
        {
            get
            {
                return _Angle;
            }
            set
            {
                _Angle = value;
            }
        }

        public int Command
        {
            get
            {
                return _command;
            }
            set
            {
                _command = value;
            }
        }

        /// <summary>
        /// Radius in centimetres, copied from the control's cm field.
        /// </summary>
        public double CENTI
        {
            get
            {
                return _centi;
            }
            set
            {
                _centi = value;
            }
        }

        /// <summary>
        /// Center of the control in host canvas coordinates.
        /// </summary>
        public Point MPT
        {
            get
            {
                return _pt;
            }
            set
            {
                _pt = value;
            }
        }
    }

    /// <summary>
    /// CompassControl.xaml 에 대한 상호 작용 논리
    /// </summary>
    public partial class CompassControl : UserControl
    {
        /// <summary>
        /// Current gesture on the control body; MouseMove acts only on Move.
        /// </summary>
        enum ClickType
        {
            None,
            Rotate,
            DrawLine,
            Move
        }

        public event CompassEventHandler CompasEvent; // 이벤트선언

        /// <summary>
        /// Bounds in host canvas coordinates for the control's center; if both stay at (0,0), every
        /// move clamps to the same spot (x = -Width/2, y = -Height/2).
        /// </summary>
        public Point LeftTop { get; set; }
        public Point RightBottom { get; set; }

        private ClickType clicked = ClickType.None;

        /// <summary>
        /// Stroke being recorded during a draw-thumb drag; null outside one.
        /// </summary>
        private Stroke stroke = null;

        private Border _canvas;
        /// <summary>
        /// Last pointer position in _canvas coordinates, so each move applies only the delta since
        /// the previous event.
        /// </summary>
        private Point PPT;
        private Cursor _savedCursor;  // Rotate Icon 복원하기

        /// <summary>
        /// Angle of angleLine when a drag starts; the live angle is this plus the rounded sweep
        /// between startVector and the current pointer vector.
        /// </summary>
        private double initialAngle;
        private double rotateAngle = 0.0;
        private RotateTransform rotateTransform;
        private Point transformOrigin;
        private Vector startVector;
        private Point centerPoint;

        /// <summary>
        /// Tip points appended while drawing; set to null once the stroke is sent.
        /// </summary>
        StylusPointCollection spc;
        /// <summary>
        /// Radius in centimetres: angleLine.Width / 3.779 gives millimetres, /10 gives cm, so the
        /// reset width 151.18 gives 4.0.
        /// </summary>
        double cm = 4;

        /// <summary>
        /// canvas : 컴퍼스가 보여질 컨버스
        /// </summary>
        /// <param name="cv"></param>
        public CompassControl(Border cv)
        {
            InitializeComponent();
            // Host element used as the coordinate reference for moving and for mapping strokes.
            _canvas = cv;

        }

        private void UserControl_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PPT = e.GetPosition(this);

            _savedCursor = this.Cursor;  // Rotate Icon 복원하기
            // 배경막의 좌푯값을 사용해야함
            PPT = e.GetPosition(_canvas);
            // PPT is read relative to _canvas, not this control, because the control itself moves
            // during the drag and self-relative positions would drift.
            clicked = ClickType.Move;
            // Capturing moverBtn keeps move and release events arriving when the pointer leaves
            // the control.
            Mouse.Capture(moverBtn);

            CompasEventArgs be = new CompasEventArgs();
            be.Command = 99;
            CompasEvent(this, be);   // 이벤트 호출          
        }

        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed && clicked != ClickType.None)
            {
                switch (clicked)
                {
                    case ClickType.Move:
        
                        // UP - < 0 ,    DOWN - > 0
                        // LEFT - < 0 , RIGHT - > 0

                        Point position = e.GetPosition(_canvas);
                        // Example: Canvas.Left 100, PPT.X 50, pointer X 58 gives x = 108.
                        double x = Canvas.GetLeft(this) + (position.X - PPT.X);
                        double y = Canvas.GetTop(this) + (position.Y - PPT.Y);

                        // Clamps so x + Width/2 stays within LeftTop.X..RightBottom.X; with
                        // LeftTop.X 0 and Width 200, x never goes below -100.
                        if (x < LeftTop.X - (this.Width / 2)) x = LeftTop.X - (this.Width / 2);                           // LEFT 보정
                        else if (x > RightBottom.X - (this.Width / 2)) x = RightBottom.X - (this.Width / 2);              // RIGHT 보정

                        if (y < LeftTop.Y - (this.Height / 2)) y = LeftTop.Y - (this.Height / 2);                        // UP 보정
                        else if (y > RightBottom.Y - (this.Height / 2)) y = RightBottom.Y - (this.Height / 2);           // DOWN 보정



                        Canvas.SetLeft(this, x);
                        Canvas.SetTop(this, y);
                        PPT = position;
                        break;
                }
            }
        }


        private void UserControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Releases capture, restores the cursor saved on press and ends the move.
            Mouse.Capture(null);
            this.Cursor = _savedCursor;  // Rotate Icon 복원하기
            this.ForceCursor = true;     // Rotate Icon 복원하기
            clicked = ClickType.None;
        }

        private void Thumb_DragStarted(object sender, DragStartedEventArgs e)
        {
            // Pivot is fixed in control coordinates; origin (0, 0.5) below makes angleLine turn
            // about its left end's middle.
            centerPoint = new Point(302.5, 302.5);
            Point tracking = Mouse.GetPosition(this);
            startVector = Point.Subtract(tracking, centerPoint);
            rotateTransform = angleLine.RenderTransform as RotateTransform;
            if (rotateTransform == null)
            {
                angleLine.RenderTransform = new RotateTransform(0);
                angleLine.RenderTransformOrigin = new Point(0, 0.5);
                initialAngle = 0;
                rotateTransform = angleLine.RenderTransform as RotateTransform;
            }
            else
            {
                initialAngle = rotateTransform.Angle;
            }

            Mouse.Capture(drawThumb);

            // Tip = pivot + Width·(cos, sin); at 0° with Width 151.18 that is (453.68, 302.5).
            double radians = (Math.PI * rotateTransform.Angle) / 180;
            double x = angleLine.Width * Math.Cos(radians) + centerPoint.X;
            double y = angleLine.Width * Math.Sin(radians) + centerPoint.Y;

            spc = new StylusPointCollection();

            StylusPoint point1 = new StylusPoint(x, y);
            spc.Add(point1);
            stroke = new Stroke(spc);
            // The recorded arc is a 2 px blue fitted stroke shown on circlePage while drawing.
            stroke.DrawingAttributes.Color = Colors.Blue;
            stroke.DrawingAttributes.FitToCurve = true;
            stroke.DrawingAttributes.Width = stroke.DrawingAttributes.Height = 2;

            circlePage.Strokes.Add(stroke);
        }

        private void Thumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            Point tracking = Mouse.GetPosition(this);

            Vector deltaVector = Point.Subtract(tracking, centerPoint);

            // AngleBetween gives signed degrees in (-180, 180], so one drag can sweep at most 180°
            // either way from the start before the value wraps to the other sign.
            double angle = Vector.AngleBetween(startVector, deltaVector);

            RotateTransform rt = angleLine.RenderTransform as RotateTransform;


            // Rounded to whole degrees; e.g. initial 30 and a 44.6° sweep give 75.
            double curAngle = initialAngle + Math.Round(angle, 0);

            rt.Angle = curAngle;
            angleLine.InvalidateMeasure();

            double src = rt.Angle;
            angleTB.Text = src.ToString() + " Degrees";

            double radians = (Math.PI * rt.Angle) / 180;
            double x = angleLine.Width * Math.Cos(radians) + centerPoint.X;
            double y = angleLine.Width * Math.Sin(radians) + centerPoint.Y;

            // Each new tip extends the arc; checked because spc is cleared on completion.
            if (spc != null)
            {
                StylusPoint point1 = new StylusPoint(x, y);
                spc.Add(point1);
            }
        }

        private void Thumb_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            Mouse.Capture(null);

            double radians = (Math.PI * rotateTransform.Angle) / 180;
            double x = angleLine.Width * Math.Cos(radians) + centerPoint.X;
            double y = angleLine.Width * Math.Sin(radians) + centerPoint.Y;

            // The final tip is appended, then draw_Circle must run before circlePage is cleared,
            // since it reads the strokes from circlePage.
            if (spc != null)
            {
                StylusPoint point1 = new StylusPoint(x, y);
                spc.Add(point1);

                stroke = null;
                spc = null;
                draw_Circle();
                circlePage.Strokes.Clear();
            }
            
        }

        /// <summary>
        /// Same pivot and transform setup as the draw thumb, but no stroke is started, so turning
        /// here repositions the line without drawing.
        /// </summary>
        private void rotateThumb_DragStarted(object sender, DragStartedEventArgs e)
        {
            centerPoint = new Point(302.5, 302.5);
            Point tracking = Mouse.GetPosition(this);
            startVector = Point.Subtract(tracking, centerPoint);
            rotateTransform = angleLine.RenderTransform as RotateTransform;
            if (rotateTransform == null)
            {
                angleLine.RenderTransform = new RotateTransform(0);
                angleLine.RenderTransformOrigin = new Point(0, 0.5);
                initialAngle = 0;
                rotateTransform = angleLine.RenderTransform as RotateTransform;
            }
            else
            {
                initialAngle = rotateTransform.Angle;
            }

            Mouse.Capture(rotateThumb);

            double radians = (Math.PI * rotateTransform.Angle) / 180;
            double x = angleLine.Width * Math.Cos(radians) + centerPoint.X;
            double y = angleLine.Width * Math.Sin(radians) + centerPoint.Y;
            drawTB.Text = "Mode : Move";
        }

        private void rotateThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {

            Point tracking = Mouse.GetPosition(this);

            Vector deltaVector = Point.Subtract(tracking, centerPoint);

            double angle = Vector.AngleBetween(startVector, deltaVector);

            RotateTransform rt = angleLine.RenderTransform as RotateTransform;


            // Same rounded, wrapped angle rule as Thumb_DragDelta.
            double curAngle = initialAngle + Math.Round(angle, 0);

            rt.Angle = curAngle;
            angleLine.InvalidateMeasure();

            double src = rt.Angle;
            angleTB.Text = src.ToString() + " Degree";

            double radians = (Math.PI * rt.Angle) / 180;
            double x = angleLine.Width * Math.Cos(radians) + centerPoint.X;
            double y = angleLine.Width * Math.Sin(radians) + centerPoint.Y;
        }

        private void rotateThumb_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            Mouse.Capture(null);

            double radians = (Math.PI * rotateTransform.Angle) / 180;
            double x = angleLine.Width * Math.Cos(radians) + centerPoint.X;
            double y = angleLine.Width * Math.Sin(radians) + centerPoint.Y;

            drawTB.Text = "Mode : Draw";
        }

        /// <summary>
        /// Sends each stroke on circlePage to the host as command 1, with points translated from
        /// circlePage to _canvas coordinates so it lands where it was drawn on screen.
        /// </summary>
        private void draw_Circle()
        {     // 여기서 원을 그려 줘야한다.
            StrokeCollection sc = circlePage.Strokes;
            for (int i = 0; i < sc.Count; i++)
            {
                // Cloned so the translated points don't alter the displayed stroke, which is
                // cleared afterwards.
                Stroke s = sc[i].Clone();
                // 판서 좌표값 보정
                StylusPointCollection spc = s.StylusPoints;
                for (int j = 0; j < spc.Count; j++)
                {
                    StylusPoint stp = spc[j];
                    Point pt = circlePage.TranslatePoint(new Point(stp.X, stp.Y), _canvas);
                    spc[j] = new StylusPoint(pt.X, pt.Y);
                }
                CompasEventArgs be = new CompasEventArgs();
                be.Command = 1; // Stroke Data
                be.STROKE = s;  // 그렸던 원위치 그대로 반영.

                // Rotation comes from the whole control's transform, not angleLine; 0 when none is
                // set.
                RotateTransform rt = this.RenderTransform as RotateTransform;

                if (rt == null)
                    be.Angle = 0;
                else
                    be.Angle = rt.Angle;

                be.CENTI = cm;

                // Center = Canvas.Left + Width/2; e.g. Left 100 and Width 605 give 402.5.
                double a = (this.Width / 2) + (double)this.GetValue(Canvas.LeftProperty);
                double b = (this.Height / 2) + (double)this.GetValue(Canvas.TopProperty);
                be.MPT = new Point(a, b);  // CompassControl 회전중심 포인트

                CompasEvent(this, be);   // 이벤트 호출
            }
        }

        private void exitBtn_Click(object sender, RoutedEventArgs e)
        {
            CompasEventArgs be = new CompasEventArgs();
            // Command 9 tells the host the compass is no longer used.
            be.Command = 9;  // 컴퍼스 사용 안함
            CompasEvent(this, be);   // 이벤트 호출
        }

        private void sizeThumb_DragStarted(object sender, DragStartedEventArgs e)
        {
            transformOrigin = angleLine.RenderTransformOrigin;
            rotateTransform = angleLine.RenderTransform as RotateTransform;
            if (rotateTransform != null)
            {
                rotateAngle = (rotateTransform.Angle * Math.PI) / 180;
            }
            else
            {
                rotateAngle = 0.0; // No rotation.
            }

            Mouse.Capture(sizeThumb);

        }

        private void sizeThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            // Dragging right grows the line by the full change; dragging left shrinks it by at
            // most 3.779 px (1 mm) per event.
            double deltaHW = Math.Min(-e.HorizontalChange, 3.779);
            double newWidth = angleLine.Width - deltaHW;
            // Width must stay above MinWidth and below 302.36 (8.0 cm); e.g. 151.18 dragged left
            // 10 px becomes 147.40, radius 3.9 cm.
            if ((newWidth > angleLine.MinWidth) && (newWidth < 302.36))
            {
                angleLine.Width = newWidth;
                // The bar is kept 45 px shorter than the line.
                angleBar.Width = newWidth - 45;
                angleLine.UpdateLayout();

                this.cm = ((angleLine.Width / 3.779) / 10);

                this.radiusTB.Text = "Radius " + this.cm.ToString("F01") + " Cm";
                
            }
        }

        private void sizeThumb_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            Mouse.Capture(null);
            // Recomputed from the final width with the same px-to-cm rule.
            double r = ((angleLine.Width / 3.779) / 10);
            radiusTB.Text = "Radius " + r.ToString("F01") + " Cm";
        }

        private void resetBtn_Click(object sender, RoutedEventArgs e)
        {
            // Resets the line to 0° and 4 cm (bar 151.18 − 45) and clears any pending strokes; the
            // control's position and own rotation stay as they are.
            RotateTransform rt = angleLine.RenderTransform as RotateTransform;
            if (rt != null)
                rt.Angle = 0;

            angleLine.Width = 151.18;
            this.cm = 4;

            angleBar.Width = 106.18;
            angleLine.InvalidateMeasure();

            drawTB.Text = "Mode : Draw";
            angleTB.Text = "0 Degree";
            radiusTB.Text = "Radius 4 Cm";

            circlePage.Strokes.Clear();
        }
    }
}
