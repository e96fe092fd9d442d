/*
 * Code-behind for a software window with version-read, wireless-unit update and return buttons.
 * Each action copies this window's position and size onto Owner and then starts a MainWindow
 * sequence with arguments (7, 1, 0) or, after a Yes confirmation, (7, 2, 0). Closing never
 * destroys the window: it is hidden and a hidden Owner is brought back, and it is refused while
 * the model's b_Sequence flag is set. Owner, cMainWindow and DataContext must be set and
 * Init_WindowSoftware called before use.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace RM645HC
{
    public partial class WindowSoftware : Window
    {
        public MainWindow cMainWindow;
        private Model.RM645HCModel cRM645HCModel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WindowSoftware()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Windowデータ初期化
        /// </summary>
        public void Init_WindowSoftware()
        {
            cRM645HCModel = (Model.RM645HCModel)DataContext;            // モデル
        }

        /// <summary>
        /// ウインドウクロージング処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント データ</param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // While b_Sequence is set, every close, including the return button's, is cancelled
            // and the window stays as it is.
            if (cRM645HCModel.b_Sequence)
            {
                e.Cancel = true;
                return;
            }

            // Owner is null-checked only here; the button handlers and MessageBox_Show assume it
            // is set.
            if (this.Owner != null)
            {
                // A hidden owner takes over this window's position, size, WindowStyle and
                // WindowState before it is made visible again, so it reappears where this window
                // was.
                if (this.Owner.Visibility == Visibility.Hidden)
                {
                    this.Owner.Left = this.Left;
                    this.Owner.Top = this.Top;
                    this.Owner.Width = this.Width;
                    this.Owner.Height = this.Height;
                    this.Owner.WindowStyle = WindowStyle;
                    this.Owner.WindowState = WindowState;
                    this.Owner.Visibility = Visibility.Visible;
                }
            }
            // The close is always cancelled and the window only hidden, so the same instance can
            // be shown again later.
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// 戻るボタンのクリック処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント データ</param>
        private void button_Return_Click(object sender, RoutedEventArgs e)
        {
            // Goes through Window_Closing, which hides the window instead of closing it.
            this.Close();
        }

        /// <summary>
        /// バージョン読込戻るボタンのクリック処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント データ</param>
        private void button_Version_Click(object sender, RoutedEventArgs e)
        {
            this.Owner.Left = this.Left;
            this.Owner.Top = this.Top;
            this.Owner.Width = this.Width;
            this.Owner.Height = this.Height;
            // Differs from the update action only in the second argument, 1 instead of 2.
            cMainWindow.Set_Start_Sequence(7, 1, 0);                            //20231003
        }

        /// <summary>
        /// 無線ユニット更新ボタンのクリック処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント データ</param>
        private void button_Update_Click(object sender, RoutedEventArgs e)
        {
            // The sequence starts only on Yes; the prompt warns that the update can take up to 30
            // minutes and that wireless communication is unavailable meanwhile.
            if (MessageBox_Show("無線ユニットの更新に最大３０分の時間がかかります。\r\n" +
                "※更新中ＵＧＳ機能は動作しますが無線通信が行えません。\r\n\r\n" +
                "無線ユニットの更新を行いますか？", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                this.Owner.Left = this.Left;
                this.Owner.Top = this.Top;
                this.Owner.Width = this.Width;
                this.Owner.Height = this.Height;
                cMainWindow.Set_Start_Sequence(7, 2, 0);
            }
        }

        /// <summary>
        /// メッセージボックス表示
        /// </summary>
		/// <param name="str_Message">メッセージ</param>
        /// <param name="i_BoxButton">ボタンの種類</param>
        /// <param name="i_BoxImage">アイコンの種類</param>
		public MessageBoxResult MessageBox_Show(string str_Message, MessageBoxButton i_BoxButton, MessageBoxImage i_BoxImage)
        {
            this.Owner.Left = this.Left;
            this.Owner.Top = this.Top;
            this.Owner.Width = this.Width;
            this.Owner.Height = this.Height;
            // Owner geometry is copied first, so the owner matches this window's current bounds
            // when the MainWindow dialog appears.
            return cMainWindow.MessageBox_Show(str_Message, i_BoxButton, i_BoxImage);
        }

        /// <summary>
        /// ボタンイネーブル設定
        /// </summary>
        /// <param name="b_Enable">有効・無効</param>
        public void Show_Enable(bool b_Enable)
        {
            // Disabling these buttons does not block closing from the title bar; only the
            // b_Sequence check in Window_Closing does that.
            button_Version.IsEnabled = b_Enable;
            button_Update.IsEnabled = b_Enable;
            button_Return.IsEnabled = b_Enable;
        }
    }
}
