/*
 * Code-behind for a message window that intercepts its own closing and asks, through
 * MainWindow.MessageBox_Show, whether to close the screen; the prompt notes that a running version
 * read or software update continues. Yes resets the MainWindow sequence and hides this window
 * instead of destroying it, and No keeps it open. Init_WindowMessage must run once DataContext
 * holds the model, and cMainWindow and Owner must be set before any close.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace RM645HC
{
    public partial class WindowMessage : Window
    {
        private Model.RM645HCModel cRM645HCModel;
        public MainWindow cMainWindow;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WindowMessage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Windowデータ初期化
        /// </summary>
        public void Init_WindowMessage()
        {
            cRM645HCModel = (Model.RM645HCModel)DataContext;            // モデル
        }

        /// <summary>
        /// クローズ命令
        /// </summary>
        public void Close_Comand()
        {
            // Close raises Closing, so this path also goes through the confirmation in
            // Window_Closing.
            this.Close();
        }

        public void Window_Exit()
        {
            // Ends the whole process with exit code 0 rather than closing only this window.
            Environment.Exit(0);
        }

        /// <summary>
        /// ウインドウクロージング処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント データ</param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Owner is not null-checked here, so it must be set before this window can be closed.
            this.Owner.Left = this.Left;
            this.Owner.Top = this.Top;
            this.Owner.Width = this.Width;
            this.Owner.Height = this.Height;
            MessageBoxResult MessageYesNo = cMainWindow.MessageBox_Show("バージョン読込またはソフトウェア更新は\r\n中断されませんが画面を閉じますか？", MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
            if (MessageYesNo == MessageBoxResult.Yes)
            {
                cMainWindow.Init_Sequence();
                e.Cancel = true;
                cMainWindow.Hidden_WindowMessage();
            }
            else if (MessageYesNo == MessageBoxResult.No)
            {
                // Any result other than Yes or No leaves e.Cancel untouched and lets the close go
                // ahead.
                e.Cancel = true;
            }
        }
    }
}
