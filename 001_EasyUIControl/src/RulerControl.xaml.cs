using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;

namespace EasyUIControl
{
    /// <summary>
    /// RulerControl.xaml에 대한 상호 작용 논리
    /// </summary>
    /// 
#if EASYEVENT_DUPLICATE // declared in EasyEvent.cs, the copy that is built
    public delegate void RulerEventHandler(object sender, RulerEventArgs e);
#endif
    public partial class RulerControl : UserControl
    {
        public event RulerEventHandler RulerEvent;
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
        public RulerControl(Canvas canvas)
        {
            InitializeComponent();
            _canvas = canvas;
        }
        bool _rulerDrawed = false;
        public bool IsRulerLine
        {
            get { return _rulerDrawed; }
        }
        Cursor _savedCursor;
        Point PPT;
        bool _Pressed = false;
        private void UserControl_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A draw still open from an earlier press is finished first, so its measurement is
            // reported before this press replaces the state.
            if (clicked == ClickType.DrawLine)
            {
                UserControl_MouseLeftButtonUp(this, e);               
            }          
            _Pressed = true;
            _savedCursor = this.Cursor;
            PPT = e.GetPosition(this);
            // A press in the 10×10 top-left corner starts a measured line. Any other point left of
            // the rightmost 10 pixels moves the ruler. The rest does nothing.
            if (PPT.X > 0 && PPT.X < 10 && PPT.Y > 0 && PPT.Y < 10)
            {
                rulerLine.Width = this.Width;
                clicked = ClickType.DrawLine;
                this.Cursor = Cursors.Cross;
                this.ForceCursor = true;
            }
            else if (PPT.X > 0 && PPT.X < this.Width - 10 && PPT.Y > 0 && PPT.Y < this.Height)
            {
                clicked = ClickType.Move;
                PPT = e.GetPosition(_canvas);
                RulerEventArgs e2 = new RulerEventArgs(new Point(), new Point());
                // The host tells this press apart by COMMAND 99. A finished line uses 1 and exit
                // uses 9.
                e2.COMMAND = 99;    // 왼쪽 마우스 버튼을 RULER로 누르면 canvas의 펜을 중지
                RulerEvent(this, e2);                        
            }
            else
            {               
                clicked = ClickType.None;
            }
            // Capture is taken even for a press that does nothing. MouseLeftButtonUp always
            // releases it.
            Mouse.Capture(rulerBar);
        }

        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed && clicked != ClickType.None)
            {
                switch (clicked)
                {
                    case ClickType.Move:
                        Point curPT = e.GetPosition(_canvas);
                        double lx = Canvas.GetLeft(this) + (curPT.X - PPT.X);
                        double ly = Canvas.GetTop(this) + (curPT.Y - PPT.Y);
                        // The clamp keeps the ruler's centre inside LeftTop..RightBottom. Example:
                        // Width 500 and LeftTop.X 0 give a minimum left of -250.
                        if (lx < LeftTop.X - this.Width/2) lx = LeftTop.X - this.Width / 2;
                        else if (lx > RightBottom.X - this.Width / 2) lx = RightBottom.X - this.Width / 2;
                        if (ly < LeftTop.Y - this.Height / 2) ly = LeftTop.Y - this.Height / 2;
                        else if (ly > RightBottom.Y - this.Height / 2) ly = RightBottom.Y - this.Height / 2;
                        Canvas.SetLeft(this, lx);
                        Canvas.SetTop(this, ly);
                        PPT = curPT;
                        break;
                    case ClickType.DrawLine:
                        Point curLine = e.GetPosition(this);
                        // The line always starts at local (0,0) on the top edge. It grows only
                        // while the pointer is strictly inside the ruler's width.
                        if(curLine.X>0 && curLine.X < this.Width)
                        {
                            rulerLine.X1 = 0;
                            rulerLine.Y1 = 0;
                            rulerLine.Y2 = 0;
                            rulerLine.X2 = curLine.X;
                            // WPF units are 1/96 inch, so 96/25.4 ≈ 3.7795 units make one
                            // millimetre and dividing by 10 gives centimetres. Example: X2 = 378 →
                            // 10.0 cm, shown with one decimal.
                            cm = rulerLine.X2 / 3.7795275590551185 / 10.0;
                            rulerLength.Text = cm.ToString("F01") + " cm";
                            rulerLine.UpdateLayout();
                        }
                        break;
                }
            }
            
        }
        double cm=0;
        private void UserControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_Pressed)
            {
                if (clicked != ClickType.None)
                {
                    this.Cursor = _savedCursor;
                    this.ForceCursor = true;
                    if (clicked == ClickType.DrawLine)
                    {
                        double dx = rulerLine.X2 - rulerLine.X1;
                        // A zero-length line is dropped without an event.
                        if (dx > 0)
                        {
                            Point spt = new Point(rulerLine.X1, rulerLine.Y1);
                            // TranslatePoint applies the ruler's rotation, so the host gets the
                            // true slanted ends in canvas coordinates.
                            spt = this.TranslatePoint(spt, _canvas);
                            Point ept = new Point(rulerLine.X2, rulerLine.Y2);
                            ept = this.TranslatePoint(ept, _canvas);
                            RulerEventArgs e2 = new RulerEventArgs(spt, ept);
                            e2.CENTI = cm;
                            e2.ANGLE = _angle;
                            e2.COMMAND = 1;
                            RulerEvent(this, e2);
                        }
                        // The line is cleared after every draw, whether or not it was reported.
                        rulerLine.X1 = rulerLine.X2 = rulerLine.Y1 = rulerLine.Y2 = 0;
                        rulerLine.Width = 0;
                    }
                    clicked = ClickType.None;

                }
            }
            Mouse.Capture(null);

        }


        Point centerPoint;
        Vector startVector;
        RotateTransform rotateTransform;
        double initialAngle;
        double _angle = 0;
        private void Thumb_DragStarted(object sender, System.Windows.Controls.Primitives.DragStartedEventArgs e)
        {
            Mouse.Capture(roThumb);
            // Both the measured pivot and RenderTransformOrigin (0.5,0) are the top-centre point,
            // so the rotation turns around the point the angle is measured from.
            centerPoint = this.TranslatePoint(new Point(this.Width / 2, 0), _canvas);
            Point startPoint = Mouse.GetPosition(_canvas);
            startVector = Point.Subtract(startPoint, centerPoint);
            rotateTransform = this.RenderTransform as RotateTransform;
            if (rotateTransform == null)
            {
                this.RenderTransform = new RotateTransform(0);
                this.RenderTransformOrigin = new Point(0.5, 0);
                _angle = initialAngle = 0;
                rotateTransform = this.RenderTransform as RotateTransform;
            }
            else
            {
                _angle = initialAngle = rotateTransform.Angle;
            }
        }

        private void Thumb_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            Point currentPoint = Mouse.GetPosition(_canvas);
            Vector deltaVector = Point.Subtract(currentPoint, centerPoint);
            double angle = Vector.AngleBetween(startVector, deltaVector);
            // The angle is kept in whole degrees and stored in _angle, which is sent as ANGLE with
            // the next measured line.
            _angle = initialAngle + Math.Round(angle, 0);
            rotateTransform.Angle = _angle;
            this.InvalidateMeasure();
        }

        private void Thumb_DragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e)
        {
            Mouse.Capture(null);
        }

        private void roThumb_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            _angle = initialAngle = 0;
            rotateTransform.Angle = initialAngle;
            this.InvalidateMeasure();
        }

        private void exitBtn_Click(object sender, RoutedEventArgs e)
        {
            RulerEventArgs e1 = new RulerEventArgs(new Point(), new Point());
            e1.COMMAND = 9;
            RulerEvent(this, e1);
        }

        private void colorBtn_Click(object sender, RoutedEventArgs e)
        {

        }
    }

    /// <summary>
    /// SPT and EPT are in host canvas coordinates. CENTI and ANGLE are set only for COMMAND 1.
    /// </summary>
    public class RulerEventArgs : EventArgs
    {
        int _command;
        Point _SPT;
        Point _EPT;
        double _cm;
        double _angle;

        public RulerEventArgs(Point spt, Point ept)
        {
            this._SPT = spt;
            this._EPT = ept;
        }

        public Point SPT
        {
            get { return _SPT; }
        }
        public Point EPT
        {
            get { return _EPT; }
        }
        public int COMMAND
        {
            get { return _command; }
            set { _command = value; }
        }
        public double CENTI
        {
            get { return _cm; }
            set { _cm = value; }
        }
        public double ANGLE
        {
            get { return _angle; }
            set { _angle = value; }
        }
    }
}
