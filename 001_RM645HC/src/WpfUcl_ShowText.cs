/*
 * A WPF user control that shows one text value and can highlight it when it changes. Text written
 * to the bindable property_Text flows through OnPropertyTextChanged into method_SetData. There it
 * either gets a lime highlight or has the fixed colours reapplied, and is then stored in
 * clsShowData, the classBindShowText object that grid_Main uses as its data context. The fixed
 * text and background brushes are kept together with flags that change_ShowData reads, so a colour
 * takes effect only when that method runs. Layout settings write straight into the named elements
 * textBox_Back, textBox_Value and viewbox_Stretch, and the product strings are set once in the
 * constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Markup;

namespace RM645HC
{
    public partial class WpfUcl_ShowText : UserControl, IComponentConnector
    {
        #region "依存関係プロパティ"
        // 表示テキスト
        public static readonly DependencyProperty PropertyText
                   = DependencyProperty.Register(
                       "property_Text",   // プロパティ名称（★（定義）の変数と前方一致あるいは、後方一致）
                       typeof(string),  // プロパティ値のデータ型
                       typeof(WpfUcl_ShowText),  // プロパティを所有する型
                       new PropertyMetadata("",
                                    (sender, e) => ((sender as WpfUcl_ShowText)).OnPropertyTextChanged(sender, e))); // コールバックメソッド

        // コントロールの操作可否
        public static readonly DependencyProperty propertyUseControl
                   = DependencyProperty.Register(
                        "property_UseControl", // プロパティ名称（★（定義）の変数と前方一致あるいは、後方一致）
                        typeof(bool), // プロパティ値のデータ型
                        typeof(WpfUcl_ShowText), // プロパティを所有する型
                        new PropertyMetadata(true,
                                    (sender, e) => ((sender as WpfUcl_ShowText)).OnPropertyUseControlChanged(sender, e)));
        #endregion
        #region "プロパティ"
        #region "Control属性"
        [System.ComponentModel.Browsable(true)]           // Visual Studio のプロパティ ウィンドウに、プロパティ及び説明文を表示させる
        [System.ComponentModel.Description("文字データ\n※データ・バインディング対応")]    // プロパティの説明文
        [System.ComponentModel.Category("オリジナル")]    // 説明分類
        [System.ComponentModel.Bindable(false)]
        public string property_Text
        {
            // Bindings and styles write through SetValue and bypass this wrapper, so any reaction
            // to a new value must live in the changed callback and not in the setter.
            get { return (string)GetValue(PropertyText); }  // DependencyProperty を手動で入れておくもの

            set { SetValue(PropertyText, value); }
        }

        // PropertyText変更時の処理
        private void OnPropertyTextChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // WPF raises this callback only when the dependency value really changes. The text
            // held in clsShowData can still equal the new value if it was set earlier through
            // property_InitText or method_SetData.
            method_SetData((string)(e.NewValue));
        }

        [System.ComponentModel.Browsable(true)]           // Visual Studio のプロパティ ウィンドウに、プロパティ及び説明文を表示させる
        [System.ComponentModel.Description("コントロールの操作 (true = 有効)\nデータ・バインディング対応")]    // プロパティの説明文
        [System.ComponentModel.Category("オリジナル")]    // 説明分類
        public bool property_UseControl
        {
            get { return (bool)GetValue(propertyUseControl); }
            set { SetValue(propertyUseControl, value); }
        }

        // propertyUseControl変更時の処理
        private void OnPropertyUseControlChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // The default is true; false disables grid_Main, and WPF passes that on to everything
            // inside it.
            set_IsEnableSetting((bool)(e.NewValue));
        }

        // 文字更新時の表示強調 (true = 有効)
        private bool bl_UseRenew = false;
        [System.ComponentModel.Browsable(true)]           // Visual Studio のプロパティ ウィンドウに、プロパティ及び説明文を表示させる
        [System.ComponentModel.Description("文字更新時の表示強調 (true = 有効)")]    // プロパティの説明文
        [System.ComponentModel.Category("オリジナル")]    // 説明分類
        public bool property_UseRenew
        {
            // The flag is read only in method_SetData, so turning it off leaves an existing lime
            // highlight in place until the next text update.
            get { return bl_UseRenew; }
            set { bl_UseRenew = value; }
        }

        // 文字色の指定 (固定)
        private System.Windows.Media.Brush brush_ColorValue;
        private bool bl_UseColorValue = false;
        [System.ComponentModel.Browsable(true)]           // Visual Studio のプロパティ ウィンドウに、プロパティ及び説明文を表示させる
        [System.ComponentModel.Description("文字色の指定 (固定)")]    // プロパティの説明文
        [System.ComponentModel.Category("オリジナル")]    // 説明分類
        public System.Windows.Media.Brush property_ColorValue
        {
            get { return brush_ColorValue; }
            // Assigning any value, null included, marks the text colour as fixed and repaints at
            // once, which replaces a lime highlight if one is showing.
            set { brush_ColorValue = value; bl_UseColorValue = true; change_ShowData(); }
        }

        // 背景色の指定 (固定)
        private System.Windows.Media.Brush brush_ColorBack;
        private bool bl_UseColorBack = false;
        [System.ComponentModel.Browsable(true)]           // Visual Studio のプロパティ ウィンドウに、プロパティ及び説明文を表示させる
        [System.ComponentModel.Description("背景色の指定 (固定)")]    // プロパティの説明文
        [System.ComponentModel.Category("オリジナル")]    // 説明分類
        public System.Windows.Media.Brush property_ColorBack
        {
            get { return brush_ColorBack; }
            // This works like property_ColorValue, but for the background of textBox_Back.
            set { brush_ColorBack = value; bl_UseColorBack = true; change_ShowData(); }
        }

        // 枠色の指定 (固定)
        private System.Windows.Media.Brush brush_Border;
        [System.ComponentModel.Browsable(true)]           // Visual Studio のプロパティ ウィンドウに、プロパティ及び説明文を表示させる
        [System.ComponentModel.Description("枠色の指定 (固定)")]    // プロパティの説明文
        [System.ComponentModel.Category("オリジナル")]    // 説明分類
        public System.Windows.Media.Brush property_ColorBorder
        {
            get { return brush_Border; }
            // The border brush is applied straight away and is not part of change_ShowData, so
            // highlighting and colour clearing never touch it.
            set { brush_Border = value; set_InitColor_Border(brush_Border); }
        }

        // 初期時の表示テキスト
        private string str_InitText = "";
        [System.ComponentModel.Browsable(true)]           // Visual Studio のプロパティ ウィンドウに、プロパティ及び説明文を表示させる
        [System.ComponentModel.Description("初期時の表示テキスト")]    // プロパティの説明文
        [System.ComponentModel.Category("オリジナル")]    // 説明分類
        public string property_InitText
        {
            get
            {
                return str_InitText;
            }
            set
            {
                // The value is written into the binding object without going through
                // method_SetData, so no highlight or colour refresh happens and the property_Text
                // dependency value stays unchanged.
                str_InitText = value;
                set_InitText(str_InitText);
            }
        }

        // データ表示位置 水平位置
        private System.Windows.HorizontalAlignment hA_HorizonPosition = System.Windows.HorizontalAlignment.Stretch;
        [System.ComponentModel.Browsable(true)]           // Visual Studio のプロパティ ウィンドウに、プロパティ及び説明文を表示させる
        [System.ComponentModel.Description("データ表示 水平位置")]    // プロパティの説明文
        [System.ComponentModel.Category("オリジナル")]    // 説明分類
        public System.Windows.HorizontalAlignment property_HorizonPosition
        {
            get { return hA_HorizonPosition; }
            // The Viewbox stretch mode is applied together with the alignment, because the
            // alignment only has a visible effect when the content is not filled.
            set { hA_HorizonPosition = value; change_OptionHorizonPosition(); }
        }

        // データ表示位置 微調設定
        private System.Windows.Thickness t_Margin = new System.Windows.Thickness(1.0d, 1.0d, 1.0d, 1.0d);
        [System.ComponentModel.Browsable(true)]           // Visual Studio のプロパティ ウィンドウに、プロパティ及び説明文を表示させる
        [System.ComponentModel.Description("データ表示位置 微調設定")]    // プロパティの説明文
        [System.ComponentModel.Category("オリジナル")]    // 説明分類
        public System.Windows.Thickness property_Margin
        {
            get { return t_Margin; }
            // The margin is copied into textBox_Value each time it is set; changing the stored
            // Thickness later has no effect without setting it again.
            set { t_Margin = value; change_OptionMargin(); }
        }

        // データ表示枠線幅 微調設定
        [System.ComponentModel.Browsable(true)]           // Visual Studio のプロパティ ウィンドウに、プロパティ及び説明文を表示させる
        [System.ComponentModel.Description("データ表示枠線幅 微調設定")]    // プロパティの説明文
        [System.ComponentModel.Category("オリジナル")]    // 説明分類
        public System.Windows.Thickness property_Border
        {
            // There is no backing field here: the value lives on textBox_Back, so this property
            // can only be used after InitializeComponent has created that element.
            get { return textBox_Back.BorderThickness; }
            set { textBox_Back.BorderThickness = value; }
        }
        #endregion
        #region "プロダクト情報"
        // Version情報
        private string strVersion;
        [System.ComponentModel.Browsable(true)]           // Visual Studio のプロパティ ウィンドウに、プロパティ及び説明文を表示させる
        [System.ComponentModel.Description("Version情報")]    // プロパティの説明文
        [System.ComponentModel.Category("オリジナル")]    // 説明分類
        public string property_Version
        {
            // These product strings are read-only and are filled in by the constructor.
            get { return strVersion; }
        }

        // タイトル名
        private string strTitle;
        [System.ComponentModel.Browsable(true)]           // Visual Studio のプロパティ ウィンドウに、プロパティ及び説明文を表示させる
        [System.ComponentModel.Description("タイトル名")]    // プロパティの説明文
        [System.ComponentModel.Category("オリジナル")]    // 説明分類
        public string property_Title
        {
            get { return strTitle; }
        }

        // プロダクト名
        private string strProduct;
        [System.ComponentModel.Browsable(true)]           // Visual Studio のプロパティ ウィンドウに、プロパティ及び説明文を表示させる
        [System.ComponentModel.Description("プロダクト名")]    // プロパティの説明文
        [System.ComponentModel.Category("オリジナル")]    // 説明分類
        public string property_Product
        {
            get { return strProduct; }
        }

        // 作成者
        private string strDescription;
        [System.ComponentModel.Browsable(true)]           // Visual Studio のプロパティ ウィンドウに、プロパティ及び説明文を表示させる
        [System.ComponentModel.Description("作成者")]    // プロパティの説明文
        [System.ComponentModel.Category("オリジナル")]    // 説明分類
        public string property_Description
        {
            get { return strDescription; }
        }
        #endregion
        #endregion
        //---------------------------------------------
        // 変数
        //---------------------------------------------
        // PropertyText及びproperty_Text用の格納先
        private classBindShowText clsShowData = new classBindShowText();    // データ格納位置

        //---------------------------------------------
        // コンストラクタ
        //---------------------------------------------
        public WpfUcl_ShowText()
        {
            // This must run first, because the named elements used below and by every property
            // setter are created here.
            InitializeComponent();

            strVersion = "1.3.0.0";
            strTitle = "文字表示用コントロール";
            strProduct = this.ToString();
            strDescription = "DevTeam_A.Sample";

            // Elements inside grid_Main inherit this object as their data context, so a value
            // stored in bind_Data_Value reaches the screen this way.
            grid_Main.DataContext = clsShowData;
        }
        //---------------------------------------------
        // メソッド
        //---------------------------------------------
        // property_Text 用 Set メソッド
        public void method_SetData(string strBuff)
        {
            // The old stored text is compared before being replaced. Example: with highlighting on
            // and "12" stored, a new "13" turns the background lime and the text black, while a
            // repeated "12" goes to change_ShowData, which removes an earlier highlight.
            if (bl_UseRenew && clsShowData.bind_Data_Value != strBuff)
            {
                textBox_Back.Background = Brushes.Lime;    // 背景色の強調 (緑色)
                textBox_Value.Foreground = Brushes.Black;  // 文字色は黒色 (固定)
            }
            else
            {
                // When highlighting is off, every update reapplies the fixed or default colours
                // here.
                change_ShowData();
            }
            // 一致ならば、色に変化を与えず
            clsShowData.bind_Data_Value = strBuff;
            // The store comes after the comparison above, because that comparison needs the
            // previous value.
            return;
        }

        // property_Text 用 Get メソッド
        public string method_GetData()
        {
            // This returns the displayed text, which can differ from property_Text after
            // property_InitText or a direct call to method_SetData.
            return clsShowData.bind_Data_Value;
        }

        // 背景色のメソッド
        public void method_Set_ColorBack(System.Windows.Media.Brush color)
        {
            // It goes through the property setter, so the flag is set and the colour is repainted
            // immediately.
            property_ColorBack = color;
        }
        // 文字色のメソッド
        public void method_Set_ColorValue(System.Windows.Media.Brush color)
        {
            // Like method_Set_ColorBack, this uses the property setter for the flag and the
            // immediate repaint.
            property_ColorValue = color;
        }
        // 背景色のメソッド
        public void method_Clear_ColorBack()
        {
            // Only the flag is reset; the brush stays on screen until change_ShowData runs again,
            // for example on the next text update that is not highlighted.
            bl_UseColorBack = false;
        }
        // 文字色のメソッド
        public void method_Clear_ColorValue()
        {
            // As with the background, the current text colour stays visible until change_ShowData
            // next runs.
            bl_UseColorValue = false;
        }
        //---------------------------------------------
        // 内部処理
        //---------------------------------------------
        // 指定更新
        private void change_ShowData()
        {
            // 背景色 (固定)
            if (bl_UseColorBack)
            {
                textBox_Back.Background = brush_ColorBack;
            }
            else
            {
                // ClearValue removes the local value, so the background comes from the style or
                // template again.
                textBox_Back.ClearValue(Control.BackgroundProperty);  // 標準色に戻す
            }
            // 文字色 (固定)
            if (bl_UseColorValue)
            {
                textBox_Value.Foreground = brush_ColorValue;
            }
            else
            {
                // Removing the local foreground lets the inherited or styled text colour show
                // again.
                textBox_Value.ClearValue(Control.ForegroundProperty);  // 標準色に戻す
            }
        }

        // UserContorlの操作の有効化設定
        private void set_IsEnableSetting(bool blSet)
        {
            // IsEnabled is set on grid_Main rather than on the control itself, so the control
            // stays enabled while its contents do not.
            grid_Main.IsEnabled = blSet;
        }

        // viewbox_Stretch 水平位置の指定
        private void change_OptionHorizonPosition()
        {
            if (hA_HorizonPosition == HorizontalAlignment.Stretch)
            {
                // With Stretch the content is pulled to fill the box in both directions, and its
                // aspect ratio may change.
                viewbox_Stretch.Stretch = Stretch.Fill; // 枠線に対して水平垂直に伸ばす
            }
            else
            {
                // Uniform scaling leaves spare room on one axis, and that room lets Left, Center
                // or Right alignment have a visible effect.
                viewbox_Stretch.Stretch = Stretch.Uniform; // オブジェクトのアスペクト比を維持しながら、オブジェクトを枠線内に収める
            }
            viewbox_Stretch.HorizontalAlignment = hA_HorizonPosition;
        }
        // textBox_Value 微調設定
        private void change_OptionMargin()
        {
            textBox_Value.Margin = t_Margin;
        }
        // 初期値のセット
        private void set_InitText(string strBuff)
        {
            // The text is stored in the binding object without the comparison done in
            // method_SetData, so the value shown at start-up never gets a highlight.
            clsShowData.bind_Data_Value = strBuff;
        }
        // 枠色の指定 (固定)
        private void set_InitColor_Border(System.Windows.Media.Brush color)
        {
            // The brush goes straight onto textBox_Back; a null value leaves it without a local
            // border brush.
            textBox_Back.BorderBrush = color;
        }
    }
}
