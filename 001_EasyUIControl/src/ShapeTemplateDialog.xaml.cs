using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Shapes;

namespace EasyUIControl
{
    /// <summary>
    /// 도형 템플릿 창 인터페이스 정의
    /// </summary>
    public partial class ShapeTemplateDialog : Window
    {
        /// <summary>
        /// 도형 템플릿 선택 이벤트를 정의
        /// </summary>
        public event ShapeTemplateEventHandler ShapeTemplateEvent = null;

        /// <summary>
        /// 도형 템플릿 창 인터페이스
        /// </summary>
        public ShapeTemplateDialog()
        {
            // Builds the 5x7 grid of rectangles and attaches their mouse handlers.
            InitializeComponent();
        }

        /// <summary>
        /// 도형 템플릿 선택 마우스 호버링 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            (sender as Rectangle).Opacity = 0.7;
        }

        /// <summary>
        /// 도형 템플릿 선택 마우스 호버링 취소 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            (sender as Rectangle).Opacity = 0.01;
        }

        /// <summary>
        /// 도형 템플릿 선택 이벤트 발생
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // XAML Tag values are strings, so "12" parses to 12. A missing Tag gives 0, and a
            // non-numeric Tag throws FormatException.
            int _frame = Convert.ToInt32((sender as Rectangle).Tag);
            ShapeTemplateEventArgs p_event = new ShapeTemplateEventArgs(_frame); 
            // Listeners get only the args, not the sender. With no subscriber, the click is
            // dropped.
            if (ShapeTemplateEvent != null) ShapeTemplateEvent(p_event);
        }
    }

    /// <summary>
    /// 도형 템플릿 선택 이벤트 인자를 정의
    /// </summary>
    public class ShapeTemplateEventArgs : EventArgs
    {
        private int _command;
        public ShapeTemplateEventArgs(int button)
        {
            this._command = button;
        }

        /// <summary>
        /// Holds the template number, 1 to 35 in this dialog's grid.
        /// </summary>
        public int COMMAND { get => _command; set => _command = value; }
    }
}
