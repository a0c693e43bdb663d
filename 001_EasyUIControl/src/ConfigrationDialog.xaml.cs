/*
 * Holds the application's settings, lets the user edit them in a WPF panel of combo boxes and
 * buttons, and saves them to a binary configuration file. The constructor works out the file path
 * and seeds defaults. CNF_LoadConfFile or Defaut_Configuration then fills the private fields, and
 * Refresh_Dialog copies those fields into the controls. Each control handler writes the new choice
 * back into its field and raises ConfigurationEvent with an enConfig command, so the host can
 * apply the change. Handlers ignore changes until the control has loaded, so filling the controls
 * at startup does not reach the host.
 */
using System;
namespace EasyUIControl
{
    public partial class ConfigrationDialog : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Changing this only updates the stored value. The configuration file path was built from
        /// the product name in the constructor, so setting this later does not move the file; the
        /// value is saved under the "proname" key.
        /// </summary>
        public enProductName CNF_ProductName
        {
            get
            {
                return _productName;
            }
            set
            {
                _productName = value;
            }
        }

        public int CNF_PaperSize
        {
            get
            {
                return _paperSize;
            }
            set
            {
                _paperSize = value;
            }
        }

        public int CNF_WhereToFit
        {
            get
            {
                return _WhereToFit;
            }
            set
            {
                _WhereToFit = value;
            }
        }

        public int CNF_ScreenSize
        {
            get
            {
                return _ScreenSize;
            }
            set
            {
                _ScreenSize = value;
            }
        }

        public int CNF_ScrollStyle
        {
            get
            {
                return _ScrollStyle;
            }
            set
            {
                _ScrollStyle = value;
            }
        }

        public int CNF_ScrollDirection
        {
            get
            {
                return _ScrollDirection;
            }
            set
            {
                _ScrollDirection = value;
            }
        }

        /// <summary>
        /// Read-only from outside. It changes only through Defaut_Configuration, CNF_LoadConfFile
        /// or the contents-folder button.
        /// </summary>
        public string CNF_iContentsDirectory
        {
            get
            {
                return _icontentsdirectory;
            }
        }

        public string CNF_iBOOKDirectory
        {
            get
            {
                return _ibookdirectory;
            }
        }

        /// <summary>
        /// Full path of the .cnf file, fixed once in the constructor from the documents folder and
        /// the product name.
        /// </summary>
        public string CNF_ConfigurationFile
        {
            get
            {
                return _configfName;
            }
        }

        /// <summary>
        /// Holds the selected index of cbPageBackColors, which cbPageBackColors_SelectionChanged
        /// writes back.
        /// </summary>
        public int CNF_PageColorUsageType
        {
            get
            {
                return _usageType;
            }
            set
            {
                _usageType = value;
            }
        }

        public int CNF_AnnoVisibility
        {
            get
            {
                return _annoVisibility;
            }
            set
            {
                _annoVisibility = value;
            }
        }

        public int CNF_Language
        {
            get
            {
                return _language;
            }
            set
            {
                _language = value;
            }
        }

        public int CNF_PrintingOpacity
        {
            get
            {
                return _printingopacity;
            }
            set
            {
                _printingopacity = value;
            }
        }

        public int CNF_AutoPlayInterval
        {
            get
            {
                return _autoplayinterval;
            }
            set
            {
                _autoplayinterval = value;
            }
        }

        public int CNF_AutoPlayType
        {
            get
            {
                return _autoplaytype;
            }
            set
            {
                _autoplaytype = value;
            }
        }

        public int CNF_MaxPenNumber
        {
            get
            {
                return _maxpenNumber;
            }
            set
            {
                _maxpenNumber = value;
            }
        }

        public int CNF_ScreenMode
        {
            get
            {
                return _screenMode;
            }
            set
            {
                _screenMode = value;
            }
        }

        public int CNF_ScreenCamArea
        {
            get
            {
                return _screencamArea;
            }
            set
            {
                _screencamArea = value;
            }
        }

        /// <summary>
        /// Null after Defaut_Configuration. It is saved under "ifile" as is, so a null value
        /// round-trips as null.
        /// </summary>
        public string CNF_StartupPDF
        {
            get
            {
                return _startupPDFname;
            }
            set
            {
                _startupPDFname = value;
            }
        }

        public int CNF_StartUpMenu
        {
            get
            {
                return _startMenu;
            }
            set
            {
                _startMenu = value;
            }
        }

        public int CNF_PrintInktool
        {
            get
            {
                return _printInktool;
            }
            set
            {
                _printInktool = value;
            }
        }

        public int CNF_CheckInktool
        {
            get
            {
                return _checkInkTool;
            }
            set
            {
                _checkInkTool = value;
            }
        }

        public int CNF_InkChecker
        {
            get
            {
                return _inkchecker;
            }
            set
            {
                _inkchecker = value;
            }
        }

        public int CNF_RenderingQuality
        {
            get
            {
                return _renderQuality;
            }
            set
            {
                _renderQuality = value;
            }
        }

        /// <summary>
        /// Used as the selected index of cbMonitorNumber. Refresh_Dialog resets it to 0 when it is
        /// not below the combo's item count.
        /// </summary>
        public int CNF_CurrentScreenNumber { get; set; }

        public string CNF_vcServerIP { get; set; }
        public string CNF_vcServerPort { get; set; }
        public string CNF_ccServerIP { get; set; }
        public string CNF_ccServerPort { get; set; }
        /// <summary>
        /// Index into one of the login-ID lists chosen by StandAloneService. CNF_LoadConfFile
        /// bounds it through correct_ccloginid, but the setter does not check it.
        /// </summary>
        public int CNF_ccLoginID { get; set; }
        public string CNF_Password { get; set; }
        public int CNF_PrintPattern { get; set; }
        public enSmartPaperType CNF_SmartPaperType { get; set; }
        public int CNF_IsDualTouchEnabled { get; set; }
        public string CNF_LicenseKey { get; set; }
        public int CNF_PageTemplateNo { get; set; }

        /// <summary>
        /// The alpha of 18 out of 255 makes this tint about 7% opaque. It is saved as a colour
        /// string under "ptcolor".
        /// </summary>
        public System.Windows.Media.Color CNF_PageTemplateColor { get; set; }
        public bool CNF_SonTouchOnOff { get; set; }

        /// <summary>
        /// Every handler below calls this directly after updating its field, so the host must
        /// subscribe before the control loads and any handler can run.
        /// </summary>
        public event ConfigurationEventHandler ConfigurationEvent;

