using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using Microsoft.WindowsAPICodePack.Shell;
using System.Windows.Threading;
using System.IO;
using System.Diagnostics;

namespace EasyUIControl
{
#if EASYEVENT_DUPLICATE // declared in EasyEvent.cs, the copy that is built
    public delegate void BookLibraryEventHandler(object sender, BookLibraryEventArgs e);
#endif
    public class BookLibraryEventArgs : EventArgs
    {
        string _path;
        enBookManamer _command;
        public BookLibraryEventArgs()
        {
            // Command starts as None until the sender sets it. BookPath starts as null.
            _command = enBookManamer.None;
        }

        public string BookPath
        {
            get { return _path; }
            set { _path = value; }
        }
        public enBookManamer Command
        {
            get { return _command; }
            set { _command = value; }
        }
    }
    /// <summary>
    /// BookLibraryManager.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class BookLibraryManager : UserControl
    {
        public event BookLibraryEventHandler BookLibraryEvent;

        /// <summary>
        /// Personal is the Documents folder. The trailing backslash lets the subfolder names be
        /// appended directly below.
        /// </summary>
        string HandiBooks = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\HandiBooks\\";
        string iBooks;
        string dBooks;

        /// <summary>
        /// Ten slots that the host fills by index. Null slots are skipped when the list is built.
        /// </summary>
        string[] RecentFiles = new string[10];

        public BookLibraryManager()
        {
            InitializeComponent();
            // The folder tree is created up front, so later listing code can expect iBooks and
            // dBooks to exist.
            if (!Directory.Exists(HandiBooks)) Directory.CreateDirectory(HandiBooks);
            iBooks = HandiBooks + "iBooks";
            dBooks = HandiBooks + "dBooks";

            if (!Directory.Exists(iBooks)) Directory.CreateDirectory(iBooks);
            if (!Directory.Exists(dBooks)) Directory.CreateDirectory(dBooks);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // For HiClass, move the "Book Library" caption from the end of the menu to the top and
            // the Refresh/Close row from the top to the end. The row is removed first, so Count -
            // 1 still points at the caption when the second RemoveAt runs.
            if(Configurations.ProductName == enProductName.HiClass)
            {
                StackPanel sp = wpBLMenu.Children[0] as StackPanel;
                TextBlock tb = wpBLMenu.Children[wpBLMenu.Children.Count - 1] as TextBlock;
                // Only rearrange when the last child is a TextBlock, so a second load does not
                // swap the panel back.
                if(tb != null)
                {
                    wpBLMenu.Children.RemoveAt(0);
                    wpBLMenu.Children.RemoveAt(wpBLMenu.Children.Count - 1);

                    tb.Margin = new Thickness(60, 15, 0, 0);
                    sp.Margin = new Thickness(15, 25, 0, 0);

                    wpBLMenu.Children.Insert(0, tb);
                    // Inserting at Count appends the button row as the last child.
                    wpBLMenu.Children.Insert(wpBLMenu.Children.Count, sp);
                }
            }
                if (Directory.Exists(dBooks))
            {
                lbDBOOK.Items.Clear();
                DirectoryInfo di = new DirectoryInfo(dBooks);
                DirectoryInfo[] diArr = di.GetDirectories();
                if (diArr.Length > 0)
                {
                    foreach (DirectoryInfo dri in diArr)
                    {
                        ListBoxItem lbi = make_BookLibraryName(dri.FullName);
                        lbi.Margin = new Thickness(0,5,0,0);
                        lbDBOOK.Items.Add(lbi);
                    }
                }
            }

            lbIRecent.Items.Clear();
            foreach (string sr in RecentFiles)
            {
                if (sr != null)
                {
                    ListBoxItem lbi = make_BookLibraryName(sr);
                    lbi.Margin = new Thickness(0, 5, 0, 0);
                    lbIRecent.Items.Add(lbi);
                }
            }

            if (lbDBOOK.Items.Count > 0)
            {
                bookShelfPanel.Children.Clear();
                ListBoxItem lbi = lbDBOOK.Items[0] as ListBoxItem;

                // On load, the shelf shows the PDFs of the first library folder, read from that
                // item's ToolTip.
                string folder = lbi.ToolTip as string;
                if (Directory.Exists(folder))
                {
                    DirectoryInfo di = new DirectoryInfo(folder);
                    FileInfo[] fis = di.GetFiles("*.pdf");
                    if (fis.Length > 0)
                    {
                        foreach (FileInfo fi in fis)
                        {
                            Button btnBook = make_DigitalBookItem(fi.FullName);
                            btnBook.Click += btnPdfBook_Click;
                            bookShelfPanel.Children.Add(btnBook);
                        }
                    }
                    // Nothing is left selected, so clicking the first folder still raises
                    // SelectionChanged and reloads the shelf.
                    lbDBOOK.SelectedIndex = -1;
                }
            }
        }

        public void Refresh()
        {
            // Recreate the folders in case they were deleted while the control was open, then
            // rerun the load logic.
            if (!Directory.Exists(HandiBooks)) Directory.CreateDirectory(HandiBooks);
            iBooks = HandiBooks + "iBooks";
            dBooks = HandiBooks + "dBooks";

            if (!Directory.Exists(iBooks)) Directory.CreateDirectory(iBooks);
            if (!Directory.Exists(dBooks)) Directory.CreateDirectory(dBooks);
            UserControl_Loaded(this, new RoutedEventArgs());
        }
        private void RefreshBtn_Click(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            if (BookLibraryEvent != null)
            {
                BookLibraryEventArgs args = new BookLibraryEventArgs();
                // Close is reported as Command None with BookPath left null, so handlers must not
                // expect a path.
                args.Command = enBookManamer.None;
                BookLibraryEvent(this, args);
            }
        }

        private void btnDBOOK_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnIBOOK_Click(object sender, RoutedEventArgs e)
        {
        }

        private void lbDBOOK_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Items.Clear on reload sets SelectedIndex to -1. Returning here keeps that from
            // clearing the shelf.
            if (lbDBOOK.SelectedIndex == -1) return;
            bookShelfPanel.Children.Clear();
            ListBoxItem lbi = lbDBOOK.Items[lbDBOOK.SelectedIndex] as ListBoxItem;
            string folder = lbi.ToolTip as string;
            if (Directory.Exists(folder))
            {
                DirectoryInfo di = new DirectoryInfo(folder);
                FileInfo[] fis = di.GetFiles("*.pdf");
                if (fis.Length > 0)
                {
                    foreach (FileInfo fi in fis)
                    {
                        Button btnBook = make_DigitalBookItem(fi.FullName);
                        btnBook.Click += btnPdfBook_Click;
                        bookShelfPanel.Children.Add(btnBook);
                    }
                }
            }
        }

