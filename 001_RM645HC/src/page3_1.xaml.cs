/*
 * Confirmation page whose Yes button starts a main-window sequence and whose No button closes the
 * owning window. The host must assign BaseWindowNewSet before either button is clicked, and
 * Init_Page3_1 caches the model from DataContext.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using RM645HC.Model;
using System.Windows.Media.Animation;
using Microsoft.Win32;

namespace RM645HC
{
    public partial class Page3_1 : Page
    {
        /// <summary>
        /// Owning window; both click handlers reach through it, so it has to be set after
        /// construction.
        /// </summary>
        public WindowNewSet BaseWindowNewSet = null;
        RM645HCModel cRM645HCModel;


        public Page3_1()
        {
            InitializeComponent();

        }

        /// <summary>
        /// モデルを取得する。
        /// </summary>
        public void Init_Page3_1()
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
        /// OKボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Yes_Click(object sender, RoutedEventArgs e)
        {
            // Hands control to the main window with the arguments 1, 1, 0; this page does no
            // further work itself.
            BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 1, 0);

        }

        /// <summary>
        /// NGボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_No_Click(object sender, RoutedEventArgs e)
        {
            BaseWindowNewSet.Window_Close();
        }
    }
}
