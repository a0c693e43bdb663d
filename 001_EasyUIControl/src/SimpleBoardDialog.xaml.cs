using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Ink;

namespace EasyUIControl
{
    /// <summary>
    /// SimpleBoardDialog.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SimpleBoardDialog : Window
    {
        private Cursor _orgCursor;
        private Window parentWindows;

        /// <summary>
        /// Setting replaces the InkCanvas collection itself, so strokes drawn afterwards land in
        /// the assigned collection.
        /// </summary>
        public StrokeCollection BoardStrokes
        {
            get { return this.SimpleBoard.Strokes; }
            set { this.SimpleBoard.Strokes = value; }
        }

        private Point _prevP;
        private bool _smDown = false;
        private double _magnifier = 1.0;

        public SimpleBoardDialog(Window parentwindows)
        {
            InitializeComponent();

            parentWindows = parentwindows;
        }

        /// <summary>
        /// Multiplier used by SetPenTip; Thin sets it to 1 and Thick to 2.
        /// </summary>
        private int penTipSize = 1;

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            SimpleBoard.DefaultDrawingAttributes.FitToCurve = true;
            SimpleBoard.DefaultDrawingAttributes.Color = System.Windows.Media.Colors.White;
            // Captured before any mode change so the eraser modes can go back to the InkCanvas's
            // own cursor.
            _orgCursor = this.SimpleBoard.Cursor;
            SetCursorStyle();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }


