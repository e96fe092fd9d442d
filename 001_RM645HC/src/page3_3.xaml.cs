/*
 * Asks whether a sensor setting applies and records the answer as 0 or 1 in the model's
 * u8_SetSensor. Either choice that goes ahead then starts a main-window sequence with 1, 3, 0.
 * Answering No first shows a warning that ground-fault detection accuracy will drop. Declining
 * that warning cancels, tells the user to contact the manufacturer and returns to the main window.
 * Init_Page3_3 must run before either button is used.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using RM645HC.Model;
using System.Windows.Media.Animation;
using Microsoft.Win32;


namespace RM645HC
{
    public partial class Page3_3 : Page
    {
        public WindowNewSet BaseWindowNewSet = null;
        RM645HCModel cRM645HCModel;

        public Page3_3()
        {
            InitializeComponent();

        }


        public void Init_Page3_3()
        {
            cRM645HCModel = (RM645HCModel)this.DataContext;
        }

        /// <summary>
        /// ボタンの有効無効を切り替える。
        /// </summary>
        public void Show_Enable(Boolean b_Enable)
        {
            button_Yes.IsEnabled = b_Enable;
            button_No.IsEnabled = b_Enable;
        }





        /// <summary>
        /// YESボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Yes_Click(object sender, RoutedEventArgs e)
        {
            // Both accepting paths set this value before starting the same sequence, so it is the
            // only thing that differs between them.
            cRM645HCModel.u8_SetSensor = 0;
            BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 3, 0);

        }

        /// <summary>
        /// NOボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_No_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBoxResult.Yes == BaseWindowNewSet.MessageBox_Show("地絡検出精度は下がりますが\r\n設定しますか？", MessageBoxButton.YesNo, MessageBoxImage.Warning))
            {
                cRM645HCModel.u8_SetSensor = 1;
                BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 3, 0);
            }
            else
            {
                BaseWindowNewSet.MessageBox_Show(string.Format("設定を中断します。{0}メーカに問い合わせてください。", "\r\n"), MessageBoxButton.OK, MessageBoxImage.Warning);
                // Nothing is written to u8_SetSensor on this path.
                BaseWindowNewSet.cMainWindow.Show_WindowMain();
            }
        }


        private void WpfUcl_Label_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
