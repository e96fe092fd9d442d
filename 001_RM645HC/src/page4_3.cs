/*
 * Confirms the phase rotation before the check sequence continues. Init_Page4_3 compares the
 * model's automatic judgement with the set rotation and writes matching messages. The Yes button
 * swaps the visible panel from Border_OK to Border_NG, where the user can choose regular phase,
 * reverse phase or cancel. Regular and reverse first store u8_SetRotation and then start step 3 of
 * sequence 2 with third argument 0, while No starts it with 1 and leaves the setting as it is.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using RM645HC.Model;

namespace RM645HC
{
    /// <summary>
    /// 画面系遷移用ページの制御クラス
    /// </summary>
    public partial class Page4_3 : Page
    {
        /// <summary>
        /// Used by the No, Regular, Reverse and Cancel handlers to reach the main window and to
        /// close the host window.
        /// </summary>
        public WindowCheckSet BaseWindowCheckSet;   /// <summary>WindowCheckSetウィンドウのポインタ</summary>

        private RM645HCModel cRM645HCModel; /// <summary>RM-645HCモデルのインスタンス</summary>

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Page4_3()
        {
            // 初期化
            InitializeComponent();
        }

        /// <summary>
        /// 有効無効設定処理
        /// </summary>
        /// <param name="b_Enable">有効無効フラグ</param>
        public void Show_Enable(bool b_Enable)
        {
            // 編集の許可
            button_Yes.IsEnabled = b_Enable;
            // All five buttons are switched together, so while the flag is false none of the
            // actions on this page can be started.
            button_No.IsEnabled = b_Enable;
            button_Regular.IsEnabled = b_Enable;
            button_Reverse.IsEnabled = b_Enable;
            button_Cansel.IsEnabled = b_Enable;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Init_Page4_3()
        {
            // Must run before any button handler, because the Regular, Reverse and Cancel handlers
            // write to the model through this field.
            cRM645HCModel = (RM645HCModel)this.DataContext;
            String SetRotation;
            // Judgement 0 maps to 正相 and 1 to 逆相; any other value maps to 自動判別不可, which is only
            // used when neither branch below takes it.
            if (cRM645HCModel.u8_AutoJudge_Rotation == 0)
            {
                SetRotation = "正相";
            }
            else if (cRM645HCModel.u8_AutoJudge_Rotation == 1)
            {
                SetRotation = "逆相";
            }
            else
            {
                SetRotation = "自動判別不可";
            }

            // Tested before the comparison with u8_SetRotation. Example: judgement 2 with setting
            // 2 still reports 判別不可 here, not a match.
            if (cRM645HCModel.u8_AutoJudge_Rotation > 1)
            {
                ShowText_Rotation.property_Text = "相回転自動判定結果『判別不可』\r\n相回転設定値『" + cRM645HCModel.str_Rotation + "』です。";
                ShowText_SetRotation.property_Text = "相回転の設定を変更しますか？";
            }
            else if (cRM645HCModel.u8_AutoJudge_Rotation == cRM645HCModel.u8_SetRotation)
            {
                // Example: judgement 1 with setting 1 gives one combined message saying both are
                // 逆相, so str_Rotation is not needed.
                ShowText_Rotation.property_Text = "相回転自動判定結果、設定値が\r\n共に" + SetRotation + "です。";
                ShowText_SetRotation.property_Text = "相回転の設定を変更しますか？";
            }
            else
            {
               // The judgement text comes from the 0/1 mapping above, while the setting text comes
               // from str_Rotation in the model.
               ShowText_Rotation.property_Text = "相回転自動判定結果『" + SetRotation + "』\r\n相回転設定値『" + cRM645HCModel.str_Rotation + "』です。";
               ShowText_SetRotation.property_Text = "相回転の設定を変更しますか？";
            }

            // Every initialisation starts with the question panel visible, even if Yes had
            // switched panels on an earlier visit.
            Border_OK.Visibility = System.Windows.Visibility.Visible;
            Border_NG.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// はい時の処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">perameter</param>
        private void button_Yes_Click(object sender, RoutedEventArgs e)
        {
             // Yes changes neither the model nor the sequence; it only reveals the panel that
             // holds the regular, reverse and cancel choices.
             Border_OK.Visibility = System.Windows.Visibility.Hidden;
             Border_NG.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// いいえ時の処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">perameter</param>
        private void button_No_Click(object sender, RoutedEventArgs e)
        {
            // Passes 1 as the third argument, where Regular and Reverse pass 0, and leaves
            // u8_SetRotation as it was.
            BaseWindowCheckSet.cMainWindow.Set_Start_Sequence(2, 3, 1);
            return;
        }

        /// <summary>
        /// 正相時の処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">perameter</param>
        private void button_Regular_Click(object sender, RoutedEventArgs e)
        {
            // 相回転設定
            cRM645HCModel.u8_SetRotation = (byte)Define.ePhaseStatus.ePhaseRegular;

            // 番号確認シーケンスを開始
            BaseWindowCheckSet.cMainWindow.Set_Start_Sequence(2, 3, 0);
        }

        /// <summary>
        /// 逆相時の処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">perameter</param>
        private void button_Reverse_Click(object sender, RoutedEventArgs e)
        {
            // 相回転設定
            cRM645HCModel.u8_SetRotation = (byte)Define.ePhaseStatus.ePhaseReverse;

            // 番号確認シーケンスを開始
            BaseWindowCheckSet.cMainWindow.Set_Start_Sequence(2, 3, 0);
        }

        /// <summary>
        /// 中止時の処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">perameter</param>
        private void button_Cansel_Click(object sender, RoutedEventArgs e)
        {
            // 中止確認
            MessageBoxResult ret_Msg = BaseWindowCheckSet.MessageBox_Show("設定を中断します。\r\n初期画面に戻りますか？", MessageBoxButton.YesNo, MessageBoxImage.Warning);
            // Only Yes resets the model and closes the window; No or any other result leaves the
            // page open with its current panel.
            switch (ret_Msg)
            {
                case MessageBoxResult.Yes:
                    // The window number, page number and both flags are reset before Window_Close,
                    // so the model already holds these values when the window closes.
                    cRM645HCModel.u8_Window = (byte)Define.eCheckWindow.eCheckWindow_Non;
                    cRM645HCModel.u8_Page = (byte)Define.ePage.ePageMain;
                    cRM645HCModel.b_SendNowFlg = false;
                    cRM645HCModel.b_Sequence = false;
                    BaseWindowCheckSet.Window_Close();
                    break;

                case MessageBoxResult.No:
                    break;

                default:
                    break;
            }
        }
    }
}
