/*
 * Runs a settings page with up to three phone numbers, each switched on by its own check box. The
 * constructor and the check-box handlers keep each text box enabled only while its box is checked,
 * and the key handlers limit what can be typed. The start handler checks the numbers before it
 * starts a sequence through the main window. Init_Page3_6 must run after DataContext is assigned,
 * and BaseWindowNewSet must be set before any button is clicked.
 */
using RM645HC.Model;
using System.IO.Ports;
using System.Media;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RM645HC
{
    /// <summary>
    /// page3_6.xaml の相互作用ロジック
    /// </summary>
    public partial class Page3_6 : System.Windows.Controls.Page
    {
        /// <summary>
        /// Owning window, assigned from outside; the button handlers call through it without
        /// checking for null.
        /// </summary>
        public WindowNewSet BaseWindowNewSet;
        /// <summary>
        /// Cast from DataContext in Init_Page3_6, so it throws if DataContext is not an
        /// RM645HCModel.
        /// </summary>
        RM645HCModel cRM645HCModel;

        public Page3_6()
        {
            InitializeComponent();

            // Matches the initial enabled state to the check states set in XAML. IsChecked is a
            // bool?, so a null state disables the box, the same as false.
            if (checkBox1.IsChecked==true)
            {
                textBox_Number1.IsEnabled = true;
            }
            else
            {
                textBox_Number1.IsEnabled=false;
            }
            if (checkBox2.IsChecked == true)
            {
                textBox_Number2.IsEnabled = true;
            }
            else
            {
                textBox_Number2.IsEnabled = false;
            }
            if (checkBox3.IsChecked == true)
            {
                textBox_Number3.IsEnabled = true;
            }
            else
            {
                textBox_Number3.IsEnabled = false;
            }
        }

        public void Init_Page3_6()
        {
            // モデルを取得
            // Get the model
            cRM645HCModel = (RM645HCModel)this.DataContext;

        }

        public void Show_Enable(bool b_Enable)
        {
            button_Set36.IsEnabled = b_Enable;
        }

        private void button_Set36_Click(object sender, RoutedEventArgs e)
        {
            BaseWindowNewSet.Window_Close();
        }

        private void textBoxPrice_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Cancels typed text unless it contains at least one digit, so letters and symbols
            // never reach the box.
            e.Handled = !new Regex("[0-9]").IsMatch(e.Text);
        }

        private void textBoxPrice_PreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {

        }

        private void textBoxPrice_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Space is blocked here on key-down, separately from the text filter above.
            if (e.Key == System.Windows.Input.Key.Space)
                e.Handled = true;
        }

        private void button_Set36_Click_1(object sender, RoutedEventArgs e)
        {
            // Checks run in a fixed order and the first one that fails shows its warning and
            // returns, so one click gives at most one warning. An unchecked number is never
            // checked, even if it is empty.
            if ((textBox_Number1.Text.Length < 10) && (checkBox1.IsChecked == true))
            {
                BaseWindowNewSet.MessageBox_Show("電話番号①が10桁未満です。\r\n電話番号①を確認してください。", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            if ((textBox_Number2.Text.Length < 10) && (checkBox2.IsChecked == true))
            {
                BaseWindowNewSet.MessageBox_Show("電話番号②が10桁未満です。\r\n電話番号②を確認してください。", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            if ((textBox_Number3.Text.Length < 10) && (checkBox3.IsChecked == true))
            {
                BaseWindowNewSet.MessageBox_Show("電話番号③が10桁未満です。\r\n電話番号③を確認してください。", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // Duplicates are only checked when both numbers are enabled; for example, 0312345678
            // in both ① and ② with both boxes checked stops here.
            if ((textBox_Number1.Text==textBox_Number2.Text) && (checkBox1.IsChecked == true) && (checkBox2.IsChecked == true))
            {
                BaseWindowNewSet.MessageBox_Show("電話番号①と②が重複しています。\r\n電話番号①、②を確認してください。", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            if ((textBox_Number2.Text == textBox_Number3.Text) && (checkBox2.IsChecked == true) && (checkBox3.IsChecked == true))
            {
                BaseWindowNewSet.MessageBox_Show("電話番号②と③が重複しています。\r\n電話番号②、③を確認してください。", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            if ((textBox_Number1.Text == textBox_Number3.Text) && (checkBox1.IsChecked == true) && (checkBox3.IsChecked == true))
            {
                BaseWindowNewSet.MessageBox_Show("電話番号①と③が重複しています。\r\n電話番号①、③を確認してください。", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // Reached only when every enabled number has at least 10 characters and no two enabled
            // numbers match.
            BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 6, 0);
        }

        private void checkBox1_Click(object sender, RoutedEventArgs e)
        {
            // Same rule as in the constructor, kept in step on each click.
            if (checkBox1.IsChecked == true)
            {
                textBox_Number1.IsEnabled = true;
            }
            else
            {
                textBox_Number1.IsEnabled = false;
            }
        }

        private void checkBox2_Click(object sender, RoutedEventArgs e)
        {
            if (checkBox2.IsChecked == true)
            {
                textBox_Number2.IsEnabled = true;
            }
            else
            {
                textBox_Number2.IsEnabled = false;
            }
        }

        private void checkBox3_Click(object sender, RoutedEventArgs e)
        {
            if (checkBox3.IsChecked == true)
            {
                textBox_Number3.IsEnabled = true;
            }
            else
            {
                textBox_Number3.IsEnabled = false;
            }
        }
    }
}
