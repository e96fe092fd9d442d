/*
 * Asks whether to go on to the number setting. Yes sets b_ComSetFlg_NumberSet to true and calls
 * Set_Start_Sequence(1, 5, 4); No sets it to false and calls (1, 6, 1). Init_Page3_6_1 must run
 * before either button, because both write to the model it takes from DataContext. The file also
 * holds a digits-only text filter, a space-key block and a handler that closes the owning window.
 */
using System.Management;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RM645HC.Model;

namespace RM645HC
{
    /// <summary>
    /// Page3_6_1.xaml の相互作用ロジック
    /// </summary>
    public partial class Page3_6_1 : Page
    {
        /// <summary>
        /// The creator must assign this before any click, because every handler reaches the window
        /// or the main window through it.
        /// </summary>
        public WindowNewSet BaseWindowNewSet;

        private RM645HCModel cRM645HCModel;

        public Page3_6_1()
        {
            InitializeComponent();
        }
                
        /// <summary>
        ///  表示画面の初期化処理
        /// </summary>
        public void Init_Page3_6_1()
        {
            //DataContextオブジェクトの取得
            this.cRM645HCModel = (RM645HCModel)this.DataContext;            
        }

        /// <summary>
        /// ボタンの有効・無効の切替
        /// </summary>
        /// <param name="b_Enable"></param>
        public void Show_Enable(bool b_Enable)
        {
            this.button_Yes.IsEnabled = b_Enable;
            this.button_No.IsEnabled = b_Enable;
        }

        /// <summary>
        /// Near 3.6形式への設定ボタン押下時のイベント
        /// </summary>
        private void button_Set36_Click(object sender, RoutedEventArgs e)
        {
            //Near 3.6形式設定完了画面に遷移
            BaseWindowNewSet.Window_Close();
        }

        #region TextBox入力制御
        /// <summary>
        /// プレビューキー文字列入力の制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxPrice_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // The pattern is not anchored, so input passes if it contains any digit; a typed 7 is
            // kept, while x or - is dropped.
            e.Handled = ! (new Regex("[0-9]")).IsMatch(e.Text);
        }

        /// <summary>
        /// ペースト文字列入力の制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxPrice_PreviewExecuted(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
        }

        /// <summary>
        /// スペースキー入力時の制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxPrice_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Space is stopped at key level because a WPF TextBox does not deliver a typed space
            // through PreviewTextInput, so the digit filter alone would not catch it.
            if (e.Key == System.Windows.Input.Key.Space)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 秒数設定ボタン押下時のイベント
        /// </summary>
        private void button_Set36_Click_1(object sender, RoutedEventArgs e)
        {
  
        }
        #endregion TextBox入力制御


        /// <summary>
        /// 秒数設定(はい)ボタン押下時のイベント
        /// </summary>
        private void button_Yes_Click(object sender, RoutedEventArgs e)
        {
            //通信設定フラグを立てる
            this.cRM645HCModel.b_ComSetFlg_NumberSet = true;
            //秒数設定画面に遷移
            BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 5, 4);

        }

        /// <summary>
        /// 秒数設定(いいえ)ボタン押下時のイベント
        /// </summary>
        private void button_No_Click(object sender, RoutedEventArgs e)
        {
            //通信未設定フラグを立てる
            this.cRM645HCModel.b_ComSetFlg_NumberSet = false;
            //Near3.6設定完了画面に遷移
            BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 6, 1);

        }
    }

   
}
