using System;
using System.IO;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using EasyUIControl;
using Localization;

namespace HiClass
{
    /// <summary>
    /// Helpers of the window: where dialogs open, menu headers, passing messages and sounds, the
    /// menus and the tele-pad, the text-to-speech grabber and leaving the paper mode.
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Dialog placement
        /// <summary>
        /// Left of a dialog beside the window's edge away from the menus, 50 units in, as the
        /// thumbnails open.
        /// </summary>
        private double ezLeft(Window dlg)
        {
            double width = double.IsNaN(dlg.Width) ? dlg.ActualWidth : dlg.Width;
            if (_menuHorizontal == HorizontalAlignment.Right)
                return Left + 50;
            return Left + ActualWidth - width - 50;
        }

        /// <summary>
        /// Top of a dialog centred vertically on the window.
        /// </summary>
        private double ezTop(Window dlg)
        {
            double height = double.IsNaN(dlg.Height) ? dlg.ActualHeight : dlg.Height;
            return Top + (ActualHeight - height) / 2;
        }

        /// <summary>
        /// Left of a dialog centred horizontally on the window.
        /// </summary>
        private double ezCenter(Window dlg)
        {
            double width = double.IsNaN(dlg.Width) ? dlg.ActualWidth : dlg.Width;
            return Left + (ActualWidth - width) / 2;
        }
        #endregion

        /// <summary>
        /// Header of a menu item from a localized text. A TextBlock shows the text as it is; a
        /// plain string header would take an underscore in it for an access key.
        /// </summary>
        private object menuitem_Header(string header)
        {
            return new TextBlock { Text = header, VerticalAlignment = VerticalAlignment.Center };
        }

        /// <summary>
        /// A message on the window that fades away by itself after about two seconds.
        /// </summary>
        private void DisappearMessageBox(string message)
        {
            EasyMessageDialog dlg = new EasyMessageDialog(message, 20);
            dlg.Left = ezCenter(dlg);
            dlg.Top = ezTop(dlg);
            dlg.Topmost = true;
            dlg.Show();
        }

        /// <summary>
        /// Plays the PenCam sound Wave\&lt;name&gt;.wav from the program's folder, or the system's
        /// sound when the file is not there.
        /// </summary>
        private void MS_SoundPlayer(enPenCamWave wave)
        {
            string waveFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Wave", wave.ToString() + ".wav");
            if (File.Exists(waveFile))
                new SoundPlayer(waveFile).Play();
            else
                SystemSounds.Asterisk.Play();
        }

        #region Menus and tele-pad
        /// <summary>
        /// After the menus changed: notes on which half of the window the menu column stands (the
        /// thumbnails and dialogs open on the other), and puts the tool menu on the same side.
        /// </summary>
        private void adj_MenuPosition()
        {
            UpdateLayout();
            Point menuAt = spEditMenu.TranslatePoint(new Point(0, 0), gdMasterGrid);
            _menuHorizontal = (menuAt.X + spEditMenu.ActualWidth / 2 > gdMasterGrid.ActualWidth / 2)
                ? HorizontalAlignment.Right : HorizontalAlignment.Left;

            if (spToolMenu.HorizontalAlignment != _menuHorizontal)
            {
                Thickness margin = spToolMenu.Margin;
                spToolMenu.Margin = new Thickness(margin.Right, margin.Top, margin.Left, margin.Bottom);
                spToolMenu.HorizontalAlignment = _menuHorizontal;
            }
        }

        /// <summary>
        /// Hides all toolbars, or shows them again as they were.
        /// </summary>
        private void toggle_AllToolbar()
        {
            if (spToolMenu.Visibility == Visibility.Visible || spEditMenu.Visibility == Visibility.Visible
                || btnMasterMenu.Visibility == Visibility.Visible)
                Hidden_UI(true);
            else
                Visible_UI();
        }

