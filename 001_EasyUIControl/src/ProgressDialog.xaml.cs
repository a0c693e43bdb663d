/*
 * Shows a message above a progress bar; at load, isAuto picks an indeterminate bar or a 0–100 bar
 * that callers advance with UpdateValue, and UpdateText replaces the message.
 */
using System.Windows;
using System.Windows.Controls;

namespace EasyUIControl
{
    /// <summary>
    /// progressDialog.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ProgressDialog : Window
    {
        /// <summary>
        /// The constructor always overwrites this, so false is the effective default.
        /// </summary>
        bool _isAuto = true;
        public ProgressDialog(string msg, bool isAuto = false)
        {
            InitializeComponent();
            txtMsg.Text = msg;
            _isAuto = isAuto;
        }

        public void UpdateValue(int v)
        {
            progress.Value = v;
        }

        public void UpdateText(string text)
        {
            txtMsg.Text = text;
            // Forces a layout pass so the new text is measured at once.
            this.UpdateLayout();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_isAuto)
            {
                progress.Maximum = 100;
                progress.Value = 0;
                progress.IsIndeterminate = _isAuto;
            }
            else {
                progress.Value = 50;
                progress.IsIndeterminate = _isAuto;
            }

            progress.UpdateLayout();
        }
    }
}
