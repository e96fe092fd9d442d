/*
 * Code-behind for a user control that wraps one label and exposes its text and font style as
 * properties shown in the designer under a custom category.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace RM645HC
{
    /// <summary>
    /// WpfUcl_Label_Ver.xaml の相互作用ロジック
    /// </summary>
    partial class WpfUcl_Label_Ver : UserControl
    {
        /// <summary>
        /// The getter calls ToString on the label's Content, so Content must be non-null whenever
        /// the property is read.
        /// </summary>
        [Browsable(true), Description("表示内容"), Category("オリジナル")]
        public string property_Label
        {
            get
            {
                return label_Value.Content.ToString();
            }
            set
            {
                label_Value.Content = value;
            }
        }
        
        [Browsable(true), Description("表示文字"), Category("オリジナル")]
        public FontStyle property_FontStyle
        {
            set { label_Value.FontStyle = value; }
            get { return label_Value.FontStyle; }
        }
        
        public WpfUcl_Label_Ver()
        {
            this.InitializeComponent();
        }
    }
}
