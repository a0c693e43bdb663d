/*
 * Embeds the same ActiveX movie player as FlashDialog, but as a UserControl whose size is fixed in
 * the constructor instead of following its container. The movie is loaded and stopped when the
 * control loads, and a label click plays it if it is not already playing.
 */
using System.Windows;
using System.Windows.Controls;

namespace EasyUIControl
{
    /// <summary>
    /// FlashPlayerControl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FlashPlayerControl : UserControl
    {
        public AxShockwaveFlashObjects.AxShockwaveFlash flashPlayer;
        private string flashPath = null;

        public FlashPlayerControl(string flashFilePath)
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

            // The player is 240 wide and 20 less than the control's 340 height, so 240 by 320.
            flashPlayer.Width = (int)this.Width;
            flashPlayer.Height = (int)(this.Height - 20);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loading waits for Loaded, and Stop leaves the movie paused at its start until Play
            // or a label click.
            flashPlayer.Show();
            flashPlayer.LoadMovie(0, flashPath);
            flashPlayer.Stop();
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
            if (!flashPlayer.IsPlaying()) flashPlayer.Play();
        }
    }
}
