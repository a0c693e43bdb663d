/*
 * Gives the main window its toolbox commands, screen and scroll modes, hand-drag scrolling of the
 * note view, registry storage of a serial number, session restore, the recent-file list and
 * conversion of office documents to PDF. Toolbox commands enter through ToolboxMenu_Command, which
 * sends each one to a tool method; reset_Toolbox tears down every overlay those tools open.
 * NScreen_Saver writes the open file, page and view mode into the configuration and NScreen_Loader
 * reopens them later. Word conversion runs on a worker thread and talks to the UI thread through
 * the fields t_wordFile, t_pdfFile and w2pdialog.
 */
using System;
using System.IO;  //for file print output
using System.ComponentModel;
using System.Diagnostics;
using System.IO.IsolatedStorage;
using System.Threading;
using System.Printing;
using System.Security.Principal;
using System.Security.AccessControl;

using System.Windows;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using System.Windows.Ink;
using System.Windows.Threading;
using EasyDocuments;
using Microsoft.WindowsAPICodePack.Shell;

using Microsoft.Win32;


namespace HiClass
{
    public partial class MainWindow : System.Windows.Window
    {
        #region + Toolbox Menus and Command ++++++++++++++++++++++++++++++
        /// <summary>
        /// Entry point for a toolbox menu choice: idx must be a value of enToolbox. Choices with no
        /// matching case do nothing beyond being recorded.
        /// </summary>
        void ToolboxMenu_Command(int idx)
        {
            // The chosen command is kept in the field, so it still holds the last choice after the
            // tool method returns.
            _toolboxCmd = (enToolbox)idx;

            switch(_toolboxCmd)
            {
               
                // The stored on/off flag is flipped first, and toolSonTouchAsWhat then brings the
                // icon, the touch device and the menu text in line with the new value.
                case enToolbox.Sontouch:
                    if (_configDlg.CNF_SonTouchOnOff == true)
                        _configDlg.CNF_SonTouchOnOff = false;
                    else
                        _configDlg.CNF_SonTouchOnOff = true;

                    toolSonTouchAsWhat();
                    break;

                /////////////////////////////////
                // Magic Eye
                /////////////////////////////////
                case enToolbox.MagicEye:
                    toolMagicEye();
                    break;

                /////////////////////////////////
                // Spot Light
                /////////////////////////////////
                case enToolbox.SpotLight:
                    toolSpotLight();
                    break;

                /////////////////////////////////
                // Magnifier
                /////////////////////////////////
                case enToolbox.Magnifier:
                    toolMagnifier();
                    break;

                /////////////////////////////////
                // Ruler
                /////////////////////////////////
                case enToolbox.Ruler:
                    toolRuler();
                    break;

                case enToolbox.Protractor:
                    toolProtractor();
                    break;

                case enToolbox.Compass:
                    toolCompass();
                    break;

                case enToolbox.MemoWall:
                    toolMemowall();
                    break;

                case enToolbox.LeftSlidingBoard:
                    toolLeftSlidingBoard();
                    break;

                case enToolbox.RightSlidingBoard:
                    toolRightSlidingBoard();
                    break;

                case enToolbox.DualTouch:
                    // IsTouchEnabled is read up to twice and three results are handled: 1 turns
                    // the sensor off, -1 shows a message, and any other value turns it on. The
                    // menu header reads Off in the first two cases and On only after enabling.
                    if (IRTouchSensor.IsTouchEnabled() == 1) //Touch Screen Laptop
                    {
                        IRTouchSensor.IsTouchSensorEnabled(false);
                        mnDualTouchEnabler.Header = menuitem_Header(Localization.LocalStrs.Str("strmnIRTouchOff"));
                    }
                    else if (IRTouchSensor.IsTouchEnabled() == -1) //Non Touch Screen Laptop
                    {
                        DisappearMessageBox(Localization.LocalStrs.Str("strNoUseOrSupport"));
                        mnDualTouchEnabler.Header = menuitem_Header(Localization.LocalStrs.Str("strmnIRTouchOff"));
                    }
                    else // Dual Touch Activate
                    {
                        IRTouchSensor.IsTouchSensorEnabled(true);
                        mnDualTouchEnabler.Header = menuitem_Header(Localization.LocalStrs.Str("strmnIRTouchOn"));
                    }
                    break;

                case enToolbox.TextGrabber:

                    // Text grabbing starts only in FreestyleModeA and only when it is not already
                    // running, so a repeated click does not start it a second time.
                    if(TeachingMode == enTeachingMode.FreestyleModeA && _isTextGrabberEnabled == false)
                    {
                        atFirst_TTSButton();
                    }
                    break;

            }
        }

