/*
 * Lets the user choose an image book, which is one subfolder of the given folder. The constructor
 * creates that folder if it is missing and lists each subfolder as a thumbnail with its name.
 * Picking an item sets ImageBookFolder and ImageBookName, and OK or Cancel closes with the
 * matching DialogResult. The folder button instead accepts any folder from a browser and closes
 * with true at once.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.IO;
using System.Windows.Forms;
using Localization;

namespace EasyUIControl
{
    /// <summary>
    /// 이미지북 선택 창
    /// </summary>
    public partial class ImageBooksDialog : Window
    {
        /// <summary>
        /// Root folder whose subfolders are listed; the selection fields stay null until an item or
        /// a browsed folder is chosen.
        /// </summary>
        string _imagebookfolder;
        string _selectedPath = null;
        string _imagebookname = null;

        #region property

        /// <summary>
        /// 선택한 이미지북 폴더경로
        /// </summary>
        public string ImageBookFolder
        {
            get { return _selectedPath; }
        }


        /// <summary>
        /// 선택한 이미지북 폴더명
        /// </summary>
        public string ImageBookName
        {
            get { return _imagebookname; }
        }


        #endregion


        #region constructor

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="folderPath">이미지북 폴더</param>
        public ImageBooksDialog(string folderPath)
        {
            InitializeComponent();

            // The button label is looked up in the localized string table.
            lblFolderBtn.Content = LocalStrs.Str("striBoookFolder");
            _imagebookfolder = folderPath;
            // Creating a missing folder means the listing finds an empty root instead of none.
            if (!Directory.Exists(folderPath))
                Directory.CreateDirectory(folderPath);
            // The result is ignored, so no subfolders or a failed item just leaves the list empty
            // or partly filled.
            load_ImageBooks();
        }

        #endregion


        #region Event

        /// <summary>
        /// OK 버튼
        /// </summary>
        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }


        /// <summary>
        /// 취소 버튼
        /// </summary>
        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// 이미지북 목록 로드
        /// </summary>
        /// <returns>성공여부</returns>
        private bool load_ImageBooks()
        {
            // Returns false when the root is missing, has no subfolders, or an item throws; in
            // that last case items already added stay and the remaining folders are skipped.
            if (Directory.Exists(_imagebookfolder))
            {
                DirectoryInfo di = new DirectoryInfo(_imagebookfolder);
                DirectoryInfo[] fols = di.GetDirectories();
                if (fols.Length == 0) return false;
                foreach (DirectoryInfo fol in fols)
                {
                    ListBoxItem listBoxItem = new ListBoxItem();
                    StackPanel stackPanel = new StackPanel();
                    stackPanel.Orientation = System.Windows.Controls.Orientation.Vertical;


                    Image img = new Image();
                    img.Width = 112;
                    img.Height = 112;
                    img.Margin = new Thickness(10);

                    TextBlock tb = new TextBlock();
                    tb.Width = 112;
                    tb.Height = 50;
                    tb.TextWrapping = TextWrapping.Wrap;

                    listBoxItem.Content = stackPanel;
                    stackPanel.Children.Add(img);
                    stackPanel.Children.Add(tb);

                    string thumbpath;
                    // Thumbnail lookup tries thumb.jpg, then 1.jpg, then 001.jpg; if none exists
                    // the item shows only the folder name.
                    thumbpath = fol.FullName + "\\thumb.jpg";
                    if (!File.Exists(thumbpath)) thumbpath = fol.FullName + "\\1.jpg";
                    if (!File.Exists(thumbpath)) thumbpath = fol.FullName + "\\001.jpg";
                    try
                    {
                        tb.Text = fol.Name;
                        if (File.Exists(thumbpath))
                        {
                            BitmapImage bi = new BitmapImage();
                            bi.BeginInit();
                            bi.UriSource = new Uri(thumbpath);
                            bi.EndInit();
                            img.Source = bi;
                        }

                        // An item is added only if its image setup did not throw.
                        ImageBookList.Items.Add(listBoxItem);
                    }
                    catch (Exception)
                    {
                        return false;
                    }

                }
                return true;
            }
            else return false;
        }


        /// <summary>
        /// 이미지북 목록 선택 변경시
        /// </summary>
        private void ImageBookList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // No selection clears both values, so OK then returns true with null path and name.
            ListBoxItem lbi = (ListBoxItem)ImageBookList.SelectedItem;
            if (lbi == null)
            {
                _selectedPath = null;
                _imagebookname = null;
                return;
            }
            StackPanel sp = (StackPanel)lbi.Content;
            // The name is read back from the TextBlock built in load_ImageBooks, which must stay
            // the second child of the StackPanel.
            TextBlock tb = (TextBlock)sp.Children[1];
            // The path gets a trailing backslash, e.g. root Books and item Trip give Books\Trip\.
            _selectedPath = _imagebookfolder + "\\" + tb.Text + "\\";
            _imagebookname = tb.Text;
        }

        #endregion

        private void FolderBtn_Click(object sender, RoutedEventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            System.Windows.Forms.DialogResult dr = dlg.ShowDialog();
            // Cancelling the browser keeps this dialog open and the current selection unchanged.
            if(dr == System.Windows.Forms.DialogResult.OK)
            {
                string[] temp = dlg.SelectedPath.Split('\\');
                _selectedPath = dlg.SelectedPath + "\\";
                // The name is the last segment after splitting on backslashes, e.g. a chosen
                // folder Pics\Trip gives Trip.
                _imagebookname = temp[temp.Length - 1];
                this.DialogResult = true;
                this.Close();
            }
        }
    }
}
