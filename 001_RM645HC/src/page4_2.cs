/*
 * Lets the user set a date and time, either taken from the PC clock or typed by hand, and hands it
 * to the model before starting a sequence on the main window. A one-second timer refills the six
 * combo boxes from DateTime.Now whenever the automatic radio button is checked. The radio handlers
 * and Init_Navigate_Page4_2 lock or unlock the boxes. When each box loads, its inner text box gets
 * a length limit and a TextChanged filter. Init_Page4_2 must run before the set button is used,
 * because the click reads the model that it stores.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Ink;
using System.Text.RegularExpressions;

using RM645HC.Model;

namespace RM645HC
{
    /// <summary>
    /// 画面系遷移用ページの制御クラス
    /// </summary>
    public partial class Page4_2 : Page
    {
        public WindowCheckSet BaseWindowCheckSet;   /// <summary>WindowCheckSetウィンドウのポインタ</summary>

        /// <summary>
        /// Created and started in the constructor, so it ticks from the moment the page object
        /// exists, whether or not the page is being shown.
        /// </summary>
        private DispatcherTimer dispatcherTimer;    /// <summary>タイマーのインスタンス</summary>
        private RM645HCModel cRM645HCModel; /// <summary>RM-645HCモデルのインスタンス</summary>

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Page4_2()
        {
            // 初期化
            InitializeComponent();

            // タイマー設定
            dispatcherTimer = new DispatcherTimer(DispatcherPriority.Normal);
            // Ticks once a second, so in automatic mode the seconds box lags the clock by at most
            // about one second.
            dispatcherTimer.Interval = TimeSpan.FromMilliseconds(1000);
            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            // A DispatcherTimer raises Tick on the dispatcher thread that created it, which is why
            // the handler can write to the combo boxes directly.
            dispatcherTimer.Start();

            // 日付を取得
            System.DateTime time = System.DateTime.Now;

        }

        /// <summary>
        /// タイマーイベント処理
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント</param> 
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            // 現在の日付を取得する
            System.DateTime time = System.DateTime.Now;

            // サーバー時刻が選択された場合
            if (true == radioButton_Auto.IsChecked)
            {
                // 日時設定
                comboBox_Year.Text = time.Year.ToString("D2");
                // D2 sets only a minimum width: month 3 becomes "03" and second 7 becomes "07",
                // while a year such as 2024 stays "2024".
                comboBox_Month.Text = time.Month.ToString("D2");
                comboBox_Day.Text = time.Day.ToString("D2");
                comboBox_Hour.Text = time.Hour.ToString("D2");
                comboBox_Minute.Text = time.Minute.ToString("D2");
                comboBox_Second.Text = time.Second.ToString("D2");
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Init_Page4_2()
        {
            // Must run before button_Set41_Click, which calls TrySet_Time through this field.
            cRM645HCModel = (RM645HCModel)this.DataContext;
        }

        /// <summary>
        /// 有効無効設定処理
        /// </summary>
        /// <param name="b_Enable">有効無効フラグ</param>
        public void Show_Enable(bool b_Enable)
        {
            // 有効無効の設定
            button_Set41.IsEnabled = b_Enable;
        }

        /// <summary>
        /// 日付設定画面遷移時処理
        /// </summary>
        public void Init_Navigate_Page4_2()
        {
            // サーバー時刻か手動の選択チェック
            if ((false == radioButton_Auto.IsChecked) && (false == radioButton_Manual.IsChecked))
            {
                // サーバー時刻が選択された場合
                radioButton_Auto.IsChecked = true;
            }

            // 現在の日付を取得する
            System.DateTime time = System.DateTime.Now;

            // サーバー時刻が選択された場合
            if (true == radioButton_Auto.IsChecked)
            {
                // 日時設定
                comboBox_Year.Text = time.Year.ToString("D2");
                // Refills the boxes at once on navigation instead of waiting up to a second for
                // the next tick.
                comboBox_Month.Text = time.Month.ToString("D2");
                comboBox_Day.Text = time.Day.ToString("D2");
                comboBox_Hour.Text = time.Hour.ToString("D2");
                comboBox_Minute.Text = time.Minute.ToString("D2");
                comboBox_Second.Text = time.Second.ToString("D2");

                // If Manual was left checked from an earlier visit, this whole block is skipped,
                // and the boxes keep their typed values and stay enabled.
                comboBox_Year.IsEnabled = false;
                comboBox_Month.IsEnabled = false;
                comboBox_Day.IsEnabled = false;
                comboBox_Hour.IsEnabled = false;
                comboBox_Minute.IsEnabled = false;
                comboBox_Second.IsEnabled = false;
            }
        }

        /// <summary>
        /// 設定時の処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">perameter</param>
        private void button_Set41_Click(object sender, RoutedEventArgs e)
        {
            // 表示設定の反映
            // byte accepts only whole numbers from 0 to 255. Text that the filter keeps because
            // it parses as a double, such as "1.5" or "-1", shows a message and nothing is sent.
            // All six model values are written before the sequence call below.
            if (!cRM645HCModel.TrySet_Time(comboBox_Year.Text, comboBox_Month.Text, comboBox_Day.Text,
                    comboBox_Hour.Text, comboBox_Minute.Text, comboBox_Second.Text))
            {
                // Returning here leaves the page as it is, so the user can correct the boxes and
                // press the button again.
                BaseWindowCheckSet.MessageBox_Show("日時を確認してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // 日付設定のシーケンスを開始
            BaseWindowCheckSet.cMainWindow.Set_Start_Sequence(2, 2, 0);
        }

        /// <summary>
        /// サーバー時刻が押下時のイベント処理
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント</param> 
        private void radioButton_Auto_Click(object sender, RoutedEventArgs e)
        {
            // 現在の日付を取得する
            System.DateTime time = System.DateTime.Now;

            // 日時設定
            comboBox_Year.Text = time.Year.ToString("D2");
            // Filling the boxes in the click handler shows the current time straight away; after
            // that the timer keeps it current.
            comboBox_Month.Text = time.Month.ToString("D2");
            comboBox_Day.Text = time.Day.ToString("D2");
            comboBox_Hour.Text = time.Hour.ToString("D2");
            comboBox_Minute.Text = time.Minute.ToString("D2");
            comboBox_Second.Text = time.Second.ToString("D2");

            // Locked so that the clock values cannot be edited while automatic mode feeds them.
            // radioButton_Manual_Click is the only handler here that enables them again.
            comboBox_Year.IsEnabled = false;
            comboBox_Month.IsEnabled = false;
            comboBox_Day.IsEnabled = false;
            comboBox_Hour.IsEnabled = false;
            comboBox_Minute.IsEnabled = false;
            comboBox_Second.IsEnabled = false;
        }

        /// <summary>
        /// 年
        /// </summary>
        private void comboBox_Year_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox objHeaderComboBox = sender as ComboBox;
            // Loaded fires after the template is applied, so PART_EditableTextBox can be found in
            // the editable combo box's template at this point.
            TextBox objHeaderTextBox = objHeaderComboBox.Template.FindName("PART_EditableTextBox", objHeaderComboBox) as TextBox;
            if (objHeaderTextBox != null)
            {
                // MaxLength limits only what the user types: a four-digit year. Text assigned
                // from code, such as by the timer, is not cut.
                objHeaderTextBox.MaxLength = 4;
            }
            // Removing the handler before adding it keeps exactly one subscription, because Loaded
            // can fire again, for example when the page is navigated to a second time.
            objHeaderTextBox.TextChanged -= tb_TextChanged;
            objHeaderTextBox.TextChanged += tb_TextChanged;
        }

        /// <summary>
        /// 月
        /// </summary>
        private void comboBox_Month_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox objHeaderComboBox = sender as ComboBox;
            TextBox objHeaderTextBox = objHeaderComboBox.Template.FindName("PART_EditableTextBox", objHeaderComboBox) as TextBox;
            if (objHeaderTextBox != null)
            {
                objHeaderTextBox.MaxLength = 2;
            }
            // Month and day use the filter whose fallback is 1, so an empty or zero value becomes
            // "1" instead of "0".
            objHeaderTextBox.TextChanged -= tb_TextChanged_One;
            objHeaderTextBox.TextChanged += tb_TextChanged_One;
        }

        /// <summary>
        /// 日
        /// </summary>
        private void comboBox_Day_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox objHeaderComboBox = sender as ComboBox;
            TextBox objHeaderTextBox = objHeaderComboBox.Template.FindName("PART_EditableTextBox", objHeaderComboBox) as TextBox;
            if (objHeaderTextBox != null)
            {
                objHeaderTextBox.MaxLength = 2;
            }
            objHeaderTextBox.TextChanged -= tb_TextChanged_One;
            objHeaderTextBox.TextChanged += tb_TextChanged_One;
        }

        /// <summary>
        /// 時
        /// </summary>
        private void comboBox_Hour_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox objHeaderComboBox = sender as ComboBox;
            TextBox objHeaderTextBox = objHeaderComboBox.Template.FindName("PART_EditableTextBox", objHeaderComboBox) as TextBox;
            if (objHeaderTextBox != null)
            {
                objHeaderTextBox.MaxLength = 2;
            }
            // Hour, like minute and second, uses the filter whose fallback is "0", since 0 is a
            // valid hour.
            objHeaderTextBox.TextChanged -= tb_TextChanged;
            objHeaderTextBox.TextChanged += tb_TextChanged;
        }

        /// <summary>
        /// 分
        /// </summary>
        private void comboBox_Minute_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox objHeaderComboBox = sender as ComboBox;
            TextBox objHeaderTextBox = objHeaderComboBox.Template.FindName("PART_EditableTextBox", objHeaderComboBox) as TextBox;
            if (objHeaderTextBox != null)
            {
                objHeaderTextBox.MaxLength = 2;
            }
            objHeaderTextBox.TextChanged -= tb_TextChanged;
            objHeaderTextBox.TextChanged += tb_TextChanged;
        }

        /// <summary>
        /// 秒
        /// </summary>
        private void comboBox_Second_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox objHeaderComboBox = sender as ComboBox;
            TextBox objHeaderTextBox = objHeaderComboBox.Template.FindName("PART_EditableTextBox", objHeaderComboBox) as TextBox;
            if (objHeaderTextBox != null)
            {
                objHeaderTextBox.MaxLength = 2;
            }
            objHeaderTextBox.TextChanged -= tb_TextChanged;
            objHeaderTextBox.TextChanged += tb_TextChanged;
        }

        /// <summary>
        /// 指定以外の文字は入力不可
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント</param>       
        private void tb_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Year, hour, minute and second share this handler; a non-numeric entry is cleaned and
            // falls back to "0".
            SetLimitValue(sender);
        }

        /// <summary>
        /// 指定以外の文字は入力不可
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント</param>       
        private void tb_TextChanged_One(object sender, TextChangedEventArgs e)
        {
            // Month and day share this handler; a non-numeric or zero entry is cleaned and falls
            // back to "1".
            SetLimitValue_One(sender);
        }

        /// <summary>
        /// 指定以外の文字は入力不可値
        /// </summary>
        /// <param name="sender">ソース</param>        
        private void SetLimitValue(object sender)
        {
            TextBox objTextBox = (TextBox)sender;
            double value;
            // Any text that double.TryParse accepts is left as it is, including "-3" or "1.5";
            // only text that fails to parse is changed.
            if (!double.TryParse(objTextBox.Text, out value))
            {
                // Inside the brackets, "+-." is a character range from '+' to '.', so digits and
                // the characters '+', ',', '-' and '.' are kept. Example: "1a2" fails to parse and
                // becomes "12", which parses and is kept.
                objTextBox.Text = Regex.Replace(objTextBox.Text, @"[^0-9+-.]", "");
                if (!double.TryParse(objTextBox.Text, out value))
                {
                    // Assigning Text raises TextChanged again and re-enters this method. "0"
                    // parses, so that second pass changes nothing. Example: deleting all the text
                    // gives "", which still fails after cleaning and becomes "0".
                    objTextBox.Text = "0";
                }
            }
            else
            {
                // OK!
            }
        }


        /// <summary>
        /// 指定以外の文字は入力不可値
        /// </summary>
        /// <param name="sender">ソース</param>        
        private void SetLimitValue_One(object sender)
        {
            TextBox objTextBox = (TextBox)sender;
            double value;
            // Example: "05" parses as 5 and is kept, while "00" parses as 0 and is replaced by
            // "1".
            if (!double.TryParse(objTextBox.Text, out value))
            {
                objTextBox.Text = Regex.Replace(objTextBox.Text, @"[^0-9+-.]", "");
                if (!double.TryParse(objTextBox.Text, out value))
                {
                    // Example: clearing the box leaves "", which fails both parses and becomes
                    // "1". The new text then re-enters this method, parses as 1 and stays.
                    objTextBox.Text = "1";
                }
                else if (value == 0)
                {
                    // Example: "0x" fails to parse, is cleaned to "0", which parses as zero, and
                    // so becomes "1".
                    objTextBox.Text = "1";
                }
            }
            else if (value == 0)
            {
                // A value that parses as zero, such as "0" or "00", is raised to "1", so month and
                // day never show zero.
                objTextBox.Text = "1";
            }
            else
            {
                // OK!
            }
        }

        /// <summary>
        /// マニュアルクリック時のイベント処理
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント</param> 
        private void radioButton_Manual_Click(object sender, RoutedEventArgs e)
        {
            // 手動
            comboBox_Year.IsEnabled = true;
            // Only the enabled state changes: the values last written by the clock stay as a
            // starting point, and the timer stops overwriting them once radioButton_Auto is no
            // longer checked.
            comboBox_Month.IsEnabled = true;
            comboBox_Day.IsEnabled = true;
            comboBox_Hour.IsEnabled = true;
            comboBox_Minute.IsEnabled = true;
            comboBox_Second.IsEnabled = true;
        }
    }
}