        /// <summary>
        /// Shows the current on/off state on the menu item. The icon must be a WrapPanel whose
        /// first two children are Images: child 0 is shown for on, child 1 for off. The touch
        /// device is switched to the same state.
        /// </summary>
        void toolSonTouchAsWhat()
        {
            WrapPanel wpWrapPanel = mnSonTouch.Icon as WrapPanel;

            if (_configDlg.CNF_SonTouchOnOff == true)
            {
                (wpWrapPanel.Children[0] as Image).Visibility = Visibility.Visible;
                (wpWrapPanel.Children[1] as Image).Visibility = Visibility.Collapsed;
                IsTouchDeviceEnabled(true);
                mnSonTouch.Header = menuitem_Header(Localization.LocalStrs.Str("strmnSontouchOn"));
            }
            else
            {
                (wpWrapPanel.Children[0] as Image).Visibility = Visibility.Collapsed;
                (wpWrapPanel.Children[1] as Image).Visibility = Visibility.Visible;
                IsTouchDeviceEnabled(false);
                mnSonTouch.Header = menuitem_Header(Localization.LocalStrs.Str("strmnSontouchOff"));
            }
        }

        void toolMagicEye()
        {
            // The adorner layer of the current layer is cleared before the curtain opens, so it
            // cannot overlap the curtain.
            PenDoc[curLayerNumber]._rrm_ClearAdornerLayerOfElement();
            // MagicEye and SpotLight share SpotLight_CurtainCanvas; only the curtain type and the
            // two size arguments differ (130 and 50 here, 150 and 150 for SpotLight).
            SpotLight_CurtainCanvas(en_CurtainType.MAGICEYE, 130, 50);
        }

        void toolSpotLight()
        {
            PenDoc[curLayerNumber]._rrm_ClearAdornerLayerOfElement();
            SpotLight_CurtainCanvas(en_CurtainType.SPOTLIGHT, 150, 150);
        }

        void toolMagnifier()
        {
            // Any open curtain is removed before the capture, so the bitmap that the magnifier
            // shows is taken with the curtain gone.
            if (_curtaintype != en_CurtainType.NONE)
                delete_CurtainCanvas();

            _magniBitmap = magnifierCapture();
            open_MagnifierCanvas(150, 150);
        }

        void toolRuler()
        {
            func_Ruler();
        }

        void toolProtractor()
        {
            func_Protractor();
        }

        void toolCompass()
        {
            func_Compass();
        }

        void toolMemowall()
        {
        }

        void toolLeftSlidingBoard()
        {
        }

        void toolRightSlidingBoard()
        {
        }
        #endregion

        /// <summary>
        /// Closes every tool overlay: pen zoom request, magnifier, curtain, ruler, compass and
        /// protractor, auto scroll and text grabbing. Pass false to keep the annotation player of
        /// the current ink page running. mnViewDoublePage_Click calls this before it switches
        /// views.
        /// </summary>
        void reset_Toolbox(bool IsResetPlayer = true)
        {
            _isPenZoomRequested = false;
            delete_MagnifierCanvas();
            delete_CurtainCanvas();
            reset_RulerCompassProtractor();
            autoScroll_Stop();
            if (_isTextGrabberEnabled == true)
                _exit_TextGrabberMode();

            // Needs NoteDoc and its CurInkPage to be set whenever IsResetPlayer is true.
            if(IsResetPlayer == true)
            NoteDoc.CurInkPage.reset_AnnotationPlayer();

        }
        
        void Collapsed_Menu()
        {

        }

       

        /// <summary>
        /// Saves the current visibility of the three menus in fields and then collapses them;
        /// Visible_UI restores those saved values. Call the two as a pair: a second Hidden_UI call
        /// before Visible_UI saves Collapsed and loses the earlier state.
        /// </summary>
        void Hidden_UI(bool _onMaster = false)
        {
            // All three values are saved even when _onMaster is false, so restoring the master
            // button later puts back what it already was.
            _spEditMenuVisibility = spEditMenu.Visibility;
            _btnMasterMenuVisibility = btnMasterMenu.Visibility;
            _spToolMenuVisibility = spToolMenu.Visibility;
            spEditMenu.Visibility = Visibility.Collapsed;
            if(_onMaster == true)
                btnMasterMenu.Visibility = Visibility.Collapsed;
            spToolMenu.Visibility = Visibility.Collapsed;
            // Forces an immediate layout pass so the collapsed menus take no space before the
            // caller goes on.
            UpdateLayout();


        }

        void Visible_UI()
        {
            // Uses the values saved by the most recent Hidden_UI call.
            spEditMenu.Visibility = _spEditMenuVisibility;
            spToolMenu.Visibility = _spToolMenuVisibility;
            btnMasterMenu.Visibility = _btnMasterMenuVisibility;

            UpdateLayout();
        }

