/*
 * Shows and edits the properties of one annotation element in a WPF window. Callers push the
 * current values, and choose which options apply, through write-only setters. Each user action
 * becomes an AnnoPropertyEventArgs that carries a command value and, for check boxes, the new
 * checked state. That object goes to the single handler given to the constructor. The window never
 * changes the annotation itself, so the handler decides what each command does. The IsEnabled_
 * setters show or collapse rows, so callers set them before showing the window to choose which
 * sections appear.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Input;
using System.Windows.Media;

namespace EasyUIControl
{
	/// <summary>
	/// AnnoPropertyDialog.xaml 的互動邏輯
	/// </summary>
	public partial class AnnoPropertyDialog : Window
	{
		/// <summary>
		/// Every handler calls this delegate directly with no null check, so it must hold a
		/// handler; the constructor fills it from its argument.
		/// </summary>
		public event EasyAnnoPropertyEventHandler AnnoPropertyEvent = null;
		/// <summary>
		/// The edited element is only stored here and returned through Annotation; no handler in
		/// this class reads it.
		/// </summary>
		private FrameworkElement _adorner;
		/// <summary>
		/// Each handler overwrites this before raising the event, so no state is carried from one
		/// action to the next.
		/// </summary>
		AnnoPropertyEventArgs apea;
		
		/// <summary>
		/// The colour setters put a new SolidColorBrush on the swatch's background; there are no
		/// getters, so callers cannot read values back from the dialog.
		/// </summary>
		public Color BorderFillColor
		{
			set
			{
				this.g1FillColor.Background = new SolidColorBrush(value);
			}
		}
		public Color BorderColor
		{
			set
			{
				this.g1BorderColor.Background = new SolidColorBrush(value);
			}
		}
		/// <summary>
		/// The thickness is shown exactly as the caller's text, with no parsing or range check.
		/// </summary>
		public string BorderThick
		{
			set
			{
				this.g1Thickness.Text = value;
			}
		}
		/// <summary>
		/// Setting the check box here does not raise the event; only the user's click handlers
		/// report changes.
		/// </summary>
		public bool BorderFillTransparent
		{
			set
			{
				if (value)
					g1FillTransparent.IsChecked = true;
				else
					g1FillTransparent.IsChecked = false;
			}
		}
		public bool GifAniBySize
		{
			set
			{
				if (value)
					this.g1GifSize.IsChecked = true;
				else
					this.g1GifSize.IsChecked = false;
			}
		}
		public bool GifAniByFade
		{
			set
			{
				if (value)
					this.g1GifFade.IsChecked = true;
				else
					this.g1GifFade.IsChecked = false;
			}
		}
		public bool GifAniByShake
		{
			set
			{
				if (value)
					this.g1GifShake.IsChecked = true;
				else
					this.g1GifShake.IsChecked = false;
			}
		}
		public bool GifAniByCursor
		{
			set
			{
				if (value)
					this.g1GifCursor.IsChecked = true;
				else
					this.g1GifCursor.IsChecked = false;
			}
		}
		public bool MagicEye
		{
			set
			{
				this.g2MagicEye.IsChecked = value;
			}
		}
		public bool PlayerMode
		{
			set
			{
				this.g2PlayerMode.IsChecked = value;
			}
		}
		public bool AutoStart
		{
			set
			{
				this.g2AutoStart.IsChecked = value;
			}
		}
		public bool AutoRewind
		{
			set
			{
				this.g2Autorewind.IsChecked = value;
			}
		}
		/// <summary>
		/// The raw number is formatted through DisplayStickerNumber, so out-of-band values show as
		/// "0".
		/// </summary>
		public int StickerNumber
		{
			set
			{
				this.g4StickerNumber.Text = DisplayStickerNumber(value);
			}
		}
		public string RotateAngleS
		{
			set
			{
				this.g4RotateAngle.Text = value;
			}
		}
		/// <summary>
		/// The only readable property, letting the event handler find which element the dialog
		/// belongs to.
		/// </summary>
		public FrameworkElement Annotation
		{
			get
			{
				return this._adorner;
			}
			set
			{
				this._adorner = value;
			}
		}

		/// <summary>
		/// Shown in label6; the dialog does not clear it.
		/// </summary>
		public string ResetMessage
		{
			set
			{
				this.label6.Content = value;
			}
		}
		/// <summary>
		/// False both disables the swatch and collapses the whole Fill row, so the option
		/// disappears rather than greying out.
		/// </summary>
		public bool IsEnabled_FillColor
		{
			set
			{
				this.g1FillColor.IsEnabled = value;
				if (value)
					this.g1Fill.Visibility = Visibility.Visible;
				else
					this.g1Fill.Visibility = Visibility.Collapsed;
			}
		}
		public bool IsEnabled_BorderColor
		{
			set
			{
				this.g1BorderColor.IsEnabled = value;
				if (value)
					this.g1Border.Visibility = Visibility.Visible;
				else
					this.g1Border.Visibility = Visibility.Collapsed;
			}
		}
		public bool IsEnabled_Thickness
		{
			set
			{
				this.g1Thickness.IsEnabled = value;
				if (value)
					this.g1Line.Visibility = Visibility.Visible;
				else
					this.g1Line.Visibility = Visibility.Collapsed;
			}
		}
		/// <summary>
		/// For the animation options, the check box is itself the row, so the same control is
		/// disabled and collapsed.
		/// </summary>
		public bool IsEnabled_AniBySize
		{
			set
			{
				this.g1GifSize.IsEnabled = value;
				if (value)
					this.g1GifSize.Visibility = Visibility.Visible;
				else
					this.g1GifSize.Visibility = Visibility.Collapsed;
			}
		}
		public bool IsEnabled_AniByFade
		{
			set
			{
				this.g1GifFade.IsEnabled = value;
				if (value)
					this.g1GifFade.Visibility = Visibility.Visible;
				else
					this.g1GifFade.Visibility = Visibility.Collapsed;
			}
		}
		public bool IsEnabled_AniByShake
		{
			set
			{
				this.g1GifShake.IsEnabled = value;
				if (value)
					this.g1GifShake.Visibility = Visibility.Visible;
				else
					this.g1GifShake.Visibility = Visibility.Collapsed;
			}
		}
		public bool IsEnabled_AniByCursor
		{
			set
			{
				this.g1GifCursor.IsEnabled = value;
				if (value)
					this.g1GifCursor.Visibility = Visibility.Visible;
				else
					this.g1GifCursor.Visibility = Visibility.Collapsed;
			}
		}
		public bool IsEnabled_AddMP3
		{
			set
			{
				this.g1AddMP3.IsEnabled = value;
				if (value)
					this.g1AddMP3.Visibility = Visibility.Visible;
				else
					this.g1AddMP3.Visibility = Visibility.Collapsed;
			}
		}
		public bool IsEnabled_Sticker
		{
			set
			{
				this.g4StickerNumber.IsEnabled = value;
				if (value)
					this.g4Sticker.Visibility = Visibility.Visible;
				else
					this.g4Sticker.Visibility = Visibility.Collapsed;
			}
		}
		/// <summary>
		/// The button is disabled while the g4FreeText row that holds it is collapsed.
		/// </summary>
		public bool ISEnabled_FreeText
		{
			set
			{
				this.FreeTextBtn.IsEnabled = value;
				if (value)
					this.g4FreeText.Visibility = Visibility.Visible;
				else
					this.g4FreeText.Visibility = Visibility.Collapsed;
			}
		}
		/// <summary>
		/// Unlike the group 1 setters, this and the following setters change only Visibility and
		/// leave IsEnabled untouched.
		/// </summary>
		public bool IsEnabled_MagicEye
		{
			set
			{
				if (value)
					this.g2MagicEye.Visibility = Visibility.Visible;
				else
					this.g2MagicEye.Visibility = Visibility.Collapsed;
			}
		}
		public bool IsEnabled_PlayerMode
		{
			set
			{
				if (value)
					this.g2PlayerMode.Visibility = Visibility.Visible;
				else
					this.g2PlayerMode.Visibility = Visibility.Collapsed;
			}
		}
		public bool IsEnabled_AutoStart
		{
			set
			{
				if (value)
					this.g2AutoStart.Visibility = Visibility.Visible;
				else
					this.g2AutoStart.Visibility = Visibility.Collapsed;
			}
		}
		public bool IsEnabled_AutoRewind
		{
			set
			{
				if (value)
					this.g2Autorewind.Visibility = Visibility.Visible;
				else
					this.g2Autorewind.Visibility = Visibility.Collapsed;
			}
		}
		public bool IsEnabled_ActionLink
		{
			set
			{
				if (value)
					this.g2ActionLink.Visibility = Visibility.Visible;
				else
					this.g2ActionLink.Visibility = Visibility.Collapsed;
			}
		}
		public bool IsEnabled_ShapePath
		{
			set
			{
				if (value)
					this.g4ShapePath.Visibility = Visibility.Visible;
				else
					this.g4ShapePath.Visibility = Visibility.Collapsed;
			}
		}
		public bool IsEnabled_FillTransparent
		{
			set
			{
				if (value)
					this.g1FillTransparent.Visibility = Visibility.Visible;
				else
					this.g1FillTransparent.Visibility = Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Takes a Visibility directly, so Hidden keeps the row's layout space while Collapsed
		/// removes it.
		/// </summary>
		public Visibility Visibility3DView
		{
			set
			{
				this.g5Save3DViewSP.Visibility = value;
			}		
		}

		/// <summary>
		/// InitializeComponent must run first so the named controls exist before any setter touches
		/// them.
		/// </summary>
		public AnnoPropertyDialog(FrameworkElement fe, EasyAnnoPropertyEventHandler PropertyEvent)
		{
			this.InitializeComponent();
			this._adorner = fe;
			this.AnnoPropertyEvent = PropertyEvent;
		}

		private void g2MagicEye_Click(object sender, RoutedEventArgs e)
		{
			CheckBox CkBox = (CheckBox)sender;
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g2MagicEye);
			// IsChecked is a nullable bool; the cast holds only while the check box stays
			// two-state, and a null state would throw here.
			apea.IsChecked = (Boolean)CkBox.IsChecked;			
			this.AnnoPropertyEvent(apea);
		}
		private void g2PlayerMode_Click(object sender, RoutedEventArgs e)
		{
			CheckBox CkBox = sender as CheckBox;
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g2PlayerMode);
			apea.IsChecked = (Boolean)CkBox.IsChecked;			
			this.AnnoPropertyEvent(apea);
		}
		private void g2AutoStart_Click(object sender, RoutedEventArgs e)
		{
			CheckBox CkBox = (CheckBox)sender;
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g2AutoStart);
			apea.IsChecked = (Boolean)CkBox.IsChecked;			
			this.AnnoPropertyEvent(apea);
		}
		private void g2Autorewind_Click(object sender, RoutedEventArgs e)
		{
			CheckBox CkBox = (CheckBox)sender;
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g2Autorewind);
			apea.IsChecked = (Boolean)CkBox.IsChecked;			
			this.AnnoPropertyEvent(apea);
		}
		/// <summary>
		/// Clicking the row or the button next to it sends the same g2Actionlink command, so the
		/// handler cannot tell them apart.
		/// </summary>
		private void g2ActionLink_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g2Actionlink);			
			this.AnnoPropertyEvent(apea);
		}
		private void btnG2Action_Click(object sender, RoutedEventArgs e)
		{
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g2Actionlink);
			this.AnnoPropertyEvent(apea);
		}
		/// <summary>
		/// The layer commands carry only the command; the handler decides how far to move the
		/// element.
		/// </summary>
		private void g3TopLayer_Click(object sender, RoutedEventArgs e)
		{
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g3MoveTop);
			this.AnnoPropertyEvent(apea);
		}
		private void g3ForwardLayer_Click(object sender, RoutedEventArgs e)
		{
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g3MoveForward);
			this.AnnoPropertyEvent(apea);
		}
		private void g3Backwardlayer_Click(object sender, RoutedEventArgs e)
		{
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g3MoveBackward);
			this.AnnoPropertyEvent(apea);
		}
		private void g3BottomLayer_Click(object sender, RoutedEventArgs e)
		{
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g3MoveBottom);
			this.AnnoPropertyEvent(apea);
		}

		/// <summary>
		/// A click on the sticker number sends only a request; the new number comes back through
		/// StickerNumber if the handler sets it.
		/// </summary>
		private void g4StickerNumber_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g4StickerNumber);
			this.AnnoPropertyEvent(apea);
		}

		/// <summary>
		/// Clicking the angle text sends g4ResetAngle, a reset request, not an angle value.
		/// </summary>
		private void g4RotateAngle_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g4ResetAngle);
			this.AnnoPropertyEvent(apea);
		}

		/// <summary>
		/// Reports Quit to the handler but leaves e.Cancel alone, so the window still closes.
		/// </summary>
		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.Quit);
			this.AnnoPropertyEvent(apea);			
		}
		/// <summary>
		/// Maps 501 to 1000 into five bands of 100 lettered A to E and always subtracts 500, so
		/// numbering runs on across bands. For example, 501 becomes "A001", 650 becomes "B150" and
		/// 1000 becomes "E500".
		/// </summary>
		private string DisplayStickerNumber(int _stickerno)
		{

			if (_stickerno >= 501 && _stickerno <= 600)
			{
				// "D03" pads to three digits; the largest value, 500, still fits.
				return "A" + (_stickerno - 500).ToString("D03");
			}
			else if (_stickerno >= 601 && _stickerno <= 700)
			{
				return "B" + (_stickerno - 500).ToString("D03");
			}
			else if (_stickerno >= 701 && _stickerno <= 800)
			{
				return "C" + (_stickerno - 500).ToString("D03");
			}
			else if (_stickerno >= 801 && _stickerno <= 900)
			{
				return "D" + (_stickerno - 500).ToString("D03");
			}
			else if (_stickerno >= 901 && _stickerno <= 1000)
			{
				return "E" + (_stickerno - 500).ToString("D03");
			}
			else
			{
				// Anything outside 501 to 1000, including 0 and 500, is shown as the plain string
				// "0".
				return "0";
			}
		}
		/// <summary>
		/// Both this button and a click on the g4FreeText row send g4FreeText.
		/// </summary>
		private void EditTextBtn_Click(object sender, RoutedEventArgs e)
		{
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g4FreeText);
			this.AnnoPropertyEvent(apea);
		}
		private void g1Fill_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g1FillColor);
			AnnoPropertyEvent(apea);
		}

		private void g1Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g1BorderColor);
			AnnoPropertyEvent(apea);
		}

		private void g1Line_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g1BorderThickness);
			AnnoPropertyEvent(apea);
		}


		/// <summary>
		/// Each animation check box reports on its own; nothing here makes them mutually exclusive,
		/// so combining them is left to the handler.
		/// </summary>
		private void g1GifSize_Click(object sender, RoutedEventArgs e)
		{
			CheckBox CkBox = sender as CheckBox;
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g1AniSize);
			apea.IsChecked = (Boolean)CkBox.IsChecked;
			AnnoPropertyEvent(apea);			
		}

		private void g1GifFade_Click(object sender, RoutedEventArgs e)
		{
			CheckBox CkBox = sender as CheckBox;
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g1AniFade);
			apea.IsChecked = (Boolean)CkBox.IsChecked;
			AnnoPropertyEvent(apea);
		}

		private void g1GifShake_Click(object sender, RoutedEventArgs e)
		{
			CheckBox CkBox = sender as CheckBox;
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g1AniShake);
			apea.IsChecked = (Boolean)CkBox.IsChecked;
			AnnoPropertyEvent(apea);
		}

		private void g1GifCursor_Click(object sender, RoutedEventArgs e)
		{
			CheckBox CkBox = sender as CheckBox;
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g1AniCursor);
			apea.IsChecked = (Boolean)CkBox.IsChecked;
			AnnoPropertyEvent(apea);
		}

		/// <summary>
		/// The row click and btnG1AddMP3 both send g1AddOnMP3.
		/// </summary>
		private void g1AddMP3_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g1AddOnMP3);
			AnnoPropertyEvent(apea);
		}
		private void btnG1AddMP3_Click(object sender, RoutedEventArgs e)
		{
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g1AddOnMP3);
			AnnoPropertyEvent(apea);
		}
		private void g4FreeText_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g4FreeText);
			AnnoPropertyEvent(apea);
		}

		private void ShapeTemplateBtn_Click(object sender, RoutedEventArgs e)
		{
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g4ShapeTemplate);
			AnnoPropertyEvent(apea);
		}

		private void ShapeShadowBtn_Click(object sender, RoutedEventArgs e)
		{
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g4ShapeShadow);
			AnnoPropertyEvent(apea);
		}

		private void ShapeGrowBtn_Click(object sender, RoutedEventArgs e)
		{
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g4ShapeGrow);
			AnnoPropertyEvent(apea);
		}
		/// <summary>
		/// The fill-transparent option reports its checked state, but the fill colour swatch is not
		/// disabled here.
		/// </summary>
		private void g1FillTransparent_Click(object sender, RoutedEventArgs e)
		{
			CheckBox CkBox = (CheckBox)sender;
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g1FillTransParent);
			apea.IsChecked = (Boolean)CkBox.IsChecked;			
			this.AnnoPropertyEvent(apea);
		}

		/// <summary>
		/// The delete command is raised before Close, so the handler receives it while the dialog
		/// is still open.
		/// </summary>
		private void g4DelAnnotBtn_Click(object sender, RoutedEventArgs e)
		{
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g4DelAnnotation);			
			this.AnnoPropertyEvent(apea);			
			this.Close();
		}

		/// <summary>
		/// label9 is tinted as feedback before the save command is raised, and nothing in this
		/// class resets the tint.
		/// </summary>
		private void g5Save3DViewBtn_Click(object sender, RoutedEventArgs e)
		{
			label9.Background = new SolidColorBrush(Colors.AliceBlue);
			
			apea = new AnnoPropertyEventArgs(enAnnoPropertyCmd.g5Save3DView);
			this.AnnoPropertyEvent(apea);
		}
	}

	/// <summary>
	/// The command is fixed at construction and cannot change; only IsChecked can be set
	/// afterwards.
	/// </summary>
	public class AnnoPropertyEventArgs : EventArgs
	{
		private enAnnoPropertyCmd _propertyCmd;
		/// <summary>
		/// Defaults to false, so commands from buttons and row clicks always report IsChecked as
		/// false.
		/// </summary>
		private bool _checked;
		public AnnoPropertyEventArgs(enAnnoPropertyCmd propertyCmd)
		{
			this._propertyCmd = propertyCmd;
		}

		public enAnnoPropertyCmd PropertyCommand
		{
			get
			{
				return this._propertyCmd;
			}
		}

		public bool IsChecked
		{
			set
			{
				this._checked = value;
			}
			get
			{
				return this._checked;
			}
		}


	}
}
