using System.Windows;
using System.Windows.Controls;

using RM645HC.Model;

namespace RM645HC
{
    /// <summary>
    /// 画面系遷移用ページの制御クラス
    /// </summary>
    public partial class Page4_4 : Page
    {
        /// <summary>
        /// Must be set before any button is clicked; both handlers call through it.
        /// </summary>
        public WindowCheckSet BaseWindowCheckSet;   /// <summary>WindowCheckSetウィンドウのポインタ</summary>

        private RM645HCModel cRM645HCModel; /// <summary>RM-645HCモデルのインスタンス</summary>

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Page4_4()
        {
            // 初期化
            InitializeComponent();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Init_Page4_4()
        {
            // Must run after the DataContext is assigned.
            cRM645HCModel = (RM645HCModel)this.DataContext;
        }

        /// <summary>
        /// 有効無効設定処理
        /// </summary>
        /// <param name="b_Enable">有効無効フラグ</param>
        public void Show_Enable(bool b_Enable)
        {
            // 編集の許可
            button_Yes.IsEnabled = b_Enable;
            button_No.IsEnabled = b_Enable;
        }

        /// <summary>
        /// はい時の処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">perameter</param>
        private void button_Yes_Click(object sender, RoutedEventArgs e)
        {
            // Yes passes 0 as the third argument and No passes 2, which skips the two log init
            // steps; so No clears their flags itself.
            BaseWindowCheckSet.cMainWindow.Set_Start_Sequence(2, 4, 0);  // 第2階層＋第4ステップ
        }

        /// <summary>
        /// いいえ時の処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">perameter</param>
        private void button_No_Click(object sender, RoutedEventArgs e)
        {
            // 画面遷移設定
            cRM645HCModel.b_MeasureLogInitFlg = false;
            cRM645HCModel.b_DgLogInitFlg = false;
            BaseWindowCheckSet.cMainWindow.Set_Start_Sequence(2, 4, 2);

        }
    }
}
