/*
 * Lets the user pick an ink stroke thickness, previewed as one dot on an ink canvas. The value
 * reaches _thick through StrokeSize, the slider, a horizontal drag on the canvas or a preset line
 * button. Draw_ThicknessPoint then redraws the dot and syncs the slider and the size text. The
 * caller reads StrokeResult and StrokeSize after the window closes.
 */
using Microsoft.Win32;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace EasyUIControl
{
    /// <summary>
    /// ThicknessDialog.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ThicknessDialog:Window
    {
        /// <summary>
        /// Stays false until Window_Loaded, so slider changes raised while the window is being
        /// built do not overwrite _thick.
        /// </summary>
        private bool _loaded = false;
        private double _thick;
        private Color _color;
        private bool _result;

        

        /// <summary>
        /// Drag state for mouse resizing: buttonDown marks a drag in progress, BSP is where it
        /// began and picks the direction rule, and SP is the last point whose movement was applied.
        /// </summary>
        bool buttonDown = false;
        Point BSP;
        Point SP;

        public ThicknessDialog()
        {
            InitializeComponent();
        }

        public ThicknessDialog(double left, double top)
        {
            InitializeComponent();
            SetValue(LeftProperty, left);
            SetValue(TopProperty, top);
        }

        public bool StrokeResult
        {
            get { return _result; }
        }

        public double StrokeSize
        {
            get
            {
                return _thick;
            }
            set
            {
                _thick = value;
                Draw_ThicknessPoint();
            }
        }

        public Color StrokeColor
        {
            set
            {
                _color = value;
                eiCanvas.DefaultDrawingAttributes.Color = _color;
                stylusSliderColor.Fill = new SolidColorBrush(_color);

                // Expects LineStack's first eight children to be buttons holding a StackPanel
                // whose second child is a Line; each sample line takes the new color.
                for (int i = 0; i < 8; i++)
                {
                    Button btn = LineStack.Children[i] as Button;
                    StackPanel sp = btn.Content as StackPanel;
                    Line l = sp.Children[1] as Line;
                    l.Stroke = new SolidColorBrush(value);
                }
                   
            }
        }


        private void OK_Click(object sender, RoutedEventArgs e)
        {
            this._result = true;
            Close();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this._result = false;
            Close();
        }

        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (_loaded)
            {
                // Values under 0.5 are ignored, matching Draw_ThicknessPoint's floor.
                if (e.NewValue >= 0.5)
                    StrokeSize = e.NewValue;
            }
        }

        /// <summary>
        /// Draws one stylus point at (50,50) sized _thick, replacing any earlier stroke. Setting
        /// the slider raises ValueChanged only when the value changes, so re-entry through
        /// StrokeSize ends after one pass.
        /// </summary>
        public void Draw_ThicknessPoint()
        {
            if (_thick >= 0.5)
            {
                
                StylusPointCollection myStylusPointCollection = new StylusPointCollection();
                myStylusPointCollection.Add(new StylusPoint(50, 50, 0.5f));
                Stroke myStroke = new Stroke(myStylusPointCollection);

                eiCanvas.Strokes.Clear();

                DrawingAttributes da = new DrawingAttributes();
                da.Width = da.Height = _thick;
                da.Color = _color;

                myStroke.DrawingAttributes = da;

                eiCanvas.Strokes.Add(myStroke);

                StrokeSlider.Value = _thick;

                myStylusPointCollection = null;

                TipSizeTB.Text = _thick.ToString("F1");
            }
            else
            {
                eiCanvas.Strokes.Clear();
                TipSizeTB.Text = "0.0";
            }
            

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Topmost = true;
            _loaded = true;
        }

        private void eiCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            // The first move with the button held only records the start point.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (!buttonDown)
                {
                    SP = BSP = e.GetPosition(eiCanvas);
                    buttonDown = true;
                }
                else
                {
                    Point p = e.GetPosition(eiCanvas);    // 이동 포인트 
                    double xd = p.X - SP.X;                //이전 포인트와 차이
                    // Dragging away from the side of x=50 where the drag began grows the dot, and
                    // dragging toward it shrinks it. Example: start at 70, move from 70 to 75, so
                    // xd=5, dx=+5, and 10 becomes 15; from a start at 30 the same move gives -5.
                    double dx = Math.Abs(xd);      // 변화량 
                    //웅직임에 따라 크기변경 
                    if (BSP.X < 50)
                    {
                        if (xd > 0)
                        {
                            dx = -dx;
                        }

                    }
                    else
                    {
                        if (xd < 0)
                        {
                               dx = -dx;
                        }
                    }

                    // Only sizes strictly between 0.5 and 99 apply; SP moves only then, so
                    // rejected movement keeps counting from the last accepted point.
                    double w = _thick + dx;

                    //굵기변화 그리기         
                    if (w > 0.5 && w < 99.0)
                    {
                        _thick = w;
                        Draw_ThicknessPoint();
                        SP = e.GetPosition(eiCanvas);
                    }
                }
            }
        }

        private void eiCanvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (buttonDown)
            {
                buttonDown = false;
            }
        }

        private void ResetBtn_Click(object sender, RoutedEventArgs e)
        {
            // Zero is under the 0.5 floor, so the preview is cleared and shows 0.0, while the
            // slider keeps its old value.
            _thick = 0;
            Draw_ThicknessPoint();
        }

        private void LineBtn_Click(object sender, RoutedEventArgs e)
        {
            Button b = sender as Button;
            // Tag holds the preset thickness; no redraw is needed because the dialog closes at
            // once with a true result.
            _thick = Convert.ToDouble(b.Tag);
            _result = true;
            Close();
        }
    }
}
