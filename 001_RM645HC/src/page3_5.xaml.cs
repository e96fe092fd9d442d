/*
 * A Yes/No page whose two buttons each hand off to the main window's Set_Start_Sequence: Yes
 * passes (1, 5, 0) and No passes (1, 5, 8). BaseWindowNewSet must be assigned before a click, and
 * Init_Page3_5 only caches the model from DataContext.
 */
using System.Management;
using System.Windows;
using System.Windows.Controls;
using RM645HC.Model;

namespace RM645HC
{
    /// <summary>
    /// Page3_5.xaml の相互作用ロジック
    /// </summary>
    public partial class Page3_5 : Page
    {
        public WindowNewSet BaseWindowNewSet;

        private RM645HCModel cRM645HCModel;

        public Page3_5()
        {
            InitializeComponent();
        }

        /// <summary>
        ///  表示画面の初期化処理
        /// </summary>
        public void Init_Page3_5()
        {
            //DataContextオブジェクトの取得
            this.cRM645HCModel = (RM645HCModel)this.DataContext;            
        }

        /// <summary>
        /// ボタンの有効・無効の切替
        /// </summary>
        public void Show_Enable(bool b_Enable)
        {
            // Both buttons toggle together, so one call locks or unlocks the whole choice.
            button_Yes.IsEnabled = b_Enable;
            button_No.IsEnabled = b_Enable;
        }

        /// <summary>
        /// YESボタン押下のイベント
        /// </summary>
        private void button_Yes_Click(object sender, RoutedEventArgs e)
        {
            //秒数設定画面に遷移
            BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 5, 0);
        }

        /// <summary>
        /// NOボタン押下のイベント
        /// </summary>
        private void button_No_Click(object sender, RoutedEventArgs e)
        {
            //初期3相4線設定画面に遷移
            BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 5, 8);
        }
    }
}
