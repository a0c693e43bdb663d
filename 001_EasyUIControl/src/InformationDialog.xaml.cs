/*
 * Two dialogs live here. InformationDialog shows licence status through three labels (try, bad,
 * OK) and edits a licence key held in four TextBoxes, and its register button has two steps: the
 * first click clears and unlocks the boxes, and the second raises LicenseResisterEvent so a
 * subscriber can check the key. LinkBoxDialog edits a link target (file path or URL), three
 * playback flags and a sticker code. The _dialog type picks its title, which controls are enabled
 * and which file filter is used. On OK, the sticker text is parsed back into a number, but only if
 * something was edited.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;


namespace EasyUIControl {
    public partial class InformationDialog : Window {
        public event ConfigurationEventHandler LicenseResisterEvent;

        public bool IsLicenseLegal { get; set; }
        /// <summary>
        /// In startup mode, Window_Loaded hides the register controls and shifts the layout.
        /// </summary>
        private Boolean IsStartUp = false;

        public InformationDialog(enProductName product, bool _isStartup = false) {
            InitializeComponent();
            IsLicenseLegal = false;
            IsStartUp = _isStartup;

            lblResist.Content = Localization.LocalStrs.Str("strInfoRegistBad");
            lblCheck.Content = Localization.LocalStrs.Str("strInfoRegistTry");
            lblOK.Content = Localization.LocalStrs.Str("strInfoRegistOK");
        }
        private void Window_Loaded(object sender, RoutedEventArgs e) {

            // The background logo follows the global Configurations.ProductName, not the product
            // argument passed to the constructor; product values not tested here keep the XAML
            // background.
            if (Configurations.ProductName == enProductName.HiNote) {
                ImageBrush ibr = new ImageBrush();
                ibr.Stretch = Stretch.Fill;
                ibr.ImageSource = HiNoteLogo.Source;
                bGrid.Background = ibr;
            } else if (Configurations.ProductName == enProductName.PaperTablet) {
                ImageBrush ibr = new ImageBrush();
                ibr.Stretch = Stretch.Fill;
                ibr.ImageSource = HiPadLogo.Source;
                bGrid.Background = ibr;

                subDescript.Content = "Tablet Client for GardeFen SmartGroup";
            }
            else {
                
            }

            // Hiding both the register button and the key box leaves the dialog read-only, so
            // ResiterBtn_Click cannot run in startup mode.
            if(IsStartUp == true) {
                subDescript.Margin = new Thickness(25, 160, 0, 0);
                spFeatures.Margin = new Thickness(0, 220, 0, 0);
                ResiterBtn.Visibility = Visibility.Hidden;
                LicenseKeyBox.Visibility = Visibility.Hidden;
                this.UpdateLayout();
            }
        }

        public void SetSubDescription(string subtitle)
        {
            subDescript.Content = subtitle;
        }

        public string Set_Subtitle0 {
            set {
                lbFeatures0.Content = value;
            }
        }
        public string Set_Subtitle1 {
            set {
                lbFeatures1.Content = value;
            }
        }


        public string GetLicenseKey() {
            
            // The key boxes are expected at child positions 0, 2, 4 and 6; if a child there is not
            // a TextBox, the as cast yields null and reading Text throws. For example, boxes
            // "AB12", "CD34", "EF56", "GH78" return "AB12CD34EF56GH78".
            string licenseKey = (LicenseKeyBox.Children[0] as TextBox).Text
                            + (LicenseKeyBox.Children[2] as TextBox).Text 
                            + (LicenseKeyBox.Children[4] as TextBox).Text
                            + (LicenseKeyBox.Children[6] as TextBox).Text;

            return licenseKey;
        }
        

        public void SetLicenseKey(string key) {
            
            // Only a 16-character key is split into four 4-character groups, for example
            // "0123456789ABCDEF" becomes "0123", "4567", "89AB", "CDEF"; null or any other length
            // is ignored and the boxes are left unchanged.
            if( key != null && key.Length == 16) {
                (LicenseKeyBox.Children[0] as TextBox).Text = key[0].ToString() + key[1].ToString() + key[2].ToString() + key[3].ToString();
                (LicenseKeyBox.Children[2] as TextBox).Text = key[4].ToString() + key[5].ToString() + key[6].ToString() + key[7].ToString();
                (LicenseKeyBox.Children[4] as TextBox).Text = key[8].ToString() + key[9].ToString() + key[10].ToString() + key[11].ToString();
                (LicenseKeyBox.Children[6] as TextBox).Text = key[12].ToString() + key[13].ToString() + key[14].ToString() + key[15].ToString();
            }
            
        }

        /// <summary>
        /// Exactly one of the three status labels is visible after this call and after
        /// SetLicenseResister, and ResiterBtn_Click reads that visibility as its state.
        /// </summary>
        public void SetLicenseOK() {
            lblCheck.Visibility = Visibility.Hidden;
            lblResist.Visibility = Visibility.Hidden;
            lblOK.Visibility = Visibility.Visible;
        }
        public void SetLicenseResister() {
            lblCheck.Visibility = Visibility.Hidden;
            lblResist.Visibility = Visibility.Visible;
            lblOK.Visibility = Visibility.Hidden;
        }
        

        private void ResiterBtn_Click(object sender, RoutedEventArgs e) {
            
            // First step: from the bad or OK state, switch to the try state and clear and unlock
            // the four boxes for new input. If none of the three labels is visible, the click does
            // nothing.
            if (lblResist.Visibility == Visibility.Visible || lblOK.Visibility == Visibility.Visible) {
                lblCheck.Visibility = Visibility.Visible;
                lblResist.Visibility = Visibility.Hidden;
                lblOK.Visibility = Visibility.Hidden;
                (LicenseKeyBox.Children[0] as TextBox).IsReadOnly = false;
                (LicenseKeyBox.Children[2] as TextBox).IsReadOnly = false;
                (LicenseKeyBox.Children[4] as TextBox).IsReadOnly = false;
                (LicenseKeyBox.Children[6] as TextBox).IsReadOnly = false;
                (LicenseKeyBox.Children[0] as TextBox).Text = "";
                (LicenseKeyBox.Children[2] as TextBox).Text = "";
                (LicenseKeyBox.Children[4] as TextBox).Text = "";
                (LicenseKeyBox.Children[6] as TextBox).Text = "";


            }
            else if (lblCheck.Visibility == Visibility.Visible) {
                // Second step: raise the event only when there is a subscriber; the ConfigCmd
                // value carries no meaning here, and the handler is expected to read the key
                // through GetLicenseKey.
                if (LicenseResisterEvent != null) {
                    ConfigurationEventArgs args = new ConfigurationEventArgs();
                    args.ConfigCmd = enConfig.Null; // dummy
                    LicenseResisterEvent(this, args);
                }                
            }
        }

        private void Window_Closed(object sender, EventArgs e) {
            // IsLicenseLegal is set from outside, so the labels on close reflect whatever the last
            // check stored.
            if (IsLicenseLegal)
                SetLicenseOK();
            else
                SetLicenseResister();
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e) {
            
            // This depends on the Key enum listing D0 to D9 and A to Z in order. Number-pad digits
            // fall outside both ranges and are rejected.
            if (e.Key >= Key.D0 && e.Key <= Key.D9) {
                // Ok .. 숫자 0~9 입력
            }
            else if (e.Key >= Key.A && e.Key <= Key.Z) {
                // Ok 영문자 'A'~'Z' 입력
            }
            else if (Char.IsControl((char)e.Key) || e.Key == Key.Delete) {
                // Ok 나머지 Back Space, Delete 키 등
            }
            else e.Handled = true;

        }
    }


    ////////////////////////////////////////////////////////////////////////////////////////
    //
    //
    // LinkDialog
    ///////////////////////////////////////////////////////////////////////
    //
    //

    /// <summary>
    ///  Dialog  타입은 별도의 파일로 해당 generic Dialog를 EasyUIControl에 찾아 놓는다.
    /// </summary>
    public partial class LinkBoxDialog : Window {
        // 지정한 파일을 찾거나..., url을 검색한다. 
        private en_DialogBox _dialog;

        /// <summary>
        /// An empty box is reported as null, not as an empty string.
        /// </summary>
        public string GetLinkData {
            get {
                if (userData.Text.Length > 0)
                    return userData.Text;
                return null;
            }
            set {
                userData.Text = value;
            }
        }

        private int _stickerno;
        /// <summary>
        /// Setting this property also refreshes the sticker text box, and that text change sets
        /// _checkinput.
        /// </summary>
        public int StickerNumber {
            get {
                return _stickerno;
            }
            set {
                _stickerno = value;
                DisplayStickerNumber();
            }
        }

        /// <summary>
        /// Becomes true on any sticker text change or checkbox click, and OKbtn_Click validates the
        /// sticker only when it is true.
        /// </summary>
        private bool _checkinput = false;
        public bool CheckInput {
            get {
                return _checkinput;
            }
        }

        private enAttachmentName _attachName = enAttachmentName.PushPin;
        public enAttachmentName AttachName {
            get {
                return _attachName;
            }
        }

        private bool _magiceye = false;
        public bool IsMagicEye {
            get {
                return _magiceye;
            }
            set {
                _magiceye = value;
                cbMagicEye.IsChecked = _magiceye;
            }
        }

        private bool _autostart = false;
        public bool IsAutoStart {
            get {
                return _autostart;
            }
            set {
                _autostart = value;
                cbAutoStart.IsChecked = _autostart;
            }
        }

        private bool _autorewind = false;
       
        public bool IsAutoRewind {
            get {
                return _autorewind;
            }
            set {
                _autorewind = value;
                cbAutoRewind.IsChecked = _autorewind;
            }
        }
        
        /// <summary>
        /// The language argument is not used; labels come from Localization.LocalStrs.
        /// </summary>
        public LinkBoxDialog(en_DialogBox dbox, int language) {
            InitializeComponent();
            _dialog = dbox;
            SetLanguage();
        }

        public void SetLanguage() {
            cbMagicEye.Content = Localization.LocalStrs.Str("strLBMagicEye");
            cbAutoStart.Content = Localization.LocalStrs.Str("strLBAutoStart");
            cbAutoRewind.Content = Localization.LocalStrs.Str("strLBAutoRewind");
        }

        /// <summary>
        /// Each dialog type disables the options that do not apply to it; for the Shape type the
        /// path box and browse button are disabled, so userBtn_Click cannot run for it.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            switch (_dialog) {
                case en_DialogBox.AnnoImage: lbTitle.Content = "Image"; break;
                case en_DialogBox.AnnoAniGIF: lbTitle.Content = "AniGIF"; break;
                case en_DialogBox.AnnoFlash: lbTitle.Content = "Flash"; break;
                case en_DialogBox.AnnoAudio: cbMagicEye.IsEnabled = false; lbTitle.Content = "Audio"; break;
                case en_DialogBox.AnnoVideo: lbTitle.Content = "Video"; break;
                case en_DialogBox.AnnoAttach: lbTitle.Content = "Attach"; cbAutoRewind.IsEnabled = false; cbMagicEye.IsEnabled = false; cbAutoStart.IsEnabled = false;  break;
                case en_DialogBox.AnnoWeb:
                    lbTitle.Content = " Url";
                    WebLinkImage.Visibility = Visibility.Visible;
                    MediaLinkImage.Visibility = Visibility.Hidden;
                    cbAutoRewind.IsEnabled = false;
                    cbMagicEye.IsEnabled = false;

                    break;
                case en_DialogBox.AnnoShape: lbTitle.Content = "Shape"; userData.IsEnabled = false; userBtn.IsEnabled = false;  break;
                default: break;
            }
        }

        /// <summary>
        /// Codes 501 to 1000 map to letters A to E in blocks of 100, padded to three digits, so 623
        /// shows "B023" and 600 shows "A100". Values outside that range, including 0, leave the
        /// text unchanged.
        /// </summary>
        private void DisplayStickerNumber() {
            if (_stickerno >= 501 && _stickerno <= 600)
                stickerText.Text = "A" + (_stickerno - 500).ToString("D03");
            else if (_stickerno >= 601 && _stickerno <= 700)
                stickerText.Text = "B" + (_stickerno - 600).ToString("D03");
            else if (_stickerno >= 701 && _stickerno <= 800)
                stickerText.Text = "C" + (_stickerno - 700).ToString("D03");
            else if (_stickerno >= 801 && _stickerno <= 900)
                stickerText.Text = "D" + (_stickerno - 800).ToString("D03");
            else if (_stickerno >= 901 && _stickerno <= 1000)
                stickerText.Text = "E" + (_stickerno - 900).ToString("D03");

        }
        /// <summary>
        /// This reverses DisplayStickerNumber: the letter A to E is case-insensitive and the rest
        /// must parse to 1 to 100, so "c7 " gives 707 and "A100" gives 600. It returns true for a
        /// valid code or for empty text, which stores 0.
        /// </summary>
        private bool ConvertStickerNumber() {
            String text = stickerText.Text;
            // A text shorter than 3 characters, such as "A7", fails here, so one-digit codes need
            // leading padding such as "A07".
            if (text != null && text.Length >= 3) {
                char alpha = char.ToUpper(text[0]);
                if (alpha >= 'A' && alpha <= 'E') {
                    string numbers = text.Remove(0, 1);
                    try {
                        Int32 no = Convert.ToInt32(numbers);
                        if (no >= 1 && no <= 100) {
                            if (alpha == 'A') _stickerno = 500 + no;
                            else if (alpha == 'B') _stickerno = 600 + no;
                            else if (alpha == 'C') _stickerno = 700 + no;
                            else if (alpha == 'D') _stickerno = 800 + no;
                            else if (alpha == 'E') _stickerno = 900 + no;
                            return true;
                        }
                    }
                    catch {
                        // A non-numeric tail lands here; it resets the field directly, so the
                        // displayed text is not refreshed.
                        _stickerno = 0;
                        return false;
                    }
                }
            }
            else if (stickerText.Text.Length == 0 || text == null || text == String.Empty) {
                // An empty box is valid and means no sticker.
                StickerNumber = 0;
                return true;
            }
            // This is reached when the letter is out of A to E or the number is out of 1 to 100.
            StickerNumber = 0;
            return false;
        }

        private void userBtn_Click(object sender, RoutedEventArgs e) {
            Microsoft.Win32.OpenFileDialog Dialog = new Microsoft.Win32.OpenFileDialog();

            // Each media type gets its own filter; types without a case open the dialog with no
            // filter.
            switch (_dialog) {
                case en_DialogBox.AnnoImage:
                case en_DialogBox.AnnoAniGIF:
                    if (_dialog == en_DialogBox.AnnoAniGIF)
                        Dialog.Filter = "Animated GIFs (*.gif)|*.gif;";
                    else
                        Dialog.Filter = "Image Files (*.jpg, *.png, *.bmp, *.gif)|*.jpg;*.png;*.bmp;*.gif;";
                    break;
                case en_DialogBox.AnnoFlash:
                    Dialog.Filter = "Flash Files (*.swf, *.flv)|*.swf;*.flv";
                    break;
                case en_DialogBox.AnnoAudio:
                    Dialog.Filter = "Audio Files (*.mp3, *.wma, *.wav)|*.mp3;*.wma;*.wav;";
                    break;
                case en_DialogBox.AnnoVideo:
                    Dialog.Filter = "Video Files (*.wmv, *.avi, *.mp4 )|*.wmv;*.avi;*.mp4;";
                    break;
                case en_DialogBox.AnnoAttach:
                    Dialog.Filter = "Attachment files (*.*)|*.*;";
                    break;
                case en_DialogBox.AnnoWeb:
                    //url 화면에 표시    
                    break;
                default:
                    break;
            }

            if (_dialog == en_DialogBox.AnnoWeb) {
                // For the web type the button opens the entered text through the shell, falling
                // back to a fixed default address when fewer than 3 characters are entered; the
                // file dialog is not shown.
                if (userData.Text != null && userData.Text.Length >= 3)
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(userData.Text) { UseShellExecute = true });
                else
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("https://www.vendor.example") { UseShellExecute = true });
            }
            else {
                Dialog.RestoreDirectory = true;
                // For OpenFileDialog, ShowDialog returns true or false, so reading Value gives the
                // choice; cancelling leaves the path box unchanged.
                if (Dialog.ShowDialog().Value)
                    userData.Text = Dialog.FileName;
            }
        }
        private void OKbtn_Click(object sender, RoutedEventArgs e) {
            // When nothing was edited, the dialog closes without parsing. On a failed parse, OK
            // clears the box and keeps the dialog open for another try, and Cancel closes it with
            // StickerNumber already reset to 0.
            if (_checkinput) {
                if (!ConvertStickerNumber()) {
                    MessageBoxResult result = MessageBox.Show("Can input A01~A100 ... E01~E100 only.\n\r Try Again ?", "Confirm", MessageBoxButton.OKCancel, MessageBoxImage.Question);
                    if (result == MessageBoxResult.OK) {
                        stickerText.Text = "";
                    }
                    else Close();
                }
                else Close();
            }
            else Close();
        }
        private void stickerText_TextChanged(object sender, TextChangedEventArgs e) {

            _checkinput = true;
        }
        private void userData_TextChanged(object sender, TextChangedEventArgs e) {

        }

        private void cbMagicEye_Click(object sender, RoutedEventArgs e) {
            // The cast assumes the checkbox is not three-state; a null IsChecked would throw.
            _magiceye = (bool)cbMagicEye.IsChecked;
            _checkinput = true;
        }

        private void cbAutoStart_Click(object sender, RoutedEventArgs e) {
            _autostart = (bool)cbAutoStart.IsChecked;
            _checkinput = true;
        }

        private void cbAutoRewind_Click(object sender, RoutedEventArgs e) {
            _autorewind = (bool)cbAutoRewind.IsChecked;
            _checkinput = true;
        }
    }

}
