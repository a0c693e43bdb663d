/*
 * Hosts the text-to-speech settings panel, where the user picks one of two mutually exclusive
 * check boxes and a country from a combo box. Every change, plus OK and Cancel, is reported to the
 * host through the handler passed to the constructor. The host calls restorePrevious_TTSConf to
 * load the stored choice from application settings and save_TTSConf to write it back. The _loaded
 * flag keeps the check and selection handlers silent until the control has been loaded.
 */
namespace EasyUIControl {
    using AxHWPCONTROLLib;
    using EasyUIControl.Properties;
    using Microsoft.WindowsAPICodePack.Dialogs;
    using Microsoft.WindowsAPICodePack.Shell;
    using System;
    using System.Linq;
    using System.Timers;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;
    public class TTSConfigEventArgs : EventArgs {
        public TTSConfigEventArgs(enTTSConfCommand ttsCommand) { TTSConfCommand = ttsCommand; }
        public string MSG { get; set; }
        public enTTSConfCommand TTSConfCommand { get; set; }
    }
    /// <summary>
    /// TTSConfigurationControl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class TTSConfigurationControl : UserControl {
        private string _ttsWhere;           /*  A, R ( 전체, 지역 ) */
        private string _ttsCountry;         /* 지역 국가코드 (예: US, GB..) */
        public event TTSConfigEventHandler TTSConfigEvent;
        public bool IsEnabledTTS {
            get; private set;
        }
        public string TTSCountry {
            get { return _ttsCountry; }
            set { _ttsCountry = value; }
        }
        private bool _loaded = false;
        /// <summary>
        /// Every notification in this class goes through the handler given here.
        /// </summary>
        public TTSConfigurationControl(TTSConfigEventHandler _event) {
            InitializeComponent();
            TTSConfigEvent = _event;      // used to inform this event outside.
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            _loaded = true;
        }
        /// <summary>
        /// Checking this box clears the region box so that only one of the two stays checked, then
        /// reports StyleChanged; the region handler below mirrors this.
        /// </summary>
        private void cbTTSAll_Checked(object sender, RoutedEventArgs e) {
            if ( _loaded) {
                cbTTSRegion.IsChecked = false;
                TTSConfigEventArgs args = new TTSConfigEventArgs(enTTSConfCommand.StyleChanged);
                TTSConfigEvent.Invoke(this, args);
            }
        }

        private void cbTTSRegion_Checked(object sender, RoutedEventArgs e) {
            if (_loaded) {
                cbTTSAll.IsChecked = false;
                TTSConfigEventArgs args = new TTSConfigEventArgs(enTTSConfCommand.StyleChanged);
                TTSConfigEvent.Invoke(this, args);
            }
        }

        private void ttsCountry_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (_loaded) {
                TTSConfigEventArgs args = new TTSConfigEventArgs(enTTSConfCommand.CountryChanged);
                TTSConfigEvent.Invoke(this, args);
            }
        }

        private void OkBtn_Click(object sender, RoutedEventArgs e) {
            TTSConfigEventArgs args = new TTSConfigEventArgs(enTTSConfCommand.OK);
            TTSConfigEvent.Invoke(this, args);
        }
        public ComboBox TTSCountries {
            get { return ttsCountries; }
        }
        private void CancelBtn_Click(object sender, RoutedEventArgs e) {
            TTSConfigEventArgs args = new TTSConfigEventArgs(enTTSConfCommand.Cancel);
            TTSConfigEvent.Invoke(this, args);
        }

        /// <summary>
        /// IsChecked is a nullable bool, so an unchecked box and an indeterminate box both yield
        /// false.
        /// </summary>
        public bool IsTTSfromAllPage() {
            if (cbTTSAll.IsChecked == true) return true;
            else return false;
        }


        public void restorePrevious_TTSConf() {
            Settings setup = EasyUIControl.Properties.Settings.Default;
            _ttsWhere = setup.ttsWhere;
            _ttsCountry = setup.ttsCountry;
            // Only "R" selects the region box; any other stored value, including "A", falls back
            // to the all box.
            if (_ttsWhere == "R") { cbTTSAll.IsChecked = false; cbTTSRegion.IsChecked = true; }
            else { cbTTSAll.IsChecked = true; cbTTSRegion.IsChecked = false; }
            TTSConfigEventArgs args = new TTSConfigEventArgs(enTTSConfCommand.StyleChanged);
            TTSConfigEvent.Invoke(this, args);

            bool found = false;
            // Matching runs only when the list has more than one item. It selects the first item
            // whose text contains the stored code, so with code "GB" the first entry containing
            // "GB" wins. Items are read as strings.
            if (ttsCountries.Items.Count > 1 ) {
                foreach (string c in ttsCountries.Items) {
                    if (c.Contains(_ttsCountry)) {
                        ttsCountries.SelectedItem = c;
                        args = new TTSConfigEventArgs(enTTSConfCommand.CountryChanged);
                        TTSConfigEvent.Invoke(this, args);
                        found = true;
                        break;
                    }
                }
            }
            // When nothing matched, the first item is selected instead, so a list with more than
            // one item always ends with a selection.
            if ( found == false && ttsCountries.Items.Count > 1)
            {
                ttsCountries.SelectedItem = ttsCountries.Items[0] as string;
                args = new TTSConfigEventArgs(enTTSConfCommand.CountryChanged);
                TTSConfigEvent.Invoke(this, args);
            }
        }

        /// <summary>
        /// Stores "A" when the all box is checked and "R" otherwise. The country written is the
        /// _ttsCountry field, which this class sets only in restorePrevious_TTSConf or through the
        /// TTSCountry setter, not from the combo box selection.
        /// </summary>
        public void save_TTSConf() {
            Settings setup = EasyUIControl.Properties.Settings.Default;
            if (cbTTSAll.IsChecked == true) setup.ttsWhere = "A";
            else setup.ttsWhere = "R";
            if ( ttsCountries.Items.Count > 0)
                setup.ttsCountry = _ttsCountry;
            setup.Save();
        }
    }
}
