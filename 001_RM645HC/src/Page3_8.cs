/*
 * Checks the customer number, three SMS phone numbers and the server address and port settings in
 * the shared RM645HC model, then asks the main window to start a set sequence. Init_Page3_8 takes
 * the model from the page's DataContext, so it must run before the set button is clicked. The
 * owning window must assign BaseWindowNewSet first, because every warning and the final sequence
 * start go through it. The checks run in a fixed order, and the first one that fails shows a
 * warning and stops the click. Key and text-input handlers limit the text boxes to digits.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RM645HC
{
    /// <summary>
    /// Interaction logic for Page3_8.xaml
    /// </summary>
    public partial class Page3_8 : System.Windows.Controls.Page
    {
        /// <summary>
        /// Owning window: it supplies the message box and the main window that starts sequences, so
        /// it must be assigned before any button is clicked.
        /// </summary>
        public WindowNewSet BaseWindowNewSet;
        private Model.RM645HCModel cRM645HCModel;

        public Page3_8()
        {
            InitializeComponent();
        }
        public void Init_Page3_8()
        {
            // The cast throws if DataContext holds something other than an RM645HCModel.
            this.cRM645HCModel = (Model.RM645HCModel)this.DataContext;
        }
        public void Show_Enable(bool b_Enable)
        {
            // Only the set button is toggled; the text boxes stay editable.
            this.button_Set38.IsEnabled = b_Enable;
        }
        #region テキストボックスキー入力処理
        private void textBoxPrice_PreviewTextInputIP(object sender, TextCompositionEventArgs e)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[0-9]");
            // IsMatch succeeds when any character is a digit, so input is blocked only when it
            // contains no digit at all.
            if ((!regex.IsMatch(e.Text)) || e.Text == "\b")
            {
                e.Handled = true;
            }
        }
        private void textBoxPrice_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[0-9]");
            // Same digit rule as above: Handled is true, and the input is dropped, when the text
            // has no digit.
            e.Handled = !regex.IsMatch(e.Text);
        }

        private void textBoxPrice_PreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }
        private void textBoxPrice_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space is stopped at the key-down stage, ahead of the text-input digit filter.
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }


        private void button_Set38_Click(object sender, RoutedEventArgs e)
        {
            // Exactly 9 characters are required; with 8 or 10 characters the warning is shown and
            // nothing else is checked.
            if (this.cRM645HCModel.str_CustomerNumber.Length != 9)
            {
                this.BaseWindowNewSet.MessageBox_Show("顧客番号は9桁のみ有効です。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            else
            {
                string str_SMS = this.cRM645HCModel.str_SMSNumber1_Set;
                if (cRM645HCModel.str_SMSNumber1_Set == null)
                {
                    // A null number becomes ten zeros, which is 10 characters long and so passes
                    // the length check below.
                    str_SMS = "0000000000";
                }
                var str_SMSCharArray = new Char[str_SMS.Length];
                str_SMSCharArray = str_SMS.ToCharArray();
                // Accepts 10 or 11 characters: with 10 or 11 the check passes, with 9 or 12 the
                // warning is shown and the click ends.
                if ((str_SMSCharArray.Length != 10) && (str_SMSCharArray.Length != 11))
                {
                    this.BaseWindowNewSet.MessageBox_Show("電話番号ＳＭＳは１０～１１桁を入力してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                // The second and third SMS numbers get the same null substitution and 10–11 length
                // rule, one after the other; the first one that fails stops the click.
                str_SMS = this.cRM645HCModel.str_SMSNumber2_Set;
                if (cRM645HCModel.str_SMSNumber2_Set == null)
                {
                    str_SMS = "0000000000";
                }
                str_SMSCharArray = str_SMS.ToCharArray();
                if ((str_SMSCharArray.Length != 10) && (str_SMSCharArray.Length != 11))
                {
                    this.BaseWindowNewSet.MessageBox_Show("電話番号ＳＭＳは１０～１１桁を入力してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                str_SMS = this.cRM645HCModel.str_SMSNumber3_Set;
                if (cRM645HCModel.str_SMSNumber3_Set == null)
                {
                    str_SMS = "0000000000";
                }
                str_SMSCharArray = str_SMS.ToCharArray();
                if ((str_SMSCharArray.Length != 10) && (str_SMSCharArray.Length != 11))
                {
                    this.BaseWindowNewSet.MessageBox_Show("電話番号ＳＭＳは１０～１１桁を入力してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
            }


            // Address one is checked before address two, and both are checked before either port.
            if (this.cRM645HCModel.u8_IPAddress1_1_Set.ToString().Length == 0
                || this.cRM645HCModel.u8_IPAddress1_2_Set.ToString().Length == 0
                || this.cRM645HCModel.u8_IPAddress1_3_Set.ToString().Length == 0
                || this.cRM645HCModel.u8_IPAddress1_4_Set.ToString().Length == 0)
            {
                this.BaseWindowNewSet.MessageBox_Show("ＩＰアドレス①を入力してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            if (this.cRM645HCModel.u8_IPAddress2_1_Set.ToString().Length == 0
                || this.cRM645HCModel.u8_IPAddress2_2_Set.ToString().Length == 0
                || this.cRM645HCModel.u8_IPAddress2_3_Set.ToString().Length == 0
                || this.cRM645HCModel.u8_IPAddress2_4_Set.ToString().Length == 0)
            {
                this.BaseWindowNewSet.MessageBox_Show("ＩＰアドレス②を入力してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            else if (this.cRM645HCModel.u16_Port1_Set == 0)
            {
                {
                    this.BaseWindowNewSet.MessageBox_Show("ポート番号①を入力してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
            }
            else if (this.cRM645HCModel.u16_Port2_Set == 0)
            {
                {
                    this.BaseWindowNewSet.MessageBox_Show("ポート番号②を入力してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
            }

            //Windowの表示にかかわらず、自動設定する
            this.BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 8, 0);
        }

        #endregion
    }
}