        #region + RegistryKey Management   
        //---------------------------------------------------------------
        // Registry Key Treatment 

        /// <summary>
        /// RegistryKey_Read(string productKey)
        /// HKEY_CURRENT_USER/Software/.../productKey has value [SerialNo=xxxxxx]
        /// </summary>


        string RegistryKey_Read(string productKey)
        {
            // Returns the SerialNo string, or null when the key does not exist, when the value is
            // missing or when any exception is raised.
            try
            {
                RegistryKey key = Registry.CurrentUser;
                // Opens the per-user key read-only; OpenSubKey returns null rather than throwing
                // when the key is absent.
                key = key.OpenSubKey(@"Software\FenleRex\" + productKey, RegistryKeyPermissionCheck.ReadSubTree);

                if (key == null)
                {
                    return null;
                }

                // GetValue returns null when the value is absent; a value that is not a string
                // makes the cast throw, and the catch then returns null.
                string rValue = (string)key.GetValue("SerialNo");
                Debug.WriteLine("License Key From Registry -> " + (rValue == null ? "none" : "found"));

                return rValue;

            }
            catch (Exception ex)
            {
                Debug.WriteLine("[Exception->RegistryKey_Read()]->" + ex.Message+ "\n Try Again As Administrator !!");
                return null;
            }

        }


        /// <summary>
        /// Stores licenseKey as SerialNo under the per-user product key. Any failure is reported to
        /// the user in a message box and is not rethrown, so callers cannot tell from the call
        /// whether the write succeeded.
        /// </summary>
        void RegistryKey_Write(string productKey, string licenseKey)
        {
           string user_sid = System.Environment.UserDomainName + @"\" + System.Environment.UserName;

            try
            {
                RegistrySecurity rs = new RegistrySecurity();
                rs.AddAccessRule(new RegistryAccessRule(user_sid,
                                 RegistryRights.QueryValues | RegistryRights.SetValue | RegistryRights.CreateSubKey | 
                                 RegistryRights.EnumerateSubKeys | RegistryRights.Notify | RegistryRights.Delete | RegistryRights.ReadPermissions,
                                 InheritanceFlags.None,
                                 PropagationFlags.None,
                                 AccessControlType.Allow));
                RegistryKey key = Registry.CurrentUser;

                // CreateSubKey opens the key if it already exists or creates it otherwise, so a
                // second write overwrites the earlier SerialNo.
                key = key.CreateSubKey(@"SOFTWARE\FenleRex\" + productKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                key.SetValue("SerialNo", licenseKey);
                Debug.WriteLine("License Key to Registry -> User[" + user_sid + "]");

            }
            catch (System.Exception ex)
            {
                MessageBox.Show("[Exception->RegistryKey_Write()]->" + ex.Message + "\nCan't write LicenseCode, Try Again As Administrator !!");
            }
        }


        /// <summary>
        /// Removes the product key from the per-user registry, doing nothing when the key is not
        /// there.
        /// </summary>
        void RegistryKey_Delete(string productKey)
        {
            try
            {
                RegistryKey key;
                
                key = Registry.CurrentUser;
                // This open only checks that the key exists; a null result ends the method without
                // trying to delete.
                key = key.OpenSubKey(@"Software\FenleRex\"+productKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (key == null)
                    return;

                // DeleteSubKey throws when the key still has child keys; that error, like any
                // other, is only written to the debug log.
                Registry.CurrentUser.DeleteSubKey(@"Software\FenleRex\"+productKey);
                Debug.WriteLine("Deleted License Key From Registry -> " + productKey);
            }
             catch (Exception ex)
            {
                Debug.WriteLine("Exception-> RegistryKey_Delete()-> "+ex.Message);
            }
        }

        #endregion

        #region + Misc  

        /// <summary>
        /// DocumentFolder/HiClass   -> 에 저장된 설치 파일을 탐색하여 경과일로 구한다 
        /// <return> 경과 일 수 </return>
        /// </summary>
        /// <returns></returns>
        int Days_After_Installed_ByDirectory()
        {

            // The elapsed time comes from the creation time of the HiClass folder under the user's
            // Documents, HandiPDF subfolder.
            string directory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\HandiPDF\\HiClass";
            DirectoryInfo di = new DirectoryInfo(directory);

            Debug.WriteLine("설치된 일은 ..."+di.CreationTime.DayOfYear.ToString());
            Debug.WriteLine("현재 일은 ... " + DateTime.Now.DayOfYear.ToString());

            // Uses day-of-year numbers only, so the year is ignored. Example: folder created on
            // day 350, today is day 10, giving -340, which the next step turns into 25.
            int elapsedDate = DateTime.Now.DayOfYear - di.CreationTime.DayOfYear;

            if (elapsedDate < 0)
                elapsedDate = 365 + elapsedDate; //지난 연도에 설치된 경우.

            Debug.WriteLine("경과된 날은 ..." + elapsedDate.ToString()+" 날 입니다." );

            return elapsedDate;   
        }
        #endregion

        #region + NScreen

        /// <summary>
        /// Shows the N-screen menu entry only when the product is not HiNote, the saved entry is
        /// not "new" and the saved path still exists as a file or folder.
        /// </summary>
        void NScreen_MenuSetter()
        {
            Debug.WriteLine("    + NScreenFile -> " + _configDlg.CNF_NScreenFile);
            if (EasyUIControl.Configurations.ProductName != EasyUIControl.enProductName.HiNote)
            {
                if (_configDlg.CNF_NScreenFile != "new")
                {
                    if (File.Exists(_configDlg.CNF_NScreenFile) == true || Directory.Exists(_configDlg.CNF_NScreenFile) == true)
                    {
                        // The header is taken from the backslash-separated path: the last token
                        // for a file, the second-to-last for a folder. For a folder path ending in
                        // a separator, such as C:\Books\Math\, the last token is empty, so the
                        // header becomes Math.
                        string[] tokens = _configDlg.CNF_NScreenFile.Split('\\');

                        mnNScreenSeper.Visibility = Visibility.Visible;
                        mnNScreen.Visibility = Visibility.Visible;

                        if(File.Exists(_configDlg.CNF_NScreenFile) == true)
                            mnNScreen.Header = tokens[tokens.Length - 1];
                        else
                            mnNScreen.Header = tokens[tokens.Length - 2];
                    }
                }
            }
        }

        /// <summary>
        /// Reopens the saved session: a file path loads as a PDF into the first pen layer, and a
        /// folder path loads as an image document. The saved page is then opened and the view mode
        /// applied. A path that no longer exists loads nothing.
        /// </summary>
        void NScreen_Loader()
        {
            Debug.WriteLine("    + NScreenFile -> " + _configDlg.CNF_NScreenFile);
            if (File.Exists(_configDlg.CNF_NScreenFile) == true) //파일
            {
                load_PdfDocument(_configDlg.CNF_NScreenFile, true);
                PenDoc[0].GotoPage(_configDlg.CNF_NScreenPage, false);
                // View 0 means single page and any other value means double page. The view
                // handlers act only when the view actually changes.
                if (_configDlg.CNF_NScreenView == 0)
                    this.mnViewSinglePage_Click(this, new RoutedEventArgs());
                else
                    this.mnViewDoublePage_Click(this, new RoutedEventArgs());
            }
            else if (Directory.Exists(_configDlg.CNF_NScreenFile) == true) // 디렉토리 = FOLDER
            {
                load_ImageDocument(_configDlg.CNF_NScreenFile);
                NoteDoc.GotoPage(_configDlg.CNF_NScreenPage, false);
                if (_configDlg.CNF_NScreenView == 0)
                    this.mnViewSinglePage_Click(this, new RoutedEventArgs());
                else
                    this.mnViewDoublePage_Click(this, new RoutedEventArgs());
            }

        }

        /// <summary>
        /// Writes the session back to the configuration file: the path (kept as before when
        /// _NScreenPath is null), the pen calibration if a pen is attached, the current page and
        /// the view mode as an int. NScreen_Loader reads these same fields.
        /// </summary>
        void NScreen_Saver()
        {
            if (_NScreenPath == null)
            {
                //Unchanged
            }
            else
            {
                _configDlg.CNF_NScreenFile = _NScreenPath;
            }

            if (dPen != null)
            {
                _configDlg.Pen_CalibXh = dPen.X_HPUSH;
                _configDlg.Pen_CalibYh = dPen.Y_HPUSH;
            }

            _configDlg.CNF_NScreenPage = NoteDoc.CurPageNumber;
            _configDlg.CNF_NScreenView = (int)_scrollView;
            _configDlg._save_configurationfile();
        }

        #endregion

        void Push_RecentFiles(string filepath)
        {
            // Expects recentFiles to hold at least ten entries. If filepath is already listed,
            // that entry is removed and a null is put at index 9, which moves the later entries up
            // one place. Example: [A,B,C,...,J] and C becomes [A,B,D,...,J,null].
            for (int i = 9; i >= 0; i--)   // 만약 filepath가 있다면, 그 파일패스 보다 아래로 밀려난다.
            {
                if (filepath == recentFiles[i])
                {
                    string mark = recentFiles[i];
                    recentFiles.RemoveAt(i);  //0번째 아래로 밀린 파일명이 없애지고..
                    mark = null;
                    recentFiles.Insert(9, mark); //마지막으로 없는 파일명으로 삽입한다.
                }
            }

            //각 인덱스의 파일명을 아래로 밀고.
            for (int i = 8; i >= 0; i--)
                recentFiles[i + 1] = recentFiles[i];
        
            

            //0 인덱스의 파일명을 새로운 파일을 저장한다.
            recentFiles[0] = filepath;

            //각 Configuration[0..9] 새롭게 저장한다. .  
            for (int i = 0; i < 10; i++)
            {
                // The same ten slots are copied to both the configuration and the library manager,
                // so both always hold the same list.
                _configDlg.PushRecentFiles(i, recentFiles[i]);
                _bookLibraryManager.PushRecentFiles(i, recentFiles[i]);
                Debug.WriteLine("RecentFiles[" + i + "] -> " + recentFiles[i]);
            }

            // The recent-files menu is rebuilt and the configuration saved only after all ten
            // slots are copied.
            _bookLibraryManager.MenuRecentFiles();
            _configDlg._save_configurationfile();
        }

        #region + Office Document Converting To Pdf Docuemnt 
        /// <summary>
        /// Sets one flag each for PowerPoint, Word and Excel, based on whether its automation
        /// ProgID is registered. Office is not started here; a ProgID that is not registered gives
        /// null, not an exception.
        /// </summary>
        void initializeMSOFFICEInstalled()
        {
            try
            {
                
                // look up the PowerPoint type. 
                Type powerPoint = Type.GetTypeFromProgID("Powerpoint.Application");


                // check if the type/object is found or not
                if (powerPoint == null)
                {
                    isInstalledPowerPoint = false;
                }
                else
                {
                    isInstalledPowerPoint = true;
                }

                // look up the Word type and repeat the same checks performed previously for PowerPoint
                Type word = Type.GetTypeFromProgID("Word.Application");

                if (word == null)
                {
                    isInstalledWord = false;
                }
                else
                {
                    isInstalledWord = true;
                }

                // look up the Excel type and repeat the same checks performed previously for PowerPoint
                Type excel = Type.GetTypeFromProgID("Excel.Application");
                if (excel == null)
                {
                    isInstalledExcel = false;
                }
                else
                {
                    isInstalledExcel = true;
                }
            }
            catch
            {
                // Reached only if a lookup throws. Flags set before the exception keep their
                // values and later ones keep whatever they held before.
                MessageBox.Show("MS Office가 설치되어 있지 않습니다.");
            }

            Debug.WriteLine("MS OFFICE PowerPoint[" + isInstalledPowerPoint.ToString() + "] Word[" + isInstalledWord.ToString() + "] Excel[" + isInstalledExcel.ToString() + "]");
        }

        /// <summary>
        /// Converts a PowerPoint, Word or Excel file into a PDF in the document save folder and
        /// opens it, choosing the converter by the extension of filename. The extension match is
        /// case-sensitive, and any other extension does nothing.
        /// </summary>
        void convertOfficeToPDF(string fullpath, string filename)
        {
            string pdfFile = System.IO.Path.GetFileNameWithoutExtension(filename);


            string exten = System.IO.Path.GetExtension(filename);

            // The path is joined without adding a separator, so DocumentSaveFolder must end with
            // one. Example: report.docx becomes the folder followed by report.pdf, and an existing
            // file of that name is the export target.
            string pdfFilePath = NoteDoc.DocumentSaveFolder + pdfFile + ".pdf";
         
            Debug.WriteLine("Import Office Excel/Doc/PPT [" + exten + "] =>" + filename + " To " + pdfFilePath);

            switch (exten)
            {
                case ".ppt":
                case ".pptx":
                    if (convertPowerPointToPdf(fullpath, pdfFilePath) == true)
                        load_PdfDocument(pdfFilePath, true);
                    break;

                case ".doc":
                case ".docx":
                    if (ConvertWordToPdf(fullpath, pdfFilePath) == true)
                        load_PdfDocument(pdfFilePath, true);
                    break;

                case ".xls":
                case ".xlsx":
                    if (ConvertExcelToPdf(fullpath, pdfFilePath) == true)
                        load_PdfDocument(pdfFilePath, true);
                    break;
            }

            return;
        }

        /// <summary>
        /// Exports every slide to PDF through PowerPoint automation and returns false on any
        /// exception.
        /// </summary>
        public bool convertPowerPointToPdf(string pptxFile, string pdfFile)
        {
            try
            {
                Microsoft.Office.Interop.PowerPoint.Application powerPointApplication = new Microsoft.Office.Interop.PowerPoint.Application();

                // The arguments open the file read-only, titled and without a window.
                Microsoft.Office.Interop.PowerPoint.Presentation pp = powerPointApplication.Presentations.Open(pptxFile,
                     Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoFalse,
                        Microsoft.Office.Core.MsoTriState.msoFalse);

                pp.ExportAsFixedFormat(pdfFile, Microsoft.Office.Interop.PowerPoint.PpFixedFormatType.ppFixedFormatTypePDF,
                    Microsoft.Office.Interop.PowerPoint.PpFixedFormatIntent.ppFixedFormatIntentPrint,
                    Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Interop.PowerPoint.PpPrintHandoutOrder.ppPrintHandoutHorizontalFirst,
                    Microsoft.Office.Interop.PowerPoint.PpPrintOutputType.ppPrintOutputSlides,
                    Microsoft.Office.Core.MsoTriState.msoFalse, null, Microsoft.Office.Interop.PowerPoint.PpPrintRangeType.ppPrintAll,
                    "", false, false, false, false, false, Type.Missing);

                pp.Close();
                pp = null;
                powerPointApplication = null;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Starts thread_WordToPDF on a worker thread and then shows a modal progress dialog. The
        /// UI thread waits in ShowDialog until the worker closes the dialog, so true is returned
        /// only after the export has run. The paths are handed over through t_wordFile and
        /// t_pdfFile because a ThreadStart takes no arguments.
        /// </summary>
        public bool ConvertWordToPdf(string wordFile, string pdfFile)
        {
            t_wordFile = wordFile;
            t_pdfFile = pdfFile;

            try
            {
               
                Thread t = new Thread(new ThreadStart(thread_WordToPDF));
                t.Start();

                w2pdialog = new EasyUIControl.ProgressDialog("Word to PDF", false);
                w2pdialog.Left = (this.Width - w2pdialog.Width) / 2.0;
                w2pdialog.Top = (this.Height - w2pdialog.Height) / 2.0;
                w2pdialog.ShowDialog();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs on the worker thread started by ConvertWordToPdf. It opens the Word file, exports
        /// the whole document to PDF for print, closes the document and then asks the UI thread to
        /// close the progress dialog.
        /// </summary>
        public void thread_WordToPDF()
        {
            Microsoft.Office.Interop.Word.Application wordApplication = new Microsoft.Office.Interop.Word.Application();
            Microsoft.Office.Interop.Word.Documents wordDocuments = wordApplication.Documents;
            Microsoft.Office.Interop.Word.Document wordDocument;
            //filename, readonly ...etc가 optional, missing 이다.
            wordDocument = wordDocuments.Open(t_wordFile, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing); ;

            wordDocument.ExportAsFixedFormat(t_pdfFile, Microsoft.Office.Interop.Word.WdExportFormat.wdExportFormatPDF,
                false, Microsoft.Office.Interop.Word.WdExportOptimizeFor.wdExportOptimizeForPrint,
                Microsoft.Office.Interop.Word.WdExportRange.wdExportAllDocument, 1, 1, Microsoft.Office.Interop.Word.WdExportItem.wdExportDocumentContent,
                false, true, Microsoft.Office.Interop.Word.WdExportCreateBookmarks.wdExportCreateNoBookmarks, true, true, false, Type.Missing);

            wordDocument.Close(Type.Missing, Type.Missing, Type.Missing);
            wordDocument = null;
            wordApplication = null;

             // The dialog belongs to the UI thread, so it must be closed through the Dispatcher;
             // closing it ends the ShowDialog call in ConvertWordToPdf.
             this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action(() =>
              {
              w2pdialog.Close();
              }));
        }



       
    


        //Hanshow Office Automation 
        public bool convertHangulToPdf(string hangulFile, string filename)
        {
            // Only ".hwp" is replaced, so a file name with another extension keeps it and ".pdf"
            // is not added.
            string pdfFile = filename.Replace(".hwp", ".pdf");
            string pdfFilePath = NoteDoc.DocumentSaveFolder + pdfFile;
            Debug.WriteLine("Import 한글 파일 [" + pdfFile[1] + "] =>" + filename + " To " + pdfFilePath);

            // Reuses the fields of the Word path to hold the source and target paths for this
            // conversion.
            t_wordFile = hangulFile;
            t_pdfFile = pdfFilePath;
            try
            {
                w2pdialog = new EasyUIControl.ProgressDialog("Hangul to PDF...", true);
                w2pdialog.Left = (this.Width - w2pdialog.Width) / 2.0;
                w2pdialog.Top = (this.Height - w2pdialog.Height) / 2.0;
                // Modal로 띄우면 여기서 stop 되어 버려 다음 명령을 실행하지 못한다.
                w2pdialog.Show();


                // The conversion runs on the UI thread while the modeless dialog is shown. The
                // helper is disposed and closed before the result is acted on.
                EasyUIControl.HanguelToPDF hanguel = new EasyUIControl.HanguelToPDF();

                bool result = hanguel.convertHanguelToPDF(t_wordFile, t_pdfFile);

                hanguel.Dispose();
                hanguel.Close();
               
                w2pdialog.Close();

                // A failed conversion shows a localized error and returns false; success opens the
                // new PDF and returns true.
                if (result == true)
                    load_PdfDocument(pdfFilePath, true);
                else
                {
                    MessageBox.Show(Localization.LocalStrs.Str("strErrHangul"));
                    return false;
                }
            }

            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks the HanguelToPDF helper whether the word processor is installed and closes the
        /// helper afterwards. An exception shows a message and returns false.
        /// </summary>
        public bool isInstalledHanguelOffice()
        {
            try
            {
                EasyUIControl.HanguelToPDF hanguel = new EasyUIControl.HanguelToPDF();
                if (hanguel == null)
                    return false;

                bool result = hanguel.isInstalledHanguel();
                hanguel.Close();

                return result;
            }
            catch
            {
                MessageBox.Show("아래아한글이 설치되어 있지 않습니다.");
            }

            return false;
        }

        //MS origin export script
        public bool ConvertExcelToPdf(string excelFile, string pdfFile)
        {
            try
            {
                Microsoft.Office.Interop.Excel.Application excelApplication = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbook workBook = excelApplication.Workbooks.Open(excelFile, Type.Missing, Type.Missing, Type.Missing,
                                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                workBook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF, pdfFile,
                     Microsoft.Office.Interop.Excel.XlFixedFormatQuality.xlQualityStandard,
                     Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                workBook.Close(Type.Missing, Type.Missing, Type.Missing);
                workBook = null;
                excelApplication = null;
            }
            catch
            {
                return false;
            }

            return true;
        }
        #endregion

        void setLanguage_NoteViewMenu_Header()
        {

        }

        private void btnNoteDoc_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Point ptFinger = e.GetPosition((Button)sender);
            Button btnFinger = ((Button)sender);

            if ((ptFinger.X < 0) || (ptFinger.X > btnFinger.ActualWidth))
            {
            }
        }


        #region + Event Control Action +++++++++++++++++++++++++++++++++++

        #region + Screen Mode ...

        /// <summary>
        /// Acts only when leaving two-page view. It restores the menus saved by Hidden_UI and then
        /// always makes the tool menu visible, whatever was saved. Calling it in one-page view does
        /// nothing.
        /// </summary>
        private void mnViewSinglePage_Click(object sender, RoutedEventArgs e)
        {
            if (_scrollView == enScrollView.TwoPage)
            {
                return_OriginalTouchScreen();
                spZoomMenu.Visibility = Visibility.Visible;
                change_ScrollView(enScrollView.OnePage);

                Visible_UI();

                spToolMenu.Visibility = Visibility.Visible;
                spEditMenu.UpdateLayout();
                adj_MenuPosition();
            }
        }

        /// <summary>
        /// The toolbox is reset even when the view is already two-page; the switch itself happens
        /// only from one-page view. The zoom and tool menus are hidden, and the edit menu is shown
        /// unless the product is HiNote.
        /// </summary>
        private void mnViewDoublePage_Click(object sender, RoutedEventArgs e)
        {
            reset_Toolbox();

            if (_scrollView == enScrollView.OnePage)
            {
                return_OriginalTouchScreen();
                spZoomMenu.Visibility = Visibility.Collapsed;
                change_ScrollView(enScrollView.TwoPage);
                if (EasyUIControl.Configurations.ProductName != EasyUIControl.enProductName.HiNote)
                    spEditMenu.Visibility = Visibility.Visible;
                
                spToolMenu.Visibility = Visibility.Collapsed;
                adj_MenuPosition();
            }
        }

        private void mnScrollUpDownDirection_Click(object sender, RoutedEventArgs e)
        {
            // Each scroll handler saves its choice to the configuration, so change_ScrollView can
            // restore it when returning to one-page view.
            _scrollDirection = enScrollDirection.Vertical;
            _configDlg.CNF_ScrollDirection = (int)_scrollDirection;
            change_ScrollDirection();
        }

        private void mnScrollLeftRightDirection_Click(object sender, RoutedEventArgs e)
        {
            _scrollDirection = enScrollDirection.Horizontal;
            _configDlg.CNF_ScrollDirection = (int)_scrollDirection;
            change_ScrollDirection();
        }

        private void mnScrollbyContinuous_Click(object sender, RoutedEventArgs e)
        {
            _scrollStyle = enScrollStyle.Continous;
            _configDlg.CNF_ScrollStyle = (int)_scrollStyle;
            change_ScrollStyle();
        }

        private void mnScrollByPage_Click(object sender, RoutedEventArgs e)
        {
            _scrollStyle = enScrollStyle.Page;
            _configDlg.CNF_ScrollStyle = (int)_scrollStyle;
            change_ScrollStyle();
        }

     

        private void mnWheelZoom_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Two-page view forces page scrolling, horizontal direction and no manipulation on
        /// noteViewbox. One-page view re-enables manipulation and reads style and direction back
        /// from the configuration. Style, direction and view are then applied in that order.
        /// </summary>
        void change_ScrollView(enScrollView scrollview)
        {
            _scrollView = scrollview;

            if (_scrollView == enScrollView.TwoPage)
            {
                noteViewbox.IsManipulationEnabled = false;
                _scrollStyle = enScrollStyle.Page;
                _scrollDirection = enScrollDirection.Horizontal;
            }
            else
            {
                noteViewbox.IsManipulationEnabled = true;
                _scrollStyle = (enScrollStyle)_configDlg.CNF_ScrollStyle;
                _scrollDirection = (enScrollDirection)_configDlg.CNF_ScrollDirection;
            }
            change_ScrollStyle();
            change_ScrollDirection();
            change_ScrollView();
        }
        #endregion

        #region   + GlobalControl Control 
        private void cvMasterNote_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Point ptMaster = e.GetPosition(noteViewbox);
            // The press point is converted into the coordinates of the first layer's current ink
            // page, so the annotation hit test checks the same place the user touched.
            Point ptNoteView = noteViewbox.TranslatePoint(ptMaster, PenDoc[0].CurInkPage);
            // 해당 좌표에 Annotation 이 존재하는 것이다.

            Debug.Write("[NoteMasterCanvas MouseDown] -> IsHand[" + PenDoc[curLayerNumber].IsHand + "] isHittingAnnotation[" + PenDoc[0].IsExistHittingAnnotation(ptNoteView) + "]");

            // 손 모드에서 Annotation 위를 누르면 리턴
            if ((PenDoc[curLayerNumber].IsHand == true ) && (PenDoc[0].IsExistHittingAnnotation(ptNoteView) == true))
                return;

            // 손 모드가 아니거나 스티커 메모가 활성화되어 있으면 리턴
            if ((PenDoc[curLayerNumber].IsHand == false ) || (PenDoc[curLayerNumber].IsStickerMemoActivated() == true))
                return;

                // curtain 일 때는 리턴
            if ((magicBorder.Visibility == Visibility.Visible) || (magicCanvas.Visibility == Visibility.Visible))
                return;

            if (_isTextGrabberEnabled == true)
                return;

            // A drag starts only after every guard passes: hand mode, no annotation under the
            // press point, no active sticker memo, no curtain or magic canvas shown and text
            // grabbing off.
            _touchDown = true;
            // _touchFirst keeps the drag start. _touchLast is updated on every move.
            _touchLast = _touchFirst = e.GetPosition(noteMasterCanvas);
            // The press time is stored in ticks.
            _touchTicks = System.DateTime.Now.Ticks;

        }

        private void cvMasterNote_MouseMove(object sender, MouseEventArgs e)
        {
            // Drag scrolling needs a drag started in the mouse-down handler and the left button
            // still held; in two-page view the move is ignored.
            if ((_touchDown == true) && (e.LeftButton == MouseButtonState.Pressed))
            {
                if (_scrollView == enScrollView.TwoPage) return;

                System.Windows.Point ptCurrent = e.GetPosition(noteMasterCanvas);
                

                // Distances are last position minus current, so each move uses only the step since
                // the previous event. Example: moving the finger 10 px to the right gives
                // xDistance -10, and at zoom 1.5 a SmallDecrement of -15.
                double xDistance = _touchLast.X - ptCurrent.X;
                double yDistance= _touchLast.Y - ptCurrent.Y;

                
                if (_scrollDirection == enScrollDirection.Horizontal)
                {
                    if (xDistance < 0)
                        TouchScreen_Scroll(ScrollEventType.SmallDecrement, xDistance * _zoomValue);
                    else if (xDistance > 0)
                        TouchScreen_Scroll(ScrollEventType.SmallIncrement, xDistance * _zoomValue);

                    // Called after every move in either direction, with both distances, even when
                    // the scroll step was zero.
                    locate_NoteViewboxIsInsideOfNoteMaster(xDistance, yDistance);
                    
                }
                else
                {
                    if (yDistance < 0)
                        TouchScreen_Scroll(ScrollEventType.SmallDecrement, yDistance * _zoomValue);
                    else if (yDistance > 0)
                        TouchScreen_Scroll(ScrollEventType.SmallIncrement, yDistance * _zoomValue);

                    locate_NoteViewboxIsInsideOfNoteMaster(xDistance, yDistance);
                   
                }
                // Updating the last point makes the next move measure from here rather than from
                // the drag start.
                _touchLast = ptCurrent;


            }
        }

        #endregion
        #endregion

    }
}
