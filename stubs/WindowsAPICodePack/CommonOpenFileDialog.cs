// Stand-in for Microsoft.WindowsAPICodePack.Dialogs (Windows API Code Pack, not served as a
// package): CommonOpenFileDialog and CommonFileDialogResult, handing on to WPF's own Vista-style
// OpenFolderDialog (IsFolderPicker) or OpenFileDialog.
using Microsoft.Win32;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult { None = 0, Ok = 1, Cancel = 2 }

    public class CommonOpenFileDialog
    {
        public string Title { get; set; }
        public bool IsFolderPicker { get; set; }
        public string InitialDirectory { get; set; }
        public string DefaultDirectory { get; set; }
        public bool AddToMostRecentlyUsedList { get; set; } = true;
        public bool AllowNonFileSystemItems { get; set; }   // the WPF dialogs show file-system items only
        public bool EnsureFileExists { get; set; }
        public bool EnsurePathExists { get; set; }
        public bool EnsureReadOnly { get; set; }
        public bool EnsureValidNames { get; set; }
        public bool Multiselect { get; set; }
        public bool ShowPlacesList { get; set; } = true;    // the WPF dialogs always show it

        /// <summary>The chosen file, or the chosen folder when IsFolderPicker is set.</summary>
        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog()
        {
            OpenFolderDialog folderDialog = null;
            OpenFileDialog fileDialog = null;
            CommonItemDialog dialog;
            if (IsFolderPicker)
                dialog = folderDialog = new OpenFolderDialog { Multiselect = Multiselect };
            else
                dialog = fileDialog = new OpenFileDialog
                {
                    Multiselect = Multiselect,
                    CheckFileExists = EnsureFileExists,
                    CheckPathExists = EnsurePathExists,
                    ReadOnlyChecked = EnsureReadOnly
                };
            dialog.Title = Title;
            dialog.InitialDirectory = InitialDirectory;
            dialog.DefaultDirectory = DefaultDirectory;
            dialog.AddToRecent = AddToMostRecentlyUsedList;
            dialog.ValidateNames = EnsureValidNames;

            if (dialog.ShowDialog() != true)
                return CommonFileDialogResult.Cancel;
            FileName = folderDialog != null ? folderDialog.FolderName : fileDialog.FileName;
            return CommonFileDialogResult.Ok;
        }
    }
}