        private void btnPdfBook_Click(object sender, RoutedEventArgs e)
        {
            if (BookLibraryEvent != null)
            {
                BookLibraryEventArgs args = new BookLibraryEventArgs();
                args.Command = enBookManamer.PDFBook;
                // The button's ToolTip holds the full PDF path set in make_DigitalBookItem.
                args.BookPath = (string)(sender as Button).ToolTip;
                BookLibraryEvent(this, args);
            }
        }
        private void btnImageBook_Click(object sender, RoutedEventArgs e)
        {
            if (BookLibraryEvent != null)
            {
                BookLibraryEventArgs args = new BookLibraryEventArgs();
                args.Command = enBookManamer.ImageBook;
                args.BookPath = (string)(sender as Button).ToolTip;
                BookLibraryEvent(this, args);
            }
        }
        /// <summary>
        /// idx must be 0 to 9, or the array access throws. Writing the same idx again replaces the
        /// earlier file.
        /// </summary>
        public void PushRecentFiles(int idx, string file)
        {
            RecentFiles[idx] = file;
        }
        /// <summary>
        /// Rebuilds only the recent list, so the host can show new entries without reloading the
        /// shelf.
        /// </summary>
        public void MenuRecentFiles()
        {
            lbIRecent.Items.Clear();
            foreach (string sr in RecentFiles)
            {
                if (sr != null)
                {
                    ListBoxItem lbi = make_BookLibraryName(sr);
                    lbi.Margin = new Thickness(0, 5, 0, 0);
                    lbIRecent.Items.Add(lbi);
                }
            }
        }
        private void btnRecent_Click(object sender, RoutedEventArgs e)
        {

        }

