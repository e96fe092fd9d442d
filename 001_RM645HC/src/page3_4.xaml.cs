/*
 * Shows the result of the automatic phase-rotation judgement stored in the model. From there the
 * user can accept it, take the opposite, pick normal or reverse directly, or abandon the setup.
 * Init_Page3_4 must run first: it takes the RM645HCModel from DataContext, and every click handler
 * reads or writes that model and reaches the owning window through BaseWindowNewSet. Each
 * accepting path stores 0 or 1 in u8_SetRotation and then calls Set_Start_Sequence(1, 4, 0) on the
 * main window. Both abandoning paths reset u8_Window, u8_Page and two flags in the model, then
 * close the window.
 */
using System;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using RM645HC.Model;

namespace RM645HC
{
    /// <summary>
    /// Page3_4.xaml の相互作用ロジック
    /// </summary>
    public partial class Page3_4 : Page
    {
        /// <summary>
        /// Owning window, which the creator must assign before any click. Every handler uses it for
        /// message boxes, for Window_Close or for the main window's Set_Start_Sequence.
        /// </summary>
        public WindowNewSet BaseWindowNewSet;

        /// <summary>
        /// Stays null until Init_Page3_4 casts DataContext into it, so a button handler that runs
        /// earlier throws NullReferenceException.
        /// </summary>
        private RM645HCModel cRM645HCModel;

        public Page3_4()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ボタンの有効・無効の切替
        /// </summary>
        public void Show_Enable(bool b_Enable)
        {
            // All five buttons switch together, so one call locks or unlocks every action on the
            // page.
            button_Yes.IsEnabled = b_Enable;
            button_No.IsEnabled = b_Enable;
            button_Regular.IsEnabled = b_Enable;
            button_Reverse.IsEnabled = b_Enable;
            button_Cansel.IsEnabled = b_Enable;
        }

        /// <summary>
        ///  表示画面の初期化処理
        /// </summary>
        public void Init_Page3_4()
        {
            //DataContextオブジェクトの取得
            this.cRM645HCModel = (RM645HCModel)this.DataContext;

            // Holds the label for the judged value: 0 gives 正相 (normal), 1 gives 逆相 (reverse), and
            // anything else, e.g. 2, gives 自動判別不可 (cannot judge).
            string s_Rotation;

            //判定された相回転の情報を取得
            if (cRM645HCModel.u8_AutoJudge_Rotation == 0)
            {
                s_Rotation = "正相";
            }
            else if (cRM645HCModel.u8_AutoJudge_Rotation == 1)
            {
                s_Rotation = "逆相";
            }
            else
            {
                s_Rotation = "自動判別不可";
            }

            //相回転が判定できている場合
            if ((cRM645HCModel.u8_AutoJudge_Rotation == 0) || (cRM645HCModel.u8_AutoJudge_Rotation == 1))
            {
                // In the judged case the OK panel shows and the NG panel is hidden; Hidden still
                // reserves layout space, unlike Collapsed.
                Border_OK.Visibility = Visibility.Visible;
                Border_NG.Visibility = Visibility.Hidden;

                // For u8_AutoJudge_Rotation = 1 the first text ends with 逆相と判定しました。 and the
                // question reads 逆相に設定しますか？.
                ShowText_Rotation.property_Text = "相回転自動判定の結果" + System.Environment.NewLine + s_Rotation + "と判定しました。";
                ShowText_SetRotation.property_Text = s_Rotation + "に設定しますか？";
            }
            //相回転が判定できなかった場合
            else
            {
                // ShowText_SetRotation is not assigned in the unjudged case, so it keeps whatever
                // text it already had.
                Border_OK.Visibility = Visibility.Hidden;
                Border_NG.Visibility = Visibility.Visible;

                ShowText_Rotation.property_Text = "検相器等で相回転を確認し" + System.Environment.NewLine + "設定してください。";
            }
        }

        /// <summary>
        /// YESボタン押下時のイベント
        /// </summary>
        private void button_Yes_Click(object sender, RoutedEventArgs e)
        {
            //判定された相回転を設定する相回転とする
            this.cRM645HCModel.u8_SetRotation = cRM645HCModel.u8_AutoJudge_Rotation;
            //通信確認へ遷移
            BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 4, 0);
        }