        public bool IsStandaloneEnabled { get; set; }

        #region NewScreen
        /// <summary>
        /// The NewScreen values are saved under the "n..." keys. _n_ScreenView is the only one with
        /// no default reset in Defaut_Configuration.
        /// </summary>
        public string CNF_NScreenFile
        {
            get
            {
                return _nscreen;
            }
            set
            {
                _nscreen = value;
            }
        }

        public int CNF_NScreenPage
        {
            get
            {
                return _n_Page;
            }
            set
            {
                _n_Page = value;
            }
        }

        public int CNF_NScreenView
        {
            get
            {
                return _n_ScreenView;
            }
            set
            {
                _n_ScreenView = value;
            }
        }

        public double CNF_NScreenTipsize
        {
            get
            {
                return _n_Thickness;
            }
            set
            {
                _n_Thickness = value;
            }
        }

        /// <summary>
        /// Stored in the file as the colour's string form and parsed back with ColorConverter on
        /// load.
        /// </summary>
        public System.Windows.Media.Color CNF_NScreenColor
        {
            get
            {
                return _n_Color;
            }
            set
            {
                _n_Color = value;
            }
        }

        public int CNF_NScreenPenmode
        {
            get
            {
                return _n_mode;
            }
            set
            {
                _n_mode = value;
            }
        }

        public double CNF_NScreenScrollvalue
        {
            get
            {
                return _n_value;
            }
            set
            {
                _n_value = value;
            }
        }
        #endregion

        public string CNF_ClassTalkName { get; set; }

        /// <summary>
        /// Field initializers have already run, so _handiPDFBaseFolder, _iBookFolder and
        /// ccRestApiServerIp hold their values here. No file is read. A caller must still call
        /// CNF_LoadConfFile or Defaut_Configuration to fill the settings.
        /// </summary>
        public ConfigrationDialog()
        {
            InitializeComponent();

            _handiPDFBaseFolder = _handiPDFBaseFolder.Replace("OneDrive\\", "");

            _productName = Configurations.ProductName;
            // _handiPDFBaseFolder ends in a backslash, so for product name P the base folder is
            // "<base>P\" and the file is "<base>P\P.cnf".
            _productBaseFolder = _handiPDFBaseFolder + _productName.ToString() + "\\";
            _configfName = _productBaseFolder + _productName.ToString() + ".cnf";
            IsStandaloneEnabled = false;

            CNF_vcServerIP = "192.168.1.6";
            CNF_vcServerPort = "8000";
            // ccRestApiServerIp is a field initializer, so it is already set when the constructor
            // body runs.
            CNF_ccServerIP = ccRestApiServerIp;
            CNF_ccServerPort = "8000";
            CNF_ccLoginID = 0;
            CNF_Password = "";
            CNF_LicenseKey = "TESTONLYTESTONLY";
            CNF_PageTemplateNo = 0;
            CNF_PageTemplateColor = System.Windows.Media.Color.FromArgb(18, 0x34, 0x56, 0x78);
            // CNF_LoginUsername and correct_ccloginid both switch on this value. A caller that
            // needs another service must set it before CNF_LoadConfFile, or a stored login ID is
            // bounded against the EasyP2P list.
            StandAloneService = enStandAloneType.EasyP2P;
        }

