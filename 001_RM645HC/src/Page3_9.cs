/*
 * Handles one page of buttons: two send a server test through the main window, and the others
 * start set sequences. Init_Page3_9 takes the shared model from DataContext, and the owner must
 * assign BaseWindowNewSet before any button is used.
 */
using System.Windows;
using System.Windows.Controls;

namespace RM645HC
{
    /// <summary>
    /// Interaction logic for Page3_9.xaml
    /// </summary>
    public partial class Page3_9 : System.Windows.Controls.Page
    {
        public WindowNewSet BaseWindowNewSet;
        private Model.RM645HCModel cRM645HCModel;
        public Page3_9()
        {
            InitializeComponent();
        }
        public void Init_Page3_9()
        {
            cRM645HCModel = (Model.RM645HCModel)this.DataContext;
        }
        public void Show_Enable(bool b_Enable)
        {
            // All three buttons are enabled or disabled together.
            this.button_IP1.IsEnabled = b_Enable;
            this.button_IP2.IsEnabled = b_Enable;
            this.button_Set39.IsEnabled = b_Enable;
        }
        private void button_Set39_Click(object sender, RoutedEventArgs e)
        {
            // Window_Set is called before Set_Start_Sequence, so its work is done before the
            // sequence begins.
            this.BaseWindowNewSet.Window_Set();
            
            this.BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 9, 0);
        }
        private void button_IP1_Click(object sender, RoutedEventArgs e)
        {
            {
                // button_IP1 passes 0 and button_IP2 passes 1 to the same call.
                this.BaseWindowNewSet.cMainWindow.Send_TestServer(0);
            }
        }

        private void button_IP2_Click(object sender, RoutedEventArgs e)
        {
            {
                this.BaseWindowNewSet.cMainWindow.Send_TestServer(1);
            }
        }

        private void button_Set39_1_Click(object sender, RoutedEventArgs e)
        {
            // The flag on the shared model is set before the sequence is started, so it is already
            // true when the sequence begins.
            this.cRM645HCModel.b_ComSetFlg_NumberSet = true;
            this.BaseWindowNewSet.cMainWindow.Set_Start_Sequence(1, 5, 5);
        }

    }

    
}