        /// <summary>
        /// NOボタン押下時のイベント
        /// </summary>
        private void button_No_Click(object sender, RoutedEventArgs e)
        {
            // The offer is the opposite of the auto-judged rotation shown above. Cancel on this
            // prompt leaves the page unchanged.
            string s_Rotation;

            // The mapping is swapped relative to Init_Page3_4: judged 0 offers 逆相, judged 1 offers
            // 正相, and any other value yields 自動判別不可.
            if (cRM645HCModel.u8_AutoJudge_Rotation == 0)
            {
                s_Rotation = "逆相";
            }
            else if (cRM645HCModel.u8_AutoJudge_Rotation == 1)
            {
                s_Rotation = "正相";
            }
            else
            {
                s_Rotation = "自動判別不可";
            }

            //メッセージを表示
            MessageBoxResult mboxresult = BaseWindowNewSet.MessageBox_Show(s_Rotation + "に設定しますか？", MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);
            //メッセージで'はい'を選択した場合
            if (mboxresult == MessageBoxResult.Yes)
            {
                // The rotation to set is the opposite of the judged one (the No button is shown
                // only when the judgement gave 0 or 1).
                if (this.cRM645HCModel.u8_AutoJudge_Rotation == 0)
                {
                    // Judged 0 stores 1 and judged 1 stores 0. For any other value neither branch
                    // runs, so u8_SetRotation keeps its previous contents when the sequence call
                    // follows.
                    this.cRM645HCModel.u8_SetRotation = 1;
                }
                else if (this.cRM645HCModel.u8_AutoJudge_Rotation == 1)
                {
                    this.cRM645HCModel.u8_SetRotation = 0;
                }

                //通信確認へ遷移
                BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 4, 0);
            }
            //メッセージで'いいえ'を選択した場合
            else if (mboxresult == MessageBoxResult.No)
            {
                //もう一度メッセージを表示
                MessageBoxResult mboxresult2 = BaseWindowNewSet.MessageBox_Show("設定を中断します。" + System.Environment.NewLine + "初期画面に戻りますか？", MessageBoxButton.YesNo, MessageBoxImage.Warning);
                //メッセージで'はい'を選択した場合
                if (mboxresult2 == MessageBoxResult.Yes)
                {
                    //相回転の自動判定機能の画面に遷移
                    this.cRM645HCModel.u8_Window = 0;
                    // These four writes and Window_Close match button_Cansel_Click and must stay
                    // in step with it. The model is updated before the window closes. Answering No
                    // on this second prompt changes nothing.
                    this.cRM645HCModel.u8_Page = 2;
                    this.cRM645HCModel.b_SendNowFlg = false;
                    this.cRM645HCModel.b_Sequence = false;
                    BaseWindowNewSet.Window_Close();
                }
            }
        }

        /// <summary>
        /// 正相ボタン押下時のイベント
        /// </summary>
        private void button_Regular_Click(object sender, RoutedEventArgs e)
        {
            //選択した相回転を設定する相回転とする
            this.cRM645HCModel.u8_SetRotation = 0;
            //通信確認へ遷移
            BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 4, 0);
        }

        /// <summary>
        /// 逆相ボタン押下時のイベント
        /// </summary>
        private void button_Reverse_Click(object sender, RoutedEventArgs e)
        {
            //選択した相回転を設定する相回転とする
            this.cRM645HCModel.u8_SetRotation = 1;
            //通信確認へ遷移
            BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 4, 0);
        }

        /// <summary>
        /// キャンセルボタン押下時のイベント
        /// </summary>
        private void button_Cansel_Click(object sender, RoutedEventArgs e)
        {
            //メッセージを表示
            MessageBoxResult mboxresult = BaseWindowNewSet.MessageBox_Show("設定を中断します。" + System.Environment.NewLine + "初期画面に戻りますか？", MessageBoxButton.YesNo, MessageBoxImage.Warning);
            //メッセージで'はい'を選択した場合
            if (mboxresult == MessageBoxResult.Yes)
            {
                //相回転の自動判定機能の画面に遷移
                this.cRM645HCModel.u8_Window = 0;
                // Same reset as the Yes-after-No path in button_No_Click: window 0, page 2, both
                // flags cleared, then the window closes. Answering No leaves everything as it was.
                this.cRM645HCModel.u8_Page = 2;
                this.cRM645HCModel.b_SendNowFlg = false;
                this.cRM645HCModel.b_Sequence = false;
                BaseWindowNewSet.Window_Close();
            }
        }
    }
}
