/*
 * Implements a colour-picker window with preset and ten custom swatch buttons plus a second
 * picking panel with a colour chart image and a brightness slider. Picks from a swatch or the
 * chart are stored in the shared byte buffer _pixels. UpdateCurrentColor turns that buffer into
 * CurrentColor and the hex text box. The slider handler then lightens or darkens the buffered
 * colour. Callers set CurrentColor and the custom colours before showing the window, then read
 * Result, CurrentColor and Get_CustomColor after it closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Color = System.Windows.Media.Color;
using System.Windows.Media.Imaging;

namespace EasyUIControl
{
    public partial class shColorDialog : Window
    {
        /// <summary>
        /// Holds the last picked colour with blue at index 0, green at 1 and red at 2; a fourth
        /// byte is present only after a chart pick.
        /// </summary>
        private byte[] _pixels;
        /// <summary>
        /// Set by the caller before showing so Window_Loaded can display it; after the window
        /// closes it holds the chosen colour.
        /// </summary>
        public Color CurrentColor { get; set; }
        private readonly TranslateTransform _markerTransform = new TranslateTransform();

        /// <summary>
        /// Set to Ok or Cancel just before each Close call in this class.
        /// </summary>
        public DialogResult Result { get; set; }

        //---------------------------------------------------
        //
        //  Constructors
        //
        //---------------------------------------------------
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ColorDialog class.
        /// </summary>
        public shColorDialog()
        {
            // Set before InitializeComponent so bindings in the markup resolve against this
            // window's own properties.
            this.DataContext = this;
            InitializeComponent();

            brightnessSlider.ValueChanged += BrightnessSliderValueChanged;
            // Moving the marker only changes this shared transform, which UpdateMarkerPosition
            // updates.
            colorMarker.RenderTransform = _markerTransform;
            colorMarker.RenderTransformOrigin = new Point(1, 1);
            borderColorChart.Cursor = Cursors.Cross;

            // The handler is attached first, so if this changes the value it runs while _pixels is
            // still null and fills it from CurrentColor.
            brightnessSlider.Value = 0.5;

            if (_pixels == null)
                _pixels = new byte[3];
        }
        #endregion Constructors

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs after the caller has had a chance to assign CurrentColor.
            currentColorBorder.Background = new SolidColorBrush(CurrentColor);
            colortb.Text = "#" + CurrentColor.R.ToString("X2") + CurrentColor.G.ToString("X2") + CurrentColor.B.ToString("X2");
        }

        /// <summary>
        /// Reads the first ten swatch buttons in display order; customColor must have at least ten
        /// slots.
        /// </summary>
        public void Get_CustomColor(Color[] customColor)
        {
            Color color;
            for (int i = 0; i < 10; i++)
            {
                // Assumes each of those children is a Button with a SolidColorBrush background.
                color = ((customColorStack.Children[i] as Button).Background as SolidColorBrush).Color;
                customColor[i] = color;
            }
        }

        /// <summary>
        /// Writes ten colours into the swatches in order, so customColor needs at least ten
        /// entries.
        /// </summary>
        public void Set_CustomColor(Color[] customColor)
        {
            for (int i = 0; i < 10; i++)
            {
                ((customColorStack.Children[i] as Button).Background) = new SolidColorBrush(customColor[i]);
            }
        }

        /// <summary>
        /// A swatch click picks that button's colour and closes the dialog as Ok in one step.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Button clickButton = sender as Button;
            Color buttonColor = ((SolidColorBrush)clickButton.Background).Color;
            if (_pixels == null)
                _pixels = new byte[3];

            _pixels[2] = buttonColor.R;
            _pixels[1] = buttonColor.G;
            _pixels[0] = buttonColor.B;
            UpdateCurrentColor();

            Result = EasyUIControl.DialogResult.Ok;
            this.Close();
        }

        /// <summary>
        /// Opens the editing panel seeded with the current colour and dims the swatch panel so it
        /// cannot be used meanwhile.
        /// </summary>
        private void CustomColorBtn_Click(object sender, RoutedEventArgs e)
        {
            if (_pixels == null)
                _pixels = new byte[4];

            _pixels[2] = CurrentColor.R;
            _pixels[1] = CurrentColor.G;
            _pixels[0] = CurrentColor.B;
            UpdateCurrentColor();
            UpdateSlider();

            InkPalette.IsEnabled = false;
            InkPalette.Opacity = 0.2;
            ColorPalette.Visibility = Visibility.Visible;
        }

        private void InkOKBtn_Click(object sender, RoutedEventArgs e)
        {
            Result = EasyUIControl.DialogResult.Ok;
            this.Close();
        }

        private void InkCancelBtn_Click(object sender, RoutedEventArgs e)
        {
            Result = EasyUIControl.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// At 0.5 the buffered colour is kept, above it the colour blends toward white, and below
        /// it the colour scales toward black. The maths uses the linear ScRGB channels. For
        /// example, ScR 0.4 at value 0.75 gives 0.4 + 0.6 × 0.25 × 2 = 0.7, and at value 0.25 gives
        /// 0.4 × 0.5 = 0.2.
        /// </summary>
        private void BrightnessSliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (_pixels == null)
            {
                _pixels = new byte[3];
                _pixels[2] = CurrentColor.R;
                _pixels[1] = CurrentColor.G;
                _pixels[0] = CurrentColor.B;
            }
            Color color = Color.FromRgb(_pixels[2], _pixels[1], _pixels[0]);
            float value = (float)e.NewValue;

            float ScR;
            float ScG;
            float ScB;

            if (value >= 0.5f)
            {
                ScR = color.ScR + (1f - color.ScR) * (value - 0.5f) * 2f;
                ScG = color.ScG + (1f - color.ScG) * (value - 0.5f) * 2f;
                ScB = color.ScB + (1f - color.ScB) * (value - 0.5f) * 2f;
            }
            else
            {
                ScR = color.ScR * value * 2f;
                ScG = color.ScG * value * 2f;
                ScB = color.ScB * value * 2f;
            }

            // Only CurrentColor changes; _pixels keeps the unadjusted pick, so every slider move
            // starts again from the same base colour.
            CurrentColor = Color.FromScRgb(1f, ScR, ScG, ScB);
            currentColorBorder.Background = new SolidColorBrush(CurrentColor);
            colortb.Text = "#" + CurrentColor.R.ToString("X2") + CurrentColor.G.ToString("X2") + CurrentColor.B.ToString("X2");
        }

        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Samples the single image pixel under the mouse; a position outside the bitmap
                // throws, and the outer catch ignores that click.
                CroppedBitmap crop = new CroppedBitmap(((Image)e.Source).Source as BitmapSource, new Int32Rect((int)Mouse.GetPosition(e.Source as Image).X, (int)Mouse.GetPosition(e.Source as Image).Y, 1, 1));


                // The buffer gets four bytes because CopyPixels is given a stride of 4 bytes for
                // this one pixel.
                _pixels = new byte[4];
                try
                {
                    crop.CopyPixels(_pixels, 4, 0);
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

        private void Image_MouseMove(object sender, MouseEventArgs e)
        {
            if (Mouse.LeftButton == MouseButtonState.Pressed)
            {
                // The exact-type check skips move events whose source is not an Image.
                if (e.Source.GetType().Equals(typeof(Image)))
                {
                    CroppedBitmap crop = new CroppedBitmap(((Image)e.Source).Source as BitmapSource, new Int32Rect((int)Mouse.GetPosition(e.Source as Image).X, (int)Mouse.GetPosition(e.Source as Image).Y, 1, 1));


                    _pixels = new byte[4];

                    try
                    {
                        crop.CopyPixels(_pixels, 4, 0);
                        UpdateMarkerPosition();
                        UpdateCurrentColor();
                        // Mouse.Synchronize refreshes the mouse state while the pointer is dragged
                        // across the chart.
                        Mouse.Synchronize();
                    }
                    catch
                    {
                    }
                    UpdateSlider();
                }
            }
        }

        /// <summary>
        /// Paints the last swatch with the new colour and moves it to the front, so the newest
        /// custom colour appears first and the oldest one is replaced.
        /// </summary>
        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            InkPalette.IsEnabled = true;
            InkPalette.Opacity = 1;
            Button newButton = customColorStack.Children[9] as Button;
            newButton.Background = new SolidColorBrush(CurrentColor);
            customColorStack.Children.RemoveAt(9);
            customColorStack.Children.Insert(0, newButton);
            ColorPalette.Visibility = Visibility.Hidden;
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            InkPalette.IsEnabled = true;
            InkPalette.Opacity = 1;
            ColorPalette.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Resetting the slider to 0.5 shows the new pick at its unadjusted brightness; if the
        /// value changes, the slider handler also runs.
        /// </summary>
        private void UpdateCurrentColor()
        {
            CurrentColor = Color.FromRgb(_pixels[2], _pixels[1], _pixels[0]);
            currentColorBorder.Background = new SolidColorBrush(Color.FromRgb(_pixels[2], _pixels[1], _pixels[0]));
            brightnessSlider.Value = 0.5;
            colortb.Text = "#" + _pixels[2].ToString("X2") + _pixels[1].ToString("X2") + _pixels[0].ToString("X2");
        }

        /// <summary>
        /// Offsets the marker from the chart's centre to the mouse position, so the marker's
        /// default place is the middle of the chart.
        /// </summary>
        private void UpdateMarkerPosition()
        {
            _markerTransform.X = Mouse.GetPosition(borderColorChart).X - (borderColorChart.ActualWidth / 2);
            _markerTransform.Y = Mouse.GetPosition(borderColorChart).Y - (borderColorChart.ActualHeight / 2);
        }

        /// <summary>
        /// Assumes the slider border's background is a LinearGradientBrush with at least three
        /// stops.
        /// </summary>
        private void UpdateSlider()
        {
            #region Set Linear Gradient in Slider Area
            Color color = Color.FromRgb(_pixels[2], _pixels[1], _pixels[0]);
            float ScR = 1f * color.ScR;
            float ScG = 1f * color.ScG;
            float ScB = 1f * color.ScB;

            //= White - Slider == 1
            //White - Color - Black
            //Black - Slider == 0
            LinearGradientBrush lgb;

            lgb = brightnessSliderBorder.Background as LinearGradientBrush;

            // Runs the gradient from bottom to top, so a high slider value lines up with white.
            lgb.StartPoint = new Point(0.0, 1.0);
            lgb.EndPoint = new Point(0.0, 0.0);

            lgb.GradientStops[0].Color = Color.FromScRgb(1f, 0f, 0f, 0f);
            lgb.GradientStops[1].Color = Color.FromScRgb(1f, ScR, ScG, ScB); //Selected color represented in ScRgb form
            lgb.GradientStops[2].Color = Color.FromScRgb(1f, 1f, 1f, 1f);
            #endregion Set Linear Gradient in Slider Area
        }
    }

}
