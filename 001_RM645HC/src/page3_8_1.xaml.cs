/*
 * Runs one confirmation step of a setup window and hands each choice back to the main window as a
 * three-number code through Set_Start_Sequence. Init_Page3_8_1 must run before the Yes or No
 * buttons are used, because it takes the shared RM645HCModel from DataContext and both handlers
 * write flags on it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;
using RM645HC.Model;

namespace RM645HC
{
    /// <summary>
    /// Page3_8_1.xaml の相互作用ロジック
    /// </summary>
    public partial class Page3_8_1 : Page
    {

        public WindowNewSet BaseWindowNewSet;
        RM645HCModel cRM645HCModel;

        public Page3_8_1()
        {
            InitializeComponent();
        }
        public void Init_Page3_8_1()
        {
            cRM645HCModel = (RM645HCModel)this.DataContext;
        }

        public void Show_Enable(bool b_Enable)
        {

        }
        private void textBoxPrice_PreviewTextInputIP(object sender, TextCompositionEventArgs e)
        {
            Regex r = new Regex("[0-9]");
            // IsMatch succeeds if a digit appears anywhere in the typed text, so only text with no
            // digit at all is dropped.
            if (!r.IsMatch(e.Text) || e.Text == "\b")
            {
                e.Handled = true;
            }
        }
        private void textBoxPrice_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !new Regex("[0-9]").IsMatch(e.Text);
        }
        private void textBoxPrice_PreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }
        private void textBoxPrice_PreviewKeyDown(object sender, KeyEventArgs e)
        { //スペースキーを許可しない
            // Marking the key handled keeps the space out of the text box.
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }

        private void button_Set38_Click(object sender, RoutedEventArgs e)
        {
            BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 8, 0);
        }
        private void button_Yes_Click(object sender, RoutedEventArgs e)
        {

            // The flag is set before the switch, so the sequence started next sees it as true.
            cRM645HCModel.b_ComSetFlg_NumberSet = true;
            BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 5, 5);

        }

        private void button_No_Click(object sender, RoutedEventArgs e)
        {

            // When b_ComSetFlg is false, the number-set flag is left as it is and (1, 5, 8)
            // starts; otherwise the flag is cleared and (1, 8, 1) starts.
            if (cRM645HCModel.b_ComSetFlg == false)
            {
                BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 5, 8);
            }
            else
            {
                cRM645HCModel.b_ComSetFlg_NumberSet = false;
                BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 8, 1);
            }

        }

    }
}
