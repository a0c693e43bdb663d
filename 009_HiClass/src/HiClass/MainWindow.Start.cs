using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;

using EasyUIControl;
using EasyDocuments;
using Localization;

namespace HiClass
{
    public partial class MainWindow : Window
    {
        #region << Start and end of the main window >>
        public MainWindow()
        {
            m_MainWIndow = this;
            Initialize_Product();
            CheckLicense();
            InitializeComponent();

            // The configuration is read first: the language, the layer count and the recent files
            // come from it before anything is built.
            _configDlg = new ConfigrationDialog();
            _configDlg.ConfigurationEvent += new ConfigurationEventHandler(_configDlg_ConfigurationEvent);
            if (_configDlg.ISConfigurationFileExist()) _configDlg.CNF_LoadConfFile();
            else _configDlg.Defaut_Configuration();
            _configDlg.Visibility = Visibility.Collapsed;
            cvMasterControl.Children.Add(_configDlg);
            MaxStudentNumber = _configDlg.CNF_MaxPenNumber;
            for (int i = 0; i < 10; i++) _bookLibraryManager.PushRecentFiles(i, recentFiles[i] = _configDlg.PopRecentFiles(i));
            _language = (enLanguage)_configDlg.CNF_Language;
            LocalStrs.SetCurrentCulture(_language.ToString().Replace('_', '-'));

            init_MasterPDFDoucment();
            InitializeNoteMasterCanvas();
            initializeCommandBindings();
            Setup_AutoScrollTimer();
            Setup_audioTimer();
            Setup_AutoPlayTimer();
            Initialize_MP3AudioRecorder();
            initializeMSOFFICEInstalled();
            Initialize_GroupStudyPanel();
            tvModelTree.ItemsSource = m_viewModelTree;
            setLanguage_AllMenus();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The pen driver posts its messages to this window, so the pen starts once the window
            // has a handle.
            dPen = new DigitalPen(1, (int)new WindowInteropHelper(this).Handle);
            dPen.PenStickerEvent += new EasyPenEventHandler(dPenClass_PenStickerEvent);
            if (dPen.DPen_Initialize())
                PenlabMgrVersion = dPen.Get_PebLabLibVersion();

            conf_RestoreFromConfigurationFile();
            dPen.Setup_DigitalBoard(noteMasterCanvas.Width, noteMasterCanvas.Height);
            adjust_PenToWhichInkPage();
            NScreen_MenuSetter();

            // A key registered earlier is read back from the registry; without a key that decodes,
            // the NotForSale banner stays.
            string key = RegistryKey_Read(productKeyName);
            if (key != null) _configDlg.CNF_LicenseKey = key;
            NotForSale.Visibility = Decode_OneSerialKey(_configDlg.CNF_LicenseKey) ? Visibility.Collapsed : Visibility.Visible;

            _windowsLoaded = true;
            // Start-up menu 5 (conf_RestoreFromConfigurationFile) starts on the desktop, as the
            // hot-key does.
            if (_isHotkeyRequestedOnStartup) switching_Hotkey();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (_audioRecordingStarted) AudioRecording_Stop();
            _audio_Stop();
            autoScroll_Stop();
            _audioTimer.Stop();
            _autoPlayTimer.Stop();
            _autoCheckTimer.Stop();
            if (mp3Timer != null) mp3Timer.Stop();

            NScreen_Saver();
            disposeAll_U3DViewer();
            if (dPen != null) dPen.Close();
            NoteDoc.Clear_HandiPDFTemporaryFiles(NoteDoc.DocumentTemporaryFolder);
            close_PipePeers();
        }

