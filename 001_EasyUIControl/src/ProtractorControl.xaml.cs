using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;


namespace EasyUIControl
{
    /// <summary>
    /// ProtractorControl.xaml에 대한 상호 작용 논리
    /// </summary>
    /// 
#if EASYEVENT_DUPLICATE // declared in EasyEvent.cs, the copy that is built
    public delegate void ProtractorEventHandler(object sender, ProtractorEventArgs e);
#endif
    public partial class ProtractorControl : UserControl
    {
        /// <summary>
        /// A press raises this with empty points and Angle 777. Exit raises it with all-zero points
        /// and Angle 0. A finished measurement is raised only for a non-zero angle, so these cases
        /// differ by Angle.
        /// </summary>
        public event ProtractorEventHandler ProtractorEvent;
        enum ClickType
        {
            None,
            Rotate,
            DrawLine,
            Move
        }
        public Point LeftTop { get; set; }
        public Point RightBottom { get; set; }
        private ClickType clicked = ClickType.None;
        private Canvas _canvas;
        public ProtractorControl(Canvas cv)
        {
            InitializeComponent();
            _canvas = cv;
        }

        double initialAngle;
        RotateTransform rotateTransform;
        Vector startVector;
        Point centerPoint;
        double ta_xx, ta_yy;
        private void drawThumb_DragStarted(object sender, System.Windows.Controls.Primitives.DragStartedEventArgs e)
        {
            // The pivot is the start of angleLine, (152,151) in this control's own coordinates,
            // and also the vertex of the angle.
            centerPoint = new Point(angleLine.X1, angleLine.Y1);
            Point startPoint = Mouse.GetPosition(this);
            startVector = Point.Subtract(startPoint, centerPoint);
            rotateTransform = angleLine.RenderTransform as RotateTransform;
            if (rotateTransform == null)
            {
                angleLine.RenderTransform = new RotateTransform(0);
                angleLine.RenderTransformOrigin = new Point(0.51, 1);
                initialAngle = 0;
                rotateTransform = angleLine.RenderTransform as RotateTransform;
            }
            else
            {
                initialAngle = rotateTransform.Angle;
            }
            Mouse.Capture(drawThumb);
        }

        private void drawThumb_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            Point currentPoint = Mouse.GetPosition(this);
            Vector deltaVector = Point.Subtract(currentPoint, centerPoint);
            // AngleBetween gives a signed angle in degrees, from -180 to 180, measured from the
            // drag's starting direction.
            double angle = Vector.AngleBetween(startVector, deltaVector);
            RotateTransform rt = angleLine.RenderTransform as RotateTransform;
            // Only whole degrees are kept. Example: start at -30, sweep 12.6 → -17.
            double newAngle = initialAngle + Math.Round(angle, 0);
            // WPF rotates clockwise for positive angles on a y-down screen. So -180..0 keeps the
            // arm on the upper half, and -90 points straight up. A drag outside this range leaves
            // the last accepted angle in place.
            if (newAngle >= -180 && newAngle <= 0)
            {
                rt.Angle = newAngle;
                angleLine.InvalidateMeasure();
                double tAngle = Math.Abs(rt.Angle);
                angleTB.Text = tAngle.ToString() + " Degrees";            
            }
        }

