/*
 * A page-link picker records which navigation button was chosen (home, previous, next, end or
 * go-to-page) as a code from 2000 to 2005, along with its icon. OKBtn_Click turns that choice into
 * Result, and for go-to it also sets PageSelected as a zero-based page index.
 * GotoPageNo_TextChanged checks typed page numbers as they arrive, but only while the go-to code
 * is active.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace EasyUIControl
{
    /// <summary>
    ///  Dialog  타입은 별도의 파일로 해당 generic Dialog를 EasyUIControl에 찾아 놓는다.
    /// </summary>
    public partial class LinkPageBoxDialog : Window
    {

        private System.Windows.Media.ImageSource _imageSource;
        public System.Windows.Media.ImageSource PageIconSource
        {
            get
            {
                return _imageSource;
            }
        }

        private bool _result = false;
        public bool Result
        {
            get
            {
                return _result;
            }
        }

        private int _pageSelected = 0;
        public int PageSelected
        {
            get
            {
                return _pageSelected;
            }
        }

        private int _buttonNumber = 0;
        public int ButtonNumber
        {
            get
            {
                return _buttonNumber;
            }
        }

        private int _maxPages = 0;
        public LinkPageBoxDialog(int MaxPages)
        {
            InitializeComponent();
            _maxPages = MaxPages;
        }

        /// <summary>
        /// Indexes 0 to 3 map to home, previous, next and end; any other index, including 4,
        /// returns the go-to icon.
        /// </summary>
        public System.Windows.Media.ImageSource FindPageImageSource(int idx)
        {
            switch (idx)
            {
                case 0:
                    return DFHomeImage.Source;

                case 1:
                    return DFPrevImage.Source;

                case 2:
                    return DFNextImage.Source;

                case 3:
                    return DFEndImage.Source;

                case 4:
                    break;
            }
            return DFGotoImage.Source;

        }

        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            _result = false;

            // Codes 2000 to 2003 are always valid, while no selection (code 0) leaves Result
            // false.
            if (_buttonNumber >= 2000 && (_buttonNumber <= 2003))
            {
                _result = true;
            }
            else if (GotoPageNo.Text.Length > 0 && _buttonNumber == 2005)
            {

                // This turns the 1-based input into a 0-based index; with _maxPages 10, "10"
                // becomes 9, which is accepted. Input is already limited to digits by
                // GotoPageNo_TextChanged.
                _pageSelected = Convert.ToInt32(GotoPageNo.Text) - 1;
                if (_pageSelected >= 0 && _pageSelected < _maxPages)
                {
                    _result = true;
                }
            }
            this.Close();
        }
        private void DFHomeBtn_Click(object sender, RoutedEventArgs e)
        {
            // The code is set before the label text, so the text change is ignored by
            // GotoPageNo_TextChanged.
            _buttonNumber = 2000;
            GotoPageNo.Text = " Home";
            _imageSource = DFHomeImage.Source;
        }

        private void DFPrevBtn_Click(object sender, RoutedEventArgs e)
        {
            _buttonNumber = 2001;
            GotoPageNo.Text = " Previous";
            _imageSource = DFPrevImage.Source;
        }

        private void DFNextBtn_Click(object sender, RoutedEventArgs e)
        {
            _buttonNumber = 2002;
            GotoPageNo.Text = " Next";
            _imageSource = DFNextImage.Source;
        }

        private void DFEndBtn_Click(object sender, RoutedEventArgs e)
        {
            _buttonNumber = 2003;
            GotoPageNo.Text = " End";
            _imageSource = DFEndImage.Source;
        }

        private void DFGotoBtn_Click(object sender, RoutedEventArgs e)
        {
            GotoPageNo.IsEnabled = true;
            // The text is cleared before the code becomes 2005, so this clear does not trigger
            // validation.
            GotoPageNo.Text = null;
            _buttonNumber = 2005;
            _imageSource = DFGotoImage.Source;

        }

        private void GotoPageNo_TextChanged(object sender, TextChangedEventArgs e)
        {

            if (_buttonNumber != 2005)
                return;

            String s = GotoPageNo.Text;
            if (s.Length > 0)
            {
                // Only the last character is checked, because typing appends one character at a
                // time; the whole string is then parsed and range-checked. Clearing the box fires
                // this handler again with empty text, which passes.
                char c = s[s.Length - 1];

                if (c < '0' || c > '9')
                {
                    MessageBox.Show("Can input digit only ( 0 - 9 ) ");
                    GotoPageNo.Text = null;
                }
                else
                {
                    int no;
                    if (!int.TryParse(s, out no) || no < 1 || no > _maxPages)
                    {
                        MessageBox.Show("Can go to a page from 1 to " + _maxPages.ToString() + " max...");
                        GotoPageNo.Text = null;
                    }
                }
            }
        }
    }
}
