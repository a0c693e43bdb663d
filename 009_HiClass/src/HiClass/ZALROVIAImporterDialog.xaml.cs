using System;
using System.IO;
using System.Windows;
using System.Windows.Threading;

using ZalroviaConvertCoreNet;

namespace HiClass
{
    /**
     * Converts an STL or OBJ file to U3D with the ZALROVIA convert engine, showing its progress.
     * After ShowDialog, IsU3DEnabled tells whether the U3D file was written to GetU3DSavedPath;
     * when it was not, the dialog stays open with the engine's error until it is closed.
     */
    public partial class ZALROVIAImporterDialog : Window
    {
        protected ZalroviaConvertAgent m_csConvertAgent;
        protected string m_str3DSourcePath;
        protected string m_strU3DSavedPath;
        protected bool m_bU3DEnabled;
        protected DispatcherTimer m_timer;

        public ZALROVIAImporterDialog() : base()
        {
            InitializeComponent();
            this.Loaded += OnStartConvert;
            this.Closed += OnClosed;
        }

        public string Set3DSourcePath
        {
            set { m_str3DSourcePath = value; }
        }

        public bool IsU3DEnabled
        {
            get { return m_bU3DEnabled; }
        }

        public string GetU3DSavedPath
        {
            get { return m_strU3DSavedPath; }
        }

        private void OnStartConvert(object sender, RoutedEventArgs e)
        {
            if (m_str3DSourcePath == null || !File.Exists(m_str3DSourcePath))
            {
                txtWorkState.Content = Localization.LocalStrs.Str("strErrNo3DFile");
                return;
            }
            m_strU3DSavedPath = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(m_str3DSourcePath) + ".u3d");

            m_csConvertAgent = new ZalroviaConvertAgent();
            if (m_csConvertAgent.Initialize() < 0 || m_csConvertAgent.Convert(m_str3DSourcePath, m_strU3DSavedPath) < 0)
            {
                ShowEngineError();
                return;
            }

            // The engine converts on its own; its work and finish state are polled.
            m_timer = new DispatcherTimer();
            m_timer.Interval = TimeSpan.FromMilliseconds(100);
            m_timer.Tick += OnConvertState;
            m_timer.Start();
        }

        private void OnConvertState(object sender, EventArgs e)
        {
            procWorkState.Value = m_csConvertAgent.GetWorkState();
            if (!m_csConvertAgent.GetFinishState()) return;

            m_timer.Stop();
            if (m_csConvertAgent.GetLastError() == 0 && File.Exists(m_strU3DSavedPath))
            {
                m_bU3DEnabled = true;
                this.Close();
            }
            else
                ShowEngineError();
        }

        private void ShowEngineError()
        {
            int nError = m_csConvertAgent.GetLastError();
            txtWorkState.Content = Localization.LocalStrs.Str("strErr3DData") + " (0x" + nError.ToString("X8") + ")";
        }

        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OnClosed(object sender, EventArgs e)
        {
            if (m_timer != null) m_timer.Stop();
            if (m_csConvertAgent != null) m_csConvertAgent.Dispose();
            m_csConvertAgent = null;
        }
    }
}
