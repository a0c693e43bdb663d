/*
 * Numeric keypad window. Each digit button contributes the number found after the 'K' in its name.
 * The first press replaces whatever text the input box holds, and later presses append to it.
 * Enter parses the text into InputNumber and closes the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace EasyUIControl
{
    /// <summary>
    /// NumericPadDialog.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class NumericPadDialog : Window
    {
        public int InputNumber
        {
            get { return inputno; }
        }
        private int inputno = 0;

        private bool _initedFlag = false;

        public NumericPadDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the window at the given screen position by setting Left and Top directly.
        /// </summary>
        public NumericPadDialog(double xx, double yy)
        {
            InitializeComponent();
            SetValue(LeftProperty, xx);
            SetValue(TopProperty, yy);
        }

        private void DigitKey_Click(object sender, RoutedEventArgs e)
        {
            // INIT 이후
            if (_initedFlag)
            {
                // A name such as "K7" splits into "" and "7", so index 1 holds the digit.
                string[] kname = ((Button)sender).Name.Split('K');
                int kno = Convert.ToInt32(kname[1]);
                InputKey.Text += kno;
            }
            //  INIT
            else
            {
                string[] kname = ((Button)sender).Name.Split('K');
                int kno = Convert.ToInt32(kname[1]);
                InputKey.Text = kno.ToString();
                _initedFlag = true;
            }
        }

        private void EnterBtn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Empty, non-numeric or out-of-range text throws here, and the result falls back
                // to 0.
                inputno = Convert.ToInt32(InputKey.Text);
            }
            catch
            {
                inputno = 0;
            }

            this.Close();
        }
    }
}
