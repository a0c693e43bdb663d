/*
 * Drives a seek bar for a MediaElement that is handed in through AnoMediaElement. A mouse press
 * turns the click's X position into a slider value, and each value change maps the slider's
 * fraction of Maximum onto the media's duration to set its position. AnoMediaElement must be
 * assigned before the slider raises events.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EasyUIControl
{
    /// <summary>
    /// EasyMediaelementControl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class EasyMediaelementControl : UserControl
    {
        public EasyMediaelementControl()
        {
            InitializeComponent();
        }

        MediaElement media;

        public MediaElement AnoMediaElement
        {
            get { return media; }
            set { media = value; }
        }

        private void trackBarSeek_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Needs a known duration, and seeks only while the target is below the total. For
            // example, Value 50 of Maximum 100 on a 120000 ms clip seeks to 60000 ms, while Value
            // at Maximum is skipped.
            if (media.NaturalDuration.HasTimeSpan && media.NaturalDuration.TimeSpan.TotalMilliseconds > ((trackBarSeek.Value / trackBarSeek.Maximum) * media.NaturalDuration.TimeSpan.TotalMilliseconds))
                media.Position = new TimeSpan(0, 0, 0, 0, (int)((trackBarSeek.Value / trackBarSeek.Maximum) * media.NaturalDuration.TimeSpan.TotalMilliseconds));
        }

        private void trackBarSeek_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Point p = e.GetPosition(trackBarSeek);
            // Scales by the slider's Width and does not add Minimum. For example, a click at X 30
            // on a 300-wide slider with range 0–100 gives 10.
            double val = (p.X / trackBarSeek.Width) * (trackBarSeek.Maximum - trackBarSeek.Minimum);
            if (val >= 0)
                trackBarSeek.Value = Convert.ToInt32(val);
        }
    }
}