        /// <summary>
        /// Sets the UI culture of the configured language and the texts of every menu.
        /// </summary>
        private void setLanguage_AllMenus()
        {
            LocalStrs.SetCurrentCulture(_language.ToString().Replace('_', '-'));
            setLanguage_AnnotationMenu_Header();
            setLanguage_ClassTalkMenuHeader();
            setLanguage_EditingMenu_Header();
            setLanguage_FloatEditingMenu_Header();
            setLanguage_GroupStudyMenuHeader();
            setLanguage_InkMedia_Tooltip();
            setLanguage_InkPaletteMenu_Header();
            setLanguage_NoteViewMenu_Header();
            setLanguage_PageMenu_Header();
            setLanguage_PresentationMenuHeader();
            setLanguage_RTBToolbar_Tooltip();
            setLanguage_ScreenCamMenu_Header();
            setLanguage_ToolboxMenu_Header();
            setLanguage_ToolpadMenuHeader();
            setLanguage_UtilityApp_Header();
        }
        #endregion

        #region << Configuration dialog >>
        /// <summary>
        /// Applies one changed setting of the configuration dialog, as conf_RestoreFromConfigurationFile
        /// applies them all at start.
        /// </summary>
        private void _configDlg_ConfigurationEvent(object sender, ConfigurationEventArgs e)
        {
            switch (e.ConfigCmd)
            {
                case enConfig.PaperSize:
                    adjust_DigitalPenPaper();
                    break;
                case enConfig.WhereToFit:
                case enConfig.FitToWhere:
                    _FitToWhere = (enFitToWhere)_configDlg.CNF_WhereToFit;
                    return_SizeOfNoteViewboxToNoZoom();
                    break;
                case enConfig.ScreenSize:
                    adjust_HiClassScreenSize();
                    break;
                case enConfig.ScrollStyle:
                    _scrollStyle = (enScrollStyle)_configDlg.CNF_ScrollStyle;
                    change_ScrollStyle();
                    break;
                case enConfig.ScrollDirection:
                    _scrollDirection = (enScrollDirection)_configDlg.CNF_ScrollDirection;
                    change_ScrollDirection();
                    break;
                case enConfig.AnnoVisible:
                    PenDoc[curLayerNumber].AnnotationOpacity = (_configDlg.CNF_AnnoVisibility == 0) ? 0.3 : 0.01;
                    PenDoc[curLayerNumber].redraw_AnnotationsInAPage(PenDoc[curLayerNumber].CurPageNumber);
                    break;
                case enConfig.PrtOpacity:
                    if (_configDlg.CNF_PrintingOpacity == 0) _printingOpacity = 0.4;
                    else if (_configDlg.CNF_PrintingOpacity == 1) _printingOpacity = 0.5;
                    else if (_configDlg.CNF_PrintingOpacity == 2) _printingOpacity = 0.75;
                    else _printingOpacity = 1.0;
                    break;
                case enConfig.OnInkToolPrinting:
                    _PrintStickerPatternEnabled = (_configDlg.CNF_PrintInktool == 1);
                    break;
                case enConfig.OnInkToolChecking:
                    NoteDoc.IsEnabledHardSticker = (_configDlg.CNF_CheckInktool == 1);
                    break;
                case enConfig.IsInkChecker:
                    PenDoc[curLayerNumber].IsInkCheckEnabled = (_configDlg.CNF_InkChecker == 0);
                    break;
                case enConfig.RenderingQuality:
                    PenDoc[curLayerNumber].PageRenderQuility = _configDlg.CNF_RenderingQuality;
                    PenDoc[curLayerNumber].reRender_CurrentPage();
                    break;
                case enConfig.Language:
                    _language = (enLanguage)_configDlg.CNF_Language;
                    setLanguage_AllMenus();
                    break;
                case enConfig.ScreenCamArea:
                    Update_HiClassCaptureAreaForPencam();
                    break;
                case enConfig.ContentsFolder:
                    _defaultContentsFolder = _configDlg.CNF_iContentsDirectory;
                    break;
                case enConfig.iBooksFolder:
                    _defaultiBookFolder = _configDlg.CNF_iBOOKDirectory;
                    break;
                case enConfig.PenColor:
                    if (dPen != null)
                        for (int i = 0; i < MaxStudentNumber; i++) dPen.Set_PenDrawingColor(i, _configDlg.CNF_PenColor(i));
                    break;
                case enConfig.PatternUsage:
                    IsHorizontalPaperOnly = (_configDlg.CNF_SmartPaperType == 0);
                    if (dPen != null) dPen.Set_SmartPaperType(IsHorizontalPaperOnly);
                    break;
                case enConfig.PageBackgroundColor:
                    Set_NoteCanvasBackgroundColor();
                    break;
                case enConfig.CurrentScreenNumber:
                    // Only a choice made in the dialog moves the window; the selections the code
                    // sets itself report the monitor it already uses.
                    if (e.IsFromConfigScreen && e.ConfigValue < System.Windows.Forms.Screen.AllScreens.Length)
                    {
                        _configDlg.CNF_CurrentScreenNumber = e.ConfigValue;
                        System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.AllScreens[e.ConfigValue];
                        WindowState = WindowState.Normal;
                        Left = screen.Bounds.X;
                        Top = screen.Bounds.Y;
                        adjust_PenMouseParameters();
                    }
                    break;
                case enConfig.Restore:
                    conf_RestoreFromConfigurationFile();
                    break;
                case enConfig.Exit:
                    _configDlg.Visibility = Visibility.Collapsed;
                    break;
            }
        }
        #endregion

