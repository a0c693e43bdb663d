/*
 * Shows a single dot whose size follows stylus pressure. Pressing a stylus button draws a red dot
 * at the fixed point 100,100, and releasing the button resizes the dot to the pressure read at
 * release. Any stylus move discards the dot.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Ink;

namespace EasyUIControl
{
    public partial class HapticControl : UserControl
    {
        /// <summary>
        /// Stroke made on button down and resized on the following button up.
        /// </summary>
        Stroke _stroke;
        Color _penColor = Colors.Red;

        /// <summary>
        /// Set from button down until the next stylus move; button up resizes only while this is
        /// set, so moving before release leaves nothing to resize.
        /// </summary>
        bool _pentip = false;
        public HapticControl()
        {
            InitializeComponent();
        }

        private void penHapticTip_StylusButtonDown(object sender, StylusButtonEventArgs e)
        {
            StylusPoint pt = new StylusPoint();
            pt.X = 100;
            pt.Y = 100;
            pt.PressureFactor = 1;
            StylusPointCollection ptcol = new StylusPointCollection();
            ptcol.Add(pt);

            _stroke = new Stroke(ptcol);
            _stroke.DrawingAttributes.Width = 1;
            _stroke.DrawingAttributes.Height = 1;
            _stroke.DrawingAttributes.Color = _penColor;
            penHapticTip.Strokes.Add(_stroke);
            _pentip = true;

        }

        private void penHapticTip_StylusButtonUp(object sender, StylusButtonEventArgs e)
        {
            if (_pentip)
            {
                // Only the first point of the event, taken relative to this control, supplies the
                // pressure.
                StylusPoint pt = e.GetStylusPoints(this)[0];
                // WPF pressure runs from 0 to 1, so a release at pressure 0.5 leaves a dot 0.5
                // units wide. A release at pressure 0 keeps the dot, as a width of 0 is refused.
                double scale = pt.PressureFactor;
                if (scale > 0)
                {
                    _stroke.DrawingAttributes.Width = scale;
                    _stroke.DrawingAttributes.Height = scale;
                }
            }

        }

        private void penHapticTip_StylusMove(object sender, StylusEventArgs e)
        {
            _pentip = false;
            // Clears every stroke, not just _stroke, so the pad returns to empty.
            penHapticTip.Strokes.Clear();
        }

        private void penHapticVibLED_Click(object sender, RoutedEventArgs e)
        {

        }

        private void penHapticColor_StylusButtonDown(object sender, StylusButtonEventArgs e)
        {

        }

        private void penHapticColor_StylusButtonUp(object sender, StylusButtonEventArgs e)
        {

        }

        private void penHapticColor_StylusMove(object sender, StylusEventArgs e)
        {

        }
    }
}
