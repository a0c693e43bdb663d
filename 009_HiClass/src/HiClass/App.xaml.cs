using System.Windows;

namespace HiClass
{
    /// <summary>
    /// Shows the start-up splash while the main window builds, then opens the main window.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            StartUpDialog splash = new StartUpDialog();
            splash.Show();
            splash.StartupMessage = "Loading documents and settings ...";

            MainWindow window = new MainWindow();
            MainWindow = window;
            splash.StartupMessage = "Opening the board ...";
            window.Show();

            splash.Close();
        }
    }
}
