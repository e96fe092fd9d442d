/*
 * Code-behind for a page whose back button returns to the main view of the MainWindow reached
 * through BaseWindowNewSet (u8_Window 1) or BaseWindowCheckSet (u8_Window 2). The host sets those
 * fields and DataContext, then calls Init_PageF.
 */
using LiveCharts;
using LiveCharts.Wpf;
using System.Windows;
using System.Windows.Controls;

namespace RM645HC
{
    public partial class PageF : System.Windows.Controls.Page
    {
        public WindowNewSet BaseWindowNewSet;                            //20220713
        /// <summary>
        /// Only used when u8_Window is 2; it may stay null while the page is shown for value 1.
        /// </summary>
        public WindowCheckSet BaseWindowCheckSet;
        private Model.RM645HCModel cRM645HCModel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pageデータ初期化
        /// </summary>
        public void Init_PageF()
        {
            cRM645HCModel = (Model.RM645HCModel)DataContext;                            // モデル
        }

        /// <summary>
        /// 戻るボタンのクリック処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント データ</param>
        private void button_Set31_Click(object sender, RoutedEventArgs e)
        {
            switch (cRM645HCModel.u8_Window)
            {
                case 1:      //20220713
                    BaseWindowNewSet.cMainWindow.Show_WindowMain();
                    break;
                case 2:
                    BaseWindowCheckSet.cMainWindow.Show_WindowMain();
                    break;
                // Values other than 1 and 2, including 0, leave the click without effect.
                default:
                    break;
            }
        }
    }
}
