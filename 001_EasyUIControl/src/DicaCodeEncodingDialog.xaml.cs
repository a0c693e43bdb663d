using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;

using Microsoft.Win32;

namespace EasyUIControl
{
    /// <summary>
    /// DicaCodeEncodingDialog.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class DicaCodeEncodingDialog : Window
    {
        /// <summary>
        /// Starts true to match rbA2 being checked in XAML; change the two together.
        /// </summary>
        private bool _isA2Enabled = true;


        /// <summary>
        /// Constructor
        /// </summary>
        public DicaCodeEncodingDialog()
        {
            InitializeComponent();

            // IsOK stays false unless OK is pressed, so closing from the title bar or with Escape
            // reads as cancel.
            IsOK = false;
            IsDicaCodeEncoded = false;
        }


        /// <summary>
        /// Member variable : IsOK
        /// </summary>
        public bool IsOK { get; set; }


        /// <summary>
        /// Member variable : IsDicaCodeEncoded
        /// </summary>
        public bool IsDicaCodeEncoded { get; set; }


        /// <summary>
        /// Member variable : DicaCodeImageSource
        /// </summary>
        public BitmapSource DicaCodeImageSource
        {
            get
            {
                // Null before any encode and after New.
                return (BitmapSource)imageBarcodeEncoder.Source;
            }
        }


        /// <summary>
        /// Member variable : DicaCodeText
        /// </summary>
        public string DicaCodeText
        {
            get
            {
                return txtBarcodeContentEncode.Text;
            }
        }


        /// <summary>
        /// Member variable : DicaCodeType
        /// </summary>
        public int DicaCodeType
        {
            get
            {
                // 0 is Data Matrix and 1 is QR Code, following the order of the combo items.
                return cmbEncoderType.SelectedIndex;
            }
        }


        /// <summary>
        /// Check the whether A2 paper mode is enabled or not.
        /// </summary>
        public bool IsA2PaperEnabled
        {
            get { return _isA2Enabled; }
        }


        /// <summary>
        /// Encode button click event handler
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btnEncode_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ZXing.BarcodeFormat codeFormat = ZXing.BarcodeFormat.DATA_MATRIX;

                // Any index other than 1, including -1 for no selection, encodes Data Matrix.
                if (cmbEncoderType.SelectedIndex == 1)
                    codeFormat = ZXing.BarcodeFormat.QR_CODE;

                // A margin of 0 lets the code fill the 200 by 200 image with no quiet zone around
                // it.
                ZXing.BarcodeWriter writer = new ZXing.BarcodeWriter
                {
                    Format = codeFormat,
                    Options = new ZXing.Common.EncodingOptions
                    {
                        Height = 200,
                        Width = 200,
                        Margin = 0
                    }
                };

                System.Drawing.Bitmap bitmap = writer.Write(txtBarcodeContentEncode.Text);

                imageBarcodeEncoder.Source = WPFBitmap.CreateBitmapSourceFromBitmap(bitmap);
                IsDicaCodeEncoded = true;

                btnSave.IsEnabled = true;
            }
            catch
            {
                // On failure the previous image stays shown and Save keeps its enabled state.
                IsDicaCodeEncoded = false;
            }
        }


        /// <summary>
        /// To BitmapSource encoder
        /// </summary>
        /// <param name="encodeStr">Text for encoding</param>
        /// <param name="width">Image size</param>
        /// <param name="height">Image size</param>
        /// <returns></returns>
        public BitmapSource Encode_DataMatrixCode(string encodeStr, int width = 200, int height = 200)
        {
            // Returns null on any encoding failure, so callers must check the result.
            try
            {
                ZXing.BarcodeFormat codeFormat = ZXing.BarcodeFormat.DATA_MATRIX;

                ZXing.BarcodeWriter writer = new ZXing.BarcodeWriter
                {
                    Format = codeFormat,
                    Options = new ZXing.Common.EncodingOptions
                    {
                        Height = height,
                        Width = width,
                        Margin = 0
                    }
                };

                System.Drawing.Bitmap bitmap = writer.Write(encodeStr);

                return WPFBitmap.CreateBitmapSourceFromBitmap(bitmap);
            }
            catch
            {
            }

            return null;
        }


        /// <summary>
        /// To BitmapSource encoder
        /// </summary>
        /// <param name="encodeStr">Text for encoding</param>
        /// <param name="width">Image size</param>
        /// <param name="height">Image size</param>
        /// <returns></returns>
        public BitmapSource Encode_QuickReponseCode(string encodeStr, int width = 200, int height = 200)
        {
            // Same as Encode_DataMatrixCode but for QR; also returns null on failure.
            try
            {
                ZXing.BarcodeFormat codeFormat = ZXing.BarcodeFormat.QR_CODE;

                ZXing.BarcodeWriter writer = new ZXing.BarcodeWriter
                {
                    Format = codeFormat,
                    Options = new ZXing.Common.EncodingOptions
                    {
                        Height = height,
                        Width = width,
                        Margin = 0
                    }
                };

                System.Drawing.Bitmap bitmap = writer.Write(encodeStr);

                return WPFBitmap.CreateBitmapSourceFromBitmap(bitmap);
            }
            catch
            {
            }

            return null;
        }


        /// <summary>
        /// OK Button click event handler
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            IsOK = true;
            // Closes without setting DialogResult, so callers read IsOK; IsDefault makes Enter do
            // the same.
            this.Close();
        }


        /// <summary>
        /// Cancel Button click event handler
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            IsOK = false;
            this.Close();
        }


        /// <summary>
        /// New Button click event handler
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            // Save stays disabled until the next successful encode.
            txtBarcodeContentEncode.Text = "";
            imageBarcodeEncoder.Source = null;
            IsDicaCodeEncoded = false;
            btnSave.IsEnabled = false;
        }


        /// <summary>
        /// Save Button click event handler
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (this.imageBarcodeEncoder.Source != null)
            {
                // The JPEG frame is built before the file dialog opens; cancelling the dialog
                // writes nothing.
                JpegBitmapEncoder jenc = new JpegBitmapEncoder();
                BitmapSource bsource = this.imageBarcodeEncoder.Source as BitmapSource;
                jenc.Frames.Add(BitmapFrame.Create(bsource));

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                // Allows naming a new file; FileMode.Create below overwrites an existing one.
                saveFileDialog.CheckFileExists = false;
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.Filter = "jpg Files (*.jpg)|*.jpg";
                saveFileDialog.DefaultExt = ".jpg";
                
                if (saveFileDialog.ShowDialog() == true)
                {
                    FileStream fs = new FileStream(saveFileDialog.FileName, FileMode.Create);
                    jenc.Save(fs);
                    fs.Close();
                }
            }
        }


        /// <summary>
        /// A2 radio button click event handler
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void rbA2_Click(object sender, RoutedEventArgs e)
        {
            // Only user clicks run this; setting IsChecked in code leaves _isA2Enabled unchanged.
            _isA2Enabled = true;

            rbA2.IsChecked = true;
            rbA4.IsChecked = false;
        }


        /// <summary>
        /// A4 radio button click event handler
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void rbA4_Click(object sender, RoutedEventArgs e)
        {
            _isA2Enabled = false;

            rbA2.IsChecked = false;
            rbA4.IsChecked = true;
        }
    }
}
