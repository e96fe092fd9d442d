/*
 * Collects up to three SMS destination numbers, each switched on by its own checkbox.
 * Init_Page3_6_2 caches the model from DataContext and starts all three boxes disabled and gray.
 * Each checkbox handler then enables its box in white or disables it in gray. The input handlers
 * admit only digits and block space. button_Set36_Click_1 checks the ticked numbers for length and
 * duplicates and stops at the first problem with a warning; otherwise it writes 1 or 0 per
 * checkbox into u8_SMSNumber1_Set to u8_SMSNumber3_Set and calls Set_Start_Sequence(1, 6, 0).
 */
using System;
using System.Management;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using RM645HC.Model;

namespace RM645HC
{
    /// <summary>
    /// Page3_6_2.xaml の相互作用ロジック
    /// </summary>
    public partial class Page3_6_2 : Page
    {
        public WindowNewSet BaseWindowNewSet;

        private RM645HCModel cRM645HCModel;
        /// <summary>
        /// Shared brushes: BGray marks a disabled number box and BWhite an enabled one, and the
        /// same two instances serve all three boxes.
        /// </summary>
        SolidColorBrush BGray;
        SolidColorBrush BWhite;

        public Page3_6_2()
        {
            InitializeComponent();
            // 0xCC is 204 on each channel, a light gray; 255 on each channel is white.
            BGray = new SolidColorBrush(Color.FromRgb(0xCC, 0xCC, 0xCC));
            BWhite = new SolidColorBrush(Color.FromRgb(255, 255, 255));
        }


        /// <summary>
        ///  表示画面の初期化処理
        /// </summary>
        public void Init_Page3_6_2()
        {
            //DataContextオブジェクトの取得
            this.cRM645HCModel = (RM645HCModel)this.DataContext;

            // All three boxes start locked whatever the checkbox state; a box becomes editable
            // only through its checkbox Click handler.
            this.textBox_Number1.IsEnabled = false;
            this.textBox_Number2.IsEnabled = false;
            this.textBox_Number3.IsEnabled = false;
            this.textBox_Number1.Background = BGray;
            this.textBox_Number2.Background = BGray;
            this.textBox_Number3.Background = BGray;
        }

        /// <summary>
        /// ボタンの有効・無効の切替
        /// </summary>
        public void Show_Enable(bool b_Enable)
        {
            // Only button_Set36 is toggled; the checkboxes and number boxes keep their state.
            this.button_Set36.IsEnabled = b_Enable;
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
            // The pattern is not anchored, so text with at least one digit passes; a typed 5 is
            // kept, while + or - is dropped.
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
            // Space needs a key-level block because a WPF TextBox does not pass a typed space
            // through PreviewTextInput.
            if (e.Key == System.Windows.Input.Key.Space)
            {
                e.Handled = true;
            }

        }

        #endregion TextBox入力制御



