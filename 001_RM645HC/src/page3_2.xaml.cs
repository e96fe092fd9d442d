/*
 * Lets the user choose a date and time, either following the PC clock or typed by hand, and passes
 * it to the model. A one-second timer started in the constructor keeps the six combo boxes in step
 * with DateTime.Now while the Auto radio button is checked. Choosing Manual unlocks the boxes and
 * leaves their last values in place. Each box's editable text part gets a length limit and a
 * TextChanged filter when it loads, so its text stays numeric while typing. The set button passes
 * the six strings to the model and starts a main-window sequence only if the model accepts them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using RM645HC.Model;
using LiveCharts;
using System.Windows.Shapes;
using LiveCharts.Wpf;
using Path = System.IO.Path;
using System.Windows.Threading;
using System.Text.RegularExpressions;

namespace RM645HC
{
    public partial class Page3_2 : Page
    {
        public WindowNewSet BaseWindowNewSet = null;
        /// <summary>
        /// Created and started in the constructor, so ticks begin as soon as the page exists, even
        /// before Init_Navigate_Page3_2 runs.
        /// </summary>
        DispatcherTimer dispatcherTimer;
        RM645HCModel cRM645HCModel;

        public Page3_2()
        {
            InitializeComponent();

            dispatcherTimer = new DispatcherTimer(DispatcherPriority.Normal);
            dispatcherTimer.Interval = TimeSpan.FromMilliseconds(1000);
            dispatcherTimer.Tick += dispatcherTimer_Tick;
            dispatcherTimer.Start();

            ToolTipText();

        }

     
           


        /// <summary>
        /// ToolTip作成
        /// </summary>
        public void ToolTipText()
        {
            // Binds this page's ToolTip one-way to its own Text property, then places the tooltip
            // relative to the page with no show delay.
            BindingOperations.SetBinding(this, ToolTipProperty, new Binding
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.Self),
                Path = new PropertyPath("Text"),
                Mode = BindingMode.OneWay
            });

            SetValue(ToolTipService.HorizontalOffsetProperty, -6d);
            SetValue(ToolTipService.VerticalOffsetProperty, -2d);
            SetValue(ToolTipService.PlacementProperty, System.Windows.Controls.Primitives.PlacementMode.Relative);
            SetValue(ToolTipService.InitialShowDelayProperty, 0);

            // Marking the opening event handled cancels it, so the tooltip stays hidden unless
            // IsTextTrimmed reports true.
            ToolTipOpening += (s, e) =>
            {
                if (!IsTextTrimmed())
                    e.Handled = true;
            };
        }

        /// <summary>
        /// Reports true when a hit test one pixel inside the top-right corner finds nothing; a
        /// hidden or zero-width page counts as not trimmed.
        /// </summary>
        private bool IsTextTrimmed()
        {
            if (!IsVisible)
                return false;

            if (this.ActualWidth == 0)
                return false;

            // Converting to screen coordinates and back yields the point in this element's own
            // space, which is then hit-tested.
            var point = PointToScreen(new System.Windows.Point(ActualWidth - 1, 1));
            var point2 = PointFromScreen(point);
            return (VisualTreeHelper.HitTest(this, point2) == null);
        }




        public void Init_Page3_2()
        {
            // Must run after DataContext holds the model, because button_Set31_Click uses this
            // field.
            cRM645HCModel = (RM645HCModel)this.DataContext;
        }


        /// <summary>
        /// 日時表示の初期化
        /// </summary>
        public void Init_Navigate_Page3_2()
        {
            // When neither mode is selected, Auto becomes the default, so the block below fills
            // and locks the boxes.
            if ((radioButton_Auto.IsChecked == false) && (radioButton_Manual.IsChecked == false))
            {
                radioButton_Auto.IsChecked = true;
            }


                DateTime dtDateTime = DateTime.Now;

            if (radioButton_Auto.IsChecked == true)
            {

                // "D2" pads to at least two digits, so month 5 gives "05" while a four-digit year
                // stays four digits.
                comboBox_Year.Text = dtDateTime.Year.ToString("D2");
                comboBox_Month.Text = dtDateTime.Month.ToString("D2");
                comboBox_Day.Text = dtDateTime.Day.ToString("D2");
                comboBox_Hour.Text = dtDateTime.Hour.ToString("D2");
                comboBox_Minute.Text = dtDateTime.Minute.ToString("D2");
                comboBox_Second.Text = dtDateTime.Second.ToString("D2");

                // Locking the boxes keeps the user from editing values that the timer overwrites
                // each second.
                comboBox_Year.IsEnabled = false;
                comboBox_Month.IsEnabled = false;
                comboBox_Day.IsEnabled = false;
                comboBox_Hour.IsEnabled = false;
                comboBox_Minute.IsEnabled = false;
                comboBox_Second.IsEnabled = false;
            }

        }
        /// <summary>
        /// ボタンの更新
        /// </summary>
        /// <param name="b_Enable">有効・無効</param>
        public void Show_Enable(Boolean b_Enable)
        {
            button_Set31.IsEnabled = b_Enable;
        }


        /// <summary>
        /// 時間の更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            DateTime dtDateTime = DateTime.Now;

            // Only Auto mode is refreshed; in Manual mode the tick does nothing, so typed values
            // survive.
            if(radioButton_Auto.IsChecked == true)
            {

                comboBox_Year.Text = dtDateTime.Year.ToString("D2");
                comboBox_Month.Text = dtDateTime.Month.ToString("D2");
                comboBox_Day.Text = dtDateTime.Day.ToString("D2");
                comboBox_Hour.Text = dtDateTime.Hour.ToString("D2");
                comboBox_Minute.Text = dtDateTime.Minute.ToString("D2");
                comboBox_Second.Text = dtDateTime.Second.ToString("D2");
            }

        }

        /// <summary>
        /// 時計を合わせるボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Set31_Click(object sender, RoutedEventArgs e)
        {
            // Every field must hold a whole number within UInt16 or Byte range. Empty text, "1.5"
            // or "300" shows a message and nothing is sent.
            if (!cRM645HCModel.TrySet_Time(comboBox_Year.Text, comboBox_Month.Text, comboBox_Day.Text,
                    comboBox_Hour.Text, comboBox_Minute.Text, comboBox_Second.Text))
            {
                // Returning here keeps the sequence from starting with values the model rejected.
                BaseWindowNewSet.MessageBox_Show("日時を確認してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            // The main window receives the arguments 1, 2, 0 only after TrySet_Time has returned
            // true.
            BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 2, 0);
        }

        /// <summary>
        /// Same fill-and-lock as the Auto branch of Init_Navigate_Page3_2, applied when the user
        /// picks Auto.
        /// </summary>
        private void radioButton_Auto_Click(object sender, RoutedEventArgs e)
        {

            DateTime dtDateTime = DateTime.Now;

            comboBox_Year.Text = dtDateTime.Year.ToString("D2");
            comboBox_Month.Text = dtDateTime.Month.ToString("D2");
            comboBox_Day.Text = dtDateTime.Day.ToString("D2");
            comboBox_Hour.Text = dtDateTime.Hour.ToString("D2");
            comboBox_Minute.Text = dtDateTime.Minute.ToString("D2");
            comboBox_Second.Text = dtDateTime.Second.ToString("D2");

            comboBox_Year.IsEnabled = false;
            comboBox_Month.IsEnabled = false;
            comboBox_Day.IsEnabled = false;
            comboBox_Hour.IsEnabled = false;
            comboBox_Minute.IsEnabled = false;
            comboBox_Second.IsEnabled = false;
        }

        private void comboBox_Year_Loaded(object sender, RoutedEventArgs e)
        {
            var combo = sender as ComboBox;
            // An editable ComboBox keeps its text in the template part PART_EditableTextBox, so
            // the limit and the handlers go on that TextBox rather than on the ComboBox.
            var textBox = combo.Template.FindName("PART_EditableTextBox", combo) as TextBox;
            if (textBox != null)
                textBox.MaxLength = 4;

            // Removing before adding leaves exactly one subscription even when Loaded fires more
            // than once, such as when the page is shown again.
            textBox.TextChanged -= tb_TextChanged;
            textBox.TextChanged += tb_TextChanged;
        }
        private void comboBox_Month_Loaded(object sender, RoutedEventArgs e)
        {
            var combo = sender as ComboBox;
            var textBox = combo.Template.FindName("PART_EditableTextBox", combo) as TextBox;
            if (textBox != null)
                textBox.MaxLength = 2;

            // Month uses the variant that also turns a zero value into 1.
            textBox.TextChanged -= tb_TextChanged_One;
            textBox.TextChanged += tb_TextChanged_One;
        }
        private void comboBox_Day_Loaded(object sender, RoutedEventArgs e)
        {
            var combo = sender as ComboBox;
            var textBox = combo.Template.FindName("PART_EditableTextBox", combo) as TextBox;
            if (textBox != null)
                textBox.MaxLength = 2;

            // Day, like Month, does not keep zero.
            textBox.TextChanged -= tb_TextChanged_One;
            textBox.TextChanged += tb_TextChanged_One;
        }
        private void comboBox_Hour_Loaded(object sender, RoutedEventArgs e)
        {
            var combo = sender as ComboBox;
            var textBox = combo.Template.FindName("PART_EditableTextBox", combo) as TextBox;
            if (textBox != null)
                textBox.MaxLength = 2;

            textBox.TextChanged -= tb_TextChanged;
            textBox.TextChanged += tb_TextChanged;
        }
        private void comboBox_Minute_Loaded(object sender, RoutedEventArgs e)
        {
            var combo = sender as ComboBox;
            var textBox = combo.Template.FindName("PART_EditableTextBox", combo) as TextBox;
            if (textBox != null)
                textBox.MaxLength = 2;

            textBox.TextChanged -= tb_TextChanged;
            textBox.TextChanged += tb_TextChanged;
        }
        private void comboBox_Second_Loaded(object sender, RoutedEventArgs e)
        {
            var combo = sender as ComboBox;
            var textBox = combo.Template.FindName("PART_EditableTextBox", combo) as TextBox;
            if (textBox != null)
                textBox.MaxLength = 2;

            textBox.TextChanged -= tb_TextChanged;
            textBox.TextChanged += tb_TextChanged;
        }

        /// <summary>
        /// Year, hour, minute and second use this handler, where 0 is allowed.
        /// </summary>
        private void tb_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetLimitValue(sender);

        }

        private void tb_TextChanged_One(object sender, TextChangedEventArgs e)
        {
            SetLimitValue_One(sender);
        }



        /// <summary>
        /// Leaves any text that already parses as a double. Otherwise it strips characters outside
        /// the class and writes "0" if the result still fails, so "1a" becomes "1" and an emptied
        /// box becomes "0". Setting Text raises TextChanged again, but the new text parses, so that
        /// second pass changes nothing.
        /// </summary>
        private void SetLimitValue(object sender)
        {
            TextBox tBox = (TextBox)sender;
            double chk_val;
            if (false == double.TryParse(tBox.Text, out chk_val))
            {
                // Inside the character class, +-. is a range from '+' to '.', so digits, '+', ',',
                // '-' and '.' are kept.
                tBox.Text = Regex.Replace(tBox.Text, @"[^0-9+-.]", "");
                if (false == double.TryParse(tBox.Text, out chk_val))
                {
                    tBox.Text = "0";
                }
            }
        }

        /// <summary>
        /// Filters the same way as SetLimitValue, but the fallback is "1" and any value equal to
        /// zero also becomes "1": "0", "00" and "0a" all end as "1".
        /// </summary>
        private void SetLimitValue_One(object sender)
        {
            TextBox tBox = (TextBox)sender;
            double chk_val;
            if (false == double.TryParse(tBox.Text, out chk_val))
            {
                tBox.Text = Regex.Replace(tBox.Text, @"[^0-9+-.]", "");
                if (false == double.TryParse(tBox.Text, out chk_val))
                {
                    tBox.Text = "1";
                }
                else if(0 == chk_val)
                {
                    tBox.Text = "1";
                }
            }
            else if (0 == chk_val)
            {
                tBox.Text = "1";
            }
        }

        /// <summary>
        /// Manual only unlocks the boxes; they keep their last automatic values as a starting
        /// point, and the timer stops overwriting them.
        /// </summary>
        private void radioButton_Manual_Click(object sender, RoutedEventArgs e)
        {
            comboBox_Year.IsEnabled = true;
            comboBox_Month.IsEnabled = true;
            comboBox_Day.IsEnabled = true;
            comboBox_Hour.IsEnabled = true;
            comboBox_Minute.IsEnabled = true;
            comboBox_Second.IsEnabled = true;
        }

    }
}
