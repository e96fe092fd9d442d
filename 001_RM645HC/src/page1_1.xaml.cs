/*
 * Top page that hands every action to MainWindow. Two buttons switch pages, and two start
 * sequences numbered 6 and 3. BaseWindow must be assigned before any click.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;

namespace RM645HC
{
    /// <summary>
    /// page1_1.xaml の相互作用ロジック
    /// </summary>
    public partial class Page1_1 : Page
    {
        public Page1_1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is set from outside; a click before it is assigned throws NullReferenceException.
        /// </summary>
        public MainWindow BaseWindow;

        /// <summary>
        /// Enables or disables all four buttons together, for example while a sequence runs.
        /// </summary>
        public void Show_Enable(Boolean b_Enable)
        {
            this.button_Page1.IsEnabled = b_Enable;
            this.button_Page2.IsEnabled = b_Enable;
            this.button_Page3.IsEnabled = b_Enable;
            this.button.IsEnabled = b_Enable;
        }

        private void button_Page1_Click(object sender, RoutedEventArgs e)
        {
            BaseWindow.Show_Page2_1();
        }

        private void button_Page2_Click(object sender, RoutedEventArgs e)
        {
            this.BaseWindow.Set_Start_Sequence(6);
        }

        private void button_Page3_Click(object sender, RoutedEventArgs e)
        {
            this.BaseWindow.Set_Start_Sequence(3);
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            BaseWindow.Show_Page1_2();
        }
    }
}