        /// <summary>
        /// 秒数設定ボタン押下時のイベント
        /// </summary>
        private void button_Set36_Click_1(object sender, RoutedEventArgs e)
        {
            //電話番号の桁数を確認(10桁未満)
            if (((textBox_Number1.Text.Length < 10) && (checkBox_Number1.IsChecked == true)))
            {
                // The length check counts characters and applies only to ticked entries, so an
                // unticked box may be empty. For example, 9 characters fail and 10 or more pass;
                // this code sets no upper limit.
                BaseWindowNewSet.MessageBox_Show("電話番号①が10桁未満です。" + System.Environment.NewLine + "電話番号①を確認してください。", MessageBoxButton.OK, MessageBoxImage.Warning);
                // Each check returns after its warning, so one click reports at most one problem
                // and writes nothing to the model.
                return;
            }

            if ((textBox_Number2.Text.Length < 10) && (checkBox_Number2.IsChecked == true))
            {
                BaseWindowNewSet.MessageBox_Show("電話番号②が10桁未満です。" + System.Environment.NewLine + "電話番号②を確認してください。", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            if ((textBox_Number3.Text.Length < 10) && (checkBox_Number3.IsChecked == true))
            {
                BaseWindowNewSet.MessageBox_Show("電話番号③が10桁未満です。" + System.Environment.NewLine + "電話番号③を確認してください。", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            //①と②が重複
            if ((textBox_Number1.Text == textBox_Number2.Text) && (checkBox_Number1.IsChecked == true) && (checkBox_Number2.IsChecked == true))
            {
                // Duplicate pairs are tested 1-2, then 2-3, then 1-3, and only when both boxes are
                // ticked. Ticked boxes have already passed the length checks, so two empty boxes
                // can never count as duplicates here.
                BaseWindowNewSet.MessageBox_Show("電話番号①と②が重複しています。" + System.Environment.NewLine + "電話番号①、②を確認してください。", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            //②と③が重複
            if ((textBox_Number2.Text == textBox_Number3.Text) && (checkBox_Number2.IsChecked == true) && (checkBox_Number3.IsChecked == true))
            {
                BaseWindowNewSet.MessageBox_Show("電話番号②と③が重複しています。" + System.Environment.NewLine + "電話番号②、③を確認してください。", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            //①と③が重複
            if ((textBox_Number1.Text == textBox_Number3.Text) && (checkBox_Number1.IsChecked == true) && (checkBox_Number3.IsChecked == true))
            {
                BaseWindowNewSet.MessageBox_Show("電話番号①と③が重複しています。" + System.Environment.NewLine + "電話番号①、③を確認してください。", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // 使用するチェック状態を保存する
            if (checkBox_Number1.IsChecked == true) { this.cRM645HCModel.u8_SMSNumber1_Set = 1; } else { this.cRM645HCModel.u8_SMSNumber1_Set = 0; }
            // Reached only when every check passed. With no box ticked, every check is skipped and
            // the model receives three zeros.
            if (checkBox_Number2.IsChecked == true) { this.cRM645HCModel.u8_SMSNumber2_Set = 1; } else { this.cRM645HCModel.u8_SMSNumber2_Set = 0; }
            if (checkBox_Number3.IsChecked == true) { this.cRM645HCModel.u8_SMSNumber3_Set = 1; } else { this.cRM645HCModel.u8_SMSNumber3_Set = 0; }

            //SMSの送信先設定画面に遷移
            BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 6, 0);
        }



        // チェックボックス

        /// <summary>
        /// checkBox①クリック時処理
        /// </summary>
        private void checkBox_Number1_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is bool?, so == true treats the indeterminate null state the same as
            // unticked.
            if(checkBox_Number1.IsChecked == true)
            {
                this.textBox_Number1.IsEnabled = true;
                this.textBox_Number1.Background = BWhite;
            }
            else
            {
                // Disabling keeps the typed text; validation simply skips it while the box is
                // unticked.
                this.textBox_Number1.IsEnabled = false;
                this.textBox_Number1.Background = BGray;
            }
        }

        /// <summary>
        /// checkBox②クリック時処理
        /// </summary>
        private void checkBox_Number2_Click(object sender, RoutedEventArgs e)
        {
            if (checkBox_Number2.IsChecked == true)
            {
                this.textBox_Number2.IsEnabled = true;
                this.textBox_Number2.Background = BWhite;
            }
            else
            {
                this.textBox_Number2.IsEnabled = false;
                this.textBox_Number2.Background = BGray;
            }
        }

        /// <summary>
        /// 電話番号①(textBox_Number1)のキー文字列入力制御
        /// </summary>
        private void textBox_Number1_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Same unanchored digit filter as textBoxPrice_PreviewTextInput, with one copy per
            // number box.
            e.Handled = !(new Regex("[0-9]")).IsMatch(e.Text);
        }

        /// <summary>
        /// 電話番号②(textBox_Number2)のキー文字列入力制御
        /// </summary>
        private void textBox_Number2_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !(new Regex("[0-9]")).IsMatch(e.Text);
        }

        /// <summary>
        /// 電話番号③(textBox_Number3)のキー文字列入力制御
        /// </summary>
        private void textBox_Number3_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !(new Regex("[0-9]")).IsMatch(e.Text);
        }

        /// <summary>
        /// checkBox_Number3クリック時処理
        /// </summary>
        private void checkBox_Number3_Click(object sender, RoutedEventArgs e)
        {
            // The third checkbox mirrors the first two: ticked enables the box in white, otherwise
            // the box is locked in gray.
            if (checkBox_Number3.IsChecked == true)
            {
                this.textBox_Number3.IsEnabled = true;
                this.textBox_Number3.Background = BWhite;
            }
            else
            {
                this.textBox_Number3.IsEnabled = false;
                this.textBox_Number3.Background = BGray;
            }
        }
    }
}
