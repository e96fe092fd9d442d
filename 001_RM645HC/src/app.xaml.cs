using System.Windows;
using System.Windows.Threading;

namespace RM645HC
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
