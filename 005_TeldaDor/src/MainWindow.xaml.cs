using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;

using Handi3DPrintAgent;

namespace TeldaDor
{
    /**
     * Interaction logic for MainWindow.xaml
     */
    public partial class MainWindow : Window
    {
        protected string m_strCmdFilePath;

        public MainWindow() : base()
        {
            InitializeComponent();

            // Before the first layout, so the canvas's first SizeChanged reaches the agent.
            printCanvas.initialize();

            // One item per mode, scale and unit; the item's Tag is the value handed to the canvas.
            foreach(EHandi3DMouseEventMode mode in Enum.GetValues(typeof(EHandi3DMouseEventMode))) {
                mnMouseMode.Items.Add(new MenuItem() { Header = mode.ToString(), Tag = mode });
            }
            foreach(int nScale in new int[] { 50, 100, 150, 200 }) {
                mnScale.Items.Add(new MenuItem() { Header = nScale + " %", Tag = nScale });
            }
            foreach(EHandi3DUnit unit in Enum.GetValues(typeof(EHandi3DUnit))) {
                mnUnit.Items.Add(new MenuItem() { Header = unit.ToString(), Tag = unit });
            }
        }

        /// <summary>
        /// The file is opened once the window has loaded, since the load dialog needs a shown owner.
        /// </summary>
        public void SetCmdFilePath(string strFilePath)
        {
            m_strCmdFilePath = strFilePath;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if(m_strCmdFilePath != null) {
                printCanvas.Open(this, m_strCmdFilePath);

                // A negative code is the load's failed HRESULT; a cancelled load ends with one too.
                if(printCanvas.GetLoadingLastErrorCode() < 0) {
                    MessageBox.Show("Open() failed -> 0x" + printCanvas.GetLoadingLastErrorCode().ToString("X8"));
                }
            }
        }

        private void OnSaveAs(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog dlgSaveFile = new Microsoft.Win32.SaveFileDialog();
            dlgSaveFile.Filter = "3MF Files (*.3mf)|*.3mf";
            dlgSaveFile.DefaultExt = "3mf";

            if(dlgSaveFile.ShowDialog(this) == true && !printCanvas.Save(dlgSaveFile.FileName)) {
                MessageBox.Show("Save() failed -> " + dlgSaveFile.FileName);
            }
        }

        /// <summary>
        /// The canvas is a WPF element with no window of its own, so the print dialog's parent is
        /// this window's handle; the instance is the module TeldaDor runs from.
        /// </summary>
        private void OnPrint(object sender, RoutedEventArgs e)
        {
            if(!printCanvas.Print(new WindowInteropHelper(this).Handle, Marshal.GetHINSTANCE(typeof(MainWindow).Module))) {
                MessageBox.Show("Print() failed");
            }
        }

        private void OnCameraReset(object sender, RoutedEventArgs e)
        {
            printCanvas.CameraReset();
        }

        private void OnObjectResetPosition(object sender, RoutedEventArgs e)
        {
            printCanvas.ObjectResetPosition();
        }

        // A checkable item has already toggled IsChecked when Click arrives.
        private void OnWireframe(object sender, RoutedEventArgs e)
        {
            printCanvas.ShowWireframe(mnWireframe.IsChecked);
        }

        private void OnShadow(object sender, RoutedEventArgs e)
        {
            printCanvas.ShowShadow(mnShadow.IsChecked);
        }

        private void OnTexture(object sender, RoutedEventArgs e)
        {
            printCanvas.ShowTexture(mnTexture.IsChecked);
        }

        // The value items' Click bubbles to their menu; OriginalSource is the item clicked.
        private void OnMouseMode(object sender, RoutedEventArgs e)
        {
            printCanvas.SetMouseMode((EHandi3DMouseEventMode)((MenuItem)e.OriginalSource).Tag);
        }

        private void OnScale(object sender, RoutedEventArgs e)
        {
            printCanvas.SetScale((int)((MenuItem)e.OriginalSource).Tag);
        }

        private void OnUnit(object sender, RoutedEventArgs e)
        {
            printCanvas.SetUnit((EHandi3DUnit)((MenuItem)e.OriginalSource).Tag);
        }

        private void OnSubmenuOpened(object sender, RoutedEventArgs e)
        {
            mnWireframe.IsChecked = printCanvas.IsShowWireframe();
            mnShadow.IsChecked = printCanvas.IsShowShadow();
            mnTexture.IsChecked = printCanvas.IsShowTexture();
            foreach(MenuItem item in mnMouseMode.Items) {
                item.IsChecked = item.Tag.Equals(printCanvas.GetMouseMode());
            }
            foreach(MenuItem item in mnScale.Items) {
                item.IsChecked = item.Tag.Equals(printCanvas.GetScale());
            }
            foreach(MenuItem item in mnUnit.Items) {
                item.IsChecked = item.Tag.Equals(printCanvas.GetUnit());
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            printCanvas.OnKeyDownHandler(sender, e);
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            printCanvas.OnKeyUpHandler(sender, e);
        }
    }
}