        private void drawThumb_DragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e)
        {
            Mouse.Capture(null);
            // The angle is shown as a positive value, e.g. -60 appears as 60.
            double angle = Math.Abs(rotateTransform.Angle);
            angleTB.Text = angle.ToString() + " Degrees";
            double ta = angle * Math.PI / 180;

            // The tip of the arm is computed by trigonometry from the unrotated line. Length L =
            // X2-X1 = 150. At 60°: x = 152+75 = 227, y = 151-129.9 = 21.1.
            ta_xx = (angleLine.X2 - angleLine.X1) * Math.Cos(ta) + angleLine.X1;
            ta_yy = angleLine.Y1 - (angleLine.X2 - angleLine.X1) * Math.Sin(ta);
            // The same tip moved by -4,-4, so the 8-pixel drawThumb is centred on it.
            double ta_x1 = (angleLine.X2 - angleLine.X1) * Math.Cos(ta) + (angleLine.X1 - 4);
            double ta_y1 = angleLine.Y1 - 4 - (angleLine.X2 - angleLine.X1) * Math.Sin(ta);
            Canvas.SetLeft(drawThumb, ta_x1);
            Canvas.SetTop(drawThumb, ta_y1);

            // A zero angle reports nothing, so a click on the thumb without turning it adds no
            // measurement.
            if (rotateTransform != null && rotateTransform.Angle != 0.0)
            {
                // TranslatePoint includes this control's own RenderTransform. The points reach the
                // host already rotated into canvas coordinates.
                Point sPT = this.TranslatePoint(new Point(baseLine.X1, baseLine.Y1), _canvas);
                Point mPT = this.TranslatePoint(new Point(baseLine.X2, baseLine.Y2), _canvas);
                Point cPT = this.TranslatePoint(new Point(ta_xx, ta_yy), _canvas);
                //window(parent canvas)상의 point를 angle 길이 만큼시켜 text를 넣을 때 사용               
                ProtractorEventArgs e1 = new ProtractorEventArgs(sPT, mPT, cPT);
                e1.Angle = Math.Abs(rotateTransform.Angle);
                //Angle회전값을 따로 보내 캔버스 내 text회전 시 사용
                RotateTransform rtt = this.RenderTransform as RotateTransform;
                // A protractor that has never been rotated has no RotateTransform, so 0 is sent.
                if (rtt == null) e1.rotateAngle = 0;
                else e1.rotateAngle = rtt.Angle;
                ProtractorEvent(this, e1);
            }
        }
        Cursor _savedCursor;
        Point PPT;
        private void UserControl_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //Ptractor도형 움직임--------------------------
            _savedCursor = this.Cursor;
            PPT = e.GetPosition(_canvas);
            clicked = ClickType.Move;
            // Capture keeps MouseMove coming to the image even when the pointer leaves it during a
            // fast drag.
            Mouse.Capture(protractor);
            ProtractorEventArgs e2 = new ProtractorEventArgs(new Point(), new Point(), new Point());
            e2.Angle = 777;
            ProtractorEvent(this, e2);   // mouse를 누르면 canvas의 펜을 중지(Mouse.Figure.pen = null)
            //---------------------------------------------   
        }
        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed && clicked != ClickType.None)
            {
                switch (clicked)
                {
                    //Ptractor도형 움직임--------------------------
                    case ClickType.Move:                       
                        Point curPT = e.GetPosition(_canvas);
                        double lx = Canvas.GetLeft(this) + (curPT.X - PPT.X);
                        double ly = Canvas.GetTop(this) + (curPT.Y - PPT.Y);
                        // The clamp keeps the control's centre between LeftTop and RightBottom.
                        // Example: Width 304 and LeftTop.X 0 give a minimum left of -152.
                        if (lx < LeftTop.X - this.Width / 2) lx = LeftTop.X - this.Width / 2;
                        else if (lx > RightBottom.X - this.Width / 2) lx = RightBottom.X - this.Width / 2;
                        if (ly < LeftTop.Y - this.Height / 2) ly = LeftTop.Y - this.Height / 2;
                        else if (ly > RightBottom.Y - this.Height / 2) ly = RightBottom.Y - this.Height / 2;
                        Canvas.SetLeft(this, lx);
                        Canvas.SetTop(this, ly);
                        // Deltas are taken step by step, so the last position must be stored after
                        // every move.
                        PPT = curPT;
                        break;
                        //-----------------------------------------
                }
            }
        }

        private void UserControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.Cursor = _savedCursor;
            this.ForceCursor = true;
            clicked = ClickType.None;
            Mouse.Capture(null);
        }
        private void resetBtn_Click(object sender, RoutedEventArgs e)
        {
            angleTB.Text = "0 Degrees";
            baseLine.X1 = 152;
            baseLine.X2 = 302;
            baseLine.Y1 = 151;
            baseLine.Y2 = 151;
            angleLine.X1 = 152;
            angleLine.X2 = 302;
            angleLine.Y1 = 151;
            angleLine.Y2 = 151;
            // These values are the starting positions set in the XAML. If the layout changes, both
            // places must stay the same.
            drawThumb.SetValue(Canvas.LeftProperty, 300d);
            drawThumb.SetValue(Canvas.TopProperty, 146d);
            angleLine.RenderTransform = new RotateTransform(0);
            angleLine.RenderTransformOrigin = new Point(0.502, 1);
            initialAngle = 0;
            rotateTransform = angleLine.RenderTransform as RotateTransform;
            controlTransform = this.RenderTransform as RotateTransform;
            // The control's rotation is cleared only if it was ever rotated. Without a transform
            // there is nothing to reset.
            if (controlTransform != null)
            {
                controlTransform.Angle = 0;
                controlInitialAngle = 0;
            }
            this.UpdateLayout();
        }


        // this RotateControlUser rotates
        RotateTransform controlTransform;
        double controlInitialAngle;
        Vector controlStartVector;
        Point controlCenterPoint;
        private void rotateThumb_DragStarted(object sender, System.Windows.Controls.Primitives.DragStartedEventArgs e)
        {
            Mouse.Capture(rotateThumb);
            // The pivot is the protractor vertex (152,151), translated to canvas coordinates. The
            // origin set below, 0.502×304 ≈ 152.6 and 0.925×163 ≈ 150.8, puts the rotation centre
            // at almost the same point.
            controlCenterPoint = this.TranslatePoint(new Point(152, 151), _canvas);
            Point startPoint = Mouse.GetPosition(_canvas);
            controlStartVector = Point.Subtract(startPoint, controlCenterPoint);
            controlTransform = this.RenderTransform as RotateTransform;
            if (controlTransform == null)
            {
                this.RenderTransform = new RotateTransform(0);
                this.RenderTransformOrigin = new Point(0.502, 0.925);
                controlInitialAngle = 0;
                controlTransform = this.RenderTransform as RotateTransform;
            }
            else
            {
                controlInitialAngle = controlTransform.Angle;
            }
        }
        private void rotateThumb_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            Point currentPoint = Mouse.GetPosition(_canvas);
            Vector deltaVector = Point.Subtract(currentPoint, controlCenterPoint);
            double angle = Vector.AngleBetween(controlStartVector, deltaVector);
            // There is no range limit here. The whole protractor can turn any number of degrees.
            double newAngle = controlInitialAngle + Math.Round(angle, 0);
            controlTransform.Angle = newAngle;
            this.InvalidateMeasure();
        }
        private void rotateThumb_DragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e)
        {
            Mouse.Capture(null);
        }
        private void ExitBtn_Click(object sender, RoutedEventArgs e)
        {
            ProtractorEventArgs e2 = new ProtractorEventArgs(new Point(0, 0), new Point(0, 0), new Point(0, 0));
            ProtractorEvent(this, e2);
        }
    }

    public class ProtractorEventArgs : EventArgs
    {
        Point _SPT;
        Point _EPT;
        Point _RPT;
        double _Angle;
        double _Rotate;

        public ProtractorEventArgs(Point spt, Point ept, Point rpt)
        {
            this._SPT = spt;
            this._EPT = ept;
            this._RPT = rpt;
        }

        /// <summary>
        /// SPT and EPT are the base line's ends and RPT is the measured arm's tip. All are in host
        /// canvas coordinates.
        /// </summary>
        public Point SPT
        {
            get { return _SPT; }
        }
        public Point EPT
        {
            get { return _EPT; }
        }
        public Point RPT
        {
            get { return _RPT; }
        }
        public double Angle
        {
            get { return _Angle; }
            set { _Angle = value; }
        }

        public double rotateAngle
        {
            get { return _Rotate; }
            set { _Rotate = value; }
        }
    }
}
