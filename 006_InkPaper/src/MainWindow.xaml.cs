/*
 * Shows a page image on a landscape preview, builds a print image from it and prints copies of the
 * preview canvas. Window_Loaded reads optional command-line arguments and loads the image through
 * fill_ContentsBitMap, which also sets the page orientation. The check boxes set visibility and
 * flags, and btnRender_Click calls renderInkPage2HardCopyImage. That method rasterizes
 * hardCopyCanvas and then runs either mergeContentsAndPatternToColor600DPI or
 * convertContentsWithoutBlackToColor600DPI, which read the orientation, pattern and sticker state
 * set earlier. btnPrint_Click prints hardCopyCanvas as it stands, so the pattern is printed only
 * if rendering ran first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;


using System.IO;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Documents;
using System.Printing;


namespace InkPaper
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Page number from the command line, 1 by default; Window_Loaded uses it as the index of
        /// the pageStickerSource child whose image becomes the sticker, but only when it is below
        /// 100.
        /// </summary>
        private int _pageNumber;

        private StackPanel _hardStickerImageSource;

        /// <summary>
        /// Copy count shown in txtCopies; the increase and decrease buttons keep it within 1 to 40,
        /// and clicking the text cycles it in steps of ten.
        /// </summary>
        private int totalCopies = 1;

        /// <summary>
        /// True for a portrait page. fill_ContentsBitMap sets it from the loaded image's width and
        /// height, replacing the command-line value. It drives the 90-degree rotations and, with
        /// _isHorizontalSmartPaper, the pattern branch taken by both 600 DPI converters.
        /// </summary>
        private bool _isVerticalPage = false;
        private bool _onPaperToolbox = true;

        /// <summary>
        /// Horizontal pattern data is used unless this is false and the page is also vertical.
        /// </summary>
        private bool _isHorizontalSmartPaper = true;

        /// <summary>
        /// Follows cbWithPattern; renderInkPage2HardCopyImage uses it to choose between merging the
        /// dot pattern into the page and only recoloring the contents.
        /// </summary>
        private bool _printWithSmartPattern = true;

        /// <summary>
        /// Index into strA4PatternPrt after remapping through _languageIndex; Window_Loaded falls
        /// back to entry 1 for any value outside the array.
        /// </summary>
        private int language = 1;

        // A4 Pattern PaperPrt Lang
        // Korea = 0, English = 1, Japan = 2, China = 3, Israel = 4 
        private int[] _languageIndex = new int[128];

        Boolean _printColor = true; // 기본값은 컬러 프린트
        Boolean _ispatternDrawed = false;

        /// <summary>
        /// Single-bit masks, most significant bit first: bitmask[k] tests pixel k within one byte
        /// of the one-bit-per-pixel pattern and sticker data, e.g. pixel x = 10 lies in byte 1 and
        /// is tested with 0x20.
        /// </summary>
        private byte[] bitmask = new byte[] { 0x80, 0x40, 0x20, 0x10, 0x08, 0x04, 0x02, 0x01 };

        #region Print Information
        // A4, 300 DPI : 2480 x 3508
        // A4, 600 DPI : 4961 x 7016
        #endregion


        public MainWindow()
        {
            InitializeComponent();

            // Every slot defaults to 1, the English text, so a language code with no mapping below
            // still shows a readable description.
            for (int i = 0; i < _languageIndex.Length; ++i)
                _languageIndex[i] = 1;

            // Remaps incoming codes to the order of strA4PatternPrt: 0 to 1, 1 to 3, 2 to 4, 3 to
            // 2 and 4 to 0.
            _languageIndex[0] = 1;
            _languageIndex[1] = 3;
            _languageIndex[2] = 4;
            _languageIndex[3] = 2;
            _languageIndex[4] = 0;
        }


        /// <summary>
        /// Description shown in txtA4PatternExp, one entry per language in the Korea = 0 to Israel
        /// = 4 order: Korean, English, Japanese, Chinese, Hebrew.
        /// </summary>
        public static string[] strA4PatternPrt = new string[] {"페이지 내용을 최대 40 장 까지 인쇄할 수 있습니다. 인쇄시에 스마트패턴이나 페이지 이동 스티커, 또는 전자펜으로 잉크나 페이지 이동을 할 수 있는 잉크툴 등의 인쇄를 제어할 수 있습니다.",
                "HiClass Can print out 40 pages maximum with SmartPattern. And also print with or without Green Sticker for Moving Page, InkTool Box for Ink Control and etc...",
                "ページの内容を最大40枚まで印刷することができます。印刷時にスマートパターンやページ移動ステッカー、または電子ペンでインクやページ移動をすることができるインクツールなどの印刷を制御することができます。",
                "HiClass最多可以使用SmartPattern打印40页。 也可以打印带或不带GreenSticker移动页面，InkTool盒的墨水控制等...",
                "HiClass יכול להדפיס 40 עמודים לכל היותר עם SmartPattern. וגם להדפיס עם או בלי GreenSticker עבור העברת דף, InkToolBox לבקרת דיו וכו '" };


        /// <summary>
        /// Resets the print options to their defaults, applies any command-line arguments, then
        /// prepares the preview; everything after the description text runs in a try whose
        /// failures, such as a missing child element, are ignored without message.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            _pageNumber = 1;
            _isVerticalPage = false;
            _onPaperToolbox = true;
            _isHorizontalSmartPaper = true;         // 스마트패턴은 일단 가로 프린팅으로 정함   
            _printWithSmartPattern = true;          // 기본값은 스마트패턴 프린팅


            // Element 0 is the program path, so six entries mean five arguments: file name, page
            // number, "Vertical" for portrait, "True" for the horizontal pattern, and language
            // code. Both string tests are exact and case-sensitive; any other text gives false.
            string[] args = Environment.GetCommandLineArgs();
            if (args.Length >= 6)
            {
                autoFileName = args[1];
                _pageNumber = Convert.ToInt32(args[2]);
                _isVerticalPage = (args[3] == "Vertical" ? true : false);
                _isHorizontalSmartPaper = (args[4] == "True" ? true : false);
                // These conversions lie outside the try below, so a non-numeric page number or
                // language throws out of the handler, as does a language code outside 0 to 127 on
                // the next line.
                language = Convert.ToInt32(args[5]);

                language = _languageIndex[language];

                // Opening another file is blocked when the file came from the command line.
                btnOpen.IsEnabled = false; // 새로 열기 버튼은 비 활성화
            }

            // Remapped values are always 0 to 4, so this check only matters for the field's own
            // value.
            if(language >=0 && language < strA4PatternPrt.Length )
            {
                txtA4PatternExp.Text = strA4PatternPrt[language];
            }
            else
            {
                txtA4PatternExp.Text = strA4PatternPrt[1];
            }

            try
            {
                // Loading here resets _isVerticalPage from the image's shape, so the rotation and
                // sticker steps below follow the actual image rather than args[3].
                if (autoFileName != null)
                    fill_ContentsBitMap(autoFileName);

                txtCopies.Text = totalCopies.ToString();

                // Expects at least 11 Border children in spInktoolImage, each holding an Image;
                // for portrait pages each icon is turned 90 degrees about the point (21.5, 21.5).
                for (int i = 0; i < 11; ++i)
                {
                    Image image = ((Border)spInktoolImage.Children[i]).Child as Image;
                    if (_isVerticalPage == true)
                    {
                        RotateTransform rotate = new RotateTransform(90);
                        rotate.CenterX = 21.5;
                        rotate.CenterY = 21.5;
                        image.RenderTransform = rotate;
                    }
                }

                if (_isVerticalPage == false)
                {
                    // Landscape pages move the sticker to x = 1048 on its canvas; portrait pages
                    // keep the position from the layout.
                    Canvas.SetLeft(stickerImage, 1048);
                }

                if (_pageNumber < 100)
                {
                    // A page number with no matching child throws and is swallowed by the catch,
                    // leaving the sticker source unchanged.
                    stickerImage.Source = ((Image)pageStickerSource.Children[_pageNumber]).Source.Clone();
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Reads the file twice: first through System.Drawing only for its size, disposed at once,
        /// then as a WPF BitmapImage. OnLoad caching decodes the whole image during EndInit, so the
        /// file is not held open afterwards. Images narrower than tall are rotated 90 degrees to
        /// fit the landscape contents area; a square image counts as landscape.
        /// </summary>
        private void fill_ContentsBitMap(string filename)
        {
            using (System.Drawing.Image image = System.Drawing.Image.FromFile(filename))
            {
                if (image.Width < image.Height)
                    _isVerticalPage = true;
                else
                    _isVerticalPage = false;
            }

            BitmapImage bi = new BitmapImage();
            bi.BeginInit();
            bi.CacheOption = BitmapCacheOption.OnLoad;
            bi.UriSource = new Uri(filename);
            if (_isVerticalPage == true)
                bi.Rotation = Rotation.Rotate90;
            bi.EndInit();
            contentsImage.Source = bi;
        }

        /// <summary>
        /// Has no body; Window_Closing calls it.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Image path from args[1]; it stays null when fewer than five arguments are given, and
        /// then nothing is loaded at startup.
        /// </summary>
        private string autoFileName;

        // render hardCopyCanvas to hardImage for Printing, bcz printer support BitmapImage only.
        private void renderInkPage2HardCopyImage()
        {
            // The sticker border, sticker image and ink tool panel are hidden before the snapshot.
            // Afterwards the border and panel come back according to their check boxes, while
            // stickerImage stays hidden because the merge copies its bits into the pattern
            // instead.
            stickerBorder.Visibility = Visibility.Hidden;
            stickerImage.Visibility = Visibility.Hidden;
            spInktoolImage.Visibility = Visibility.Hidden;

            // Snapshot at 96 DPI using the canvas's declared Width and Height, so both must be set
            // explicitly in the layout.
            RenderTargetBitmap renderCanvas = new RenderTargetBitmap((int)hardCopyCanvas.Width, (int)hardCopyCanvas.Height, 96d, 96d, System.Windows.Media.PixelFormats.Pbgra32);
            renderCanvas.Render(hardCopyCanvas);

            if (_printWithSmartPattern == true)
            {
                hardCopyImage.Source = mergeContentsAndPatternToColor600DPI(renderCanvas);
                // The border comes back only in the pattern branch; without the pattern it stays
                // hidden regardless of cbSticker.
                if (cbSticker.IsChecked == true)
                    stickerBorder.Visibility = Visibility.Visible;
            }
            else // 스마트패턴을 빼고 나머지 요소만 출력하는 경우만 검정색을 칼라로 변경한다.
            {
                hardCopyImage.Source = convertContentsWithoutBlackToColor600DPI(renderCanvas);
            }
            // The snapshot is no longer needed once the converter has drawn it into its own
            // bitmap.
            renderCanvas.Clear();
            renderCanvas = null;

            // The converted bitmap replaces the live contents image, and clearing
            // contentsImage.Source drops the reference to the loaded file image.
            hardCopyImage.Visibility = Visibility.Visible;
            contentsImage.Visibility = Visibility.Hidden;

            if (cbInkTool.IsChecked == true)
                spInktoolImage.Visibility = Visibility.Visible;

            if (contentsImage.Source != null)
                contentsImage.Source = null;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// Failures while fetching the default queue or showing the dialog, such as a missing
        /// default printer, end the handler without a message; cancelling the dialog does the same.
        /// </summary>
        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            PrintDialog dialog = new PrintDialog();
            dialog.UserPageRangeEnabled = false;

            try
            {
                dialog.PrintQueue = LocalPrintServer.GetDefaultPrintQueue();
                dialog.PrintTicket = dialog.PrintQueue.DefaultPrintTicket;

                if (dialog.ShowDialog() == false)
                {
                    return;
                }
            }
            catch (Exception)
            {
                return;
            }

            // Sets the ticket after the dialog closes, replacing the user's choices: photographic
            // quality, color or grayscale from cbColorPrinter, and landscape to match the 7016 x
            // 4961 image.
            dialog.PrintTicket.OutputQuality = OutputQuality.Photographic;
            if (_printColor == true)
                dialog.PrintTicket.OutputColor = OutputColor.Color;
            else
                dialog.PrintTicket.OutputColor = OutputColor.Grayscale;

            dialog.PrintTicket.PageOrientation = PageOrientation.Landscape;

            // Reads the text field rather than totalCopies. The count is capped at 40, a zero or
            // negative value prints nothing, and non-numeric text throws because this lies outside
            // the try.
            int totalCount = Convert.ToInt32(txtCopies.Text);
            if (totalCount >= 40)
                totalCount = 40;

            // Each copy is sent as its own PrintVisual job with the description "GDI".
            for (int i = 0; i < totalCount; i++)
            {
                dialog.PrintVisual(hardCopyCanvas, "GDI");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Steps by ten and wraps past 40: starting at 1 it gives 11, 21, 31, then 41 becomes 10,
        /// followed by 20, 30, 40, and 50 becomes 10 again.
        /// </summary>
        private void txtCopies_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            totalCopies += 10;
            if (totalCopies > 40)
                totalCopies = 10;

            txtCopies.Text = totalCopies.ToString();
        }

        private void btnDecrease_Click(object sender, RoutedEventArgs e)
        {
            totalCopies--;
            // Stops at 1, so the count never reaches zero through this button.
            if (totalCopies <= 0)
                totalCopies = 1;

            txtCopies.Text = totalCopies.ToString();
        }

        private void btnIncrease_Click(object sender, RoutedEventArgs e)
        {
            totalCopies++;
            // Stops at 40, the same limit btnPrint_Click applies.
            if (totalCopies >= 40)
                totalCopies = 40;

            txtCopies.Text = totalCopies.ToString();
        }

        /// <summary>
        /// Only the border preview follows the box. stickerImage is always hidden here because,
        /// when cbSticker is checked, its bits are drawn through the pattern merge.
        /// </summary>
        private void cbSticker_Click(object sender, RoutedEventArgs e)
        {
            if (cbSticker.IsChecked == true)
                stickerBorder.Visibility = Visibility.Visible;
            else
                stickerBorder.Visibility = Visibility.Hidden;

            stickerImage.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Only records the choice; it takes effect when the render step runs.
        /// </summary>
        private void cbWithPattern_Click(object sender, RoutedEventArgs e)
        {
            if (cbWithPattern.IsChecked == true)
                _printWithSmartPattern = true;
            else
                _printWithSmartPattern = false;
        }

        private void cbInkTool_Click(object sender, RoutedEventArgs e)
        {
            if (cbInkTool.IsChecked == true)
                spInktoolImage.Visibility = Visibility.Visible;
            else
                spInktoolImage.Visibility = Visibility.Hidden;
        }

        private void cbContents_Click(object sender, RoutedEventArgs e)
        {
            if (cbContents.IsChecked == true)
                contentsImage.Visibility = Visibility.Visible;
            else
                contentsImage.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Read only when printing, to set the ticket's color mode.
        /// </summary>
        private void cbColorPrinter_Click(object sender, RoutedEventArgs e)
        {
            if (cbColorPrinter.IsChecked == true)
                _printColor = true;
            else
                _printColor = false;
        }


        /// <summary>
        /// Scales the input to 7016 x 4961 pixels whatever its own size or aspect ratio, and
        /// returns the render with no pattern or recoloring.
        /// </summary>
        public System.Windows.Media.ImageSource RenerImageSourceToColor600DPI(BitmapSource inkPageContents)
        {
            // A4, 600 DPI : 4961 x 7016
            RenderTargetBitmap renderCanvas = new RenderTargetBitmap(7016, 4961, 96d, 96d, System.Windows.Media.PixelFormats.Pbgra32);

            // Page Transform
            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext dc = visual.RenderOpen())
            {
                dc.DrawImage(inkPageContents, new Rect(0, 0, 7016, 4961));
            }

            renderCanvas.Render(visual);

            return renderCanvas;
        }

        /// <summary>
        /// Same scaling as above, then returns a FormatConvertedBitmap over the render in 8-bit
        /// gray, with no palette and a threshold of 0.
        /// </summary>
        public System.Windows.Media.ImageSource RenerImageSourceToGrayScale600DPI(BitmapSource inkPageContents)
        {
            // A4, 600 DPI : 4961 x 7016
            RenderTargetBitmap renderCanvas = new RenderTargetBitmap(7016, 4961, 96d, 96d, System.Windows.Media.PixelFormats.Pbgra32);

            // Page Transform
            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext dc = visual.RenderOpen())
            {
                dc.DrawImage(inkPageContents, new Rect(0, 0, 7016, 4961));
            }

            renderCanvas.Render(visual);

            FormatConvertedBitmap bitmap_coverted = new FormatConvertedBitmap(renderCanvas, System.Windows.Media.PixelFormats.Gray8, null, 0);

            return bitmap_coverted;
        }


        /// <summary>
        /// Copies pixels into a tightly packed array whose stride is width times whole bytes per
        /// pixel, e.g. 7016 x 4 = 28064 for a 32-bit image; the source format must use a whole
        /// number of bytes per pixel.
        /// </summary>
        byte[] BitmapSourceToArray(BitmapSource bitmapSource)
        {
            // Width 32bit aligned를 하면 값이 깨진다.
            int stride = bitmapSource.PixelWidth * (bitmapSource.Format.BitsPerPixel / 8);
            byte[] pixels = new byte[bitmapSource.PixelHeight * stride];

            bitmapSource.CopyPixels(pixels, stride, 0);

            return pixels;
        }

        /// <summary>
        /// Inverse of BitmapSourceToArray for Bgra32 data: pixels must hold width x height x 4
        /// bytes in tightly packed rows.
        /// </summary>
        BitmapSource BitmapSourceFromArray(byte[] pixels, int width, int height)
        {
            // Bgra32는 전혀 동일한 값을 돌려준다.

            WriteableBitmap bitmapSource = new WriteableBitmap(
                width, height,
                96.0, 96.0,
                System.Windows.Media.PixelFormats.Bgra32,
                null);

            bitmapSource.WritePixels(
                new Int32Rect(0, 0, width, height),
                pixels,
                width * (bitmapSource.Format.BitsPerPixel / 8), 0
            );

            return bitmapSource;
        }

        /// <summary>
        /// Scales the page to 7016 x 4961 and then visits every pixel once. Where the one-bit
        /// pattern is set, or the sticker's bit inside the sticker square, the pixel becomes pure
        /// black; every other pixel is recolored so that it can never be black. The pattern and
        /// sticker images are read as raw one-bit-per-pixel data, most significant bit first.
        /// </summary>
        public System.Windows.Media.ImageSource mergeContentsAndPatternToColor600DPI(BitmapSource inkPageContents)
        {
            // A4, 600 DPI : 4961 x 7016
            RenderTargetBitmap renderCanvas = new RenderTargetBitmap(7016, 4961, 96d, 96d, System.Windows.Media.PixelFormats.Pbgra32);

            // Page Transform
            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext dc = visual.RenderOpen())
            {
                dc.DrawImage(inkPageContents, new Rect(0, 0, 7016, 4961));
            }
            renderCanvas.Render(visual);

            // Pbgra32 has 4 bytes per pixel, so the stride is 28064 and pixels holds 4961 rows of
            // it, about 139 million bytes.
            int stride = renderCanvas.PixelWidth * (renderCanvas.Format.BitsPerPixel / 8);
            byte[] pixels = new byte[renderCanvas.PixelHeight * stride];
            renderCanvas.CopyPixels(pixels, stride, 0);


            #region Example
            // B,G,R,N ( 0xAARRGGBB )
            // 검정색 Stroke  00 00 00
            // 파랑색 Stroke  00 00 ff
            // 녹색 Stroke    00 ff 00
            // 주황색 Stroke  00 80 ff
            // 붉은색stroke   00 00 ff
            #endregion 

            #region BitMask for Fast Processing
            byte bits;
            #endregion

            #region Merge Contents and Pattern
            byte[] patternData;

            // The horizontal layout serves every landscape page, and portrait pages too when the
            // horizontal pattern was requested; only a portrait page with _isHorizontalSmartPaper
            // false takes the vertical branch.
            if (_isHorizontalSmartPaper == true || _isVerticalPage == false)
            {
                // One bit per pixel: 7016 / 8 = 877 bytes per row and 877 x 4961 = 4350797 bytes,
                // matching the stride passed to CopyPixels.
                patternData = new byte[4350797];
                ((BitmapSource)horPattern.Source).CopyPixels(patternData, 877, 0);

                // The sticker is read as 340 one-bit rows padded to 43 bytes each, since 340 / 8 =
                // 42.5.
                byte[] stickerData = new byte[340 * 43];
                ((BitmapSource)stickerImage.Source).CopyPixels(stickerData, 43, 0);

                for (int y = 0; y < 4961; y++)
                {
                    // Byte start of row y in pixels (7016 x 4 bytes per row) and in the pattern
                    // (877 bytes per row).
                    int pPos = y * 7016 * 4;
                    int cPos = y * 877;
                    for (int x = 0; x < 7016; x++)
                    {
                        int blueOffset = x * 4;          // B
                        int greenOffset = x * 4 + 1;     // G
                        int redOffset = x * 4 + 2;       // R

                        int byteOffset;

                        if ((cbSticker.IsChecked == true))
                        {
                            // The sticker replaces the pattern in the 340-pixel square at x 6547
                            // to 6886 and y 4492 to 4831. Example: x = 6550, y = 4500 reads
                            // stickerData[8 x 43 + 0] = stickerData[344] and tests bitmask[3] =
                            // 0x10.
                            if ((y >= 4492 && y < 4832) && (x >= 6547 && x < 6887))
                            {
                                byteOffset = (x - 6547) % 8;
                                bits = bitmask[byteOffset];
                                bits = stickerData[(y - 4492) * 43 + (x - 6547) / 8];
                            }
                            else
                            {
                                byteOffset = x % 8;
                                bits = bitmask[byteOffset];
                                bits = patternData[cPos + x / 8];
                            }
                        }
                        else
                        {
                            byteOffset = x % 8;
                            bits = bitmask[byteOffset];
                            bits = patternData[cPos + x / 8];
                        }

                        // byteOffset was set in the same branch that chose bits, so the mask
                        // always refers to the byte just read.
                        if ((bits & bitmask[byteOffset]) > 0)
                        {
                            // draw black pattern.
                            pixels[pPos + blueOffset] = 0x00;
                            pixels[pPos + greenOffset] = 0x00;
                            pixels[pPos + redOffset] = 0x00;

                        }
                        else  // convert a color value
                        {
                            // 1. RGB Color Value Conversion, remove back-ground color
                            byte byteBlue = (pixels[pPos + blueOffset]);
                            // Values are premultiplied, so a fully transparent pixel reads as 0,
                            // 0, 0 and is tinted like a black stroke.
                            byte byteGreen = (pixels[pPos + greenOffset]);
                            byte byteRed = (pixels[pPos + redOffset]);

                            // Near-white pixels (all channels above 224) become pure white. Any
                            // other pixel gets blue 255, green (G / 2) | 0x80 in the range 128 to
                            // 255, and red as the channel average. A black stroke becomes R 0, G
                            // 128, B 255, and a pure red stroke becomes R 85, G 128, B 255, so
                            // black pixels come only from set pattern or sticker bits.
                            byte byteGrayScale = (byte)((byteRed + byteGreen + byteBlue) / 3);
                            byte byteMaxColor = (byte)((byteGreen / 2) | 0x80);

                            // 2. 흰색은 완전 흰색으로 바꾸기
                            if (byteBlue > 224 && byteGreen > 224 && byteRed > 224)
                            {
                                pixels[pPos + blueOffset] = 0xff;
                                pixels[pPos + greenOffset] = 0xff;
                                pixels[pPos + redOffset] = 0xff;
                            }
                            else
                            {
                                pixels[pPos + blueOffset] = 0xff;
                                pixels[pPos + greenOffset] = byteMaxColor;
                                pixels[pPos + redOffset] = byteGrayScale;
                            }
                        }
                        // alpha channel
                        pixels[pPos + (x * 4 + 3)] = 0xff;
                    }
                }

                patternData.Initialize();
                patternData = null;
            }
            else
            {
                // Any exception in the vertical branch is swallowed; pixels keep whatever was
                // processed up to that point and the output is still built from them.
                try
                {
                    // Vertical pattern data is stored transposed: one 621-byte row per output
                    // column x, since 4961 / 8 rounds up to 621, with bits running along y.
                    patternData = new byte[7016 * 621];
                    ((BitmapSource)verPattern.Source).CopyPixels(patternData, 621, 0);

                    byte[] stickerData = new byte[340 * 43];
                    ((BitmapSource)stickerImage.Source).CopyPixels(stickerData, 43, 0);

                    for (int x = 0; x < 7016; x++)
                    {
                        int pos = x * 621;

                        for (int y = 0; y < 4961; y++)
                        {
                            int pPos;

                            // The output column is mirrored: column x is written at 7015 - x, so x
                            // = 0 lands at the right edge, while y is unchanged.
                            pPos = y * 7016 * 4 + (7015 - x) * 4;

                            int byteOffset;

                            // The sticker test uses the unmirrored x, so the sticker square lands
                            // at output columns 129 to 468.
                            if ((cbSticker.IsChecked == true))
                            {
                                if ((y >= 4492 && y < 4832) && (x >= 6547 && x < 6887))
                                {
                                    byteOffset = (x - 6547) % 8;
                                    bits = bitmask[byteOffset];
                                    bits = stickerData[(y - 4492) * 43 + (x - 6547) / 8];
                                }
                                else
                                {
                                    // Pattern bit for column x and row y: byte pos + y / 8, tested
                                    // with bitmask[y % 8].
                                    byteOffset = y % 8;
                                    bits = bitmask[byteOffset];
                                    bits = patternData[pos + y / 8];
                                }
                            }
                            else
                            {
                                byteOffset = y % 8;
                                bits = bitmask[byteOffset];
                                bits = patternData[pos + y / 8];
                            }

                            if ((bits & bitmask[byteOffset]) > 0)
                            {

                                // draw black pattern.
                                pixels[pPos + 0] = 0x00;
                                pixels[pPos + 1] = 0x00;
                                pixels[pPos + 2] = 0x00;

                            }
                            else  // convert a color value
                            {
                                // 1. RGB Color Value Conversion, remove back-ground color
                                byte byteBlue = (pixels[pPos + 0]);
                                byte byteGreen = (pixels[pPos + 1]);
                                byte byteRed = (pixels[pPos + 2]);

                                byte byteGrayScale = (byte)((byteRed + byteGreen + byteBlue) / 3);
                                byte byteMaxColor = (byte)((byteGreen / 2) | 0x80);

                                // 2. 흰색은 완전 흰색으로 바꾸기
                                if (byteBlue > 224 && byteGreen > 224 && byteRed > 224)
                                {
                                    pixels[pPos + 0] = 0xff;
                                    pixels[pPos + 1] = 0xff;
                                    pixels[pPos + 2] = 0xff;
                                }
                                else
                                {
                                    pixels[pPos + 0] = 0xff;
                                    pixels[pPos + 1] = byteMaxColor;
                                    pixels[pPos + 2] = byteGrayScale;
                                }
                            }
                            // alpha channel
                            pixels[pPos + 3] = 0xff;
                        }
                    }
                    patternData.Initialize();
                    patternData = null;

                }
                catch (Exception)
                {                    
                
                }

            }
            BitmapSource outputBitmap = null;

            try
            {
                // Built as Bgr32, so the alpha bytes set above are ignored; the stride 7016 x 4
                // matches the pixels layout. On failure a message box is shown and null is
                // returned, which leaves hardCopyImage without a source.
                outputBitmap = BitmapSource.Create(7016, 4961, 96d, 96d, System.Windows.Media.PixelFormats.Bgr32, null, pixels, 7016 * 4);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("[Exception] BitmapSource.Create() -> {0}", ex.Message));
                outputBitmap = null;
            }

            renderCanvas.Clear();
            renderCanvas = null;

            pixels = null;
            visual = null;

            #endregion

            return outputBitmap;
        }

        /// <summary>
        /// Applies the same scaling and per-pixel recoloring as the merge, without pattern or
        /// sticker bits, so no output pixel stays black. Both branches apply the same formula to
        /// every pixel exactly once; the vertical branch only visits columns in the mirrored order
        /// 7015 - x, so both give the same image.
        /// </summary>
        public System.Windows.Media.ImageSource convertContentsWithoutBlackToColor600DPI(BitmapSource inkPageContents)
        {
            // A4, 600 DPI : 4961 x 7016
            RenderTargetBitmap renderCanvas = new RenderTargetBitmap(7016, 4961, 96d, 96d, System.Windows.Media.PixelFormats.Pbgra32);

            // chnaged visual to dc : [2013년 10월 19일 토요일] : 시스템 rannling 에러 때문...
            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext dc = visual.RenderOpen())
            {
                dc.DrawImage(inkPageContents, new Rect(0, 0, 7016, 4961));
            }
            renderCanvas.Render(visual);

            // Tightly packed copy with 28064 bytes per row, so pPos + x * 4 addresses pixel x of
            // row y.
            byte[] pixels = BitmapSourceToArray(renderCanvas);

            if (_isHorizontalSmartPaper == true || _isVerticalPage == false)
            {
                for (int y = 0; y < 4961; y++)
                {
                    int pPos = y * 7016 * 4;
                    for (int x = 0; x < 7016; x++)
                    {
                        // 1. RGB Color Value Conversion, remove back-ground color
                        byte byteBlue = (pixels[pPos + (x * 4 + 0)]);
                        byte byteGreen = (pixels[pPos + (x * 4 + 1)]);
                        byte byteRed = (pixels[pPos + (x * 4 + 2)]);

                        byte byteGrayScale = (byte)((byteRed + byteGreen + byteBlue) / 3);
                        byte byteMaxColor = (byte)((byteGreen / 2) | 0x80);

                        // 2. 흰색은 완전 흰색으로 바꾸기
                        if (byteBlue > 224 && byteGreen > 224 && byteRed > 224)
                        {
                            pixels[pPos + (x * 4 + 0)] = 0xff;
                            pixels[pPos + (x * 4 + 1)] = 0xff;
                            pixels[pPos + (x * 4 + 2)] = 0xff;
                        }
                        else
                        {
                            pixels[pPos + (x * 4 + 0)] = 0xff;
                            pixels[pPos + (x * 4 + 1)] = byteMaxColor;
                            pixels[pPos + (x * 4 + 2)] = byteGrayScale;
                        }

                        // alpha channel
                        pixels[pPos + (x * 4 + 3)] = 0xff;
                    }
                }
            }
            else
            {
                // Exceptions here are swallowed and the partly converted pixels are still used.
                try
                {
                    for (int x = 0; x < 7016; x++)
                    {
                        for (int y = 0; y < 4961; y++)
                        {
                            int pPos;

                            pPos = y * 7016 * 4 + (7015 - x) * 4;

                            // 1. RGB Color Value Conversion, remove back-ground color
                            byte byteBlue = (pixels[pPos + 0]);
                            byte byteGreen = (pixels[pPos + 1]);
                            byte byteRed = (pixels[pPos + 2]);

                            byte byteGrayScale = (byte)((byteRed + byteGreen + byteBlue) / 3);
                            byte byteMaxColor = (byte)((byteGreen / 2) | 0x80);

                            // 2. 흰색은 완전 흰색으로 바꾸기
                            if (byteBlue > 224 && byteGreen > 224 && byteRed > 224)
                            {
                                pixels[pPos + 0] = 0xff;
                                pixels[pPos + 1] = 0xff;
                                pixels[pPos + 2] = 0xff;
                            }
                            else
                            {
                                pixels[pPos + 0] = 0xff;
                                pixels[pPos + 1] = byteMaxColor;
                                pixels[pPos + 2] = byteGrayScale;
                            }

                            // alpha channel
                            pixels[pPos + 3] = 0xff;
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
            BitmapSource outputBitmap;

            try
            {
                // Every alpha byte was set to 255, so creating the output as premultiplied Pbgra32
                // changes no color value.
                outputBitmap = BitmapSource.Create(7016, 4961, 96d, 96d, System.Windows.Media.PixelFormats.Pbgra32, null, pixels, 7016 * 4);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("[Exception]->convertContentsWithoutBlackToColor600DPI() : {0}", ex.Message));
                outputBitmap = null;
            }

            renderCanvas = null;

            pixels = null;
            visual = null;

            return outputBitmap;
        }
        /// <summary>
        /// Renders once, then disables the controls that would change the composed page; btnRender
        /// stays disabled, so the render cannot be repeated in this window, while printing stays
        /// available.
        /// </summary>
        private void btnRender_Click(object sender, RoutedEventArgs e)
        {
            renderInkPage2HardCopyImage();

            this.cbContents.IsEnabled = false;
            this.cbInkTool.IsEnabled = false;
            this.cbSticker.IsEnabled = false;
            this.btnRender.IsEnabled = false;
            this.btnOpen.IsEnabled = false;
            this.btnRender.IsEnabled = false;
            cbWithPattern.IsEnabled = false;
        }
        
        private void btnOpen_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.Filter = "Image Files (*.jpg, *.png, *.bmp, *.gif)|*.jpg;*.png;*.bmp;*.gif;";
            openFileDialog.RestoreDirectory = true;

            // A cancelled dialog returns false and keeps the current image.
            if ((bool)openFileDialog.ShowDialog())
            {
                fill_ContentsBitMap(openFileDialog.FileName);
            }
        }


        /// <summary>
        /// Builds a one-page FixedDocument of copies of the visible Image elements placed directly
        /// on prtCanvas, each with its size, Canvas position and a cloned source. They sit on a
        /// white canvas the size of landscape A4 in 96-DPI units: 297 mm and 210 mm give 1122.5 by
        /// 793.7. Other element types and nested images are not copied.
        /// </summary>
        public FixedDocument CreateFixedDocumentToPrint(Canvas prtCanvas, int totalCount = 1)
        {
            FixedDocument outputDocument = new FixedDocument();
            try
            {
                PageContent pageContent = new PageContent();
                FixedPage fixedPage = new FixedPage();
                fixedPage.Background = Brushes.White;

                Canvas repeatedCanvas = new Canvas();
                repeatedCanvas.Width = 1122.5;
                repeatedCanvas.Height = 793.7;
                repeatedCanvas.Background = System.Windows.Media.Brushes.White;


                for (int i = 0; i < prtCanvas.Children.Count; i++)
                {
                    if (prtCanvas.Children[i] is Image)
                    {
                        Image orgImage = prtCanvas.Children[i] as Image;

                        if (orgImage.Visibility == Visibility.Visible)
                        {
                            Image printImage = new Image();
                            printImage.Width = orgImage.Width;
                            printImage.Height = orgImage.Height;
                            Canvas.SetLeft(printImage, Canvas.GetLeft(orgImage));
                            Canvas.SetTop(printImage, Canvas.GetTop(orgImage));

                            printImage.Source = orgImage.Source.Clone();
                            repeatedCanvas.Children.Add(printImage);
                        }
                    }
                }

                FixedPage.SetLeft(repeatedCanvas, 0);
                FixedPage.SetTop(repeatedCanvas, 0);
                fixedPage.Children.Add(repeatedCanvas);

                // Lays out the new canvas before it is wrapped into the page content.
                repeatedCanvas.UpdateLayout();

                ((System.Windows.Markup.IAddChild)pageContent).AddChild(fixedPage);
                outputDocument.Pages.Add(pageContent);
            }
            catch (Exception)
            {
                // On any exception, each built page's canvas children and any image brush
                // background are cleared, and null is returned instead of a partial document.
                foreach (PageContent value in outputDocument.Pages)
                {
                    FixedPage fixedPageTemp = value.Child;

                    Canvas repeatedCanvasTemp = fixedPageTemp.Children[0] as Canvas;
                    if (repeatedCanvasTemp != null)
                    {
                        if (repeatedCanvasTemp.Background is ImageBrush)
                        {
                            (repeatedCanvasTemp.Background as ImageBrush).ImageSource = null;
                        }
                        repeatedCanvasTemp.Children.Clear();
                    }
                    fixedPageTemp.Children.Clear();
                }
                outputDocument = null;
                return null;
            }

            return outputDocument;
        }
    }
}
