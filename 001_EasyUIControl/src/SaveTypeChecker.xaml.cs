/*
 * Hosts an incremental-save check box inside a custom file dialog, which hands itself in through
 * ParentDlg. On load the window switches that dialog to list view and shows the remembered choice.
 * Clicks write the choice back to a static flag, so it carries over to later instances in the same
 * process.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using WpfCustomFileDialog;

namespace EasyUIControl
{
    /// <summary>
    /// SaveTypeChecker.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SaveTypeChecker : Window, IWindowExt
    {
        /// <summary>
        /// Shared by all instances; starts true until the user clears the box.
        /// </summary>
        public static bool _isIncrementalSaveChecked = true;

        private HwndSource _source;
        private IFileDlgExt _parentDlg;

        public SaveTypeChecker()
        {
            InitializeComponent();

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //Set window background to system color
            Background = System.Windows.SystemColors.ControlBrush;
            // ParentDlg must be set before Loaded fires, or this line throws.
            _parentDlg.FileDlgDefaultViewMode = NativeMethods.FolderViewMode.List;


            chkBoxSaveType.IsChecked = _isIncrementalSaveChecked;
        }

        private void chkBoxSaveType_Click(object sender, RoutedEventArgs e)
        {
            if ((bool)chkBoxSaveType.IsChecked)
                _isIncrementalSaveChecked = true;
            else
                _isIncrementalSaveChecked = false;
        }

        public System.Windows.Interop.HwndSource Source { set { _source = value; } }

        public WpfCustomFileDialog.IFileDlgExt ParentDlg { set { _parentDlg = value; } }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            // With Width 300 and Height 200 set, children are arranged at 300x200 whatever size is
            // offered; an unset size is NaN and fails this test.
            if (Height > 0 && Width > 0)
            {
                arrangeBounds.Height = Height;
                arrangeBounds.Width = Width;
            }

            return base.ArrangeOverride(arrangeBounds);
        }
    }


}