        private void lbIRecent_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared or reset list reports -1 here. No event is raised for it.
            if (lbIRecent.SelectedIndex == -1) return;
            if (BookLibraryEvent != null)
            {
                BookLibraryEventArgs args = new BookLibraryEventArgs();
                args.Command = enBookManamer.RecentFiles;
                ListBoxItem lbi = lbIRecent.Items[lbIRecent.SelectedIndex] as ListBoxItem;
                args.BookPath = lbi.ToolTip as string;
                BookLibraryEvent(this, args);
            }

        }

        private Button make_ImageBookItem(string _path)
        {
            System.Windows.Controls.Button btn = new System.Windows.Controls.Button();

            btn.Margin = new Thickness(13, 12, 13, 22);
            btn.Width = 99;
            btn.Height = 99;
            btn.Background = Brushes.Transparent;
            btn.ToolTip = _path;

            Grid g = new Grid();
            g.Width = 99;
            g.Height = 99;
            g.VerticalAlignment = VerticalAlignment.Top;
            System.Windows.Controls.Image img = get_thumbnailOfImageBooks(_path);
            g.Children.Add(img);

            TextBlock tb = new TextBlock();
            tb.Padding = new Thickness(5, 0, 5, 5);
            tb.TextWrapping = TextWrapping.Wrap;

            tb.Height = 20;
            tb.VerticalAlignment = VerticalAlignment.Bottom;
            tb.Background = new SolidColorBrush(Colors.White);
            tb.Background.Opacity = 0.6;
            string[] path = _path.Split('\\');
            tb.Text = path[path.Length - 1];
            g.Children.Add(tb);
            btn.Content = g;
            return btn;

        }
        private Button make_DigitalBookItem(string _filepath)
        {
            System.Windows.Controls.Button btn = new System.Windows.Controls.Button();

            btn.Margin = new Thickness(13, 12, 13, 22);
            btn.Width = 99;
            btn.Height = 99;
            btn.Background = Brushes.Aqua;
            btn.ToolTip = _filepath;

            Grid g = new Grid();
            g.Width = 99;
            g.Height = 99;
            g.VerticalAlignment = VerticalAlignment.Top;
            System.Windows.Controls.Image img = get_ThumbnailOfDigitalBooks(_filepath);
            g.Children.Add(img);

            TextBlock tb = new TextBlock();
            tb.Padding = new Thickness(5, 0, 5, 5);
            tb.TextWrapping = TextWrapping.Wrap;

            tb.Height = 20;
            tb.VerticalAlignment = VerticalAlignment.Bottom;
            tb.Background = new SolidColorBrush(Colors.White);
            tb.Background.Opacity = 0.6;
            string[] path = _filepath.Split('\\');
            // The label is the text before the first dot of the file name, so "a.b.pdf" shows "a".
            string[] pnp = path[path.Length - 1].Split('.');
            tb.Text = pnp[0];
            g.Children.Add(tb);
            btn.Content = g;
            return btn;
        }
        private System.Windows.Controls.Image get_ThumbnailOfDigitalBooks(string _filepath)
        {
            System.Windows.Controls.Image img = new System.Windows.Controls.Image();
            img.Stretch = System.Windows.Media.Stretch.Fill;
            img.StretchDirection = System.Windows.Controls.StretchDirection.Both;

            // The thumbnail comes from the Windows shell through the API Code Pack, so it is
            // whatever preview the shell has for the PDF.
            ShellFile shellFile = ShellFile.FromFilePath(_filepath);
            BitmapSource shellThumb = shellFile.Thumbnail.BitmapSource;
            img.Source = shellThumb;
            
            return img;
        }

        private System.Windows.Controls.Image get_thumbnailOfImageBooks(string _path)
        {
            System.Windows.Controls.Image img = new System.Windows.Controls.Image();
            img.Width = 99;
            img.Height = 99;
            img.Stretch = System.Windows.Media.Stretch.Fill;
            img.StretchDirection = System.Windows.Controls.StretchDirection.Both;

            // Cover lookup order is thumb.jpg, then 1.jpg, then 001.jpg. If none exists, the Image
            // is returned with no Source and shows blank.
            string thumbPath = _path + "\\thumb.jpg";
            if (!File.Exists(thumbPath)) thumbPath = _path + "\\1.jpg";
            if (!File.Exists(thumbPath)) thumbPath = _path + "\\001.jpg";
            if (File.Exists(thumbPath))
            {
                ShellFile shellFile = ShellFile.FromFilePath(thumbPath);
                BitmapSource shellThumb = shellFile.Thumbnail.BitmapSource;
                img.Source = shellThumb;
                
            }
            return img;
        }

        private System.Windows.Controls.ListBoxItem make_BookLibraryName(string _path)
        {
            ListBoxItem lbi = new ListBoxItem();
            string[] path = _path.Split('\\');
            lbi.Content = path[path.Length - 1];
            // A path that ends in a backslash splits into an empty last part, so the part before
            // it is used. For example, "C:\X\Book\" gives {"C:", "X", "Book", ""} and the label
            // "Book".
            if ((string)lbi.Content == string.Empty)
                lbi.Content = path[path.Length - 2];
            // The full path is kept in the ToolTip. The selection handlers read it back as the
            // folder or file to use.
            lbi.ToolTip = _path;

            return lbi;
        }

        private void spPDFLibrary_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Opens Explorer on the PDF library folder so the user can add or remove books. Press
            // Refresh afterwards to see the changes.
            System.Diagnostics.Process.Start("explorer.exe", dBooks);
        }

        private void spImageLibrary_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("explorer.exe", iBooks);
        }
    }
}
