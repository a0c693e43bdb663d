using System.Windows;
using System.Windows.Input;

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
