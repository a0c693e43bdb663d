/*
 * Lets the user choose a pad image and optionally a sticker code. Clicking a pad button, or
 * releasing the mouse over an image wired to B01_MouseLeftButtonUp, shows the pad in the preview,
 * records its name and a clone of its source, and marks the result true. The sticker code is shown
 * and typed as a letter A–E plus a number. When OK is pressed, ConvertStickerNumber turns it back
 * into an integer from 501 to 1000. The other image properties hand out clones of icon images
 * defined in the window.
 */
using Microsoft.Win32;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace EasyUIControl
{
    /// <summary>
    /// ToolpadDialog.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ToolpadDialog : Window
    {
        public System.Windows.Media.ImageSource InkRecImageSource
        {
            get
            {
                // Each getter clones the named image's source, so the caller gets its own copy
                // rather than the one shown in this window.
                return inkRecImg.Source.Clone();
            }
        }

        public System.Windows.Media.ImageSource InkPlayImageSource
        {
            get
            {
                return inkPlayImg.Source.Clone();
            }
        }

        public System.Windows.Media.ImageSource PlayImageSource
        {
            get
            {
                return playImg.Source.Clone();
            }
        }

        

        public System.Windows.Media.ImageSource PauseImageSource
        {
            get
            {
                return pauseImg.Source.Clone();
            }

        }

        public System.Windows.Media.ImageSource StopImageSource
        {
            get
            {
                return stopImg.Source.Clone();
            }
        }

        public System.Windows.Media.ImageSource FastImageSource
        {
            get
            {
                return fastImg.Source.Clone();
            }
        }

        public System.Windows.Media.ImageSource SlowImageSource
        {
            get
            {
                return slowImg.Source.Clone();
            }
        }

        public System.Windows.Media.ImageSource MiniMaxImageSource 
        {
            get
            {
                return minimaxIconImg.Source.Clone();
            }
        }

        public System.Windows.Media.ImageSource ToolpadImageSource
        {
            get
            {
                // Returned as stored; it was already cloned when the pad was picked, and stays
                // null until a pad is chosen.
                return _padsource;
            }
        }

        public int StickerNumber
        {
            get
            {
                return _stickerno;
            }

            set
            {
                // Setting the number also refreshes the text box; reading it after OK returns what
                // ConvertStickerNumber parsed.
                _stickerno = value;
                DisplayStickerNumber();
            }
        }

      

        

        public bool Result
        {
            get
            {
                return _result;
            }
        }

        public string PadName
        {
            get { return _padname; }
        }

        bool _result=false;
        string _padname;
        ImageSource _padsource;
        int _stickerno;

        

        public ToolpadDialog(bool IsHiclass3d=false)
        {
            InitializeComponent();

            // IsHiclass3d only reveals the extra action-link button.
            if (IsHiclass3d)
            {
                btnActionLink.Visibility = Visibility.Visible;
            }


        }

        void DisplayStickerNumber()
        {
            // Maps each block of 100 numbers to a letter with a three-digit suffix: 623 becomes
            // B023, and 1000 becomes E100. Numbers outside 501–1000 leave the text box unchanged.
            if ((_stickerno >= 501) && (_stickerno <= 600))
                stickerText.Text = "A" + (_stickerno - 500).ToString("D03");
            else if ((_stickerno >= 601) && (_stickerno <= 700))
                stickerText.Text = "B" + (_stickerno - 600).ToString("D03");
            else if ((_stickerno >= 701) && (_stickerno <= 800))
                stickerText.Text = "C" + (_stickerno - 700).ToString("D03");
            else if ((_stickerno >= 801) && (_stickerno <= 900))
                stickerText.Text = "D" + (_stickerno - 800).ToString("D03");
            else if ((_stickerno >= 901) && (_stickerno <= 1000))
                stickerText.Text = "E" + (_stickerno - 900).ToString("D03");
            else
                return;
                
        }

        bool ConvertStickerNumber()
        {
            // Reverses DisplayStickerNumber: the first letter, case-insensitive, picks the block,
            // and the rest must parse to 1–100, so b23 and B023 both give 623.
            string s = stickerText.Text;
            if((s!=null)&&(s.Length>=2))
            {
                char f1 = char.ToUpper(s[0]);  //대문자로 변환
                if ((f1 >= 'A') && (f1 <= 'E'))
                {
                    string num = s.Remove(0, 1);
                    try
                    {
                        int no = Convert.ToInt32(num);
                        if ((no >= 1) && (no <= 100))
                        {
                            switch (f1)
                            {
                                case 'A':
                                    _stickerno =  500 + no;
                                    break;
                                case 'B':
                                    _stickerno = 600 + no;
                                    break;
                                case 'C':
                                    _stickerno = 700 + no;
                                    break;
                                case 'D':
                                    _stickerno = 800 + no;
                                    break;
                                case 'E':
                                    _stickerno = 900 + no;
                                    break;
                            }
                         
                            return true;
                        }
                        else
                        {
                            // Out-of-range numbers, like an unknown letter, fail without touching
                            // _stickerno.
                            return false;
                        }
                    }
                   catch
                    {
                        // Text after the letter that does not parse as an integer clears the
                        // number and fails.
                        _stickerno = 0;
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Empty or one-character text counts as success with no sticker, setting the
                // number to 0.
                _stickerno = 0;
                return true;
            }
        }




        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            // On OK the box is emptied and the dialog stays open for another try; on Cancel it
            // closes, and Result reflects only whether a pad was picked.
            if(ConvertStickerNumber()==false)
            {
                MessageBoxResult result = MessageBox.Show("Can input A01~A100 ... E01~E100 only.\n\r Try Again ?", "Confirm", MessageBoxButton.OKCancel, MessageBoxImage.Question);

                if (result == MessageBoxResult.OK)
                {
                    stickerText.Text = null;
                    return;
                }

            }
           

            // A failed conversion still closes here if the user cancels the prompt, leaving
            // StickerNumber as ConvertStickerNumber left it.
            Close();
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            _result = false;
            Close();
        }

        /// <summary>
        /// Follows the same selection path as Button_Click, but for a clicked Image itself rather
        /// than a button wrapping one.
        /// </summary>
        private void B01_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Image img = (Image)sender;
            SelectedImage.Source = img.Source.Clone();
            _result = true;
            // The pad is identified by the image's element name, which FindPadImageSource also
            // matches.
            _padname = img.Name;
            _padsource = img.Source.Clone();
        }
        public ImageSource FindPadImageSource(int btno)
        {
            // Builds the name to look for from the number, padded to two digits: 7 gives B07, and
            // 12 gives B12.
            string btn = "B" + btno.ToString("D2");

            for(int c=0; c < mainwrap.Children.Count;c++)
            {
                // Expects every child of mainwrap up to the match to be a Button holding an Image;
                // the original source is returned, not a clone.
                Button b = mainwrap.Children[c] as Button;
                Image img = b.Content as Image;
                if (img.Name == btn)
                    return img.Source;
            }

            // No image with that name yields null.
            return null;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            Image img = btn.Content as Image;
            SelectedImage.Source = img.Source.Clone();
            _result = true;
            _padname = img.Name;
            _padsource = img.Source.Clone();
        }


    }
}