        /// <summary>
        /// Puts the tele-pad in the middle of the window, at its top, middle or bottom.
        /// </summary>
        private void Set_ToolpadPosition(VerticalAlignment position)
        {
            gdMasterGrid.UpdateLayout();
            double top;
            if (position == VerticalAlignment.Top)
                top = 0;
            else if (position == VerticalAlignment.Bottom)
                top = gdMasterGrid.ActualHeight - TeraserPad.Height;
            else
                top = (gdMasterGrid.ActualHeight - TeraserPad.Height) / 2;

            Canvas.SetLeft(TeraserPad, (gdMasterGrid.ActualWidth - TeraserPad.Width) / 2);
            Canvas.SetTop(TeraserPad, top);
        }

        /// <summary>
        /// The tele-pad at its full size on large windows, at four fifths on smaller ones.
        /// </summary>
        private void Set_ToolpadSize(bool isLarge)
        {
            TeraserPad.LayoutTransform = isLarge ? Transform.Identity : new ScaleTransform(0.8, 0.8);
        }
        #endregion

        #region Text to speech
        /// <summary>
        /// Text to speech needs the system's speech engine (SAPI). With it, the configuration panel
        /// of the grabber is set up on the control canvas and takes its saved settings.
        /// </summary>
        private void initialize_TTSGrabber()
        {
            IsInstalledTTS = (Type.GetTypeFromProgID("SAPI.SpVoice") != null);
            if (!IsInstalledTTS)
            {
                DisappearMessageBox(LocalStrs.Str("strNoSupportTTS"));
                return;
            }
            if (_ttsConfig == null)
            {
                _ttsConfig = new TTSConfigurationControl(_ttsConfig_TTSConfigEvent);
                _ttsConfig.Visibility = Visibility.Collapsed;
                cvMasterControl.Children.Add(_ttsConfig);
                _ttsConfig.restorePrevious_TTSConf();
            }
        }

        /// <summary>
        /// The first press of the text-to-speech button: the text grabber starts, which stops the
        /// hand from moving the page, and its configuration panel opens on the window.
        /// </summary>
        private void atFirst_TTSButton()
        {
            if (_ttsConfig == null) initialize_TTSGrabber();
            if (!IsInstalledTTS) return;

            _isTextGrabberEnabled = true;
            Canvas.SetLeft(_ttsConfig, (ActualWidth - _ttsConfig.Width) / 2);
            Canvas.SetTop(_ttsConfig, (ActualHeight - _ttsConfig.Height) / 2);
            _ttsConfig.Visibility = Visibility.Visible;
        }

        private void _exit_TextGrabberMode()
        {
            _isTextGrabberEnabled = false;
            if (_ttsConfig != null) _ttsConfig.Visibility = Visibility.Collapsed;
        }

        // The panel reports the chosen language (country) as it changes; OK keeps it, cancel and
        // exit end the grabber.
        private void _ttsConfig_TTSConfigEvent(object sender, TTSConfigEventArgs e)
        {
            switch (e.TTSConfCommand)
            {
                case enTTSConfCommand.StyleChanged:
                case enTTSConfCommand.CountryChanged:
                    _curTTSLanguage = _ttsConfig.TTSCountries.SelectedItem as string;
                    break;
                case enTTSConfCommand.OK:
                    if (_curTTSLanguage != null) _ttsConfig.TTSCountry = _curTTSLanguage;
                    _ttsConfig.save_TTSConf();
                    _ttsConfig.Visibility = Visibility.Collapsed;
                    break;
                case enTTSConfCommand.Cancel:
                case enTTSConfCommand.Exit:
                    _exit_TextGrabberMode();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Leaves the paper mode: the note document is shown again with the menus as they were.
        /// </summary>
        private void exit_HiPaperMode()
        {
            switch_CurrentPDFDocument(_noteDoc);
            spPresentationToolbar.Visibility = Visibility.Collapsed;
            Visible_UI();
        }
    }
}
