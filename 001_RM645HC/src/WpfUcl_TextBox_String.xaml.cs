/*
 * Code-behind for a user control that shows a string in a text box, or a gray placeholder when the
 * string is empty, and exposes the border thickness of the backing box.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace RM645HC
{
    /// <summary>
    /// WpfUcl_TextBox_String.xaml の相互作用ロジック
    /// </summary>
    partial class WpfUcl_TextBox_String : UserControl
    {
        [Browsable(true), Description("表示枠の表示／太さ"), Category("オリジナル")]
        public Thickness property_BorderThickness
        {
            set { textBox_Back.BorderThickness = value; }
            get { return textBox_Back.BorderThickness; }
        }
        
        [Browsable(false)]
        public WpfUcl_TextBox_String()
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// An empty string turns the backing box dark gray and shows a placeholder meaning "no
        /// data". Any other value makes the background transparent and shows the text as it is. A
        /// null value is not equal to "", so it takes the second branch.
        /// </summary>
        public void method_SetData(string strBuff)
        {
            if( strBuff == "" )
            {
                textBox_Back.Background = Brushes.DarkGray;
                textBox_Value.Text = "(データがありません)";
            }
            else
            {
                textBox_Back.Background = Brushes.Transparent;
                textBox_Value.Text = strBuff;
            }
        }
    }
}
