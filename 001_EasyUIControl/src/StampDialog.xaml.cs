using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace EasyUIControl
{
#if EASYEVENT_DUPLICATE // declared in EasyEvent.cs, the copy that is built
    public delegate void EasyStampEventHandler(object sender, StampEventArgs e);
#endif

    /// <summary>
    /// StampDialog.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class StampDialog : System.Windows.Window
    {
        public event EasyStampEventHandler StampEvent = null;

        public StampDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Args are built only when there is a subscriber. Each button's content must be an Image
        /// with a BitmapSource, or the casts throw.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (StampEvent != null)
            {
                Button MyButton = sender as Button;
                // "Stamp 12" gives IconName "Stamp12". The bitmap is cloned so the handler gets
                // its own copy rather than the button's image source.
                StampEventArgs result = new StampEventArgs(((string)MyButton.ToolTip).Replace(" ", ""), ((BitmapSource)((Image)MyButton.Content).Source).Clone());
                StampEvent(this, result);
            }
        }
    }

    /// <summary>
    /// Read-only pair of stamp name and stamp image.
    /// </summary>
    public class StampEventArgs : EventArgs
    {
        private string _iconName;
        private BitmapSource _bitmapSource;

        public StampEventArgs(string iconName, BitmapSource bitmapSource)
        {
            _iconName = iconName;
            _bitmapSource = bitmapSource;
        }

        public string IconName
        {
            get
            {
                return _iconName;
            }
        }

        public BitmapSource BitMapSource
        {
            get
            {
                return _bitmapSource;
            }
        }
    }
}
