/*
 * Settings menu page. Each button sets the model's b_ComSetFlg where needed, then asks MainWindow
 * to start a numbered sequence. Init_Page2_1 must run after DataContext holds an RM645HCModel and
 * before the first flag-setting click; otherwise the cast fails or the model field is null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using RM645HC.Model;

namespace RM645HC
{
    /// <summary>
    /// page2_1.xaml の相互作用ロジック
    /// </summary>
    public partial class Page2_1 : Page
    {

        public MainWindow BaseWindow;
        /// <summary>
        /// Holds the DataContext cast once, so the handlers can set the flag without casting on
        /// each click.
        /// </summary>
        private RM645HCModel cRM645HCModel;

        public Page2_1()
        {
            InitializeComponent();
        }

        public void Show_Enable(Boolean b_Enable)
        {

            this.button_NewSet.IsEnabled = b_Enable;
            this.button_PowerCutSet.IsEnabled = b_Enable;
            this.button_WirelessSet.IsEnabled = b_Enable;
            this.button_AdvancedSet.IsEnabled = b_Enable;
            this.button_TopScreen.IsEnabled= b_Enable;
            this.button_SoftwareSet.IsEnabled = b_Enable;

        }

        public void Init_Page2_1()
        {
            // This throws InvalidCastException if DataContext is another type; a null DataContext
            // leaves the field null.
            this.cRM645HCModel = (RM645HCModel)DataContext;
        }

        private void button_NewSet_Click(object sender, RoutedEventArgs e)
        {
            cRM645HCModel.b_ComSetFlg = false;
            BaseWindow.Set_Start_Sequence(1);
        }

        private void button_PowerCutSet_Click(object sender, RoutedEventArgs e)
        {
            cRM645HCModel.b_ComSetFlg = false;
            BaseWindow.Set_Start_Sequence(2);
        }

        private void button_WirelessSet_Click(object sender, RoutedEventArgs e)
        {
            // Wireless is the only choice that sets the flag true, and it uses the two-argument
            // overload with 1 and 5.
            cRM645HCModel.b_ComSetFlg = true;
            BaseWindow.Set_Start_Sequence(1,5);
        }

        private void button_AdvancedSet_Click(object sender, RoutedEventArgs e)
        {
            // Advanced and software settings leave b_ComSetFlg alone, so they see whatever value
            // the last button set.
            BaseWindow.Set_Start_Sequence(5);
        }

        private void button_TopScreen_Click(object sender, RoutedEventArgs e)
        {

            BaseWindow.Show_Page1_1();

        }

        private void button_SoftwareSet_Click(object sender, RoutedEventArgs e)
        {
            BaseWindow.Set_Start_Sequence(7);
        }
    }
}
