/*
 * Sends the user back to the main window from a transition page. Init_PageB stores the model taken
 * from DataContext. The set button then reads the model's window number to choose whether the main
 * window reached through BaseWindowNewSet or through BaseWindowCheckSet is shown.
 */
using System.Windows;
using System.Windows.Controls;

using RM645HC.Model;

namespace RM645HC
{
    /// <summary>
    /// 画面系遷移用ページの制御クラス
    /// </summary>
    public partial class PageB : Page
    {
        /// <summary>
        /// Needed only when the model's window number is 1; BaseWindowCheckSet is needed only when
        /// it is 2, so the field that is not used may stay unset.
        /// </summary>
        public WindowNewSet BaseWindowNewSet;       /// <summary>WindowNewSetウィンドウのポインタ</summary>
        public WindowCheckSet BaseWindowCheckSet;   /// <summary>WindowCheckSetウィンドウのポインタ</summary>

        private RM645HCModel cRM645HCModel; /// <summary>RM-645HCモデルのインスタンス</summary>

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageB()
        {
            // 初期化
            InitializeComponent();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Init_PageB()
        {
            // Must run before button_Set31_Click, which dereferences this field.
            cRM645HCModel = (RM645HCModel)this.DataContext;
        }

        /// <summary>
        /// 設定時の処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">perameter</param>
        private void button_Set31_Click(object sender, RoutedEventArgs e)
        {
            // Example: u8_Window 2 opens the main window through BaseWindowCheckSet, while 0 or
            // any value above 2 does nothing.
            switch (cRM645HCModel.u8_Window)
            {
                case 1:
                    BaseWindowNewSet.cMainWindow.Show_WindowMain();   // 画面を開く
                    break;

                case 2:
                    BaseWindowCheckSet.cMainWindow.Show_WindowMain();   // 画面を開く
                    break;

                default:
                    break;
            }
        }
    }
}
