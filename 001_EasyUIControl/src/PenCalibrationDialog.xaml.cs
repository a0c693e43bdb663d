/*
 * Shows a WPF window where four direction buttons each raise PenCalibrationEvent with "up",
 * "left", "right" or "down", while the owner pushes current X and Y calibration values back into
 * two text boxes.
 */
using System.Windows;

namespace EasyUIControl
{
    /// <summary>
    /// PenCalibrationDialog.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class PenCalibrationDialog : Window
    {
        /// <summary>
        /// Handlers receive only the direction word, with no sender or event arguments.
        /// </summary>
        public event PenCalibrationEventHandler PenCalibrationEvent;

        /// <summary>
        /// Write-only, so the owner can set the displayed value but never read it back here.
        /// </summary>
        public string tbCalibXText
        {
            set { tbCalibX.Text = value; }
        }

        public string tbCalibYText
        {
            set { tbCalibY.Text = value; }
        }

        public PenCalibrationDialog()
        {
            InitializeComponent();
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            PenCalibrationEvent("up");
        }

        private void btnLeft_Click(object sender, RoutedEventArgs e)
        {
            PenCalibrationEvent("left");
        }

        private void btnRight_Click(object sender, RoutedEventArgs e)
        {
            PenCalibrationEvent("right");
        }

        private void btnDown_Click(object sender, RoutedEventArgs e)
        {
            PenCalibrationEvent("down");
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
