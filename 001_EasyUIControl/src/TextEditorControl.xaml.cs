/*
 * Edits a copy of an existing TextBox in a separate window. On load the inner EditTextBox takes
 * the original's text, colors, border, font and size, and the toolbar buttons then change that
 * copy. OK writes those properties back before closing, while Cancel closes without touching the
 * original. The caller reads Result after the window closes to learn which button was used;
 * closing any other way leaves it false. Colors come from WinForms color dialogs, and fonts from a
 * WinForms font dialog whose point sizes are converted to WPF units.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace EasyUIControl
{
    /// <summary>
    /// TextEditorControl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class TextEditorControl : Window
    {
        /// <summary>
        /// Stays false unless OK is clicked.
        /// </summary>
        private bool _result;
        /// <summary>
        /// While true, OK skips writing the edits back and only sets Result.
        /// </summary>
        private bool _splitTextBox = false;
        private TextBox _original;
        public bool Result
        {
            get
            {
                return _result;
            }
        }
        public bool SplitTextBox
        {
            get
            {
                return _splitTextBox;
            }
        }
        /// <summary>
        /// Text set before the window loads is replaced, since Window_Loaded copies the original's
        /// text over it.
        /// </summary>
        public string EditText
        {
            get { return EditTextBox.Text; }
            set { EditTextBox.Text = value; }
        }
        public System.Windows.Controls.TextBox FreeTextBox
        {
            get { return EditTextBox; }
        }
        /// <summary>
        /// orgtb must be non-null, because Window_Loaded and OK read and write it. AcceptsReturn
        /// lets Enter insert line breaks in the edit box.
        /// </summary>
        public TextEditorControl(TextBox orgtb)
        {
            InitializeComponent();
            _original = orgtb;
            EditTextBox.AcceptsReturn = true;
        }


        /// <summary>
        /// Copying happens at load rather than in the constructor, so the original's values at
        /// display time are used.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            EditTextBox.Text = _original.Text;
            EditTextBox.Foreground = _original.Foreground;
            EditTextBox.Background = _original.Background;
            EditTextBox.BorderBrush = _original.BorderBrush;
            EditTextBox.BorderThickness = _original.BorderThickness;
            EditTextBox.FontFamily = _original.FontFamily;
            EditTextBox.FontSize = _original.FontSize;
            EditTextBox.FontWeight = _original.FontWeight;
            EditTextBox.FontStyle = _original.FontStyle;
            EditTextBox.Width = _original.Width;
            EditTextBox.Height = _original.Height;
        }

        /// <summary>
        /// Writes back the same properties that Window_Loaded copied, so the two lists must stay in
        /// step when a property is added to either.
        /// </summary>
        private void OkBtn_Click(object sender, RoutedEventArgs e)
        {
            if (!_splitTextBox)
            {
                _original.Text = EditTextBox.Text;
                _original.Foreground = EditTextBox.Foreground;
                _original.Background = EditTextBox.Background;
                _original.BorderBrush = EditTextBox.BorderBrush;
                _original.BorderThickness = EditTextBox.BorderThickness;
                _original.FontFamily = EditTextBox.FontFamily;
                _original.FontSize = EditTextBox.FontSize;
                _original.FontWeight = EditTextBox.FontWeight;
                _original.FontStyle = EditTextBox.FontStyle;
                _original.Width = EditTextBox.Width;
                _original.Height = EditTextBox.Height;
            }
            _result = true;
            this.Close();
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            _result = false;
            this.Close();
        }

        private void UnDoBtn_Click(object sender, RoutedEventArgs e)
        {
            // The CanUndo and CanRedo guards make these buttons do nothing when there is no
            // history.
            if (EditTextBox.CanUndo)
                EditTextBox.Undo();
        }

        private void ReDoBtn_Click(object sender, RoutedEventArgs e)
        {
            if (EditTextBox.CanRedo)
                EditTextBox.Redo();
        }

        private void CopyBtn_Click(object sender, RoutedEventArgs e)
        {
            EditTextBox.Copy();
        }

        private void PasteBtn_Click(object sender, RoutedEventArgs e)
        {
            EditTextBox.Paste();
        }

        private void DeleteBtn_Click(object sender, RoutedEventArgs e)
        {
            EasyKBD.PenKey_Delete();
        }

        /// <summary>
        /// WinForms colors are copied channel by channel into a WPF Color, and cancelling the
        /// dialog leaves the brush unchanged. The fill and border handlers below follow the same
        /// pattern.
        /// </summary>
        private void TextColorBtn_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Media.Color color = new System.Windows.Media.Color();
            System.Windows.Forms.ColorDialog cdlg = new System.Windows.Forms.ColorDialog();
            cdlg.AllowFullOpen = true;

            if (cdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                color.A = cdlg.Color.A;
                color.R = cdlg.Color.R;
                color.G = cdlg.Color.G;
                color.B = cdlg.Color.B;
                EditTextBox.Foreground = new SolidColorBrush(color);
            }
        }

        private void FillColorBtn_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Media.Color color = new System.Windows.Media.Color();
            System.Windows.Forms.ColorDialog cdlg = new System.Windows.Forms.ColorDialog();
            cdlg.AllowFullOpen = true;

            if (cdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                color.A = cdlg.Color.A;
                color.R = cdlg.Color.R;
                color.G = cdlg.Color.G;
                color.B = cdlg.Color.B;
                EditTextBox.Background = new SolidColorBrush(color);
            }
        }

        private void BorderAttrBtn_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Media.Color color = new System.Windows.Media.Color();
            System.Windows.Forms.ColorDialog cdlg = new System.Windows.Forms.ColorDialog();
            cdlg.AllowFullOpen = true;

            if (cdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                color.A = cdlg.Color.A;
                color.R = cdlg.Color.R;
                color.G = cdlg.Color.G;
                color.B = cdlg.Color.B;
                EditTextBox.BorderBrush = new SolidColorBrush(color);
            }
        }

        /// <summary>
        /// Expects the border brush to be a SolidColorBrush, since the cast throws for other brush
        /// types. The left thickness stands for the current size, and the chosen size is applied to
        /// all four sides; nothing changes unless the dialog reports StrokeResult.
        /// </summary>
        private void bcm_BorderLineSize_Click(object sender, RoutedEventArgs e)
        {
            ThicknessDialog dlg = new ThicknessDialog();
            dlg.StrokeColor = ((SolidColorBrush)EditTextBox.BorderBrush).Color;
            dlg.StrokeSize = EditTextBox.BorderThickness.Left;
            dlg.ShowDialog();
            if (dlg.StrokeResult)
            {
                EditTextBox.BorderThickness = new System.Windows.Thickness(dlg.StrokeSize);
            }
        }

        private void FontAttrBtn_Click(object sender, RoutedEventArgs e)
        {
            _choose_TextBoxFont(EditTextBox);
        }

        private void SplitTextBoxBtn_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Converts between WPF sizes in 1/96-inch units and WinForms points in 1/72 inch. A WPF
        /// size of 16 becomes 12 pt for the dialog, and 12 pt chosen comes back as 16.
        /// </summary>
        private void _choose_TextBoxFont(TextBox tb)
        {
            System.Windows.Forms.FontDialog fd = new System.Windows.Forms.FontDialog();
            fd.ShowColor = false;
            fd.ShowEffects = false;
            fd.ShowApply = false;
            fd.ShowHelp = false;

            System.Drawing.FontStyle fs;
            // Only exact Bold and Italic carry over into the dialog's starting font. Other weights
            // such as SemiBold start as Regular, and Oblique is dropped.
            if (tb.FontWeight == FontWeights.Bold)
                fs = System.Drawing.FontStyle.Bold;
            else
                fs = System.Drawing.FontStyle.Regular;

            if (tb.FontStyle == FontStyles.Italic)
                fs |= System.Drawing.FontStyle.Italic;

            System.Drawing.Font font = new System.Drawing.Font(tb.FontFamily.Source, (float)(tb.FontSize * 72.0 / 96.0), fs);
            fd.Font = font;

            if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string newfamily = fd.Font.FontFamily.Name;
                FontWeight newweight = FontWeights.Normal;
                FontStyle newstyle = FontStyles.Normal;
                if (fd.Font.Bold) newweight = FontWeights.Bold;
                if (fd.Font.Italic) newstyle = FontStyles.Italic;
                double newsize = fd.Font.SizeInPoints * 96.0 / 72.0;

                // After OK the weight is only Normal or Bold and the style only Normal or Italic,
                // whatever they were before.
                FontFamily fmly = new FontFamily(newfamily);
                tb.FontFamily = fmly;
                tb.FontSize = newsize;
                tb.FontWeight = newweight;
                tb.FontStyle = newstyle;
            }
        }

        /// <summary>
        /// Delete is marked handled only when the canvas itself has keyboard focus, which stops the
        /// key event from routing further.
        /// </summary>
        private void InkCanvas_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                InkCanvas canvas = (InkCanvas)sender;
                if (canvas.IsKeyboardFocused)
                    e.Handled = true;
            }
        }
    }
}
