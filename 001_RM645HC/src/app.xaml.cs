using System.Windows;
using System.Windows.Threading;

namespace RM645HC
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// MainWindow builds its screen in code (no MainWindow.xaml), so it is created here.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            new MainWindow().Show();
        }
    }
}
