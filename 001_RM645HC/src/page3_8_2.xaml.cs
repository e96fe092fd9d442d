/*
 * Edits up to two server entries, each made of an APN, a four-part IP address and a port, and each
 * switched on or off by its own checkbox. Init_Page3_8_2 must run after DataContext is set,
 * because it fetches the shared model that button_Set38_Click later reads and writes. It also
 * makes the enabled state and colour of each entry's six boxes match its checkbox, which the
 * checkbox Click handlers keep in step afterwards. button_Set38_Click checks the customer number,
 * then each entry in turn. It validates checked entries and copies current values into the _Set
 * fields of unchecked ones, and only when all of that passes does it start sequence (1, 8, 0) on
 * the main window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Text.RegularExpressions;
using RM645HC.Model;

namespace RM645HC
{
    /// <summary>
    /// Page3_8_2.xaml の相互作用ロジック
    /// </summary>
    public partial class Page3_8_2 : Page
    {

        /// <summary>
        /// Set by the owning window; its cMainWindow and MessageBox_Show carry every sequence
        /// request and warning from this page.
        /// </summary>
        public WindowNewSet BaseWindowNewSet;
        /// <summary>
        /// Stays null until Init_Page3_8_2 runs, and button_Set38_Click dereferences it.
        /// </summary>
        RM645HCModel cRM645HCModel;
        /// <summary>
        /// Gray marks a disabled entry box and white an enabled one; each brush is built once in
        /// the constructor and shared by every box.
        /// </summary>
        Brush BGray;
        Brush BWhite;

        public Page3_8_2()
        {

            InitializeComponent();

            BGray = new SolidColorBrush(Color.FromRgb(204, 204, 204));
            BWhite = new SolidColorBrush(Color.FromRgb(255, 255, 255));


        }

        public void Init_Page3_8_2()
        {
            cRM645HCModel = (RM645HCModel)this.DataContext;


            // IsChecked is a bool?, so comparing with true treats an indeterminate (null) state
            // the same as unchecked.
            if (checkBox_APN1.IsChecked == true)
            {
                textBox_APN1.IsEnabled = true;
                textBox_Server1IP1.IsEnabled = true;
                textBox_Server1IP2.IsEnabled = true;
                textBox_Server1IP3.IsEnabled = true;
                textBox_Server1IP4.IsEnabled = true;
                textBox_Port1.IsEnabled = true;


                textBox_APN1.Background = BWhite;
                textBox_Server1IP1.Background = BWhite;
                textBox_Server1IP2.Background = BWhite;
                textBox_Server1IP3.Background = BWhite;
                textBox_Server1IP4.Background = BWhite;
                textBox_Port1.Background = BWhite;
            }
            else
            {
                textBox_APN1.IsEnabled = false;
                textBox_Server1IP1.IsEnabled = false;
                textBox_Server1IP2.IsEnabled = false;
                textBox_Server1IP3.IsEnabled = false;
                textBox_Server1IP4.IsEnabled = false;
                textBox_Port1.IsEnabled = false;

                textBox_APN1.Background = BGray;
                textBox_Server1IP1.Background = BGray;
                textBox_Server1IP2.Background = BGray;
                textBox_Server1IP3.Background = BGray;
                textBox_Server1IP4.Background = BGray;
                textBox_Port1.Background = BGray;
            }

            // Entry 2 follows the same rule with its own checkbox and six boxes.
            if (checkBox_APN2.IsChecked == true)
            {
                textBox_APN2.IsEnabled = true;
                textBox_Server2IP1.IsEnabled = true;
                textBox_Server2IP2.IsEnabled = true;
                textBox_Server2IP3.IsEnabled = true;
                textBox_Server2IP4.IsEnabled = true;
                textBox_Port2.IsEnabled = true;

                textBox_APN2.Background = BWhite;
                textBox_Server2IP1.Background = BWhite;
                textBox_Server2IP2.Background = BWhite;
                textBox_Server2IP3.Background = BWhite;
                textBox_Server2IP4.Background = BWhite;
                textBox_Port2.Background = BWhite;
            }
            else
            {
                textBox_APN2.IsEnabled = false;
                textBox_Server2IP1.IsEnabled = false;
                textBox_Server2IP2.IsEnabled = false;
                textBox_Server2IP3.IsEnabled = false;
                textBox_Server2IP4.IsEnabled = false;
                textBox_Port2.IsEnabled = false;

                textBox_APN2.Background = BGray;
                textBox_Server2IP1.Background = BGray;
                textBox_Server2IP2.Background = BGray;
                textBox_Server2IP3.Background = BGray;
                textBox_Server2IP4.Background = BGray;
                textBox_Port2.Background = BGray;
            }
        }

        /// <summary>
        /// Only the set button follows b_Enable; the checkboxes and entry boxes keep whatever state
        /// they have.
        /// </summary>
        public void Show_Enable(bool b_Enable)
        {
            button_Set38.IsEnabled = b_Enable;
        }

        private void textBoxPrice_PreviewTextInputIP(object sender, TextCompositionEventArgs e)
        {
            Regex r = new Regex("[0-9]");
            // Text passes if it contains any digit; text with no digit is marked handled and never
            // reaches the box.
            if (!r.IsMatch(e.Text) || e.Text == "\b")
            {
                e.Handled = true;
            }
        }
        private void textBoxPrice_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // This is the same digit rule written as one assignment, so "a1" passes here as well
            // because one digit is enough.
            e.Handled = !new Regex("[0-9]").IsMatch(e.Text);
        }
        private void textBoxPrice_PreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }
        private void textBoxPrice_PreviewKeyDown(object sender, KeyEventArgs e)
        { //スペースキーを許可しない
            // Handling Space here keeps spaces out of the boxes that use this handler.
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }

        private void button_Set38_Click(object sender, RoutedEventArgs e)
        {
            // The customer number must be exactly nine characters long. An eight-character value,
            // for example, stops here with a warning before any model field is touched.
            if (cRM645HCModel.str_CustomerNumber_Set.Length != 9)
            {
                BaseWindowNewSet.MessageBox_Show("顧客番号は９桁のみ有効です。", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // A checked entry is not copied. Its _Set values are used as they stand once these
            // checks pass.
            if (checkBox_APN1.IsChecked == true)
            {
                // byte.TryParse accepts only whole numbers from 0 to 255, so an empty box, "256"
                // or "1.2" fails. The parsed value is thrown away, and the check reads the box
                // text rather than the model.
                if (!byte.TryParse(textBox_Server1IP1.Text, out _) ||
                     !byte.TryParse(textBox_Server1IP2.Text, out _) ||
                     !byte.TryParse(textBox_Server1IP3.Text, out _) ||
                     !byte.TryParse(textBox_Server1IP4.Text, out _))
                {
                    BaseWindowNewSet.MessageBox_Show("ＩＰアドレス①を入力してください。", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                else if (cRM645HCModel.u16_Port1_Set == 0)
                {
                    BaseWindowNewSet.MessageBox_Show("ポート番号①を入力してください。", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
            }
            else
            {
                // For an unchecked entry, the _Set fields are overwritten with the current values,
                // so whatever sits in its disabled boxes is replaced.
                cRM645HCModel.u8_IPAddress1_1_Set = cRM645HCModel.u8_IPAddress1_1;
                cRM645HCModel.u8_IPAddress1_2_Set = cRM645HCModel.u8_IPAddress1_2;
                cRM645HCModel.u8_IPAddress1_3_Set = cRM645HCModel.u8_IPAddress1_3;
                cRM645HCModel.u8_IPAddress1_4_Set = cRM645HCModel.u8_IPAddress1_4;

                cRM645HCModel.str_Apn1_Set = cRM645HCModel.str_Apn1;
                cRM645HCModel.u16_Port1_Set = cRM645HCModel.u16_Port1;
            }

            // Entry 2 is checked only after entry 1 passes. If entry 2 fails, values already
            // copied for an unchecked entry 1 remain in the model.
            if (checkBox_APN2.IsChecked == true)
            {
                if (!byte.TryParse(textBox_Server2IP1.Text, out _) ||
                     !byte.TryParse(textBox_Server2IP2.Text, out _) ||
                     !byte.TryParse(textBox_Server2IP3.Text, out _) ||
                     !byte.TryParse(textBox_Server2IP4.Text, out _))
                {
                    BaseWindowNewSet.MessageBox_Show("ＩＰアドレス②を入力してください。", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                else if (cRM645HCModel.u16_Port2_Set == 0)
                {
                    BaseWindowNewSet.MessageBox_Show("ポート番号②を入力してください。", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
            }
            else
            {
                cRM645HCModel.u8_IPAddress2_1_Set = cRM645HCModel.u8_IPAddress2_1;
                cRM645HCModel.u8_IPAddress2_2_Set = cRM645HCModel.u8_IPAddress2_2;
                cRM645HCModel.u8_IPAddress2_3_Set = cRM645HCModel.u8_IPAddress2_3;
                cRM645HCModel.u8_IPAddress2_4_Set = cRM645HCModel.u8_IPAddress2_4;

                cRM645HCModel.str_Apn2_Set = cRM645HCModel.str_Apn2;
                cRM645HCModel.u16_Port2_Set = cRM645HCModel.u16_Port2;
            }

            // Reached only when the customer number is valid and each entry is either valid or
            // unchecked.
            BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 8, 0);

        }

        /// <summary>
        /// Repeats the entry 1 logic of Init_Page3_8_2, so a toggle by the user updates the six
        /// boxes at once.
        /// </summary>
        private void checkBox_APN1_Click(object sender, RoutedEventArgs e)
        {
            if (checkBox_APN1.IsChecked == true)
            {
                textBox_APN1.IsEnabled = true;
                textBox_Server1IP1.IsEnabled = true;
                textBox_Server1IP2.IsEnabled = true;
                textBox_Server1IP3.IsEnabled = true;
                textBox_Server1IP4.IsEnabled = true;
                textBox_Port1.IsEnabled = true;


                textBox_APN1.Background = BWhite;
                textBox_Server1IP1.Background = BWhite;
                textBox_Server1IP2.Background = BWhite;
                textBox_Server1IP3.Background = BWhite;
                textBox_Server1IP4.Background = BWhite;
                textBox_Port1.Background = BWhite;
            }
            else
            {
                textBox_APN1.IsEnabled = false;
                textBox_Server1IP1.IsEnabled = false;
                textBox_Server1IP2.IsEnabled = false;
                textBox_Server1IP3.IsEnabled = false;
                textBox_Server1IP4.IsEnabled = false;
                textBox_Port1.IsEnabled = false;

                textBox_APN1.Background = BGray;
                textBox_Server1IP1.Background = BGray;
                textBox_Server1IP2.Background = BGray;
                textBox_Server1IP3.Background = BGray;
                textBox_Server1IP4.Background = BGray;
                textBox_Port1.Background = BGray;
            }
        }
        private void checkBox_APN2_Checked(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Does the same for entry 2; the Checked handlers stay empty, so all toggling goes through
        /// Click.
        /// </summary>
        private void checkBox_APN2_Click(object sender, RoutedEventArgs e)
        {
            if (checkBox_APN2.IsChecked == true)
            {
                textBox_APN2.IsEnabled = true;
                textBox_Server2IP1.IsEnabled = true;
                textBox_Server2IP2.IsEnabled = true;
                textBox_Server2IP3.IsEnabled = true;
                textBox_Server2IP4.IsEnabled = true;
                textBox_Port2.IsEnabled = true;

                textBox_APN2.Background = BWhite;
                textBox_Server2IP1.Background = BWhite;
                textBox_Server2IP2.Background = BWhite;
                textBox_Server2IP3.Background = BWhite;
                textBox_Server2IP4.Background = BWhite;
                textBox_Port2.Background = BWhite;
            }
            else
            {
                textBox_APN2.IsEnabled = false;
                textBox_Server2IP1.IsEnabled = false;
                textBox_Server2IP2.IsEnabled = false;
                textBox_Server2IP3.IsEnabled = false;
                textBox_Server2IP4.IsEnabled = false;
                textBox_Port2.IsEnabled = false;

                textBox_APN2.Background = BGray;
                textBox_Server2IP1.Background = BGray;
                textBox_Server2IP2.Background = BGray;
                textBox_Server2IP3.Background = BGray;
                textBox_Server2IP4.Background = BGray;
                textBox_Port2.Background = BGray;
            }
        }

        private void checkBox_APN1_Checked(object sender, RoutedEventArgs e)
        {

        }

    }
}
