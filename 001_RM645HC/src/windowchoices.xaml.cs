using System.Windows;
using System.Windows.Controls;

namespace RM645HC
{
    public partial class WindowChoices : Window
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WindowChoices()
        {
            // Only builds the Yes/No layout. No model, owner or main window is attached, so this
            // window reads no shared state.
            InitializeComponent();
        }

        /// <summary>
        /// はいボタンのクリック処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント データ</param>
        private void button_Yes_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// いいえボタンのクリック処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント データ</param>
        private void button_No_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
