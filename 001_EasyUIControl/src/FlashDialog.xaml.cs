/*
 * Shows a movie file in a WPF window through an ActiveX player placed inside a Windows Forms host.
 * The constructor creates the player and sets a 240 by 340 window, but the movie is loaded only in
 * Window_Loaded, once the grid has a real size, and it is left stopped. Resize handling stays off
 * until that load sets _Loaded. A label click starts playback, and closing the window disposes the
 * player and then its host.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace EasyUIControl
{
    /// <summary>
    /// FlashDialog.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FlashDialog : Window
    {
        public AxShockwaveFlashObjects.AxShockwaveFlash flashPlayer;
        private string flashPath = null;
        /// <summary>
        /// Gates Window_SizeChanged; it is set only as the last step of Window_Loaded, after the
        /// player has a size and a movie.
        /// </summary>
        private bool _Loaded = false;

        public FlashDialog(string flashFilePath)
        {
            InitializeComponent();

            flashPath = flashFilePath;

            flashPlayer = new AxShockwaveFlashObjects.AxShockwaveFlash();
            winFormHost.Child = flashPlayer;

            winFormHost.Margin = new Thickness(0, 0, 0, 0);
            winFormHost.HorizontalAlignment = HorizontalAlignment.Left;
            winFormHost.VerticalAlignment = VerticalAlignment.Top;

            this.Width = 240;
            this.Height = 340;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The size comes from flashGrid's ActualWidth and ActualHeight, which are zero before
            // layout, so this waits for Loaded; the int cast truncates, e.g. 239.6 becomes 239.
            flashPlayer.Width = (int)flashGrid.ActualWidth;
            flashPlayer.Height = (int)flashGrid.ActualHeight;
            System.Drawing.Size flashSize = new System.Drawing.Size(flashPlayer.Width, flashPlayer.Height);
            flashPlayer.ClientSize = flashSize;

            flashPlayer.Show();
            flashPlayer.LoadMovie(0, flashPath);
            // Stopping right after LoadMovie leaves the movie paused at its start until Play or a
            // label click.
            flashPlayer.Stop();

            _Loaded = true;
        }

        public void Play()
        {
            flashPlayer.Play();
        }

        public void Stop()
        {
            flashPlayer.Stop();
        }

        private void Label_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Starts playback only when the player is not already playing, so repeated clicks do
            // not restart it.
            if (!flashPlayer.IsPlaying()) flashPlayer.Play();
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if(_Loaded)
            {
                // The host follows the grid, and the player takes the host size truncated to whole
                // pixels.
                winFormHost.Width = flashGrid.ActualWidth;
                winFormHost.Height = flashGrid.ActualHeight;

                flashPlayer.Width = (int)winFormHost.Width;
                flashPlayer.Height = (int)winFormHost.Height;
                flashPlayer.Update();
                winFormHost.UpdateLayout();
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            flashPlayer.Dispose();
            winFormHost.Dispose();
        }

        private void winFormHost_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

        }
    }
}
