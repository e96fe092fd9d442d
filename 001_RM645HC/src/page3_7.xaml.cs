using RM645HC.Model;
using System.IO.Ports;
using System.Media;
using System.Windows;
using System.Windows.Controls;

namespace RM645HC
{
    /// <summary>
    /// page3_7.xaml の相互作用ロジック
    /// </summary>
    public partial class Page3_7 : System.Windows.Controls.Page
    {
        public WindowNewSet BaseWindowNewSet;
        RM645HCModel cRM645HCModel;

        public Page3_7()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DataContext must already hold an RM645HCModel, or this cast throws.
        /// </summary>
        public void Init_Page3_7()
        {
            // モデルを取得
            // Get the model
            cRM645HCModel = (RM645HCModel)this.DataContext;

        }

        /// <summary>
        /// The NCU check button is not included here, so it keeps its enabled state whatever is
        /// passed.
        /// </summary>
        public void Show_Enable(bool b_Enable)
        {
            button_Number1.IsEnabled = b_Enable;
            button_Number2.IsEnabled = b_Enable;
            button_Number3.IsEnabled = b_Enable;
            button_Set37.IsEnabled = b_Enable;
        }

        private void button_Set37_Click(object sender, RoutedEventArgs e)
        {
            BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 7, 0);
        }

        /// <summary>
        /// Send_TestSMS takes a zero-based index, so 0 is number ①.
        /// </summary>
        private void button_Number1_Click(object sender, RoutedEventArgs e)
        {
            // テストSMS送信
            // Test SMS send
            BaseWindowNewSet.cMainWindow.Send_TestSMS(0);
        }

        private void button_Number2_Click(object sender, RoutedEventArgs e)
        {
            // テストSMS送信
            // Test SMS send
            BaseWindowNewSet.cMainWindow.Send_TestSMS(1);
        }

        private void button_Number3_Click(object sender, RoutedEventArgs e)
        {
            // テストSMS送信
            // Test SMS send
            BaseWindowNewSet.cMainWindow.Send_TestSMS(2);
        }

        /// <summary>
        /// The NCU check starts sequence (1, 5, 4), not this page's (1, 7, 0). As on page3_9, the
        /// number-set flag is set first, so that the end of the sequence shows PageF and saves it.
        /// </summary>
        private void button_Set37_1_Click(object sender, RoutedEventArgs e)
        {
            cRM645HCModel.b_ComSetFlg_NumberSet = true;
            BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 5, 4);
        }
    }
}
