/*
 * Window that lets the user choose a stylus tip colour and size. A colour can come from preset
 * buttons, from the bitmap colour chart sampled under the mouse, or from ten custom-colour
 * buttons. A sampled colour is kept in _pixels, and UpdateCurrentColor, UpdateMarkerPosition and
 * UpdateSlider copy it into StylusTipColor, the preview, the hex text, the marker and the
 * brightness gradient. The brightness slider then shifts that base colour toward black or white
 * without changing _pixels. Callers set StylusMode, StylusTipColor and StylusTipSize before
 * Window_Loaded copies them into the controls, and read Result, StylusTipColor and StylusTipSize
 * after the window closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace EasyUIControl
{
    /// <summary>
    /// InkColorDialog.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class InkColorDialog : Window
    {
        public StylusTipMode StylusMode { get; set; }
        public System.Windows.Media.Color StylusTipColor { get; set; }
        public double StylusTipSize { get; set; }

        /// <summary>
        /// Base colour bytes, read as blue, green, red from indexes 0 to 2. This is the order of a
        /// 32-bit BGRA pixel, so chart samples fill it with four bytes and preset buttons with
        /// three. It stays null until a colour is picked or the brightness handler seeds it.
        /// </summary>
        private byte[] _pixels;

        public DialogResult Result { get; set; }

        /// <summary>
        /// Shared by colorMarker so that UpdateMarkerPosition can move the marker by changing only
        /// X and Y.
        /// </summary>
        private readonly System.Windows.Media.TranslateTransform _markerTransform = new System.Windows.Media.TranslateTransform();

        public InkColorDialog()
        {


            this.InitializeComponent();
            this.DataContext = this;
            InitializeComponent();

            this.brightnessSlider.ValueChanged += BrightnessSliderValueChanged;
            this.stylusSlider.ValueChanged += stylusSlider_ValueChanged;
            this.StylusTipColor = System.Windows.Media.Colors.Red;
            this.StylusTipSize = 1f;
            this.StylusMode = StylusTipMode.Pen;
            this.colorMarker.RenderTransform = _markerTransform;
            this.colorMarker.RenderTransformOrigin = new Point(1, 1);
            this.borderColorChart.Cursor = System.Windows.Input.Cursors.Cross;

            // If this changes the slider value, the handler attached above runs now and seeds
            // _pixels from the red default set just before.
            brightnessSlider.Value = 0.5;

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            currentColorBorder.Background = new SolidColorBrush(StylusTipColor);
            // At 0.5 the brightness formula returns the base colour unchanged.
            brightnessSlider.Value = 0.5;
            // Hex text is #RRGGBB without alpha; pure red gives #FF0000.
            colortb.Text = "#" + StylusTipColor.R.ToString("X2") + StylusTipColor.G.ToString("X2") + StylusTipColor.B.ToString("X2");
            stylusSlider.Value = StylusTipSize;
            stylusTipTB.Text = StylusTipSize.ToString("F1");

            // Every mode other than Pen shows the marker set of preset line samples.
            if (StylusMode == StylusTipMode.Pen)
            {
                linepen1.Visibility = Visibility.Visible;
                linepen2.Visibility = Visibility.Visible;
                linepen3.Visibility = Visibility.Visible;
                linemarker1.Visibility = Visibility.Hidden;
                linemarker2.Visibility = Visibility.Hidden;
                linemarker3.Visibility = Visibility.Hidden;
            }
            else
            {
                linemarker1.Visibility = Visibility.Visible;
                linemarker2.Visibility = Visibility.Visible;
                linemarker3.Visibility = Visibility.Visible;
                linepen1.Visibility = Visibility.Hidden;
                linepen2.Visibility = Visibility.Hidden;
                linepen3.Visibility = Visibility.Hidden;

            }


        }

        /// <summary>
        /// Get the User custom Color
        /// </summary>
        public void Get_CustomColor(System.Windows.Media.Color[] customColor)
        {

            // Reads the first ten children of customColorStack in display order. The array needs
            // at least ten slots, and each child must be a Button with a solid brush background.
            // Because OKBtn_Click inserts new colours at index 0, entry 0 is the newest.
            for (int i = 0; i < 10; i++)
                customColor[i] = (((customColorStack.Children[i]) as Button).Background as SolidColorBrush).Color;

        }

        /// <summary>
        /// Set the User Custom Color
        /// </summary>
        public void Set_CustomColor(System.Windows.Media.Color[] customColor)
        {

            // Inverse of Get_CustomColor: entry i colours the i-th button, so a saved array
            // restores the same order.
            for (int i = 0; i < 10; i++)
                ((customColorStack.Children[i]) as Button).Background = new SolidColorBrush(customColor[i]);
        }

        /// <summary>
        /// Preset colour button: stores the button's brush colour as the base colour and closes
        /// with Ok. If _pixels already holds a four-byte chart sample, only its first three bytes
        /// are overwritten.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;

            var color = (button.Background as System.Windows.Media.SolidColorBrush).Color;

            this.stylusSliderColor.Fill = new SolidColorBrush(color);

            if (_pixels == null)
            {
                _pixels = new byte[3];
            }
            _pixels[2] = color.R;
            _pixels[1] = color.G;
            _pixels[0] = color.B;
            // Sets StylusTipColor, the value the caller reads once the window has closed.
            this.UpdateCurrentColor();

            this.Result = EasyUIControl.DialogResult.Ok;

            //터치 또는 마우스를 통해 상태가 변하면 이벤트핸들러를 통해 자동으로 색상이 설정된다. 해당 색상설정버튼누르면 닫힘
            this.Close();
        }

        /// <summary>
        /// Dims and disables the main palette while the custom panel is open; OKBtn_Click and
        /// CancelBtn_Click undo this.
        /// </summary>
        private void CustomColorBtn_Click(object sender, RoutedEventArgs e)
        {
            this.InkPalette.IsEnabled = false;
            this.InkPalette.Opacity = 0.2;

            ColorPalette.Visibility = Visibility.Visible;
        }

        private void InkOKBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Result = EasyUIControl.DialogResult.Ok;
            this.Close();
        }

        private void InkCancelBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Result = EasyUIControl.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Keeps StylusTipSize in step with the slider, including when the Line buttons set the
        /// slider value.
        /// </summary>
        private void stylusSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.StylusTipSize = e.NewValue;
            this.stylusTipTB.Text = e.NewValue.ToString("F01");
        }

        /// <summary>
        /// Preset widths are 1, 2 and 4 for Pen and 15, 25 and 35 for other modes (Line1, Line2,
        /// Line3). Setting the slider also raises stylusSlider_ValueChanged.
        /// </summary>
        private void Line1Btn_Click(object sender, RoutedEventArgs e)
        {
            if (StylusMode == StylusTipMode.Pen)
            {
                this.StylusTipSize = 1f;
            }
            else
            {
                this.StylusTipSize = 15f;
            }

            this.stylusSlider.Value = this.StylusTipSize;
            this.stylusTipTB.Text = this.StylusTipSize.ToString("F1");
        }

        private void Line2Btn_Click(object sender, RoutedEventArgs e)
        {
            if (StylusMode == StylusTipMode.Pen)
            {
                this.StylusTipSize = 2f;
            }
            else
            {
                this.StylusTipSize = 25f;
            }

            this.stylusSlider.Value = this.StylusTipSize;
            this.stylusTipTB.Text = this.StylusTipSize.ToString("F1");
        }

        private void Line3Btn_Click(object sender, RoutedEventArgs e)
        {
            if (StylusMode == StylusTipMode.Pen)
            {
                this.StylusTipSize = 4f;
            }
            else
            {
                this.StylusTipSize = 35f;
            }

            this.stylusSlider.Value = this.StylusTipSize;
            this.stylusTipTB.Text = this.StylusTipSize.ToString("F1");
        }

        /// <summary>
        /// Applies slider value v to the base colour in linear scRGB. Below 0.5 each channel is
        /// scaled toward 0, so v = 0 gives black. From 0.5 up each channel is blended toward 1, so
        /// v = 1 gives white. For ScR 0.5: v = 0.25 gives 0.25, and v = 0.75 gives 0.5 + 0.5 × 0.25
        /// × 2 = 0.75. _pixels is left untouched, so returning to 0.5 restores the base colour.
        /// </summary>
        private void BrightnessSliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // No colour has been picked yet, so the current StylusTipColor becomes the base
            // colour.
            if (_pixels == null)
            {
                _pixels = new byte[3];
                _pixels[2] = this.StylusTipColor.R;
                _pixels[1] = this.StylusTipColor.G;
                _pixels[0] = this.StylusTipColor.B;
            }
            var srcColor = System.Windows.Media.Color.FromRgb(_pixels[2], _pixels[1], _pixels[0]);

            float v = (float)e.NewValue;

            float r;
            float g;
            float b;
            if (v >= 0.5f)
            {
                r = srcColor.ScR + (1 - srcColor.ScR) * (v - 0.5f) * 2;
                g = srcColor.ScG + (1 - srcColor.ScG) * (v - 0.5f) * 2;
                b = srcColor.ScB + (1 - srcColor.ScB) * (v - 0.5f) * 2;
            }
            else
            {
                r = srcColor.ScR * v * 2;
                g = srcColor.ScG * v * 2;
                b = srcColor.ScB * v * 2;
            }

            this.StylusTipColor = System.Windows.Media.Color.FromScRgb(1f, r, g, b);
            this.currentColorBorder.Background = new SolidColorBrush(this.StylusTipColor);

            // StylusTipColor.R, G and B are the sRGB bytes converted from the scRGB values, so the
            // hex text matches what is displayed.
            this.colortb.Text = "#" + this.StylusTipColor.R.ToString("X2") + this.StylusTipColor.G.ToString("X2") + this.StylusTipColor.B.ToString("X2");
        }

        /// <summary>
        /// Samples the chart pixel under the mouse as a 1×1 CroppedBitmap, using the mouse position
        /// relative to the image as pixel coordinates. The outer catch ignores a failed crop, for
        /// example one outside the bitmap. If only CopyPixels throws, UpdateSlider still runs on
        /// the new zero-filled array.
        /// </summary>
        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var source = new CroppedBitmap((e.Source as Image).Source as BitmapSource, new System.Windows.Int32Rect(((int)(Mouse.GetPosition(e.Source as Image).X)), ((int)(Mouse.GetPosition(e.Source as Image).Y)), 1, 1));

                // Four bytes with a stride of 4 hold exactly one 32-bit pixel.
                this._pixels = new byte[4];
                try
                {
                    source.CopyPixels(_pixels, 4, 0);
                    UpdateCurrentColor();
                    UpdateMarkerPosition();
                }
                catch { }
                UpdateSlider();

            }


            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Same sampling as Image_MouseDown, repeated while the left button is held, so dragging
        /// across the chart updates the colour continuously. It only acts when the event source's
        /// exact type is Image.
        /// </summary>
        private void Image_MouseMove(object sender, MouseEventArgs e)
        {

            if (Mouse.LeftButton == MouseButtonState.Pressed)
            {
                if ((e.Source.GetType().Equals(typeof(Image))))
                {
                    var source = new CroppedBitmap((e.Source as Image).Source as BitmapSource, new System.Windows.Int32Rect((int)Mouse.GetPosition(e.Source as Image).X, (int)Mouse.GetPosition(e.Source as Image).Y, 1, 1));

                    this._pixels = new byte[4];
                    try
                    {
                        source.CopyPixels(_pixels, 4, 0);
                        UpdateMarkerPosition();
                        UpdateCurrentColor();
                        Mouse.Synchronize();
                    }
                    catch { }
                    UpdateSlider();
                }

            }
        }
        /// <summary>
        /// Saves StylusTipColor as a custom colour. The tenth button is recoloured and moved to the
        /// front, so the list stays newest first and the oldest colour is dropped: with A to J
        /// shown, adding K gives K, A to I.
        /// </summary>
        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            this.InkPalette.IsEnabled = true;
            this.InkPalette.Opacity = 1;

            Button custom = this.customColorStack.Children[9] as Button;
            custom.Background = new SolidColorBrush(StylusTipColor);

            this.customColorStack.Children.RemoveAt(9);
            this.customColorStack.Children.Insert(0, custom);

            ColorPalette.Visibility = Visibility.Hidden;
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            this.InkPalette.IsEnabled = true;
            this.InkPalette.Opacity = 1;

            ColorPalette.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Rebuilds StylusTipColor, the preview and the hex text from _pixels. Resetting brightness
        /// to 0.5 keeps the slider consistent, since at that value the handler reproduces the same
        /// colour.
        /// </summary>
        private void UpdateCurrentColor()
        {
            this.StylusTipColor = System.Windows.Media.Color.FromRgb(_pixels[2], _pixels[1], _pixels[0]);
            this.currentColorBorder.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(_pixels[2], _pixels[1], _pixels[0]));

            brightnessSlider.Value = 0.5;
            this.colortb.Text = "#" + _pixels[2].ToString("X2") + _pixels[1].ToString("X2") + _pixels[0].ToString("X2");
        }

        /// <summary>
        /// Translates the marker by the mouse offset from the chart's centre; on a 200×200 chart, a
        /// point at (150, 50) gives (50, −50).
        /// </summary>
        private void UpdateMarkerPosition()
        {
            this._markerTransform.X = Mouse.GetPosition(this.borderColorChart).X - this.borderColorChart.ActualWidth / 2;
            this._markerTransform.Y = Mouse.GetPosition(this.borderColorChart).Y - this.borderColorChart.ActualHeight / 2;
        }

        /// <summary>
        /// Redraws the brightness track from bottom to top as black, the base colour and white,
        /// which matches the slider's 0 to 1 mapping. The border's background must be a
        /// LinearGradientBrush with at least three stops.
        /// </summary>
        private void UpdateSlider()
        {
            var color = System.Windows.Media.Color.FromRgb(_pixels[2], _pixels[1], _pixels[0]);

            float r = 1f * color.ScR;
            float g = 1f * color.ScG;
            float b = 1f * color.ScB;

            var border = this.brightnessSliderBorder;
            var brush = border.Background as LinearGradientBrush;

            brush.StartPoint = new Point(0, 1);
            brush.EndPoint = new Point(0, 0);
            brush.GradientStops[0].Color = System.Windows.Media.Color.FromScRgb(1f, 0f, 0f, 0f);
            brush.GradientStops[1].Color = System.Windows.Media.Color.FromScRgb(1f, r, g, b);
            brush.GradientStops[2].Color = System.Windows.Media.Color.FromScRgb(1f, 1f, 1f, 1f);
        }

    }
}
