/*
 * Provides a floating memo note placed on an InkCanvas, optionally tied to a Line whose end
 * follows the note. The owner must call Set_ParentCanvas first, because dragging uses the canvas
 * and the show and hide paths use the line whenever IsLineEnabed is true. Dragging by the header
 * moves the note within the canvas bounds, and the line appears only while the mouse is over the
 * note. Result reports whether the note was closed with OK.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace EasyUIControl
{
    /// <summary>
    /// MemoNoteControl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MemoNoteControl : System.Windows.Controls.UserControl
    {
        private bool _result;

        private InkCanvas icanvas;
        private Line line;

        /// <summary>
        /// The connector line passed to Set_ParentCanvas; this control moves its X2/Y2 end point
        /// and toggles its visibility.
        /// </summary>
        public Line LinkedLine { get { return line; } }
        public bool IsLineEnabed { get; set; }
        
        public MemoNoteControl()
        {
            InitializeComponent();
            this.IsLineEnabed = true;
            _result = false;
        }
        public void Set_ParentCanvas(InkCanvas inkcanvas, Line linkline)
        {
            this.icanvas = inkcanvas;
            this.line = linkline;
        }
        /// <summary>
        /// Only Viewer mode changes anything; any other mode leaves the memo background as it is.
        /// </summary>
        public void Set_ViewMode(enMemonoteViewMode vmode)
        {
            if (vmode == enMemonoteViewMode.Viewer)
            {
                this.memoBox.Background = Brushes.LightYellow;
            }
        }
        public void Set_ModifiedDate(string datestr)
        {
        }
        private void OkBtn_Click(object sender, RoutedEventArgs e)
        {
            _result = true;
            this.Visibility = Visibility.Hidden;
            if(IsLineEnabed) line.Visibility = Visibility.Hidden;
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            _result = false;
            this.Visibility = Visibility.Hidden;
            if(IsLineEnabed) line.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// True only after OK. Cancel resets it to false, while the hide button leaves it
        /// unchanged.
        /// </summary>
        public bool Result { get { return _result; } }

        public string AnnotTitle
        {
            set { this.HeaderBar.Text = value; }
        }

        public string MemoDescription
        {
            get { return memoBox.Text; }
            set { memoBox.Text = value; }
        }
        /// <summary>
        /// True while a header drag is in progress. The first MouseMove with the left button down
        /// sets it, and MouseLeftButtonUp clears it.
        /// </summary>
        private bool headerBtn = false;
        /// <summary>
        /// Last pointer position in canvas coordinates; each drag step moves the note by the
        /// difference from this point.
        /// </summary>
        Point hsPT;

        private void HeaderGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void HeaderGrid_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void HeaderGrid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

        }

        private void VisibleBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Visibility = Visibility.Hidden;
            if (IsLineEnabed) line.Visibility = Visibility.Hidden;            
        }

        /// <summary>
        /// The first pressed move only captures the mouse and records the start point, so the note
        /// moves from the second move onward. Each later move shifts InkCanvas.Left/Top by the
        /// pointer delta, so those attached values must already hold numbers.
        /// </summary>
        private void HeaderBar_MouseMove(object sender, MouseEventArgs e)
        {
            if(e.LeftButton == MouseButtonState.Pressed)
            {
                if (!headerBtn)
                {
                    headerBtn = true;
                    hsPT = e.GetPosition(icanvas);
                    Mouse.Capture((TextBlock)sender);
                }
                else
                {
                    double cl = (double)this.GetValue(InkCanvas.LeftProperty) + (e.GetPosition(icanvas).X - hsPT.X);
                    double ct = (double)this.GetValue(InkCanvas.TopProperty) + (e.GetPosition(icanvas).Y - hsPT.Y);
                    // Clamps the note inside the canvas. For example, Left 100 plus a 15 px move
                    // gives 115, but on an 800-wide canvas a 200-wide note stops at 600.
                    if (cl < 0) cl = 0;
                    if (ct < 0) ct = 0;
                    if (cl > icanvas.Width-this.Width) cl = icanvas.Width - this.Width;
                    if (ct > icanvas.Height-this.Height) ct = icanvas.Height - this.Height;

                    this.SetValue(InkCanvas.LeftProperty, cl);
                    this.SetValue(InkCanvas.TopProperty, ct);

                    hsPT = e.GetPosition(icanvas);
                    if(IsLineEnabed)
                    {
                        line.X2 = cl;
                        // Attaches the line end to the note's left edge, 18 px below its top, near
                        // the header.
                        line.Y2 = ct + 18;
                    }
                    
                    e.Handled = true;
                }
            }
        }

        private void HeaderBar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            headerBtn = false;
            // Releasing capture lets other elements receive mouse input again, and the next press
            // records a fresh start point.
            Mouse.Capture(null);
        }

        private void UserControl_MouseEnter(object sender, MouseEventArgs e)
        {
            if (IsLineEnabed) line.Visibility = Visibility.Visible;
        }

        private void UserControl_MouseLeave(object sender, MouseEventArgs e)
        {
            if (IsLineEnabed) line.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Sizes the children from the explicit Width/Height. A 200x150 note gets a 180x20 header
        /// and a 194x124 memo box (150 minus 20 for the header minus 6).
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.HeaderBar.Width = this.Width - 20;
            this.HeaderBar.Height = 20;
            this.memoBox.Width = this.Width - 6;
            this.memoBox.Height = this.Height - 20 - 6;
            this.UpdateLayout();
        }
    }
}
