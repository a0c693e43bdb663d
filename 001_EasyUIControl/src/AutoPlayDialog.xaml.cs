/*
 * Dialog for editing an auto-play setting made of a play type and an interval in seconds. The
 * caller sets AutoPlayType and TimeInterval, then calls update_dialogbox to copy those values into
 * the combo box, slider, time text and radio buttons. The slider and the radio buttons both go
 * through Set_Interval, which clamps the value and redraws every control, so they stay in step.
 * Control events are ignored until the window has loaded, so filling the controls earlier does not
 * overwrite the fields. Result is true only when the dialog was closed with OK.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace EasyUIControl
{
    public partial class AutoPlayDialog : Window
    {
        /// <summary>
        /// Set by Window_Loaded; until then the change handlers leave _playtype and _timeInterval
        /// alone.
        /// </summary>
        private bool _Loaded = false;
        /// <summary>
        /// Interval in seconds, kept within 1 to 300 by Set_Interval.
        /// </summary>
        private int _timeInterval = 2;
        private bool _result = false;
        private en_AutoPlayType _playtype = en_AutoPlayType.SlidingAndInkMedia;

        public AutoPlayDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True only after OK; Cancel or closing the window by other means leaves it false.
        /// </summary>
        public bool Result
        {
            get
            {
                return (_result);
            }
        }
        public en_AutoPlayType AutoPlayType
        {
            get
            {
                return (_playtype);
            }
            set
            {
                _playtype = value;
            }
        }
        public int TimeInterval
        {
            get
            {
                return (_timeInterval);
            }
            set
            {
                _timeInterval = value;
            }
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            _Loaded = true;
        }

        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            _result = true;
            Close();
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            _result = false;
            Close();
        }

        /// <summary>
        /// The interval is shown as minutes and seconds, e.g. 125 gives imin 2 and isec 5, so the
        /// text reads "02:05". A radio button is checked only on an exact match, so 45 clears all
        /// five.
        /// </summary>
        public void update_dialogbox()
        {
            intervalslider.Value = _timeInterval;
            SlidingTypecomboBox.SelectedIndex = (int)_playtype;

            int isec = _timeInterval % 60;
            int imin = _timeInterval / 60;
                
            string s;
            s = imin.ToString("D02") + ":" + isec.ToString("D02");
            interval_textBlock.Text = s;

            if (_timeInterval == 15) radioBtn15.IsChecked = true; else radioBtn15.IsChecked = false;
            if (_timeInterval == 30) radioBtn30.IsChecked = true; else radioBtn30.IsChecked = false;
            if (_timeInterval == 60) radioBtn60.IsChecked = true; else radioBtn60.IsChecked = false;
            if (_timeInterval == 120) radioBtn120.IsChecked = true; else radioBtn120.IsChecked = false;
            if (_timeInterval == 180) radioBtn180.IsChecked = true; else radioBtn180.IsChecked = false;

            this.UpdateLayout();
        }

        private void SlidingTypecomboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Set_ComboBox();
        }

        /// <summary>
        /// The combo box index is cast straight to en_AutoPlayType, so the item order must match
        /// the enum's values.
        /// </summary>
        private void Set_ComboBox()
        {
            if (_Loaded)
            {
                int index = SlidingTypecomboBox.SelectedIndex;
                _playtype = (en_AutoPlayType)index;
            }
        }

        private void intervalslider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Set_Interval((int)e.NewValue);
        }

        /// <summary>
        /// Handles both slider moves and radio buttons. Out-of-range input is clamped, e.g. 0
        /// becomes 1 and 400 becomes 300, and then every control is redrawn from the clamped value.
        /// </summary>
        private void Set_Interval(int _intval)
        {
            if (_Loaded)
            {
                _timeInterval = _intval;
                _timeInterval = Math.Max(1, _timeInterval);
                _timeInterval = Math.Min(300, _timeInterval);
                update_dialogbox();
            }
        }

        private void radioBtn15_Checked(object sender, RoutedEventArgs e)
        {
            Set_Interval(15);
        }

        private void radioBtn30_Checked(object sender, RoutedEventArgs e)
        {
            Set_Interval(30);
        }

        private void radioBtn60_Checked(object sender, RoutedEventArgs e)
        {
            Set_Interval(60);
        }

        private void radioBtn120_Checked(object sender, RoutedEventArgs e)
        {
            Set_Interval(120);
        }

        private void radioBtn180_Checked(object sender, RoutedEventArgs e)
        {
            Set_Interval(180);
        }

    }
}
