// Stand-in for WpfCustomFileDialog (a library that hooks the Windows save dialog and docks a WPF
// add-on window inside it): SaveFileDialog<T> with its add-on window T, IWindowExt, IFileDlgExt,
// AddonWindowLocation and NativeMethods.FolderViewMode. The add-on window is shown beside WPF's
// own save dialog, at the right edge of the work area, for as long as that dialog is open.
using System.Windows;
using System.Windows.Interop;

namespace WpfCustomFileDialog
{
    public enum AddonWindowLocation { Right, Right_Bottom }

    public static class NativeMethods
    {
        public enum FolderViewMode { List = 3 }
    }

    public interface IFileDlgExt
    {
        NativeMethods.FolderViewMode FileDlgDefaultViewMode { set; }
    }

    public interface IWindowExt
    {
        HwndSource Source { set; }
        IFileDlgExt ParentDlg { set; }
    }

    public class SaveFileDialog<T> : IFileDlgExt where T : Window, IWindowExt, new()
    {
        public string Filter { get; set; }
        public string FileName { get; set; }
        public string InitialDirectory { get; set; }
        public string DefaultExt { get; set; }
        public bool OverwritePrompt { get; set; } = true;
        public bool RestoreDirectory { get; set; }
        public bool FixedSize { get; set; }                  // WPF's save dialog is always resizable
        public AddonWindowLocation FileDlgStartLocation { get; set; }
        public NativeMethods.FolderViewMode FileDlgDefaultViewMode { get; set; }   // WPF's save dialog keeps the user's view

        public bool? ShowDialog()
        {
            T addon = new T();
            addon.ParentDlg = this;
            addon.Topmost = true;
            addon.ShowActivated = false;
            addon.WindowStartupLocation = WindowStartupLocation.Manual;
            Rect area = SystemParameters.WorkArea;
            addon.Left = area.Right - addon.Width;
            addon.Top = FileDlgStartLocation == AddonWindowLocation.Right_Bottom
                ? area.Bottom - addon.Height
                : area.Top + (area.Height - addon.Height) / 2;
            addon.Show();
            addon.Source = PresentationSource.FromVisual(addon) as HwndSource;

            Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog
            {
                Filter = Filter,
                FileName = FileName,
                InitialDirectory = InitialDirectory,
                DefaultExt = DefaultExt,
                OverwritePrompt = OverwritePrompt,
                RestoreDirectory = RestoreDirectory
            };
            bool? result = dialog.ShowDialog();
            addon.Close();
            if (result == true)
                FileName = dialog.FileName;
            return result;
        }
    }
}