        /// <summary>
        /// Set_CurrentMonitorItems runs before _loaded is set, so any selection change it causes is
        /// still ignored by the _loaded-guarded handlers.
        /// </summary>
        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            Set_CurrentMonitorItems();
            _loaded = true;
        }

        /// <summary>
        /// Lets the host choose between CNF_LoadConfFile and Defaut_Configuration at startup.
        /// </summary>
        public bool ISConfigurationFileExist()
        {
            return System.IO.File.Exists(_configfName);
        }

        /// <summary>
        /// Resets most settings to fixed values, creates the folders it needs, and writes the file
        /// at once. It leaves _language, _n_ScreenView, CNF_LicenseKey and StandAloneService as
        /// they are. It does not touch the controls; LoadDefaultBtn_Click calls Refresh_Dialog
        /// afterwards. Any exception, including one from directory creation or saving, is shown in
        /// a message box and swallowed.
        /// </summary>
        public void Defaut_Configuration()
        {
            try
            {
                _paperSize = 0;
                _WhereToFit = 0;
                _ScreenSize = 1;
                _ScrollStyle = 1;
                _ScrollDirection = 0;

                _usageType = 0;
                _annoVisibility = 0;
                _printingopacity = 1;

                _printInktool = 0;
                _checkInkTool = 0;
                _inkchecker = 1;
                _renderQuality = 1;

                _n_Page = 0;
                _n_Thickness = 1.5;
                _n_Color = System.Windows.Media.Colors.Red;
                _n_mode = 1;
                _n_value = 0.0;

                _screencamArea = 0;

                _startMenu = 0;
                _startupPDFname = null;

                // _productBaseFolder already ends in a backslash, so this path has a doubled
                // separator before iContents.
                _icontentsdirectory = _productBaseFolder + "\\iContents\\";
                _ibookdirectory = _iBookFolder;

                _autoplaytype = 1;
                _autoplayinterval = 1;
                _maxpenNumber = 28;
                _screenMode = 0;
                _nscreen = "new";

                CNF_vcServerIP = "192.168.1.6";
                CNF_vcServerPort = "8000";
                CNF_ccServerIP = ccRestApiServerIp;
                CNF_ccServerPort = "8000";
                CNF_ccLoginID = 0;
                CNF_Password = "";
                CNF_PageTemplateNo = 0;
                CNF_PageTemplateColor = System.Windows.Media.Color.FromArgb(18, 0x34, 0x56, 0x78);

                CNF_IsDualTouchEnabled = 0;
                CNF_SonTouchOnOff = false;

                CNF_PrintInktool = 0;
                CNF_PrintPattern = 1;
                CNF_SmartPaperType = enSmartPaperType.Default;
                CNF_CurrentScreenNumber = 0;

                // These public calibration fields are saved and loaded under "penCBx" and
                // "penCBy".
                Pen_CalibXh = 40;
                Pen_CalibYh = 0;

                // The same fallback folder is used by _save_configurationfile whenever this field
                // is null or empty.
                PC_DefaultPencamFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyVideos) + "/HiClassTV PenCam";

                for (int i = 0; i < 10; i++)
                {
                    _recentFiles[i] = null;
                }

                // Fills five groups of seven pens with the same palette. For i = 2, n = 14, so
                // indices 14 to 20 get Black through Green; the loop covers indices 0 to 34.
                for (int i = 0; i < 5; i++)
                {
                    int n = i * 7;
                    _penColor[n] = System.Windows.Media.Colors.Black;
                    _penColor[n + 1] = System.Windows.Media.Colors.Blue;
                    _penColor[n + 2] = System.Windows.Media.Colors.DarkGreen;
                    _penColor[n + 3] = System.Windows.Media.Colors.DarkBlue;
                    _penColor[n + 4] = System.Windows.Media.Colors.DarkRed;
                    _penColor[n + 5] = System.Windows.Media.Colors.DarkViolet;
                    _penColor[n + 6] = System.Windows.Media.Colors.Green;
                }
                // The last five of the 40 entries take the first five palette colours, matching
                // the field initializer.
                _penColor[35] = System.Windows.Media.Colors.Black;
                _penColor[36] = System.Windows.Media.Colors.Blue;
                _penColor[37] = System.Windows.Media.Colors.DarkGreen;
                _penColor[38] = System.Windows.Media.Colors.DarkBlue;
                _penColor[39] = System.Windows.Media.Colors.DarkRed;

                for (int i = 0; i < 10; i++)
                    _customColor[i] = System.Windows.Media.Colors.White;

                // Creates each folder only if it is missing, so the save below has a folder to
                // write into.
                if (System.IO.Directory.Exists(_productBaseFolder) == false)
                    System.IO.Directory.CreateDirectory(_productBaseFolder);
                if (System.IO.Directory.Exists(_icontentsdirectory) == false)
                    System.IO.Directory.CreateDirectory(_icontentsdirectory);
                if (System.IO.Directory.Exists(_ibookdirectory) == false)
                    System.IO.Directory.CreateDirectory(_ibookdirectory);
                // Writes the defaults at once, so a later ISConfigurationFileExist call returns
                // true.
                _save_configurationfile();

            }
            catch (System.Exception ex)
            {
                System.Windows.MessageBox.Show("Exception : Defualt_Configurations() ->" + ex.Message);
            }
        }

        /// <summary>
        /// The array has 40 entries, so penno must be 0 to 39. Only the first TotalPenNumber
        /// entries are saved and shown.
        /// </summary>
        public System.Windows.Media.Color CNF_PenColor(int penno)
        {
            return _penColor[penno];
        }

        public void CNF_PenColor(int penno, System.Windows.Media.Color color)
        {
            _penColor[penno] = color;
        }

        /// <summary>
        /// Copies exactly 10 colours, so the caller's array must have at least 10 entries.
        /// Set_CustomColor has the same requirement.
        /// </summary>
        public void Get_CustomColor(System.Windows.Media.Color[] customColor)
        {
            for (int i = 0; i < 10; i++)
                customColor[i] = _customColor[i];
        }

        public void Set_CustomColor(System.Windows.Media.Color[] customColor)
        {
            for (int i = 0; i < 10; i++)
                _customColor[i] = customColor[i];
        }

        /// <summary>
        /// Does nothing when the file is missing; otherwise it reads every key and then refreshes
        /// the controls. Each unboxing cast throws if its key is absent or holds another type, and
        /// there is no try/catch here, so a file missing any key makes the call throw after some
        /// fields are already overwritten.
        /// </summary>
        public void CNF_LoadConfFile()
        {
            if (System.IO.File.Exists(_configfName))
            {
                using (System.IO.FileStream fs = System.IO.File.OpenRead(_configfName))
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // The binder limits deserialization to the Hashtable and the two enums that
                    // the saved table contains.
                    formatter.Binder = new ConfigFileBinder();
                    System.Collections.Hashtable hashdata = (System.Collections.Hashtable)formatter.Deserialize(fs);
                    fs.Close();

                    // Takes the product name from the file, but _configfName and
                    // _productBaseFolder keep the paths computed in the constructor.
                    _productName = (enProductName)hashdata["proname"];
                    _paperSize = (int)hashdata["size"];
                    _WhereToFit = (int)hashdata["fit"];
                    _ScreenSize = (int)hashdata["scrn"];
                    _ScrollStyle = (int)hashdata["style"];
                    _ScrollDirection = (int)hashdata["dway"];
                    _usageType = (int)hashdata["usage"];
                    _annoVisibility = (int)hashdata["annov"];
                    _printingopacity = (int)hashdata["opacity"];
                    _printInktool = (int)hashdata["inktool"];
                    _checkInkTool = (int)hashdata["itcheck"];
                    _inkchecker = (int)hashdata["icheck"];
                    _renderQuality = (int)hashdata["render"];
                    _nscreen = (string)hashdata["nscreen"];
                    _n_Page = (int)hashdata["npage"];
                    _n_ScreenView = (int)hashdata["nview"];
                    _n_Thickness = (double)hashdata["nsize"];
                    // Colours are stored as strings by _save_configurationfile, so each is parsed
                    // back with ColorConverter and unboxed to Color.
                    _n_Color = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString((string)hashdata["ncolor"]);
                    _n_mode = (int)hashdata["nmode"];
                    _n_value = (double)hashdata["npos"];

                    _language = (int)hashdata["lang"];
                    _screencamArea = (int)hashdata["camarea"];
                    _startMenu = (int)hashdata["stMenu"];
                    _startupPDFname = (string)hashdata["ifile"];
                    _icontentsdirectory = (string)hashdata["cfolder"];
                    _ibookdirectory = (string)hashdata["ifolder"];
                    // Reads only the first TotalPenNumber (7) pen colours; entries 7 to 39 keep
                    // their current values.
                    for (int i = 0; i < TotalPenNumber; i++)
                        _penColor[i] = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString((string)hashdata["p0col" + i.ToString()]);
                    for (int i = 0; i < 10; i++)
                        _customColor[i] = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString((string)hashdata["c0col" + i.ToString()]);

                    CNF_vcServerIP = (string)hashdata["ctIP"];
                    CNF_vcServerPort = (string)hashdata["ctNM"];
                    CNF_Password = (string)hashdata["ctPW"];
                    CNF_PrintPattern = (int)hashdata["pattern"];
                    CNF_PageTemplateNo = (int)hashdata["ptno"];
                    CNF_PageTemplateColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString((string)hashdata["ptcolor"]);
                    CNF_LicenseKey = (string)hashdata["LSNO"];
                    _autoplaytype = (int)hashdata["autoType"];
                    _autoplayinterval = (int)hashdata["autotime"];
                    _maxpenNumber = (int)hashdata["maxpen"];
                    _screenMode = (int)hashdata["scrkind"];
                    // A stored screen number that is too large for the monitor combo is reset to 0
                    // later, in Refresh_Dialog.
                    CNF_CurrentScreenNumber = (int)hashdata["curScrNo"];

                    CNF_IsDualTouchEnabled = (int)hashdata["dualT"];
                    CNF_SonTouchOnOff = (bool)hashdata["sonT"];
                    CNF_SmartPaperType = (enSmartPaperType)hashdata["VerHor"];

                    CNF_ccServerIP = (string)hashdata["coboIP"];
                    CNF_ccServerPort = (string)hashdata["coboPT"];
                    CNF_ccLoginID = (int)hashdata["ccLID"];
                    // Runs right after reading the ID, so an ID saved under a longer list becomes
                    // 0 under a shorter one.
                    correct_ccloginid();

                    Pen_CalibXh = (int)hashdata["penCBx"];
                    Pen_CalibYh = (int)hashdata["penCBy"];

                    // A null folder from the file is accepted here and replaced with the default
                    // on the next save.
                    PC_DefaultPencamFolder = (string)hashdata["pcamDir"];

                    for (int i = 0; i < 10; i++)
                        _recentFiles[i] = (string)hashdata["rFi" + i.ToString()];
                }

                // Runs after the stream is disposed and only when the file existed. Once the
                // control has loaded, setting the combo indices raises the change handlers, and so
                // ConfigurationEvent.
                Refresh_Dialog();
            }
        }

        /// <summary>
        /// Maps only the three type names written by _save_configurationfile. The assembly name is
        /// ignored, so a match depends only on the full type name.
        /// </summary>
        private sealed class ConfigFileBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override System.Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(System.Collections.Hashtable).FullName)
                    return typeof(System.Collections.Hashtable);
                if (typeName == typeof(enProductName).FullName)
                    return typeof(enProductName);
                if (typeName == typeof(enSmartPaperType).FullName)
                    return typeof(enSmartPaperType);
                // Any other type in the stream stops deserialization, and the exception leaves
                // CNF_LoadConfFile to the caller.
                throw new System.Runtime.Serialization.SerializationException("Unexpected type in configuration file: " + typeName);
            }
        }

        /// <summary>
        /// Pushes the fields into the controls. After load, each SelectedIndex that actually
        /// changes fires its handler, which writes the same value back and raises
        /// ConfigurationEvent. Indices out of a combo's range throw from WPF.
        /// </summary>
        public void Refresh_Dialog()
        {
            cbPaperSize.SelectedIndex = _paperSize;
            cbWhereToFit.SelectedIndex = _WhereToFit;
            cbScreenSize.SelectedIndex = _ScreenSize;
            cbScrollStyle.SelectedIndex = _ScrollStyle;
            cbScrollDirection.SelectedIndex = _ScrollDirection;
            cbDualTouch.SelectedIndex = CNF_IsDualTouchEnabled;
            cbAnnoVisibility.SelectedIndex = _annoVisibility;
            cbPrintingOpacity.SelectedIndex = _printingopacity;
            cbPrintInkTool.SelectedIndex = _printInktool;
            cbUsingInktool.SelectedIndex = _checkInkTool;
            cbInkChecker.SelectedIndex = _inkchecker;
            cbRenderQuality.SelectedIndex = _renderQuality;
            cbPageBackColors.SelectedIndex = _usageType;
            cbKindOfLanguage.SelectedIndex = _language;
            cbScreenCamArea.SelectedIndex = _screencamArea;
            cbMenuOfOff.SelectedIndex = _startMenu;
            // Shows the folder path both as the button text and as its tooltip.
            ContentsFolderBtn.Content = ContentsFolderBtn.ToolTip = _icontentsdirectory;
            iBookFolderBtn.Content = iBookFolderBtn.ToolTip = _ibookdirectory;
            cbVerHor.SelectedIndex = (int)CNF_SmartPaperType;
            // Items.Count includes items that Set_CurrentMonitorItems has collapsed, so an index
            // for an unplugged monitor stays valid here.
            if (CNF_CurrentScreenNumber >= cbMonitorNumber.Items.Count) CNF_CurrentScreenNumber = 0;
            cbMonitorNumber.SelectedIndex = CNF_CurrentScreenNumber;

            // BaseDongle's first TotalPenNumber children must be Buttons in pen order, because
            // child i is painted with _penColor[i].
            for (int i = 0; i < TotalPenNumber; i++)
            {
                System.Windows.Controls.Button btn = (System.Windows.Controls.Button)BaseDongle.Children[i];
                btn.Background = new System.Windows.Media.SolidColorBrush(_penColor[i]);
            }
        }

        /// <summary>
        /// Builds a Hashtable keyed by short strings and serializes it, replacing any existing file
        /// through FileMode.Create. Colours are stored as strings; enums and numbers are stored as
        /// boxed values. Every key written here is read by CNF_LoadConfFile, so a key added here
        /// must also be read there, and older files lacking it will fail to load. Exceptions are
        /// shown in a message box and swallowed.
        /// </summary>
        public void _save_configurationfile()
        {
            try
            {
                // FileMode.Create truncates an existing file, so a failure during serialization
                // can leave the previous settings lost.
                System.IO.FileStream fs = new System.IO.FileStream(_configfName, System.IO.FileMode.Create);
                System.Collections.Hashtable hashdata = new System.Collections.Hashtable();

                hashdata.Add("proname", _productName);
                hashdata.Add("size", _paperSize);
                hashdata.Add("fit", _WhereToFit);
                hashdata.Add("scrn", _ScreenSize);
                hashdata.Add("style", _ScrollStyle);
                hashdata.Add("dway", _ScrollDirection);
                hashdata.Add("usage", _usageType);
                hashdata.Add("annov", _annoVisibility);
                hashdata.Add("opacity", _printingopacity);
                hashdata.Add("inktool", _printInktool);
                hashdata.Add("itcheck", _checkInkTool);
                hashdata.Add("icheck", _inkchecker);
                hashdata.Add("render", _renderQuality);

                hashdata.Add("nscreen", _nscreen);
                hashdata.Add("npage", _n_Page);
                hashdata.Add("nview", _n_ScreenView);
                hashdata.Add("nsize", _n_Thickness);
                // Color.ToString gives the "#AARRGGBB" form, which ColorConverter parses back on
                // load.
                hashdata.Add("ncolor", _n_Color.ToString());
                hashdata.Add("nmode", _n_mode);
                hashdata.Add("npos", _n_value);

                hashdata.Add("lang", _language);
                hashdata.Add("camarea", _screencamArea);
                hashdata.Add("stMenu", _startMenu);
                hashdata.Add("ifile", _startupPDFname);
                hashdata.Add("cfolder", _icontentsdirectory);
                hashdata.Add("ifolder", _ibookdirectory);
                // Saves only TotalPenNumber (7) pen colours under the keys "p0col0" to "p0col6".
                for (int i = 0; i < TotalPenNumber; i++)
                    hashdata.Add("p0col" + i.ToString(), _penColor[i].ToString());
                for (int i = 0; i < 10; i++)
                    hashdata.Add("c0col" + i.ToString(), _customColor[i].ToString());

                hashdata.Add("ctIP", CNF_vcServerIP);
                hashdata.Add("ctNM", CNF_vcServerPort);
                hashdata.Add("ctPW", CNF_Password);
                hashdata.Add("pattern", CNF_PrintPattern);
                hashdata.Add("ptno", CNF_PageTemplateNo);
                hashdata.Add("ptcolor", CNF_PageTemplateColor.ToString());
                hashdata.Add("LSNO", CNF_LicenseKey);
                hashdata.Add("autoType", _autoplaytype);
                hashdata.Add("autotime", _autoplayinterval);
                hashdata.Add("maxpen", _maxpenNumber);
                hashdata.Add("scrkind", _screenMode);

                hashdata.Add("dualT", CNF_IsDualTouchEnabled);
                hashdata.Add("sonT", CNF_SonTouchOnOff);
                hashdata.Add("VerHor", CNF_SmartPaperType);

                hashdata.Add("coboIP", CNF_ccServerIP);
                hashdata.Add("coboPT", CNF_ccServerPort);
                hashdata.Add("ccLID", CNF_ccLoginID);

                hashdata.Add("penCBx", Pen_CalibXh);
                hashdata.Add("penCBy", Pen_CalibYh);

                hashdata.Add("curScrNo", CNF_CurrentScreenNumber);

                // Replaces a null or empty folder with the default before saving, and also updates
                // the public field itself.
                if (PC_DefaultPencamFolder == null || string.IsNullOrEmpty(PC_DefaultPencamFolder)) PC_DefaultPencamFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyVideos) + "/HiClassTV PenCam";
                hashdata.Add("pcamDir", PC_DefaultPencamFolder);

                for (int i = 0; i < 10; i++)
                    hashdata.Add("rFi" + i.ToString(), _recentFiles[i]);

                // The formatter has no binder on save; the binder matters only on load.
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                formatter.Serialize(fs, hashdata);
                fs.Close();
            }
            catch (System.Exception ex)
            {
                System.Windows.MessageBox.Show("Exception : Save_Configuration() -> " + ex.Message);
            }
        }

        private void cbPaperSize_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Ignores changes before UserControl_Loaded, so initialisation does not reach the host.
            if (!_loaded) return;

            // The field is updated before the event, so a host that reads CNF_PaperSize inside its
            // handler already sees the new value. The other handlers follow the same order.
            _paperSize = cbPaperSize.SelectedIndex;
            ConfigurationEventArgs args = new ConfigurationEventArgs();
            args.ConfigCmd = enConfig.PaperSize;
            args.ConfigValue = cbPaperSize.SelectedIndex;
            ConfigurationEvent(this, args);
        }

        private void cbWhereToFit_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!_loaded) return;

            _WhereToFit = cbWhereToFit.SelectedIndex;
            ConfigurationEventArgs args = new ConfigurationEventArgs();
            args.ConfigCmd = enConfig.WhereToFit;
            args.ConfigValue = cbWhereToFit.SelectedIndex;
            ConfigurationEvent(this, args);
        }

        private void cbScreenSize_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!_loaded) return;

            _ScreenSize = cbScreenSize.SelectedIndex;
            ConfigurationEventArgs args = new ConfigurationEventArgs();
            args.ConfigCmd = enConfig.ScreenSize;
            args.ConfigValue = cbScreenSize.SelectedIndex;
            ConfigurationEvent(this, args);
        }

        /// <summary>
        /// The parameter shadows the field of the same name, so this sets only the combo. The field
        /// changes through cbScreenSize_SelectionChanged, which also raises ScreenSize back to the
        /// host.
        /// </summary>
        public void Set_ScreenSize(int _ScreenSize)
        {
            if (_loaded)
            {
                // Accepts only 0 and 1 and does nothing before load. Other values are ignored
                // rather than rejected.
                if (_ScreenSize == 0 || _ScreenSize == 1)
                    cbScreenSize.SelectedIndex = _ScreenSize;
            }
        }

        private void cbScrollStyle_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!_loaded) return;

            _ScrollStyle = cbScrollStyle.SelectedIndex;
            ConfigurationEventArgs args = new ConfigurationEventArgs();
            args.ConfigCmd = enConfig.ScrollStyle;
            args.ConfigValue = cbScrollStyle.SelectedIndex;
            ConfigurationEvent(this, args);
        }

        private void cbScrollDirection_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!_loaded) return;

            _ScrollDirection = cbScrollDirection.SelectedIndex;
            ConfigurationEventArgs args = new ConfigurationEventArgs();
            args.ConfigCmd = enConfig.ScrollDirection;
            args.ConfigValue = cbScrollDirection.SelectedIndex;
            ConfigurationEvent(this, args);
        }

        private void cbDualTouch_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!_loaded) return;

            CNF_IsDualTouchEnabled = cbDualTouch.SelectedIndex;
            ConfigurationEventArgs args = new ConfigurationEventArgs();
            args.ConfigCmd = enConfig.DualTouch;
            args.ConfigValue = cbDualTouch.SelectedIndex;
            ConfigurationEvent(this, args);
        }

        private void cbAnnoVisibility_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!_loaded) return;

            _annoVisibility = cbAnnoVisibility.SelectedIndex;
            ConfigurationEventArgs args = new ConfigurationEventArgs();
            args.ConfigCmd = enConfig.AnnoVisible;
            args.ConfigValue = cbAnnoVisibility.SelectedIndex;
            ConfigurationEvent(this, args);
        }

        private void cbPrintingOpacity_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!_loaded) return;

            _printingopacity = cbPrintingOpacity.SelectedIndex;
            ConfigurationEventArgs args = new ConfigurationEventArgs();
            args.ConfigCmd = enConfig.PrtOpacity;
            args.ConfigValue = cbPrintingOpacity.SelectedIndex;
            ConfigurationEvent(this, args);
        }

        /// <summary>
        /// Reads from cbPrintInkTool; the handler name differs only in case. The event value is
        /// taken from the field that was just set.
        /// </summary>
        private void cbPrintInktool_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!_loaded) return;

            _printInktool = cbPrintInkTool.SelectedIndex;
            ConfigurationEventArgs args = new ConfigurationEventArgs();
            args.ConfigCmd = enConfig.OnInkToolPrinting;
            args.ConfigValue = _printInktool;
            ConfigurationEvent(this, args);
        }

        private void cbUsingInktool_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!_loaded) return;

            _checkInkTool = cbUsingInktool.SelectedIndex;
            ConfigurationEventArgs args = new ConfigurationEventArgs();
            args.ConfigCmd = enConfig.OnInkToolChecking;
            args.ConfigValue = _checkInkTool;
            ConfigurationEvent(this, args);
        }

        private void cbInkChecker_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!_loaded) return;
            _inkchecker = cbInkChecker.SelectedIndex;
            ConfigurationEventArgs args = new ConfigurationEventArgs();
            args.ConfigCmd = enConfig.IsInkChecker;
            args.ConfigValue = _inkchecker;
            ConfigurationEvent(this, args);
        }

        private void cbRenderQuality_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!_loaded) return;
            _renderQuality = cbRenderQuality.SelectedIndex;
            ConfigurationEventArgs args = new ConfigurationEventArgs();
            args.ConfigCmd = enConfig.RenderingQuality;
            args.ConfigValue = _renderQuality;
            ConfigurationEvent(this, args);
        }

        private void cbKindOfLanguage_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!_loaded) return;
            _language = cbKindOfLanguage.SelectedIndex;
            ConfigurationEventArgs args = new ConfigurationEventArgs();
            args.ConfigCmd = enConfig.Language;
            args.ConfigValue = _language;
            ConfigurationEvent(this, args);
        }

        private void cbScreenCamArea_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!_loaded) return;
            _screencamArea = cbScreenCamArea.SelectedIndex;
            ConfigurationEventArgs args = new ConfigurationEventArgs();
            args.ConfigCmd = enConfig.ScreenCamArea;
            args.ConfigValue = _screencamArea;
            ConfigurationEvent(this, args);
        }

        /// <summary>
        /// Opens a WinForms folder picker that starts at the current folder. Cancelling leaves
        /// everything unchanged.
        /// </summary>
        private void ContentsFolderBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!_loaded) return;
            System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
            dlg.SelectedPath = _icontentsdirectory;
            dlg.ShowNewFolderButton = true;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _icontentsdirectory = dlg.SelectedPath;
                ContentsFolderBtn.Content = ContentsFolderBtn.ToolTip = _icontentsdirectory;
                ConfigurationEventArgs args = new ConfigurationEventArgs();
                // No ConfigValue is set, so the host must read CNF_iContentsDirectory to get the
                // new path. The iBooks button works the same way with CNF_iBOOKDirectory.
                args.ConfigCmd = enConfig.ContentsFolder;
                ConfigurationEvent(this, args);
            }
        }

        private void iBookFolderBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!_loaded) return;
            System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
            dlg.SelectedPath = _ibookdirectory;
            dlg.ShowNewFolderButton = true;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _ibookdirectory = dlg.SelectedPath;
                iBookFolderBtn.Content = iBookFolderBtn.ToolTip = _ibookdirectory;
                ConfigurationEventArgs args = new ConfigurationEventArgs();
                args.ConfigCmd = enConfig.iBooksFolder;
                ConfigurationEvent(this, args);
            }
        }

        /// <summary>
        /// Shared by all pen buttons. The button's current background is the starting colour, and
        /// its Tag gives the pen index.
        /// </summary>
        private void PenColorBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!_loaded) return;

            System.Windows.Controls.Button btn = (System.Windows.Controls.Button)sender;
            // Assumes the background is a SolidColorBrush, which Refresh_Dialog and this handler
            // always assign.
            System.Windows.Media.Color color = (btn.Background as System.Windows.Media.SolidColorBrush).Color;

            shColorDialog dlg = new shColorDialog();
            dlg.CurrentColor = color;
            dlg.ShowDialog();

            if (dlg.Result == DialogResult.Ok)
            {
                // Tag must be a string holding a decimal index. For example, Tag "3" updates
                // _penColor[3] and reports ConfigValue 3 with the new colour.
                int idx = System.Convert.ToInt32((string)btn.Tag);
                color = dlg.CurrentColor;
                _penColor[idx] = color;
                btn.Background = new System.Windows.Media.SolidColorBrush(color);

                ConfigurationEventArgs args = new ConfigurationEventArgs();
                args.ConfigCmd = enConfig.PenColor;
                args.ConfigValue = idx;
                args.PenColor = color;
                ConfigurationEvent(this, args);
            }
        }

        /// <summary>
        /// Saves before sending Exit, so the host closes the panel after the file is written. A
        /// failed save is only shown in a message box, and Exit is still raised.
        /// </summary>
        private void SaveBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _save_configurationfile();
            ConfigurationEventArgs args = new ConfigurationEventArgs();
            args.ConfigCmd = enConfig.Exit;
            ConfigurationEvent(this, args);
        }

        /// <summary>
        /// Sends Exit without saving, so changes stay in memory only, and the host has already
        /// received each one.
        /// </summary>
        private void QuitBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ConfigurationEventArgs args = new ConfigurationEventArgs();
            args.ConfigCmd = enConfig.Exit;
            ConfigurationEvent(this, args);
        }

        /// <summary>
        /// Defaults are written to the file first, then shown in the controls, whose handlers may
        /// raise individual events, and finally Restore is raised.
        /// </summary>
        private void LoadDefaultBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Defaut_Configuration();
            Refresh_Dialog();
            ConfigurationEventArgs args = new ConfigurationEventArgs();
            args.ConfigCmd = enConfig.Restore;
            ConfigurationEvent(this, args);
        }

        /// <summary>
        /// Index must be 0 to 9, the size of _recentFiles. Entries are saved under "rFi0" to
        /// "rFi9".
        /// </summary>
        public void PushRecentFiles(int idx, string filename)
        {
            _recentFiles[idx] = filename;
        }

        public string PopRecentFiles(int idx)
        {
            return _recentFiles[idx];
        }

        private void UserControl_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
            }
        }

        /// <summary>
        /// Skips -1, which appears while the selection is cleared. The combo index is cast straight
        /// to enSmartPaperType, so item order must match the enum values.
        /// </summary>
        private void cbVerHor_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!_loaded) return;
            if (cbVerHor.SelectedIndex == -1) return;
            CNF_SmartPaperType = (enSmartPaperType)cbVerHor.SelectedIndex;
            ConfigurationEventArgs args = new ConfigurationEventArgs();
            // Raises PatternUsage with no value; the host reads CNF_SmartPaperType.
            args.ConfigCmd = enConfig.PatternUsage;
            ConfigurationEvent(this, args);
        }

        private void cbMenuOfOff_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!_loaded) return;
            if (cbMenuOfOff.SelectedIndex == -1) return;
            // Raises StartupToolbar without a value; the host reads CNF_StartUpMenu.
            _startMenu = cbMenuOfOff.SelectedIndex;
            ConfigurationEventArgs args = new ConfigurationEventArgs();
            args.ConfigCmd = enConfig.StartupToolbar;
            ConfigurationEvent(this, args);
        }



        #region convert to Standalone
        /// <summary>
        /// Chooses which login list CNF_LoginUsername and correct_ccloginid use.
        /// </summary>
        public enStandAloneType StandAloneService { get; set; }

        private string _icontentsdirectory;
        private string _ibookdirectory;
        private string _configfName;
        private string _nscreen;
        private int _n_mode;
        private double _n_value;
        private string _productBaseFolder;
        public int Pen_CalibXh;
        public int Pen_CalibYh;
        public string PC_DefaultPencamFolder;

        /// <summary>
        /// Replaced in the constructor by Configurations.ProductName before any path is built.
        /// </summary>
        private enProductName _productName = enProductName.HiClass;
        /// <summary>
        /// Sets how many pen colours are saved, loaded and painted, out of the 40 held in
        /// _penColor.
        /// </summary>
        private int TotalPenNumber = 7;
        private string[] _recentFiles = new string[10];
        /// <summary>
        /// Set only by UserControl_Loaded and never cleared, so after the first load all
        /// _loaded-guarded handlers stay active.
        /// </summary>
        private bool _loaded = false;

        private int _paperSize = 0; // 0:A4, 1:A3
        private int _WhereToFit = 0; // 0:Stay, 1:Fit, 2:Fit Width, 3:Fit Height
        private int _ScreenSize = 1; //0:Full, 1:Part
        private int _ScrollStyle = 1; // 0:Smooth, 1:Page
        private int _ScrollDirection = 0; // 0:Vertical, 1:Horizontal

        private int _usageType = 0;
        private int _annoVisibility = 0;
        private int _language = 0;
        private int _printingopacity = 1;
        private int _autoplaytype = 1;
        /// <summary>
        /// Defaut_Configuration sets this to 1; the initializer value lasts only until defaults or
        /// a file are applied.
        /// </summary>
        private int _autoplayinterval = 2;
        private int _maxpenNumber = 28;
        private int _screenMode = 0;//0:실시간화면, 1:장표화면
        private int _printInktool = 0;
        private int _checkInkTool = 0;
        private int _screencamArea = 0; //0: Only Camera, 1: Camera + PDF
        private string _startupPDFname = null;
        private int _startMenu = 0;
        private int _inkchecker = 1;
        private int _renderQuality = 1;

        private int _n_ScreenView = 0; //view 0, write 1
        private int _n_Page = 0;
        private double _n_Thickness = 1.5;
        private System.Windows.Media.Color _n_Color = System.Windows.Media.Colors.Red;

        /// <summary>
        /// 40 colours: five groups of seven, then five more. Defaut_Configuration rebuilds the same
        /// layout.
        /// </summary>
        private System.Windows.Media.Color[] _penColor = {
        #region PenColors
        System.Windows.Media.Colors.Black,System.Windows.Media.Colors.Blue, System.Windows.Media.Colors.DarkGreen, System.Windows.Media.Colors.DarkBlue, System.Windows.Media.Colors.DarkRed, System.Windows.Media.Colors.DarkViolet, System.Windows.Media.Colors.Green,
        System.Windows.Media.Colors.Black,System.Windows.Media.Colors.Blue, System.Windows.Media.Colors.DarkGreen, System.Windows.Media.Colors.DarkBlue, System.Windows.Media.Colors.DarkRed, System.Windows.Media.Colors.DarkViolet, System.Windows.Media.Colors.Green,
        System.Windows.Media.Colors.Black,System.Windows.Media.Colors.Blue, System.Windows.Media.Colors.DarkGreen, System.Windows.Media.Colors.DarkBlue, System.Windows.Media.Colors.DarkRed, System.Windows.Media.Colors.DarkViolet, System.Windows.Media.Colors.Green,
        System.Windows.Media.Colors.Black,System.Windows.Media.Colors.Blue, System.Windows.Media.Colors.DarkGreen, System.Windows.Media.Colors.DarkBlue, System.Windows.Media.Colors.DarkRed, System.Windows.Media.Colors.DarkViolet, System.Windows.Media.Colors.Green,
        System.Windows.Media.Colors.Black,System.Windows.Media.Colors.Blue, System.Windows.Media.Colors.DarkGreen, System.Windows.Media.Colors.DarkBlue, System.Windows.Media.Colors.DarkRed, System.Windows.Media.Colors.DarkViolet, System.Windows.Media.Colors.Green,
        System.Windows.Media.Colors.Black,System.Windows.Media.Colors.Blue, System.Windows.Media.Colors.DarkGreen, System.Windows.Media.Colors.DarkBlue, System.Windows.Media.Colors.DarkRed,
        #endregion
    };

        /// <summary>
        /// Ten custom colours, all White until set. Get_CustomColor and Set_CustomColor always copy
        /// all ten.
        /// </summary>
        private System.Windows.Media.Color[] _customColor = {
        #region CustomColors
        System.Windows.Media.Colors.White,System.Windows.Media.Colors.White, System.Windows.Media.Colors.White, System.Windows.Media.Colors.White, System.Windows.Media.Colors.White, System.Windows.Media.Colors.White, System.Windows.Media.Colors.White,
        System.Windows.Media.Colors.White,System.Windows.Media.Colors.White, System.Windows.Media.Colors.White,
        #endregion
    };

        /// <summary>
        /// Base for the product folder. The constructor strips a "OneDrive\" segment from it.
        /// </summary>
        private string _handiPDFBaseFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\HandiPDF\\";
        /// <summary>
        /// Default iBooks folder that Defaut_Configuration assigns and creates.
        /// </summary>
        private string _iBookFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\HandiBooks\\iBooks\\HiClass";

        /// <summary>
        /// Set by a mouse press on cbMonitorNumber and cleared after the next selection change. It
        /// lets the host tell a user pick from a programmatic one.
        /// </summary>
        private bool flag_cbMonitorMouseDown = false;

        private void bntCCVCSettings_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Returns the login name at CNF_ccLoginID in the list for the current service, or null for
        /// any other service. The ID is not checked here, so an out-of-range value throws
        /// IndexOutOfRangeException.
        /// </summary>
        public string CNF_LoginUsername()
        {
            switch (StandAloneService)
            {
                case enStandAloneType.BUFSPTITUI:
                    return velnolinLogID[CNF_ccLoginID];
                case enStandAloneType.EasyP2P:
                    return easyTestLogID[CNF_ccLoginID];
                case enStandAloneType.PritaRio:
                    return ghanaKoreaLogID[CNF_ccLoginID];
                default:
                    return null;
            }
        }

        /// <summary>
        /// IDs at or above the list length become 0, e.g. ID 4 under EasyP2P (4 entries).
        /// BUFSPTITUI is bounded by velnolinFullName, which has the same 5 entries as velnolinLogID.
        /// The default bound leaves the ID as it is.
        /// </summary>
        private void correct_ccloginid()
        {
            int i = 0;
            switch (StandAloneService)
            {
                case enStandAloneType.BUFSPTITUI: i = velnolinFullName.Length; break;
                case enStandAloneType.EasyP2P: i = easyTestLogID.Length; break;
                case enStandAloneType.PritaRio: i = ghanaKoreaLogID.Length; break;
                default: i = 999999999; break;
            }
            if (CNF_ccLoginID >= i) CNF_ccLoginID = 0;
        }

        /// <summary>
        /// Sends cfgInitBaseDongle with no value; the host does the work.
        /// </summary>
        private void btnInitDongle_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ConfigurationEventArgs args = new ConfigurationEventArgs();
            args.ConfigCmd = enConfig.cfgInitBaseDongle;
            ConfigurationEvent(this, args);
        }

        /// <summary>
        /// Default for CNF_ccServerIP, used by the constructor and Defaut_Configuration.
        /// </summary>
        private string ccRestApiServerIp = "203.0.113.10";
        /// <summary>
        /// Each login-ID list pairs by index with the full-name list below it, and both lists of a
        /// pair have the same length.
        /// </summary>
        private string[] velnolinLogID = new string[] { "<USER_ID_1>", "<USER_ID_2>", "<USER_ID_3>", "<USER_ID_4>", "<USER_ID_5>" };
        private string[] velnolinFullName = new string[] { "Partner University A", "Partner Company B", "Partner Campus C", "Partner Campus D", "Partner University E" };
        private string[] easyTestLogID = new string[] { "test_11", "test_12", "test_15", "test_16" };
        private string[] easyTestFullName = new string[] { "Test User A", "Test User B", "Test User C", "Test User D" };
        private string[] ghanaKoreaLogID = new string[] { "test_13", "test_14" };
        private string[] ghanaKoreaFullName = new string[] { "Partner Site A", "Partner Site B" };

        #endregion


        /// <summary>
        /// Uses IsLoaded rather than _loaded and skips the -1 state. It does not update
        /// CNF_CurrentScreenNumber, so the host must do that if the pick should persist.
        /// </summary>
        private void cbMonitorNumber_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (cbMonitorNumber.SelectedIndex != -1 && this.IsLoaded)
            {
                ConfigurationEventArgs args = new ConfigurationEventArgs();
                args.ConfigCmd = enConfig.CurrentScreenNumber;
                args.ConfigValue = cbMonitorNumber.SelectedIndex;
                // True only when a mouse press on the combo came before this change, so picks made
                // from code report false.
                args.IsFromConfigScreen = flag_cbMonitorMouseDown;
                ConfigurationEvent(this, args);
            }

            // Cleared on every change, including skipped ones, so one mouse press marks at most
            // one event.
            flag_cbMonitorMouseDown = false;
        }

        /// <summary>
        /// Shows one item per connected monitor and collapses the rest. For two monitors, items 0
        /// and 1 are visible and items 2 and 3 are collapsed.
        /// </summary>
        public void Set_CurrentMonitorItems()
        {
            int cntMonitors = System.Windows.Forms.Screen.AllScreens.Length;
            for (int i = 0; i < 4; i++)
            {
                // The combo must hold at least four ComboBoxItem entries, because indices 0 to 3
                // are read and used directly.
                var item = cbMonitorNumber.Items[i] as System.Windows.Controls.ComboBoxItem;
                if (i < cntMonitors)
                    item.Visibility = System.Windows.Visibility.Visible;
                else
                    item.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Reselects the monitor so that SelectionChanged fires even when the index is unchanged.
        /// With isFirstMonitor it also resets CNF_CurrentScreenNumber to 0.
        /// </summary>
        public void Set_CurrentMonitorSelectedIndex(bool isFirstMonitor = false)
        {
            try
            {
                if (isFirstMonitor == true)
                {
                    // Clearing to -1 first makes the next assignment a real change. The handler
                    // skips the -1 step itself.
                    cbMonitorNumber.SelectedIndex = -1;
                    CNF_CurrentScreenNumber = cbMonitorNumber.SelectedIndex = 0;
                }
                else
                {
                    cbMonitorNumber.SelectedIndex = -1;
                    cbMonitorNumber.SelectedIndex = CNF_CurrentScreenNumber;
                }
            }
            catch
            {
                // An index the combo rejects falls back to monitor 0 and stores that in
                // CNF_CurrentScreenNumber.
                CNF_CurrentScreenNumber = cbMonitorNumber.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Uses IsLoaded rather than _loaded. It raises PageBackgroundColor without a value, so the
        /// host reads CNF_PageColorUsageType.
        /// </summary>
        private void cbPageBackColors_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (cbPageBackColors.SelectedIndex == -1) return;
            if (!this.IsLoaded) return;

            _usageType = cbPageBackColors.SelectedIndex;
            ConfigurationEventArgs args = new ConfigurationEventArgs();
            args.ConfigCmd = enConfig.PageBackgroundColor;
            ConfigurationEvent(this, args);
        }

        /// <summary>
        /// Preview runs before the combo changes its selection, so the flag is set when
        /// SelectionChanged runs.
        /// </summary>
        private void cbMonitorNumber_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            flag_cbMonitorMouseDown = true;
        }
    }

}
