/*
 * Starts the program by creating the main window and showing it. When a command-line argument is
 * given, the window first receives that argument as a file path.
 */
using System.Windows;
using System.Windows.Resources;

using System.Net.Sockets;
using System.Windows.Threading;

using TeldaDor;

namespace TeldaDor
{
    /**
     * Interaction logic for App.xaml
     */
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            MainWindow window;
            window = new MainWindow();

            if(e.Args.Length == 0)
            {
                window.Show();
            }
            else
            {
                // Only the first argument is used, and any further ones are ignored.
                string strFilePath = e.Args[0];
                window.SetCmdFilePath(strFilePath);
                window.Show();
            }
        }
    }
}
