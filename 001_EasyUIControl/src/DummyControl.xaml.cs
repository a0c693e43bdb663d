/*
 * Looks up an icon image by its position among the children of the XAML-defined DummyIcon panel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace EasyUIControl
{
    /// <summary>
    /// DummyControl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class DummyControl : UserControl
    {
        public DummyControl()
        {
            InitializeComponent();
        }

        public ImageSource Get_IconImageSource(int iconNumber)
        {
            // The index selects a child of DummyIcon, and the cast throws if that child is not an
            // Image.
            Image i = (Image)this.DummyIcon.Children[iconNumber];
            ImageSource source = i.Source;
            return source;
        }
    }
}
