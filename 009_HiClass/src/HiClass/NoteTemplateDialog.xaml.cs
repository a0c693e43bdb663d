/*
 * Shows a window that lists note templates as thumbnails, drawn either from the pages of a PDF or
 * from the image files in a folder, and reports the user's choice to the caller. The caller
 * constructs it with a size and both paths, sets TemPlateIs, and shows it; Window_Loaded then
 * fills the list from the source TemPlateIs names. The four source buttons reload the list and
 * move the highlight border. A pick raises NoteTemplateEvent, which lets the caller read the
 * chosen page or image through the getters while the PDF document, held in _CurPDF, is still open.
 * The document is disposed afterwards.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Shell;

using DradaTro;

namespace HiClass
{
    /// <summary>
    /// Event data for NoteTemplateEvent. The constructor starts with Command 0 and SavePage false,
    /// and the dialog sets SavePage to true only when the list came from the default PDF.
    /// </summary>
    public class NoteTemplateEventArgs : EventArgs
    {
        private int _command;

        public int Command
        {
            get { return _command; }
            set { _command = value; }
        }

        public NoteTemplateEventArgs()
        {
            _command = 0;
            SavePage = false;
        }

        //[0] to save the previous page template file
        public bool SavePage { get; set; }
    }

    public partial class NoteTemplateDialog : Window
    {
        /// <summary>
        /// Path of the PDF whose pages are listed. It is replaced when the user picks another PDF
        /// or the default one, and the caller reads it back through NoteTemplateFile.
        /// </summary>
        private string _noteTemplateFile;
        private string _imageTemplateFolder;
        /// <summary>
        /// Built from the process's current working directory, so the default PDF is looked up
        /// relative to where the program was started.
        /// </summary>
        private string _defaultTemplateFile = Environment.CurrentDirectory + "\\NoteTemplate.pdf";     // .pdf default...
        /// <summary>
        /// Sits under the user's Pictures folder and ends in a backslash; image_LoadImageTemplates
        /// creates it when it is missing.
        /// </summary>
        private string _defaultImageTemplateFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + "\\HandiPDF\\";

        /// <summary>
        /// Chooses the list's source. It starts as DefaultPDF, is read once in Window_Loaded, and
        /// is overwritten by each source button.
        /// </summary>
        private enTemplateIs _templateIs = enTemplateIs.DefaultPDF;

        // selected page to load.. 
        private int _selected = 0;

        /// <summary>
        /// Raised synchronously, before the PDF document is disposed, so handlers can still call
        /// GetPage or GetPageContents while they run.
        /// </summary>
        public event NoteTemplateEventHandler NoteTemplateEvent;

        public string NoteTemplateFile
        {
            get { return _noteTemplateFile; }
            set { _noteTemplateFile = value; }
        }

        public string ImageTemplateFolder
        {
            get { return _imageTemplateFolder; }
        }

        public int SelectedPage
        {
            get { return _selected; }
        }

        // Language Title, intro, items...
        public string NTD_Title { set { tbNTD_Title.Text = value; } }
        /// <summary>
        /// These write-only setters push the caller's localized text into the XAML text blocks;
        /// btnCancel sets the Cancel button's tooltip instead of a label.
        /// </summary>
        public string NTD_Intro { set { tbNTD_intro.Text = value; } }
        public string btnOther { set { tbTemplatePDF.Text = value; } }
        public string btnBasic { set { tbbasicTemplate.Text = value; } }
        public string btnOtherImage { set { templateImageTB.Text = value; } }
        public string btnBasicImage { set { basictemplateImageTB.Text = value; } }
        public string btnCancel { set { CancelBtn.ToolTip = (string)value; } }

        public enTemplateIs TemPlateIs
        {
            get { return _templateIs; }
            set { _templateIs = value; }
        }

        /// <summary>
        /// The list is filled when the window loads, since the caller sets TemPlateIs only after
        /// the constructor.
        /// </summary>
        public NoteTemplateDialog(double width, double height, string _path, string _imagepath)
        {
            InitializeComponent();

            this.Width = width;
            this.Height = height;

            // The paths are only stored here. Nothing is read until Window_Loaded, after the
            // caller has had the chance to set TemPlateIs.
            _noteTemplateFile = _path;
            _imageTemplateFolder = _imagepath;
        }

        bool _loaded = false;
        /// <summary>
        /// Fills the list from the PDF or the image folder that TemPlateIs names and highlights
        /// its button. Selection events raised during that fill are ignored through _loaded.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Both PDF kinds read _noteTemplateFile; every other value, UserImage included, takes
            // the image branch. A border thickness of 1 marks the active source button.
            if (_templateIs == enTemplateIs.DefaultPDF || _templateIs == enTemplateIs.UserPDF)       // PDF Type...
            {
                pdf_LoadPDFTemplates(_noteTemplateFile);

                if (TemPlateIs == enTemplateIs.DefaultPDF)
                    basicTemplatePDFBtn.BorderThickness = new Thickness(1);
                else
                    TemplatePDFBtn.BorderThickness = new Thickness(1);
            }
            else                            // Image Type...
            {
                image_LoadImageTemplates(_imageTemplateFolder);

                if (TemPlateIs == enTemplateIs.DefaultImage)
                    basicTemplateImageBtn.BorderThickness = new Thickness(1);
                else
                    TemplateImageBtn.BorderThickness = new Thickness(1);
            }
            _loaded = true;
        }

        private void NoteTemplateList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_loaded)
            {
                _selected = NoteTemplateList.SelectedIndex;

                // SelectedIndex is -1 when the list has no selection. In that case no event is
                // raised, but the dialog still closes with DialogResult true.
                if (_selected >= 0)
                {
                    NoteTemplateEventArgs ev = new NoteTemplateEventArgs();
                    ev.Command = 0; // modify command page ...                
                    // For a user PDF or either image source, SavePage stays false.
                    if (_templateIs == enTemplateIs.DefaultPDF) ev.SavePage = true;
                    else ev.SavePage = false;

                    NoteTemplateEvent(this, ev); // try to send the data to main dialog
                }

                this.DialogResult = true;
                // The handler has already returned at this point, so its page reads happened
                // before this Dispose. GetPage or GetPageContents called after the dialog closes
                // would use a disposed document.
                if (_CurPDF != null) _CurPDF.Dispose();
                this.Close();
            }
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            if(_CurPDF!=null) _CurPDF.Dispose();
            this.Close();
        }

        /// <summary>
        /// The open PDF document. It stays open after loading so GetPage and GetPageContents can
        /// read the selected page, and it is disposed on Cancel, on a choice, and before another
        /// PDF is loaded.
        /// </summary>
        DradaTro.CPDFDocWrap _CurPDF = null;

        /// <summary>
        /// Replaces the list with one thumbnail item per page of FileName, rendered at 0.3 scale,
        /// and keeps the document open in _CurPDF. Returns true once every page is listed. Returns
        /// false when the file does not exist or any step throws; the exception is shown in a
        /// message box, and items added before it remain in the list.
        /// </summary>
        public bool pdf_LoadPDFTemplates(string FileName)
        {
            System.Diagnostics.Debug.WriteLine(">> pdf_templates file name is " + FileName);

            clear_NoteTemplateListItems();

            // Disposing and nulling the old document first means a missing or failing file leaves
            // no document open, so GetPage and GetPageContents return null afterwards.
            if (_CurPDF != null) _CurPDF.Dispose();
            _CurPDF = null;

            try
            {
                if (File.Exists(FileName))
                {
                    _CurPDF = new DradaTro.CPDFDocWrap(FileName);
                    if (_CurPDF != null)
                    {
                        int _curPageCount = _CurPDF.GetPageCount();
                        for (int i = 0; i < _curPageCount; i++)
                        {
                            // Page numbers passed to GetPage are 1-based: list index i maps to
                            // page i + 1, and GetPage and GetPageContents use _selected + 1 the
                            // same way.
                            DradaTro.CPDFPageWrap curPage = _CurPDF.GetPage(i + 1);
                            DradaTro.CPDFBitmapWrap pageBitmap = curPage.GetThumbnailImage(0.3f);

                            int bitmapWidth = pageBitmap.GetWidth();
                            int bitmapHeight = pageBitmap.GetHeight();
                            // Pbgra32 takes 4 bytes per pixel. For example, a 179 x 253 thumbnail
                            // has a 716-byte stride and a buffer of 253 * 716 = 181,148 bytes.
                            int bitmapStride = bitmapWidth * 4;

                            BitmapSource BMSource = BitmapSource.Create(bitmapWidth, bitmapHeight, 96, 96, PixelFormats.Pbgra32, null, pageBitmap.GetBuffer(), bitmapHeight * bitmapStride, bitmapStride);
                            System.Diagnostics.Debug.WriteLine("PDF Templates[" + i.ToString() + "--> " + curPage.GetCropBox().ToString() + "] Renderer ->" + pageBitmap.GetWidth().ToString() + ", " + pageBitmap.GetHeight().ToString() + " ended...");

                            // Each item is a vertical StackPanel holding the Image as child 0 and
                            // the Label as child 1. The getters and clear_NoteTemplateListItems
                            // find them by those positions.
                            ListBoxItem list_item = new ListBoxItem();
                            StackPanel stackpanel = new StackPanel();
                            stackpanel.Orientation = Orientation.Vertical;

                            Image image = new Image();
                            image.Width = 180; image.Height = 180;
                            image.Margin = new Thickness(8);

                            Label label = new Label();
                            label.Width = 180; label.Height = 50; 
                            label.HorizontalContentAlignment = HorizontalAlignment.Center;

                            list_item.Content = stackpanel;
                            stackpanel.Children.Add(image);
                            stackpanel.Children.Add(label);

                            // "D02" pads to two digits, so page 1 is labeled "Note Template 01"
                            // and page 12 is labeled "Note Template 12".
                            label.Content = "Note Template " + (i + 1).ToString("D02");
                            image.Source = BMSource;

                            NoteTemplateList.Items.Add(list_item);

                            pageBitmap.Dispose();
                            pageBitmap = null;

                            curPage.Unload();
                        }

                        return true;
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception : Load_Templates() -> " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Returns the full path that image_LoadImageTemplates stored in the selected label's
        /// ToolTip. PDF items carry no ToolTip, so for them the result is null. _selected must
        /// index an existing item.
        /// </summary>
        public string get_ImageTemplateFile()
        {
            var item_selected = NoteTemplateList.Items[_selected] as ListBoxItem;
            var item_content = item_selected.Content as StackPanel;
            var item_label = item_content.Children[1] as Label;

            return (string)item_label.ToolTip;
        }

        /// <summary>
        /// Returns the thumbnail shown for the selected item, which is either the 0.3-scale page
        /// rendering or the shell thumbnail, not a full-size image.
        /// </summary>
        public BitmapSource get_ImageTemplateBitmapSource()
        {
            var item_selected = NoteTemplateList.Items[_selected] as ListBoxItem;
            var item_content = item_selected.Content as StackPanel;
            var item_image = item_content.Children[0] as Image;

            return (BitmapSource)item_image.Source;
        }

        /// <summary>
        /// Clears each old item's image Source and label Content before emptying the list, so the
        /// removed items no longer reference the thumbnails.
        /// </summary>
        public void clear_NoteTemplateListItems()
        {
            foreach (ListBoxItem item in NoteTemplateList.Items)
            {
                StackPanel panel = item.Content as StackPanel;
                Image image = panel.Children[0] as Image;
                Label label = panel.Children[1] as Label;

                image.Source = null;
                label.Content = null;
            }

            NoteTemplateList.Items.Clear();
        }

        /// <summary>
        /// Replaces the list with one item per .png, .jpg or .gif file directly in folderName, in
        /// the order GetFiles returns them, and creates the folder first when it is missing.
        /// Returns true even when no image files are found. Returns false and shows a message box
        /// if any step throws.
        /// </summary>
        public bool image_LoadImageTemplates(string folderName)
        {
            bool bResult = false;

            clear_NoteTemplateListItems();

            try
            {
                // Because a missing folder is created, a first run shows an empty list instead of
                // an error.
                if (!Directory.Exists(folderName))
                    Directory.CreateDirectory(folderName);

                DirectoryInfo directory = new DirectoryInfo(folderName);
                FileInfo[] ImageFiles = directory.GetFiles();

                foreach (FileInfo image_file in ImageFiles)
                {
                    string ext_name = image_file.Extension.ToLower();
                    // The extension is lowercased before the comparison, so ".PNG" and ".Jpg" also
                    // match; every other file is skipped.
                    if (ext_name == ".png" || ext_name == ".jpg" || ext_name == ".gif")
                    {
                        // The thumbnail comes from the Windows shell through the Windows API Code
                        // Pack, not from decoding the file here.
                        ShellFile shell_file = ShellFile.FromFilePath(image_file.FullName);
                        BitmapSource shell_thumnail = shell_file.Thumbnail.BitmapSource;

                        System.Diagnostics.Debug.WriteLine("ImageTemplate[" + image_file.Name + "] -> [" + shell_thumnail.Width.ToString() + ", " + shell_thumnail.Height.ToString() + "]");

                        ListBoxItem list_item = new ListBoxItem();
                        StackPanel stackpanel = new StackPanel();
                        stackpanel.Orientation = Orientation.Vertical;

                        Image image = new Image();
                        image.Width = 180; image.Height = 180;
                        image.Margin = new Thickness(8);
                        image.Source = shell_thumnail;

                        Label label = new Label();
                        label.Width = 180; label.Height = 50;
                        label.HorizontalContentAlignment = HorizontalAlignment.Center;

                        list_item.Content = stackpanel;
                        stackpanel.Children.Add(image);
                        stackpanel.Children.Add(label);

                        label.Content = image_file.Name;
                        // The full path is kept in the ToolTip, which is where
                        // get_ImageTemplateFile reads it back.
                        label.ToolTip = image_file.FullName;

                        NoteTemplateList.Items.Add(list_item);
                        // Forces a layout pass after each added item.
                        NoteTemplateList.UpdateLayout();
                    }
                }

                bResult = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.LocalStrs.Str("strException") + "Load_Templates Error -> " + ex.Message);
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Reads the content bytes of page _selected + 1 and unloads that page again. Returns null
        /// when no PDF document is held, as in image mode.
        /// </summary>
        public byte[] GetPageContents()
        {            
            if (_CurPDF != null)
            {
                DradaTro.CPDFPageWrap curPage = _CurPDF.GetPage(_selected + 1);
                byte[] contents = curPage.GetContent();
                curPage.Unload();
                return contents;
            }

            return null;
        }

        /// <summary>
        /// Returns page _selected + 1 of the open document and, unlike GetPageContents, leaves it
        /// loaded. Returns null when no PDF is held.
        /// </summary>
        public DradaTro.CPDFPageWrap GetPage()
        {
            if (_CurPDF != null)
            {
                DradaTro.CPDFPageWrap curPage = _CurPDF.GetPage(_selected + 1);
                return curPage;
            }

            return null;
        }

        /// <summary>
        /// Chooses a page without a click. When a handler is attached, it sets _selected, raises
        /// NoteTemplateEvent with SavePage false, and then disposes the document. A negative pageNo
        /// skips the event but still disposes. The window closes in every case, and DialogResult is
        /// not set here.
        /// </summary>
        public void SetTemplatePage(int pageNo = 0)
        {
            if (NoteTemplateEvent != null)
            {
                _selected = pageNo;

                if (_selected >= 0)
                {
                    NoteTemplateEventArgs ev = new NoteTemplateEventArgs();
                    ev.Command = 0; // modify command page ...                

                    NoteTemplateEvent(this, ev); // try to send the data to main dialog
                }

                if (_CurPDF != null) _CurPDF.Dispose();
            }
            this.Close();
        }

        private void TemplatePDFBtn_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "PDF Files (*.pdf)|*.pdf";
            dlg.RestoreDirectory = true;

            // ShowDialog returns a nullable bool; Value is false when the user cancels, and then
            // nothing changes.
            if (dlg.ShowDialog().Value)
            {
                try
                {
                    pdf_LoadPDFTemplates(dlg.FileName);
                    _noteTemplateFile = dlg.FileName;

                    // Clearing all four borders before setting one leaves exactly one source
                    // button highlighted.
                    delete_SelectedBorder();
                    TemplatePDFBtn.BorderThickness = new Thickness(1);
                    _templateIs = enTemplateIs.UserPDF;
                }
                catch (Exception ex) { MessageBox.Show(Localization.LocalStrs.Str("strException") + "TemplatePDFBtn_Click() -> " + ex); }
            }
        }

        private void TemplateImageBtn_Click(object sender, RoutedEventArgs e)
        {
            // The folder browser starts at the Pictures folder and hides its new-folder button.
            // Cancelling it leaves the folder, the list and the mode unchanged.
            var dlg = new System.Windows.Forms.FolderBrowserDialog();
            dlg.Reset();
            dlg.RootFolder = Environment.SpecialFolder.MyComputer;
            dlg.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            dlg.ShowNewFolderButton = false;

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _imageTemplateFolder = dlg.SelectedPath;
                image_LoadImageTemplates(_imageTemplateFolder);
                
                delete_SelectedBorder();
                TemplateImageBtn.BorderThickness = new Thickness(1);
                _templateIs = enTemplateIs.UserImage;
            }
        }

        /// <summary>
        /// Switches back to the default PDF and reloads the list from it. The default image button
        /// below does the same for the default image folder.
        /// </summary>
        private void basicTemplatePDFBtn_Click(object sender, RoutedEventArgs e)
        {
            _noteTemplateFile = _defaultTemplateFile;

            pdf_LoadPDFTemplates(_noteTemplateFile);

            delete_SelectedBorder();
            basicTemplatePDFBtn.BorderThickness = new Thickness(1);
            _templateIs = enTemplateIs.DefaultPDF;
        }

        private void basicTemplateImageBtn_Click(object sender, RoutedEventArgs e)
        {
            _imageTemplateFolder = _defaultImageTemplateFolder;
            image_LoadImageTemplates(_imageTemplateFolder);
            
            delete_SelectedBorder();
            basicTemplateImageBtn.BorderThickness = new Thickness(1);
            _templateIs = enTemplateIs.DefaultImage;
        }

        /// <summary>
        /// Sets the border of all four source buttons to 0. Each caller then re-highlights the one
        /// it chose.
        /// </summary>
        private void delete_SelectedBorder()
        {
            Thickness thick = new Thickness(0);

            this.basicTemplateImageBtn.BorderThickness = thick;
            this.basicTemplatePDFBtn.BorderThickness = thick;
            this.TemplateImageBtn.BorderThickness = thick;
            this.TemplatePDFBtn.BorderThickness = thick;
        }

        /// <summary>
        /// Scales source into an image of exactly width x height pixels at 96 DPI, drawn with
        /// high-quality bitmap scaling. The aspect ratio is not kept: a 400 x 300 source sent in
        /// with 180, 180 comes out stretched to a square.
        /// </summary>
        private BitmapFrame CreateResizedImage(ImageSource source, int width, int height)
        {
            var rect = new Rect(0, 0, width, height);

            var group = new DrawingGroup();

            RenderOptions.SetBitmapScalingMode(group, BitmapScalingMode.HighQuality);
            group.Children.Add(new ImageDrawing(source, rect));

            var drawingVisual = new DrawingVisual();
            using (var drawingContext = drawingVisual.RenderOpen())
                drawingContext.DrawDrawing(group);

            var resizedImage = new RenderTargetBitmap(
                width, height,         // Resized dimensions
                96, 96,                // Default DPI values
                PixelFormats.Default); // Default pixel format
            resizedImage.Render(drawingVisual);

            return BitmapFrame.Create(resizedImage);
        }
    }
}
