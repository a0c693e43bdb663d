/*
 * Provides the settings panel for MP3 recording: volume, bit rate, speaker volume, and the device
 * and line lists. The host fills the lists with Devices_Add, Lines_Clear and Lines_Add, then calls
 * restorePrevious_mp3conf to reselect the stored entries. User actions come back to the host
 * through MP3RecordEvent. The OK button saves the current values to application settings before it
 * raises that event.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace EasyUIControl
{
    /// <summary>
    /// Event data carrying which command the panel raised; MSG is not set by the constructor and
    /// stays null unless a handler assigns it.
    /// </summary>
    public class MP3RecordEventArgs : EventArgs
    {
        public MP3RecordEventArgs(enMP3Command mp3Command)
        {
            this.MP3Command = mp3Command;
        }
        public string MSG { get; set; }
        public enMP3Command MP3Command { get; set; }
    }
    /// <summary>
    /// MP3ConfigControl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MP3ConfigControl : System.Windows.Controls.UserControl
    {
        public event MP3RecordingEventHandler MP3RecordEvent;

        public MP3ConfigControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Setting this updates both the text box and the slider. The string must parse as an
        /// integer, because Convert.ToInt32 rejects text such as "7.5".
        /// </summary>
        public string mp3Volume
        {
            get { return Volume.Text; }
            set
            {
                Volume.Text = value;
                this.slideVolume.Value = System.Convert.ToInt32(value);
            }
        }
        public string mp3BitRate
        {
            get { return BitRate.Text; }
            set { BitRate.Text = value; }
        }
        public string mp3Device
        {
            get
            {
                return Devices.SelectedItem as string;
            }
        }
        public string mp3Line
        {
            get
            {
                return Lines.SelectedItem as string;
            }
        }
        public string mp3Speaker
        {
            get { return spkVolume.Text; }
            set { spkVolume.Text = value; }
        }


        public int MP3DevicesCount
        {
            get { return Devices.Items.Count; }

        }
        /// <summary>
        /// Call this after the Devices and Lines lists are filled. A saved entry that is no longer
        /// listed falls back to the first item. Setting Devices.SelectedItem here also raises
        /// SelectionChanged, which in turn raises DeviceChanged.
        /// </summary>
        public void restorePrevious_mp3conf()
        {
            EasyUIControl.Properties.Settings settings = EasyUIControl.Properties.Settings.Default;
            this.Volume.Text = settings.Volume;
            this.BitRate.Text = settings.BitRate;
            this.spkVolume.Text = settings.spkVolume;
            if (Devices.Items.Contains(settings.Device)) Devices.SelectedItem = settings.Device;
            else Devices.SelectedIndex = 0;
            if (Lines.Items.Contains(settings.Line)) Lines.SelectedItem = settings.Line;
            else Lines.SelectedIndex = 0;
        }
        public void save_mp3conf()
        {
            EasyUIControl.Properties.Settings settings = EasyUIControl.Properties.Settings.Default;
            settings.Volume = this.Volume.Text;
            settings.BitRate = this.BitRate.Text;
            settings.spkVolume = this.spkVolume.Text;
            // With nothing selected, the previously stored device or line is kept rather than
            // being overwritten.
            if (Devices.SelectedItem != null)
            {
                settings.Device = Devices.SelectedItem.ToString();
            }
            if (Lines.SelectedItem != null)
            {
                settings.Line = Lines.SelectedItem.ToString();
            }
            settings.Save();
        }
        public void Lock_AudioDevice()
        {
            this.groupboxAudio.IsEnabled = false;
        }
        public void Devices_Add(string item)
        {
            Devices.Items.Add(item);
        }
        public void Lines_Clear()
        {
            Lines.Items.Clear();
        }
        public void Lines_Add(string item)
        {
            Lines.Items.Add(item);
        }
        /// <summary>
        /// Stays false until Loaded fires, so slider ValueChanged events raised during
        /// InitializeComponent do not write into the text boxes.
        /// </summary>
        bool _loaded = false;
        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The cast truncates, so a slider value of 42.9 shows as "42".
            if(_loaded) Volume.Text = ((int)e.NewValue).ToString();
        }

        private void spkSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (_loaded) spkVolume.Text = ((int)e.NewValue).ToString();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            _loaded = true;
        }

        private void Devices_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            MP3RecordEventArgs eve = new MP3RecordEventArgs(enMP3Command.DeviceChanged);
            MP3RecordEvent(this, eve);
        }

        private void OkBtn_Click(object sender, RoutedEventArgs e)
        {
            // Settings are saved before listeners hear OK, so a handler that reads
            // Settings.Default sees the new values.
            save_mp3conf();
            MP3RecordEventArgs eve = new MP3RecordEventArgs(enMP3Command.OK);
            MP3RecordEvent(this, eve);
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            MP3RecordEventArgs eve = new MP3RecordEventArgs(enMP3Command.Cancel);
            // Cancel does not touch the settings, so edits made in the panel remain only in the
            // controls.
            MP3RecordEvent(this, eve);
        }
    }
}
