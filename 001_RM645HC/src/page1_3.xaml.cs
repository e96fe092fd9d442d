/*
 * Code-behind for a page that only builds its XAML content; it holds no state and no handlers.
 */
using System.IO.Ports;
using System.Windows;
using System.Windows.Threading;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using WinForm = System.Windows.Forms;
using LiveCharts;
using LiveCharts.Wpf;
using Microsoft.Win32;
using Ionic.Zip;




namespace RM645HC
{
    /// <summary>
    /// page1_3.xaml の相互作用ロジック
    /// </summary>
    public partial class Page1_3 : Page
    {
        public Page1_3()
        {
            InitializeComponent();
        }
    }
}
