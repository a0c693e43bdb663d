/*
 * Provides a modal prompt for a new document that lets the user choose vertical or horizontal page
 * orientation. It is centred over the rectangle the caller passes in. Callers read IsOK and
 * IsVertcalDocument after the window closes.
 */
using System.Windows;
using System.Windows.Controls;

namespace EasyUIControl
{
    /// <summary>
    /// NewDocumentDialog.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class NewDocumentDialog : Window
    {
        private Rect parentRect;
        public bool IsVertcalDocument { get; set; }
        public bool IsOK { get; set; }
        public NewDocumentDialog(Rect rect, string infoString, bool isVertical)
        {
            InitializeComponent();
            this.msgBox.Text = infoString;
            this.IsVertcalDocument = isVertical;
            this.IsOK = false;
            parentRect = rect;
        }

        /// <summary>
        /// ActualWidth/Height are only known after layout, so centring happens on Loaded. For
        /// example, a parent at X 100 with width 1000 and a 400-wide dialog gives Left 400.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Left = parentRect.X + (parentRect.Width - this.ActualWidth)/ 2;
            this.Top = parentRect.Y + (parentRect.Height - this.ActualHeight) / 2;
            update_PageDirection();
        }

        private void verPageBtn_Click(object sender, RoutedEventArgs e)
        {
            this.IsVertcalDocument = true;
            update_PageDirection();
        }

        private void horPageBtn_Click(object sender, RoutedEventArgs e)
        {
            this.IsVertcalDocument = false;
            update_PageDirection();
        }

        private void okBtn_Click(object sender, RoutedEventArgs e)
        {
            this.IsOK = true;
            this.Close();
        }

        private void cancelBtn_Click(object sender, RoutedEventArgs e)
        {
            this.IsOK = false;
            this.Close();
        }
        /// <summary>
        /// Keeps the preview images and the two toggle buttons consistent with IsVertcalDocument,
        /// whichever button was clicked.
        /// </summary>
        private void update_PageDirection()
        {
            if(IsVertcalDocument)
            {
                horImage.Visibility = Visibility.Hidden;
                horPageBtn.IsChecked = false;
                verImage.Visibility = Visibility.Visible;
                verPageBtn.IsChecked = true;
            }
            else 
            {
                horImage.Visibility = Visibility.Visible;
                horPageBtn.IsChecked = true;
                verImage.Visibility = Visibility.Hidden;
                verPageBtn.IsChecked = false;
            }
            this.UpdateLayout();
        }
    }
}
