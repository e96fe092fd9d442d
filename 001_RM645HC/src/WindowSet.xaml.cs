/*
 * Drives a settings window with a date-and-time entry area and a communication area. The
 * communication area shows either three SMS phone numbers or two APN/server/port slots, depending
 * on the model's u8_Mode. The window reads and writes an RM645HCModel taken from its DataContext
 * in Init_WindowSet. It hands every send to the MainWindow held in cMainWindow: time set, setting
 * pages, SMS and server tests, and the periodic watch. Both must therefore be in place before the
 * timer starts or a button is pressed. A one-second DispatcherTimer refreshes the clock, mirrors
 * the time into the date fields in automatic mode and calls Send_Watch; closing only hides the
 * window, so the instance is reused.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Threading;
using System.Windows.Threading;
using RM645HC.Model;
using System.Text.RegularExpressions;



namespace RM645HC
{
    /// <summary>
    /// WindowSet.xaml の相互作用ロジック
    /// </summary>
    public partial class WindowSet : Window
    {
        #region constructor
        #region constructor
        /// <summary>
        /// Set by whoever creates this window before use. Every send button, the timer tick and
        /// MessageBox_Show call through it, so a null value here throws on the first tick or click.
        /// </summary>
        public MainWindow cMainWindow;

        /// <summary>
        /// 通信方式 (u8_Mode): SMS shows the phone-number layout, TCP the APN and server layout.
        /// </summary>
        public enum SET_MODE { TCP = 0, SMS = 1 }

        /// <summary>
        /// Created once in the constructor with a 1000 ms interval. Nothing in this class starts it
        /// except DispatcherTimer_Start, which is called from outside. It is stopped on closing and
        /// before a time set.
        /// </summary>
        private DispatcherTimer dispatcherTimer;

        /// <summary>
        /// Gray marks a text box disabled by its checkbox and white an enabled one. Set_Window_Mode
        /// and the checkbox Click handlers use the same pair, so both paths give the same look.
        /// </summary>
        private Brush BGray;
        private Brush BWhite;

        /// <summary>
        /// Null until Init_WindowSet reads it from DataContext. Set_Window_Mode,
        /// button_SmsSet_Click and button_Click dereference it, so they need that call first.
        /// </summary>
        private RM645HCModel cRM645HCModel;

        #endregion

        #region constructor
        /// <summary>
        /// Builds the controls, brushes and timer and shows the time once. It neither starts the
        /// timer nor reads the model; Init_WindowSet does the model part after DataContext is
        /// assigned.
        /// </summary>
        public WindowSet()
            : base()
        {
            InitializeComponent();

            BGray   = new SolidColorBrush(Color.FromRgb(204, 204, 204));
            BWhite  = new SolidColorBrush(Color.FromRgb(255, 255, 255));

            //タイマー設定
            dispatcherTimer = new DispatcherTimer(DispatcherPriority.Normal);
            //インターバールを1000msに設定
            dispatcherTimer.Interval = TimeSpan.FromMilliseconds(1000);
            //タイマーイベント登録
            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);

            DateTime now            = DateTime.Now;
            // D2 only pads to at least two digits, so month 3 becomes 03 while the year keeps all
            // four digits. dispatcherTimer_Tick uses the same layout, so the label keeps its shape
            // on the first tick.
            this.ShowText_Time.property_Text = now.Year.ToString("D2") + "年" + now.Month.ToString("D2") + "月" + now.Day.ToString("D2") + "日" + "\r\n  " +
                                               now.Hour.ToString("D2") + "時" + now.Minute.ToString("D2") + "分" + now.Second.ToString("D2") + "秒";
        }
        #endregion

        /// <summary>
        /// Call after DataContext holds the model. It resets the date fields to the current time in
        /// the locked automatic state, then lays out the communication controls for the current
        /// mode.
        /// </summary>
        public void Init_WindowSet()
        {
            // A DataContext of another type makes this cast throw. A null DataContext leaves the
            // field null, and Set_Window_Mode then throws.
            cRM645HCModel = (RM645HCModel)this.DataContext;

            DateTime now = DateTime.Now;
            this.comboBox_Year.Text   = now.Year.ToString("D2");
            this.comboBox_Month.Text  = now.Month.ToString("D2");
            this.comboBox_Day.Text    = now.Day.ToString("D2");
            this.comboBox_Hour.Text   = now.Hour.ToString("D2");
            this.comboBox_Minute.Text = now.Minute.ToString("D2");
            this.comboBox_Second.Text = now.Second.ToString("D2");
            
            // Locked to match automatic mode; radioButton_Manual_Click unlocks them. The radio
            // buttons themselves are not set here.
            this.comboBox_Year.IsEnabled   = false;
            this.comboBox_Month.IsEnabled  = false;
            this.comboBox_Day.IsEnabled    = false;
            this.comboBox_Hour.IsEnabled   = false;
            this.comboBox_Minute.IsEnabled = false;
            this.comboBox_Second.IsEnabled = false;

            Set_Window_Mode();

        }

        /// <summary>
        /// Any u8_Mode other than 1 falls to the TCP layout, so 0 and unknown values look the same.
        /// Besides switching visibility, it reapplies each checkbox's state to its text boxes with
        /// the same rule as the checkbox Click handlers. A change to one place needs the same
        /// change in the other.
        /// </summary>
        public void Set_Window_Mode()
        {
            if (cRM645HCModel.u8_Mode == 1)
            {
                this.Grid_Lte.Visibility = Visibility.Hidden;
                this.grid_General.Visibility = Visibility.Visible;

                this.border_Sms.Visibility = Visibility.Visible;
                this.border_Lte1.Visibility = Visibility.Hidden;
                this.border_Lte2.Visibility = Visibility.Hidden;

                // IsChecked is a bool?, so an indeterminate (null) checkbox counts as unchecked
                // here and in every other check in this window.
                if (this.checkBox_Number1.IsChecked == true)
                {
                    textBox_Number1.IsEnabled = true;
                    textBox_Number1.Background = BWhite;
                }
                else
                {
                    textBox_Number1.IsEnabled = false;
                    textBox_Number1.Background = BGray;
                }

                if (this.checkBox_Number2.IsChecked == true)
                {
                    textBox_Number2.IsEnabled = true;
                    textBox_Number2.Background = BWhite;
                }
                else
                {
                    textBox_Number2.IsEnabled = false;
                    textBox_Number2.Background = BGray;
                }

                if (this.checkBox_Number3.IsChecked == true)
                {
                    textBox_Number3.IsEnabled = true;
                    textBox_Number3.Background = BWhite;
                }
                else
                {
                    textBox_Number3.IsEnabled = false;
                    textBox_Number3.Background = BGray;
                }
            }
            else
            {
                this.Grid_Lte.Visibility = Visibility.Visible;
                this.grid_General.Visibility = Visibility.Hidden;

                this.border_Sms.Visibility = Visibility.Hidden;
                this.border_Lte1.Visibility = Visibility.Visible;
                this.border_Lte2.Visibility = Visibility.Visible;

                // One checkbox controls a whole slot: the APN text, the four address octets and
                // the port are enabled or grayed together.
                if (this.checkBox_APN1.IsChecked == true)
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

                if (this.checkBox_APN2.IsChecked == true)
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
        }
        #endregion
        #region ipアドレス入力
        /// <summary>
        /// Marks the input handled, so it is dropped, unless the typed text contains a digit
        /// somewhere. IsMatch is unanchored, so a composed string with one digit anywhere passes.
        /// </summary>
        private void textBoxPrice_PreviewTextInputIP(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            if (!(new Regex("[0-9]").IsMatch(e.Text)) || (e.Text == "\b"))
            {
                e.Handled = true;
            }
        }
        #endregion

        #region digital入力
        /// <summary>
        /// Same digit test as the IP handler: text without any digit is dropped, and anything with
        /// a digit passes untouched.
        /// </summary>
        private void textBoxPrice_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            e.Handled = !(new Regex("[0-9]").IsMatch(e.Text));
        }
        #endregion

        #region Timer
        /// <summary>
        /// Runs on the UI thread once a second while started. In automatic mode it overwrites the
        /// date fields with the current time, so manual edits survive only while radioButton_Auto
        /// is unchecked.
        /// </summary>
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {                   
            DateTime now = DateTime.Now;

            this.ShowText_Time.property_Text = now.Year.ToString("D2") + "年" + now.Month.ToString("D2") + "月" + now.Day.ToString("D2") + "日\r\n  " +
                                               now.Hour.ToString("D2") + "時" + now.Minute.ToString("D2") + "分" + now.Second.ToString("D2") + "秒";

            if (this.radioButton_Auto.IsChecked == true)
            {
                this.comboBox_Year.Text = now.Year.ToString("D2");
                this.comboBox_Month.Text = now.Month.ToString("D2");
                this.comboBox_Day.Text = now.Day.ToString("D2");
                this.comboBox_Hour.Text = now.Hour.ToString("D2");
                this.comboBox_Minute.Text = now.Minute.ToString("D2");
                this.comboBox_Second.Text = now.Second.ToString("D2");
            }

            // Called on every tick, whatever the date mode and whichever controls are shown.
            cMainWindow.Send_Watch();
        }
        #endregion        
        #region 入力制限
        /// <summary>
        /// Empty handler: a paste command passes through without showing a message.
        /// </summary>
        private void textBoxPrice_PreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // 貼り付けでエラー表示しない。
        }

        /// <summary>
        /// Space is refused at key level; the digit filters only see text-input events.
        /// </summary>
        private void textBoxPrice_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // スペースを禁止する
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }
        #endregion
        #region Timer制御
        public void DispatcherTimer_Start()
        {
            dispatcherTimer.Start();
        }

        public void DispatcherTimer_Stop()
        {
            dispatcherTimer.Stop();
        }

        #endregion

        #region Button Event
        /// <summary>
        /// Cancels the close and collapses the window instead, so the instance, its model reference
        /// and its field values survive for the next showing. If the owner is hidden, it first
        /// takes this window's position, size, style and state and is made visible, so it appears
        /// where this window was.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // DirectoyOwner Hidden状態では非表示状態なので、Shownに更新する。
            if (this.Owner != null)
            {
                if (this.Owner.Visibility == Visibility.Hidden)
                {
                    this.Owner.Left = this.Left;
                    this.Owner.Top = this.Top;
                    this.Owner.Width = this.Width;
                    this.Owner.Height = this.Height;
                    this.Owner.WindowStyle = this.WindowStyle;
                    this.Owner.WindowState = this.WindowState;

                    this.Owner.Visibility = Visibility.Visible;
                }
            }
            
            // Stopped before hiding, so Send_Watch and the clock refresh do not keep running for
            // an invisible window.
            DispatcherTimer_Stop();

            e.Cancel = true;
            this.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region Button_Sms
        private void button_Number1_Click(object sender, RoutedEventArgs e)
        {
            // Indices 0 to 2 pick phone number ① to ③ for the test; the sending itself is done by
            // MainWindow.
            cMainWindow.Send_TestSMS(0);
        }

        private void button_Number2_Click(object sender, RoutedEventArgs e)
        {
            cMainWindow.Send_TestSMS(1);
        }

        private void button_Number3_Click(object sender, RoutedEventArgs e)
        {
            cMainWindow.Send_TestSMS(2);
        }
        #endregion

        #region Button_SMSSet
        /// <summary>
        /// Validates the communication settings for the current mode, then sends them. Each failed
        /// check shows one message and returns before any send. In SMS mode, only checked numbers
        /// are tested, for length and for pairwise duplicates. In TCP mode, the customer number is
        /// tested first, then each checked slot needs four octets and a port. Only the enable flags
        /// and, for unchecked TCP slots, the restored values are written to the model here.
        /// </summary>
        private void button_SmsSet_Click(object sender, RoutedEventArgs e)
        {
            if (cRM645HCModel.u8_Mode == 1)
            {
                // Length counts characters, not digits: a nine-character entry fails, while ten or
                // more passes. An unchecked number is skipped whatever its length.
                if (textBox_Number1.Text.Length < 10)
                {
                    if (checkBox_Number1.IsChecked == true)
                    {
                        MessageBox_Show(
                            "電話番号①が10桁未満です。" + "\r\n" +
                            "電話番号①を確認してください。",
                            MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }
                if (textBox_Number2.Text.Length < 10)
                {
                    if (checkBox_Number2.IsChecked == true)
                    {
                        MessageBox_Show(
                            "電話番号②が10桁未満です。" + "\r\n" +
                            "電話番号②を確認してください。",
                            MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }
                if (textBox_Number3.Text.Length < 10)
                {
                    if (checkBox_Number3.IsChecked == true)
                    {
                        MessageBox_Show(
                            "電話番号③が10桁未満です。" + "\r\n" +
                            "電話番号③を確認してください。",
                            MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }

                // A duplicate counts only when both entries are checked; equal text in an
                // unchecked box is accepted. The pairs are tested in the order ①②, ②③, ①③, and the
                // first hit is reported.
                if (textBox_Number1.Text == textBox_Number2.Text)
                {
                    if (checkBox_Number1.IsChecked == true)
                    {
                        if (checkBox_Number2.IsChecked == true)
                        {
                            MessageBox_Show(
                                "電話番号①と②が重複しています。" + "\r\n" +
                                "電話番号①、②を確認してください。",
                                MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    }
                }
                if (textBox_Number2.Text == textBox_Number3.Text)
                {
                    if (checkBox_Number2.IsChecked == true)
                    {
                        if (checkBox_Number3.IsChecked == true)
                        {
                            MessageBox_Show(
                                "電話番号②と③が重複しています。" + "\r\n" +
                                "電話番号②、③を確認してください。",
                                MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    }
                }
                if (textBox_Number1.Text == textBox_Number3.Text)
                {
                    if (checkBox_Number1.IsChecked == true)
                    {
                        if (checkBox_Number3.IsChecked == true)
                        {
                            MessageBox_Show(
                                "電話番号①と③が重複しています。" + "\r\n" +
                                "電話番号①、③を確認してください。",
                                MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    }
                }

                if (checkBox_Number1.IsChecked == true)
                {
                    // Flags are written only after every check passed, as 1 for checked and 0
                    // otherwise, so a rejected press leaves them unchanged.
                    cRM645HCModel.u8_SMSNumber1_Set = 1;
                }
                else
                {
                    cRM645HCModel.u8_SMSNumber1_Set = 0;
                }

                if (checkBox_Number2.IsChecked == true)
                {
                    cRM645HCModel.u8_SMSNumber2_Set = 1;
                }
                else
                {
                    cRM645HCModel.u8_SMSNumber2_Set = 0;
                }

                if (checkBox_Number3.IsChecked == true)
                {
                    cRM645HCModel.u8_SMSNumber3_Set = 1;
                }
                else
                {
                    cRM645HCModel.u8_SMSNumber3_Set = 0;
                }

                cMainWindow.Send_ValueSet_Page3_6();
                return;
            }
            else
            {
                //顧客番号桁チェック
                if (!(cRM645HCModel.str_CustomerNumber_Set.Length == 9))
                {
                    // Reached when str_CustomerNumber_Set, read from the model rather than from a
                    // text box, is not exactly 9 characters long. Both 8 and 10 characters end
                    // here, before any address check.
                    MessageBox_Show(
                        "顧客番号は9桁のみ有効です。",
                        MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                //①APN有効
                if (this.checkBox_APN1.IsChecked == true)
                {
                    //入力チェック
                    if ( !byte.TryParse(textBox_Server1IP1.Text, out _) ||
                         !byte.TryParse(textBox_Server1IP2.Text, out _) ||
                         !byte.TryParse(textBox_Server1IP3.Text, out _) ||
                         !byte.TryParse(textBox_Server1IP4.Text, out _) )
                    {
                        // Reached when any octet text of slot ① is empty, non-numeric or above
                        // 255, since byte.TryParse accepts only 0 to 255. For example, 192, 168,
                        // 0, 256 fails on the last octet. The parsed values are discarded; only
                        // the text is judged.
                        MessageBox_Show(
                            "ＩＰアドレス①を入力してください。",
                            MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }

                    // The port comes from the model's u16_Port1_Set, not from textBox_Port1
                    // directly, so 0 stands for no port entered and any nonzero value passes.
                    if (cRM645HCModel.u16_Port1_Set == 0)
                    {
                        MessageBox_Show(
                            "ポート番号①を入力してください。",
                            MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }
                //①APN無効
                else
                {
                    //PCからもらったアドレスをそのまま
                    cRM645HCModel.u8_IPAddress1_1_Set   = cRM645HCModel.u8_IPAddress1_1;
                    // With slot ① unchecked, its _Set fields are overwritten from the same-named
                    // fields without the suffix, replacing what was entered for that slot. This
                    // runs before slot ② is checked, so the overwrite stays even if slot ② then
                    // fails and nothing is sent.
                    cRM645HCModel.u8_IPAddress1_2_Set   = cRM645HCModel.u8_IPAddress1_2;
                    cRM645HCModel.u8_IPAddress1_3_Set   = cRM645HCModel.u8_IPAddress1_3;
                    cRM645HCModel.u8_IPAddress1_4_Set   = cRM645HCModel.u8_IPAddress1_4;
                    cRM645HCModel.str_Apn1_Set          = cRM645HCModel.str_Apn1;
                    cRM645HCModel.u16_Port1_Set         = cRM645HCModel.u16_Port1;
                }

                //②APN有効
                if (this.checkBox_APN2.IsChecked == true)
                {
                    //入力チェック
                    if (!byte.TryParse(textBox_Server2IP1.Text, out _) ||
                        !byte.TryParse(textBox_Server2IP2.Text, out _) ||
                        !byte.TryParse(textBox_Server2IP3.Text, out _) ||
                        !byte.TryParse(textBox_Server2IP4.Text, out _))
                    {
                        // Same octet rule as slot ①, applied to the four server 2 boxes.
                        MessageBox_Show(
                            "ＩＰアドレス②を入力してください。",
                            MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }

                    // As for slot ①, a zero u16_Port2_Set counts as no port entered.
                    if (cRM645HCModel.u16_Port2_Set == 0)
                    {
                        MessageBox_Show(
                            "ポート番号②を入力してください。",
                            MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }                
                }
                //②APN無効
                else
                {
                    //PCからもらったアドレスをそのまま
                    cRM645HCModel.u8_IPAddress2_1_Set   = cRM645HCModel.u8_IPAddress2_1;
                    // Mirrors slot ①: an unchecked slot ② takes back the values in the fields
                    // without the _Set suffix.
                    cRM645HCModel.u8_IPAddress2_2_Set   = cRM645HCModel.u8_IPAddress2_2;
                    cRM645HCModel.u8_IPAddress2_3_Set   = cRM645HCModel.u8_IPAddress2_3;
                    cRM645HCModel.u8_IPAddress2_4_Set   = cRM645HCModel.u8_IPAddress2_4;
                    cRM645HCModel.str_Apn2_Set          = cRM645HCModel.str_Apn2;
                    cRM645HCModel.u16_Port2_Set         = cRM645HCModel.u16_Port2;
                }
               
                // Reached only after the customer number passed and both slots either passed their
                // checks or were restored.
                cMainWindow.Send_ValueSet_Page3_8();
            }
        }
        #endregion

        #region button_Set
        private void button_Click(object sender, RoutedEventArgs e)
        {
            // Empty, non-integer or out-of-range text, such as a byte above 255, shows a message
            // and nothing is sent. The TextChanged handlers replace unparsable text with 0 or 1
            // before this runs.
            if (!cRM645HCModel.TrySet_Time(this.comboBox_Year.Text, this.comboBox_Month.Text, this.comboBox_Day.Text,
                    this.comboBox_Hour.Text, this.comboBox_Minute.Text, this.comboBox_Second.Text))
            {
                MessageBox_Show(
                    "日時を確認してください。",
                    MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // Stopping first ends the Send_Watch calls and the automatic refresh of the date
            // fields. Nothing here restarts the timer, so it stays off until DispatcherTimer_Start
            // is called again.
            DispatcherTimer_Stop();
            cMainWindow.Set_Start_Sequence(5, 1, 0);                       
        }
        #endregion

        #region Show_Enable_Set
	    /// <summary>
	    /// Switches the button named button, button_SmsSet and both server test buttons as one
	    /// group; the three SMS test buttons are not touched.
	    /// </summary>
	    public void Show_Enable_Set(bool b_Enable)
        {
            this.button.IsEnabled           = b_Enable;
            this.button_SmsSet.IsEnabled    = b_Enable;
            this.button_IP1.IsEnabled       = b_Enable;
            this.button_IP2.IsEnabled       = b_Enable;

        }
        #endregion

        #region button_IP
        private void button_IP1_Click(object sender, RoutedEventArgs e)
        {
            // Index 0 is server slot ① and 1 is slot ②; the test itself is done by MainWindow.
            cMainWindow.Send_TestServer(0);
        }

        private void button_IP2_Click(object sender, RoutedEventArgs e)
        {
            cMainWindow.Send_TestServer(1);
        }
        #endregion
       
        #region 年月日時分秒
        /// <summary>
        /// Reaches into the ComboBox template for its editable TextBox named PART_EditableTextBox.
        /// The handler is removed before it is added because Loaded can fire more than once for the
        /// same element; without the removal, each extra Loaded would add another subscription.
        /// </summary>
        private void comboBox_Year_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            TextBox t = cb.Template.FindName("PART_EditableTextBox", cb) as TextBox;
            if (t != null)
            {
                // This limits only what is typed into the box: a four-digit year, as Send_TimeSet
                // reads it. Text set from code is not cut by MaxLength.
                t.MaxLength = 4;
            }

            t.TextChanged -= new TextChangedEventHandler(tb_TextChanged);
            t.TextChanged += new TextChangedEventHandler(tb_TextChanged);
        }

        /// <summary>
        /// Month and day use the _One handler, which turns zero and unparsable text into 1. Year,
        /// hour, minute and second use the handler that falls back to 0.
        /// </summary>
        private void comboBox_Month_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            TextBox t = cb.Template.FindName("PART_EditableTextBox", cb) as TextBox;
            if (t != null)
            {
                t.MaxLength = 2;
            }

            t.TextChanged -= new TextChangedEventHandler(tb_TextChanged_One);
            t.TextChanged += new TextChangedEventHandler(tb_TextChanged_One);
        }

        private void comboBox_Day_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            TextBox t = cb.Template.FindName("PART_EditableTextBox", cb) as TextBox;
            if (t != null)
            {
                t.MaxLength = 2;
            }

            t.TextChanged -= new TextChangedEventHandler(tb_TextChanged_One);
            t.TextChanged += new TextChangedEventHandler(tb_TextChanged_One);
        }

        private void comboBox_Hour_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            TextBox t = cb.Template.FindName("PART_EditableTextBox", cb) as TextBox;
            if (t != null)
            {
                t.MaxLength = 2;
            }

            t.TextChanged -= new TextChangedEventHandler(tb_TextChanged);
            t.TextChanged += new TextChangedEventHandler(tb_TextChanged);
        }

        private void comboBox_Minute_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            TextBox t = cb.Template.FindName("PART_EditableTextBox", cb) as TextBox;
            if (t != null)
            {
                t.MaxLength = 2;
            }

            t.TextChanged -= new TextChangedEventHandler(tb_TextChanged);
            t.TextChanged += new TextChangedEventHandler(tb_TextChanged);
        }

        private void comboBox_Second_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            TextBox t = cb.Template.FindName("PART_EditableTextBox", cb) as TextBox;
            if (t != null)
            {
                t.MaxLength = 2;
            }

            t.TextChanged -= new TextChangedEventHandler(tb_TextChanged);
            t.TextChanged += new TextChangedEventHandler(tb_TextChanged);
        }

        private void tb_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetLimitValue(sender);
        }

        private void tb_TextChanged_One(object sender, TextChangedEventArgs e)
        {
            SetLimitValue_One(sender);
        }

        /// <summary>
        /// Only makes the text parsable and does not bound its range, so a value such as 99 passes
        /// through. Unparsable text keeps only digits and the characters + , - and ., because the
        /// class +-. is a range from + to ., and falls back to 0 if that still fails. Example: 12a
        /// becomes 12, while abc becomes empty and then 0. Assigning tb.Text raises TextChanged
        /// again, which re-enters once with parsable text and stops.
        /// </summary>
        private void SetLimitValue(object sender)
        {
            TextBox tb = (TextBox)sender;

            double f;
            if (!double.TryParse(tb.Text, out f)) //FormatExceptionを回避しているつもり
            {
                tb.Text = System.Text.RegularExpressions.Regex.Replace(tb.Text, "[^0-9+-.]", ""); //正解っぽい文字列を取り出して、再チャレンジ
                if (!double.TryParse(tb.Text, out f))
                {
                    tb.Text = "0"; //仕方ないので、0を入れておく
                }
            }
        }

        /// <summary>
        /// Like SetLimitValue, but the fallback is 1, and any text that parses to zero, such as 0
        /// or 00, also becomes 1. Clearing the month field shows 1 at once, because empty text
        /// fails both parses. The reassignment re-enters through TextChanged, where 1 parses as
        /// nonzero and ends the chain.
        /// </summary>
        private void SetLimitValue_One(object sender)
        {
            TextBox tb = (TextBox)sender;

            double f;
            if (!double.TryParse(tb.Text, out f)) //FormatExceptionを回避しているつもり
            {
                tb.Text = System.Text.RegularExpressions.Regex.Replace(tb.Text, "[^0-9+-.]", ""); //正解っぽい文字列を取り出して、再チャレンジ
                if (!double.TryParse(tb.Text, out f))
                {
                    tb.Text = "1"; //仕方ないので、1を入れておく
                    return;
                }
                if (f == 0)
                {
                    tb.Text = "1"; //仕方ないので、1を入れておく
                }
            }
            else
            {
                if (f == 0)
                {
                    tb.Text = "1"; //仕方ないので、1を入れておく
                }
            }

        }
        #endregion

        #region RadioButton


        /// <summary>
        /// Fills the fields at once rather than waiting up to a second for the next tick, then
        /// locks them. Afterwards only the tick keeps them current, and only while the timer runs.
        /// </summary>
        private void radioButton_Auto_Click(object sender, RoutedEventArgs e)
        {
            DateTime now = DateTime.Now;
            this.comboBox_Year.Text     = now.Year.ToString("D2");
            this.comboBox_Month.Text    = now.Month.ToString("D2");
            this.comboBox_Day.Text      = now.Day.ToString("D2");
            this.comboBox_Hour.Text     = now.Hour.ToString("D2");
            this.comboBox_Minute.Text   = now.Minute.ToString("D2");
            this.comboBox_Second.Text   = now.Second.ToString("D2");
            
            this.comboBox_Year.IsEnabled    = false;
            this.comboBox_Month.IsEnabled   = false;
            this.comboBox_Day.IsEnabled     = false;
            this.comboBox_Hour.IsEnabled    = false;
            this.comboBox_Minute.IsEnabled  = false;
            this.comboBox_Second.IsEnabled  = false;
        }
        #endregion

        #region TabControl

        /// <summary>
        /// SelectionChanged is a bubbling routed event, so a selection change in a ComboBox inside
        /// the tabs also arrives here. Because the switch reads tabControl.SelectedIndex, such
        /// events just reapply the current colors. An index of -1 or above 2 leaves the colors as
        /// they are.
        /// </summary>
        private void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (this.tabControl.SelectedIndex)
            {
                case 0:
                    TabItem_Page1.Background = System.Windows.Media.Brushes.GreenYellow;
                    TabItem_Page2.Background = System.Windows.Media.Brushes.LightGray;
                    TabItem_Page3.Background = System.Windows.Media.Brushes.LightGray;
                    break;

                case 1:
                    TabItem_Page1.Background = System.Windows.Media.Brushes.LightGray;
                    TabItem_Page2.Background = System.Windows.Media.Brushes.Green;
                    TabItem_Page3.Background = System.Windows.Media.Brushes.LightGray;
                    break;

                case 2:
                    TabItem_Page1.Background = System.Windows.Media.Brushes.LightGray;
                    TabItem_Page2.Background = System.Windows.Media.Brushes.LightGray;
                    TabItem_Page3.Background = System.Windows.Media.Brushes.Green;
                    break;

                default:
                    break;
            }
        }
        #endregion

        #region Check

        /// <summary>
        /// Same enable-and-gray rule as the SMS part of Set_Window_Mode, applied to one number as
        /// soon as its checkbox is clicked.
        /// </summary>
        private void checkBox_Number1_Click(object sender, RoutedEventArgs e)
        {
            if (this.checkBox_Number1.IsChecked == true)
            {
                textBox_Number1.IsEnabled   = true;
                textBox_Number1.Background  = BWhite;
            }
            else
            {
                textBox_Number1.IsEnabled   = false;
                textBox_Number1.Background  = BGray;
            }
        }

        private void checkBox_Number2_Click(object sender, RoutedEventArgs e)
        {
            if (this.checkBox_Number2.IsChecked == true)
            {
                textBox_Number2.IsEnabled = true;
                textBox_Number2.Background = BWhite;
            }
            else
            {
                textBox_Number2.IsEnabled = false;
                textBox_Number2.Background = BGray;
            }
        }

        private void checkBox_Number3_Click(object sender, RoutedEventArgs e)
        {
            if (this.checkBox_Number3.IsChecked == true)
            {
                textBox_Number3.IsEnabled = true;
                textBox_Number3.Background = BWhite;
            }
            else
            {
                textBox_Number3.IsEnabled = false;
                textBox_Number3.Background = BGray;
            }
        }

        /// <summary>
        /// Switches the whole slot ① group, with the same rule as the TCP part of Set_Window_Mode.
        /// </summary>
        private void checkBox_APN1_Click(object sender, RoutedEventArgs e)
        {
            if (this.checkBox_APN1.IsChecked == true)
            {
                textBox_APN1.IsEnabled       = true;
                textBox_Server1IP1.IsEnabled = true;
                textBox_Server1IP2.IsEnabled = true;
                textBox_Server1IP3.IsEnabled = true;
                textBox_Server1IP4.IsEnabled = true;
                textBox_Port1.IsEnabled      = true;

                textBox_APN1.Background       = BWhite;
                textBox_Server1IP1.Background = BWhite;
                textBox_Server1IP2.Background = BWhite;
                textBox_Server1IP3.Background = BWhite;
                textBox_Server1IP4.Background = BWhite;
                textBox_Port1.Background      = BWhite;
            }
            else
            {
                textBox_APN1.IsEnabled      = false;
                textBox_Server1IP1.IsEnabled = false;
                textBox_Server1IP2.IsEnabled = false;
                textBox_Server1IP3.IsEnabled = false;
                textBox_Server1IP4.IsEnabled = false;
                textBox_Port1.IsEnabled     = false;

                textBox_APN1.Background = BGray;
                textBox_Server1IP1.Background = BGray;
                textBox_Server1IP2.Background = BGray;
                textBox_Server1IP3.Background = BGray;
                textBox_Server1IP4.Background = BGray;
                textBox_Port1.Background = BGray;
            }
        }

        /// <summary>
        /// Same as the slot ① handler, for the slot ② group.
        /// </summary>
        private void checkBox_APN2_Click(object sender, RoutedEventArgs e)
        {
            if (this.checkBox_APN2.IsChecked == true)
            {
                textBox_APN2.IsEnabled       = true;
                textBox_Server2IP1.IsEnabled = true;
                textBox_Server2IP2.IsEnabled = true;
                textBox_Server2IP3.IsEnabled = true;
                textBox_Server2IP4.IsEnabled = true;
                textBox_Port2.IsEnabled     = true;

                textBox_APN2.Background = BWhite;
                textBox_Server2IP1.Background = BWhite;
                textBox_Server2IP2.Background = BWhite;
                textBox_Server2IP3.Background = BWhite;
                textBox_Server2IP4.Background = BWhite;
                textBox_Port2.Background = BWhite;
            }
            else
            {
                textBox_APN2.IsEnabled      = false;
                textBox_Server2IP1.IsEnabled = false;
                textBox_Server2IP2.IsEnabled = false;
                textBox_Server2IP3.IsEnabled = false;
                textBox_Server2IP4.IsEnabled = false;
                textBox_Port2.IsEnabled     = false;

                textBox_APN2.Background = BGray;
                textBox_Server2IP1.Background = BGray;
                textBox_Server2IP2.Background = BGray;
                textBox_Server2IP3.Background = BGray;
                textBox_Server2IP4.Background = BGray;
                textBox_Port2.Background = BGray;
            }
        }

        #endregion

        /// <summary>
        /// Unlocks the date fields but keeps their current values; the tick stops overwriting them
        /// because radioButton_Auto is now unchecked.
        /// </summary>
        private void radioButton_Manual_Click(object sender, RoutedEventArgs e)
        {
            this.comboBox_Year.IsEnabled    = true;
            this.comboBox_Month.IsEnabled   = true;
            this.comboBox_Day.IsEnabled     = true;
            this.comboBox_Hour.IsEnabled    = true;
            this.comboBox_Minute.IsEnabled  = true;
            this.comboBox_Second.IsEnabled  = true;
        }

        #region テキスト入力
        /// <summary>
        /// Same digit test as textBoxPrice_PreviewTextInput, with one handler for each phone-number
        /// box.
        /// </summary>
        private void textBox_Number1_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            e.Handled = !(new Regex("[0-9]").IsMatch(e.Text));
        }

        private void textBox_Number2_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            e.Handled = !(new Regex("[0-9]").IsMatch(e.Text));
        }

        private void textBox_Number3_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            e.Handled = !(new Regex("[0-9]").IsMatch(e.Text));
        }
        #endregion

        #region msgbox_show
        /// <summary>
        /// Multi-value converter that returns one scale factor: the smaller of the width and height
        /// ratios between a content element and a window, times a position factor. ConvertBack
        /// throws, so only one-way bindings can use it.
        /// </summary>
        private class ScaleConverter : System.Windows.Data.IMultiValueConverter
        {
            public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // 初期値
                double content_scale = 1.0;
                double position_scale = 1.0;

                // [0]state.ActualWidth, [1]state.ActualHeight, [2]window1.ActualWidth, [3]window1.ActualHeight
                var actual = values.OfType<double>().ToArray();

                // 画面倍率
                if (actual.Length >= 4)
                {
                    // Example: values 800, 600, 1600, 900 give min(0.5, 0.667) = 0.5. OfType drops
                    // non-double entries, which shifts later positions. A zero window size gives
                    // Infinity or NaN by double division.
                    content_scale = Math.Min(actual[0] / actual[2], actual[1] / actual[3]);
                }

                // 画面中央揃え係数
                if (actual.Length >= 5)
                {
                    // A fifth double takes precedence over the converter parameter.
                    position_scale = actual[4];
                }
                else if (parameter != null)
                {
                    // On a failed parse, TryParse sets position_scale to 0, so the converter then
                    // returns 0 instead of keeping the default 1.
                    double.TryParse(parameter.ToString(), out position_scale);
                }

                // With fewer than four doubles and no fifth value or parameter, the result is 1.0.
                return position_scale * content_scale;
            }

            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Moves and sizes the owner to this window's bounds, then delegates to
        /// MainWindow.MessageBox_Show. Unlike Window_Closing, this method does not check Owner for
        /// null.
        /// </summary>
        public MessageBoxResult MessageBox_Show(string str_Message, MessageBoxButton i_BoxButton, MessageBoxImage i_BoxImage)
        {
            this.Owner.Left         = this.Left;
            this.Owner.Top          = this.Top;
            this.Owner.Width        = this.Width;
            this.Owner.Height       = this.Height;

            return cMainWindow.MessageBox_Show(str_Message, i_BoxButton, i_BoxImage);
        }
        #endregion
    }
}
