// Stand-in for AxShockwaveFlashObjects.AxShockwaveFlash, the Flash Player ActiveX control (end of
// life, no longer to be had). A plain control with the calls FlashDialog and FlashPlayerControl
// make: it names the loaded movie and keeps the play state, but draws no frames.
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Control
    {
        private bool _playing;

        public void LoadMovie(int layer, string url)
        {
            Text = url;
            _playing = false;
        }

        public void Play()
        {
            _playing = true;
        }

        public void Stop()
        {
            _playing = false;
        }

        public bool IsPlaying()
        {
            return _playing;
        }
    }
}
