/*
 * Code-behind for a yes/no page whose buttons send navigation to a MainWindow picked by the
 * model's u8_Window value. Value 0 uses BaseWindow directly, while 1 and 2 go through the
 * cMainWindow of BaseWindowNewSet or BaseWindowCheckSet. Yes asks that MainWindow for
 * Show_WindowMain and No asks it for Show_ReloadWindow. The host must set DataContext to an
 * RM645HCModel and call Init_PageA before any click, and must assign the window field that matches
 * u8_Window.
 */
using LiveCharts;
using LiveCharts.Wpf;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace RM645HC
{
    public partial class PageA : System.Windows.Controls.Page
    {
        /// <summary>
        /// Set by the host; only the field that matches u8_Window is dereferenced, so the other two
        /// may stay null.
        /// </summary>
        public MainWindow BaseWindow;
        public WindowNewSet BaseWindowNewSet;
        public WindowCheckSet BaseWindowCheckSet;
        private Model.RM645HCModel cRM645HCModel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageA()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pageデータ初期化
        /// </summary>
        public void Init_PageA()
        {
            // Caches the model from DataContext; until this runs cRM645HCModel is null and both
            // click handlers throw.
            cRM645HCModel = (Model.RM645HCModel)DataContext;                // モデル
        }

        /// <summary>
        /// はいボタンのクリック処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント データ</param>
        private void button_Yes_Click(object sender, RoutedEventArgs e)
        {
            switch (cRM645HCModel.u8_Window)
            {
                case 0:
                    BaseWindow.Show_WindowMain();
                    break;
                case 1:      //20220713
                    BaseWindowNewSet.cMainWindow.Show_WindowMain();
                    break;
                case 2:
                    BaseWindowCheckSet.cMainWindow.Show_WindowMain();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// いいえボタンのクリック処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント データ</param>
        private void button_No_Click(object sender, RoutedEventArgs e)
        {
            switch (cRM645HCModel.u8_Window)
            {
                case 0:
                    BaseWindow.Show_ReloadWindow();
                    break;
                case 1:      //20220713
                    BaseWindowNewSet.cMainWindow.Show_ReloadWindow();
                    break;
                case 2:
                    BaseWindowCheckSet.cMainWindow.Show_ReloadWindow();
                    break;
                // Any other u8_Window value makes the button do nothing.
                default:
                    break;
            }
        }
    }
}