        #region << Master menu >>
        /// <summary>
        /// Tag 0 opens the book library, 1 the configuration, 2 the licence information, 3 closes
        /// HiClass, 4 minimizes it and 5 opens the last saved N-Screen.
        /// </summary>
        private void mnMasterMenu_Click(object sender, RoutedEventArgs e)
        {
            switch ((string)((MenuItem)sender).Tag)
            {
                case "0":
                    vbBookManager.Visibility = Visibility.Visible;
                    break;
                case "1":
                    _configDlg.Refresh_Dialog();
                    _configDlg.Visibility = Visibility.Visible;
                    break;
                case "2":
                    func_LicenseInformation();
                    break;
                case "3":
                    Close();
                    break;
                case "4":
                    WindowState = WindowState.Minimized;
                    break;
                case "5":
                    NScreen_Loader();
                    break;
                case "6":
                    import_OfficeDocument();
                    break;
                case "7":
                    Print_Page(PenDoc[curLayerNumber].CurPageNumber);
                    break;
                case "8":
                    page_SaveAs();
                    break;
            }
        }

        /// <summary>
        /// Picks an Office or Hangul file and converts it to PDF with the application that
        /// initializeMSOFFICEInstalled or isInstalledHanguelOffice found.
        /// </summary>
        private void import_OfficeDocument()
        {
            Microsoft.Win32.OpenFileDialog openOffice = new Microsoft.Win32.OpenFileDialog();
            openOffice.Filter = "Office/Hangul Files (*.ppt, *.pptx, *.doc, *.docx, *.xls, *.xlsx, *.hwp)|*.ppt;*.pptx;*.doc;*.docx;*.xls;*.xlsx;*.hwp";
            if (openOffice.ShowDialog() != true) return;

            string exten = System.IO.Path.GetExtension(openOffice.FileName);
            if (exten == ".hwp")
            {
                if (isInstalledHanguelOffice()) convertHangulToPdf(openOffice.FileName, openOffice.SafeFileName);
                else MessageBox.Show("아래아한글이 설치되어 있지 않습니다.");
            }
            else if (exten.StartsWith(".ppt") ? isInstalledPowerPoint : exten.StartsWith(".doc") ? isInstalledWord : isInstalledExcel)
                convertOfficeToPDF(openOffice.FileName, openOffice.SafeFileName);
            else MessageBox.Show("MS Office가 설치되어 있지 않습니다.");
        }
        #endregion

        /// <summary>
        /// A press on the tele-pad's centre starts a drag (TEpadBtn_PreviewMouseMove) or, released
        /// without moving, a tap that opens its menu (TeraserCenter_Click).
        /// </summary>
        private void TEpadBtn_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _buttonTE = true;
            TEpadMove = 0;
            _TePT = e.GetPosition(ToolPad);
        }
    }
}
