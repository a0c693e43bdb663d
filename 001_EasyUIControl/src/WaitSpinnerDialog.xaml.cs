/*
 * Shows a wait message whose text fades in steps driven by external calls to HandleAnimationTick.
 */
namespace EasyUIControl {
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Interop;
  using System.Windows.Media;

  /// <summary>
  /// WaitSpinnerDialog.xaml에 대한 상호 작용 논리
  /// </summary>
  public partial class WaitSpinnerDialog : Window {
    private double opacity = 1;
    public WaitSpinnerDialog() {
      InitializeComponent();
    }
    /// <summary>
    /// Each call lowers opacity by 0.1; once it reaches 0.1 or less it jumps back to 1, so the fade
    /// repeats.
    /// </summary>
    public void HandleAnimationTick() {
      opacity -= 0.1;
      if (opacity <= 0.1) opacity = 1;
      this.txtMessage.Opacity = opacity;
    }
    public string WaitMessage {
      set { this.txtMessage.Text = value; }
    }
    public Brush BackgroundBrush {
      set { this.bdWaitSpinner.Background = value; }
    }
  }
}