        private void btnMoveBoard_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove returns only after the button is released; the board is then left in move
            // mode.
            DragMove();
            SimpleBoard.EditingMode = InkCanvasEditingMode.None;
            SetCursorStyle();
        }

        private void btnMovingBoard_Click(object sender, RoutedEventArgs e)
        {
            SimpleBoard.EditingMode = InkCanvasEditingMode.None;
            SetCursorStyle();
        }


        /// <summary>
        /// Maps the editing mode to a cursor; modes not listed keep the current cursor. ForceCursor
        /// stops the InkCanvas from replacing it with its own.
        /// </summary>
        private void SetCursorStyle()
        {
            switch (SimpleBoard.EditingMode)
            {
                case InkCanvasEditingMode.Select:
                    {
                        SimpleBoard.Cursor = System.Windows.Input.Cursors.Arrow;
                        break;
                    }
                case InkCanvasEditingMode.Ink:
                    {
                        SimpleBoard.Cursor = System.Windows.Input.Cursors.Pen;
                        break;
                    }
                case InkCanvasEditingMode.None:
                    {
                        SimpleBoard.Cursor = System.Windows.Input.Cursors.Hand;
                        break;
                    }
                case InkCanvasEditingMode.EraseByPoint:
                case InkCanvasEditingMode.EraseByStroke:
                    {
                        SimpleBoard.Cursor = _orgCursor;
                        break;
                    }
            }
            SimpleBoard.ForceCursor = true;
        }

        private void SimpleBoard_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void SimpleBoard_MouseMove(object sender, MouseEventArgs e)
        {
            // Panning works only in move mode (None). The down handler is empty, so the first move
            // with the button held starts the drag in the branch below, and later moves pan.
            if (SimpleBoard.EditingMode == InkCanvasEditingMode.None && _smDown && e.LeftButton == MouseButtonState.Pressed)
            {
                Point cPoint = e.GetPosition(this.moCanvas);

                // 이동 위치
                double xPos = (cPoint.X - _prevP.X) * 2.0;
                double yPos = (cPoint.Y - _prevP.Y) * 2.0;

                double left = (double)moViewbox.GetValue(Canvas.LeftProperty) + xPos;
                double top = (double)moViewbox.GetValue(Canvas.TopProperty) + yPos;

                // Keeps the board covering the canvas: left stays within [-(viewbox width - canvas
                // width), 0], e.g. zoom 2 with a 620 px canvas gives [-3220, 0].
                if (left > 0) left = 0;
                else if (left <= -(this.moViewbox.Width - this.moCanvas.ActualWidth)) left = -(this.moViewbox.Width - this.moCanvas.ActualWidth);
                if (top > 0) top = 0;
                else if (top <= -(this.moViewbox.Height - this.moCanvas.ActualHeight)) top = -(this.moViewbox.Height - this.moCanvas.ActualHeight);

                this.moViewbox.SetValue(Canvas.LeftProperty, left);
                this.moViewbox.SetValue(Canvas.TopProperty, top);
                // The mini-map is 1/15 of the unzoomed board (1920/15 = 128, 1080/15 = 72, the
                // size of fullRect). Dividing by the zoom keeps it that size, e.g. left -1500 at
                // zoom 2 puts viewRect at 50.
                this.viewRect.SetValue(Canvas.LeftProperty, -(left / 15 / _magnifier));
                this.viewRect.SetValue(Canvas.TopProperty, -(top / 15 / _magnifier));

                _prevP = cPoint;
            }
            else if (e.LeftButton == MouseButtonState.Pressed && SimpleBoard.EditingMode == InkCanvasEditingMode.None)
            {
                _smDown = true;
                _prevP = e.GetPosition(this.moCanvas);

                this.fullRect.Visibility = System.Windows.Visibility.Visible;

                double left = -((double)this.moViewbox.GetValue(Canvas.LeftProperty) / 15 / _magnifier);
                double top = -((double)this.moViewbox.GetValue(Canvas.TopProperty) / 15 / _magnifier);

                this.viewRect.SetValue(Canvas.LeftProperty, left);
                this.viewRect.SetValue(Canvas.TopProperty, top);
                // viewRect shows the visible share: a 600 px wide canvas gives 40 px at zoom 1 and
                // about 13.3 px at zoom 3.
                this.viewRect.Width = this.moCanvas.ActualWidth / 15 / _magnifier;
                this.viewRect.Height = this.moCanvas.ActualHeight / 15 / _magnifier;
                this.viewRect.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void SimpleBoard_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Ends the pan and hides the mini-map; the next move with the button held starts a new
            // drag.
            _smDown = false;
            this.fullRect.Visibility = System.Windows.Visibility.Hidden;
            this.viewRect.Visibility = System.Windows.Visibility.Hidden;
        }

        private void btnPen_Click(object sender, RoutedEventArgs e)
        {
            SimpleBoard.EditingMode = InkCanvasEditingMode.Ink;
            SimpleBoard.DefaultDrawingAttributes.IsHighlighter = false;
            SetPenTip();
            SetCursorStyle();
        }

        private void btnMagnifier_Click(object sender, RoutedEventArgs e)
        {
            // Zoom cycles 1, 2, 3, 1; the board offset is kept and is only re-clamped on the next
            // pan.
            _magnifier++;
            if (_magnifier > 3) _magnifier = 1;
            this.moViewbox.Width = this.SimpleBoard.Width * _magnifier;
            this.moViewbox.Height = this.SimpleBoard.Height * _magnifier;
        }


        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // A size change moves the pan limits and the mini-map frame, so a drag in progress is
            // dropped.
            _smDown = false;
            this.fullRect.Visibility = System.Windows.Visibility.Hidden;
            this.viewRect.Visibility = System.Windows.Visibility.Hidden;

            this.UpdateLayout();
        }

        private void btnMarker_Click(object sender, RoutedEventArgs e)
        {
            SimpleBoard.EditingMode = InkCanvasEditingMode.Ink;
            SimpleBoard.DefaultDrawingAttributes.IsHighlighter = true;
            SetPenTip();
            SetCursorStyle();
        }

        private void btnEraser_Click(object sender, RoutedEventArgs e)
        {
            SimpleBoard.EditingMode = InkCanvasEditingMode.EraseByStroke;
            SetCursorStyle();
        }

        private void btnMovingBoard_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-click on Move resets window size, zoom and offset to their defaults.
            this.Width = 640;
            this.Height = 480;

            _magnifier = 1;
            this.moViewbox.SetValue(Canvas.LeftProperty, 0.0);
            this.moViewbox.SetValue(Canvas.TopProperty, 0.0);
            this.moViewbox.Width = this.SimpleBoard.Width * _magnifier;
            this.moViewbox.Height = this.SimpleBoard.Height * _magnifier;

            this.UpdateLayout();
        }

        private void btnWhite_Click(object sender, RoutedEventArgs e)
        {
            SimpleBoard.DefaultDrawingAttributes.Color = System.Windows.Media.Colors.White;
            SimpleBoard.EditingMode = InkCanvasEditingMode.Ink;
            // SetPenTip also refreshes the cursor for the new ink mode.
            SetPenTip();
        }

        private void btnYellow_Click(object sender, RoutedEventArgs e)
        {
            SimpleBoard.DefaultDrawingAttributes.Color = System.Windows.Media.Colors.Yellow;
            SimpleBoard.EditingMode = InkCanvasEditingMode.Ink;
            SetPenTip();
        }

        private void btnRed_Click(object sender, RoutedEventArgs e)
        {
            SimpleBoard.DefaultDrawingAttributes.Color = System.Windows.Media.Colors.Red;
            SimpleBoard.EditingMode = InkCanvasEditingMode.Ink;
            SetPenTip();
        }

        private void btnThin_Click(object sender, RoutedEventArgs e)
        {
            SimpleBoard.EditingMode = InkCanvasEditingMode.Ink;
            penTipSize = 1;
            SetPenTip();
        }

        private void btnThick_Click(object sender, RoutedEventArgs e)
        {
            SimpleBoard.EditingMode = InkCanvasEditingMode.Ink;
            penTipSize = 2;
            SetPenTip();
        }

        private void SetPenTip()
        {
            double tipLength;
            if (SimpleBoard.DefaultDrawingAttributes.IsHighlighter)
            {
                SimpleBoard.DefaultDrawingAttributes.Height = tipLength = penTipSize * 12;
                SimpleBoard.DefaultDrawingAttributes.Width = tipLength;
            }
            else
            {
                SimpleBoard.DefaultDrawingAttributes.Height = tipLength = penTipSize * 2.5;
                SimpleBoard.DefaultDrawingAttributes.Width = tipLength;
            }

            SetCursorStyle();
        }

        /// <summary>
        /// Window bounds saved before taking the parent's bounds; they are restored on the next
        /// double-click.
        /// </summary>
        private double _orgLeft, _orgTop, _orgWidth, _orgHeight;
        private bool _thisMaximized = false;

        private void Window_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only in move mode, so double-clicking while inking or erasing never resizes. Each
            // double-click toggles between the saved bounds and the parent's bounds.
            if (SimpleBoard.EditingMode == InkCanvasEditingMode.None)
            {
                if (this._thisMaximized)
                {
                    this.Left = this._orgLeft;
                    this.Top = this._orgTop;
                    this.Width = this._orgWidth;
                    this.Height = this._orgHeight;

                    this._thisMaximized = false;
                }
                else
                {
                    this._orgLeft = this.Left;
                    this._orgTop = this.Top;
                    this._orgWidth = this.Width;
                    this._orgHeight = this.Height;

                    this.Left = parentWindows.Left;
                    this.Top = parentWindows.Top;
                    this.Width = parentWindows.Width;
                    this.Height = parentWindows.Height;

                    this._thisMaximized = true;
                }
                this.UpdateLayout();
            }
        }

        private void btnClearScreen_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("If yes, All ink strokes will be cleared. Clear All ? ", "Clear Screen", MessageBoxButton.YesNo, MessageBoxImage.Question);
            // Strokes are kept on No.
            if (result == MessageBoxResult.No) return;

            SimpleBoard.Strokes.Clear();
        }
    }
}
