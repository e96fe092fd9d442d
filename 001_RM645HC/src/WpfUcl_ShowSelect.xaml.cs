/*
 * Shows a nullable boolean as coloured text inside a Viewbox. True paints the TRUE text and
 * brushes; false and null both paint the FALSE ones. Values arrive through the property_Data
 * dependency property, which bindings can drive, or through method_SetData, and both end in
 * set_SelectData, which builds the text from the display style and the brushes from the colour
 * combination. create_ColorCombinationFormat and the colour properties fill four brush fields,
 * which get_ColorCombination_TRUE/FALSE copy onto the two text boxes, so colour and text changes
 * show only when the next value is set. Set property_ColorNumber to 任意配色 before any custom brush,
 * because the brush setters ignore values otherwise and a later change of combination overwrites
 * all four brushes.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using System.ComponentModel;

namespace RM645HC
{
    /// <summary>
    /// WpfUcl_ShowSelect.xaml の相互作用ロジック
    /// </summary>
    public partial class WpfUcl_ShowSelect : UserControl
    {
        public WpfUcl_ShowSelect()
        {
            // InitializeComponent must run first, because property setters and the calls below
            // write to textBox_Value, textBox_Back, viewbox_Stretch and grid_Main.
            InitializeComponent();
            strVersion = "1.2.0.0";
            strTitle = "２値表示用コントロール";
            strProduct = this.ToString();
            strDescription = "DevTeam_T.Suzuki";

            // With i_ColorNumber and i_ColorChar_FALSE both 0, this loads preset 0: black text on
            // lime for true, white text on black for false. The display style is not applied here,
            // so the XAML layout stands until property_IndidcateStyle is set.
            create_ColorCombinationFormat();
        }


        //--------------------------------------------------------------------------------
        // プロパティ宣言
        //--------------------------------------------------------------------------------
        //コンボボックス設定時用の文字操作
        public enum DEF_CHARACTER_STYLE_FALSE
        {
            /// <summary>
            /// Values are row indices into brush_Default_TextColor_FALSE: 0 selects the white row,
            /// 1 the dim grey row.
            /// </summary>
            通常表示色 = 0,
            無効表示色 = 1
        }

        /// <summary>
        /// Only 0 to 3 and -1 are kept by create_IndicateStyleFormat; any other value cast to this
        /// type is reset to 標準 there.
        /// </summary>
        public enum DEF_INDICATE_STYLE  
        {
            標準 = 0,            //枠を利用しない(標準)
            標準_数値あり,       //枠を利用しない(数値あり)
            左右に振分け,        //空き項目に数値を表示
            縦横比_維持,         //縦横比を維持する
            //---
            任意 = -1            //個別に設定
        }

        /// <summary>
        /// Values 0 to 6 index the preset brush tables directly. Values 100 to 102 build coloured
        /// text on black from presets 0, 3 and 1. With -1 the four colour properties can be set by
        /// hand, starting from the last preset in 0 to 6.
        /// </summary>
        public enum DEF_COLOR_COMBI
        {
            配色_標準 = 0,
            配色_強調_警告,
            配色_強調_注意,
            配色_強調_確認,
            配色_強調_注意２,
            配色_強調_警告２,
            配色_強調_確認２,

            配色_文字_標準 = 100,
            配色_文字_強調 = 101,
            配色_文字_警告 = 102,

            任意配色 = -1
        }

        /// <summary>
        /// Each preset table is indexed by a DEF_COLOR_COMBI value from 0 to 6, so it must keep
        /// seven entries in enum order.
        /// </summary>
        private Brush[] brush_Default_TextColor_TRUE = {
            Brushes.Black,    //0--配色_標準
            Brushes.White,    //1--配色_強調_警告
            Brushes.Black,    //2--配色_強調_注意
            Brushes.Black,    //3--配色_強調_確認
            Brushes.Black,    //4--配色_強調_注意２

            Brushes.White,     //5--配色_強調_警告２
            Brushes.Black,     //6--配色_強調_確認２
        };

        /// <summary>
        /// The outer index is the DEF_CHARACTER_STYLE_FALSE value and the inner index is the preset
        /// number, giving the text colour for the false state.
        /// </summary>
        private Brush[][] brush_Default_TextColor_FALSE = {
            new Brush[] {
                Brushes.White,    //0--配色_標準
                Brushes.White,    //1--配色_強調_警告
                Brushes.White,    //2--配色_強調_注意
                Brushes.White,    //3--配色_強調_確認
                Brushes.White,     //4--配色_強調_注意２

                Brushes.White,     //5--配色_強調_警告２
                Brushes.White,     //6--配色_強調_確認２
			},
            new Brush[] {
                Brushes.DimGray,   //0--配色_標準
                Brushes.DimGray,   //1--配色_強調_警告
                Brushes.DimGray,   //2--配色_強調_注意
                Brushes.DimGray,   //3--配色_強調_確認
                Brushes.DimGray,    //4--配色_強調_注意２

                Brushes.DimGray,    //5--配色_強調_警告２
                Brushes.DimGray,    //6--配色_強調_確認２
			}
        };

        /// <summary>
        /// The 配色_文字_ combinations also use this table for the true-state text colour.
        /// </summary>
        private Brush[] brush_Default_BackColor_TRUE = {
            Brushes.Lime,          //0--配色_標準
            Brushes.Red,           //1--配色_強調_警告
            Brushes.Orange,        //2--配色_強調_注意
            Brushes.Yellow,        //3--配色_強調_確認
            Brushes.DeepSkyBlue,   //4--配色_強調_注意２

            Brushes.RoyalBlue,     //5--配色_強調_警告２
            Brushes.Cyan,          //6--配色_強調_確認２
        };

        /// <summary>
        /// Every preset has black as its false background, and the 配色_文字_ combinations reuse it as
        /// the true background.
        /// </summary>
        private Brush[] brush_Default_BackColor_FALSE = {
            Brushes.Black,   //0--配色_標準
            Brushes.Black,   //1--配色_強調_警告
            Brushes.Black,   //2--配色_強調_注意
            Brushes.Black,   //3--配色_強調_確認
            Brushes.Black,   //4--配色_強調_注意２

            Brushes.Black,   //5--配色_強調_警告２
            Brushes.Black,   //6--配色_強調_確認２
        };

        //--------------------------------------------------------------------------------
        // プロパティ設定初期化
        //--------------------------------------------------------------------------------
        private int i_IndidcateStyle;
        /// <summary>
        /// Holds a DEF_COLOR_COMBI value as an int; the default 0 is 配色_標準.
        /// </summary>
        private int i_ColorNumber;
        /// <summary>
        /// Holds the preset (0 to 6) that was active before the last colour change, so 任意配色 can
        /// start from its brushes. It stays 0 until such a preset is replaced.
        /// </summary>
        private int i_OldColorNumber;
        /// <summary>
        /// Row index into brush_Default_TextColor_FALSE; only 0 and 1 have rows.
        /// </summary>
        private int i_ColorChar_FALSE;
        /// <summary>
        /// These four brushes reach the screen only when get_ColorCombination_TRUE or
        /// get_ColorCombination_FALSE runs from set_SelectData.
        /// </summary>
        private Brush brush_TextColor_TRUE; //2値表示文面
        private Brush brush_TextColor_FALSE;//2値表示文面
        private Brush brush_BackColor_TRUE; //2値表示背景
        private Brush brush_BackColor_FALSE;//2値表示背景

        private string str_IndicateText_TRUE = "有効";        //TRUE時の表示文字
        private string str_IndicateText_FALSE = "無効";       //FALSE時の表示文字

        /// <summary>
        /// The field alone does not touch the grid; only the property_UseControl setter passes it
        /// on.
        /// </summary>
        private bool bl_UseControl = true;

        //文字位置
        private HorizontalAlignment hA_HorizonPosition = HorizontalAlignment.Stretch;

        //拡大縮小を微調整用
        private Thickness t_Margin = new Thickness(0, 0, 0, 0);

        //フォント設定
        private FontFamily fF_Font = new FontFamily("MS Gothic");

        /// <summary>
        /// Holds the last value shown. Null renders exactly like false, since only a value equal to
        /// true selects the TRUE branch.
        /// </summary>
        private Boolean? blData;

        /// <summary>
        /// Backs property_InitData only; the displayed value is kept in blData and the dependency
        /// property.
        /// </summary>
        private bool blInitData;

        [Browsable(true),
            Description("表示スタイル選択"),
            CategoryAttribute("オリジナル")]
        public DEF_INDICATE_STYLE property_IndidcateStyle
        {
            set {
                i_IndidcateStyle = (int)value;
                // Alignment and stretch change at once, but the text is not rebuilt. For example,
                // the 1:/0: prefix of 標準_数値あり appears only after the next value is set.
                create_IndicateStyleFormat();
            }
            get { return (DEF_INDICATE_STYLE)i_IndidcateStyle; }
        }

        [Browsable(true),
            Description("色の組合せの選択"),
            CategoryAttribute("オリジナル")]
        public DEF_COLOR_COMBI property_ColorNumber
        {
            set {
                // This must run before the assignment: it records the outgoing preset. Example:
                // going from 配色_強調_警告 (1) to 任意配色 stores 1, so the custom colours start as white
                // text on red for true.
                check_changedColorCombinationFormat();
                i_ColorNumber = (int)value;
                // Recomputes all four brushes, replacing any custom brushes set earlier.
                create_ColorCombinationFormat();
            }
            get { return (DEF_COLOR_COMBI)i_ColorNumber; }
        }

        [Browsable(true),
            Description("false 時の文字色の選択"),
            CategoryAttribute("オリジナル")]
        public DEF_CHARACTER_STYLE_FALSE property_ColorChar_FALSE
        {
            set
            {
                i_ColorChar_FALSE = (int)value;
                // Rebuilds every brush so the false text colour comes from the new row. Any custom
                // brushes are replaced by the preset of the current or recorded combination.
                create_ColorCombinationFormat();
            }
            get { return (DEF_CHARACTER_STYLE_FALSE)i_ColorChar_FALSE; }
        }

        [Browsable(true),
            Description("『TRUE』時の表示文字"),
            CategoryAttribute("オリジナル")]
        public string property_IndicateTextTRUE
        {
            // Only stored; the shown text changes when the next value is set.
            set { str_IndicateText_TRUE = value; }
            get { return str_IndicateText_TRUE; }
        }

        [Browsable(true),
            Description("『FALSE』時の表示文字"),
            CategoryAttribute("オリジナル")]
        public string property_IndicateTextFALSE
        {
            set { str_IndicateText_FALSE = value; }
            get { return str_IndicateText_FALSE; }
        }

        [Browsable(true),
            Description("『TRUE』時の文字色"),
            CategoryAttribute("オリジナル")]
        public Brush property_TextColorTRUE
        {
            set
            {
                // Ignored silently unless property_ColorNumber is 任意配色, so in XAML this property
                // has to follow that one.
                if (check_ColorCombinationChange() == true)
                {
                    brush_TextColor_TRUE = value;
                }
            }
            get { return brush_TextColor_TRUE; }
        }

        [Browsable(true),
            Description("『FALSE』時の文字色"),
            CategoryAttribute("オリジナル")]
        public Brush property_TextColorFALSE
        {
            set
            {
                // Same 任意配色 guard as property_TextColorTRUE.
                if (check_ColorCombinationChange() == true)
                {
                    brush_TextColor_FALSE = value;
                }
            }
            get { return brush_TextColor_FALSE; }
        }

        [Browsable(true),
            Description("『TRUE』時の背景色"),
            CategoryAttribute("オリジナル")]
        public Brush property_BackColorTRUE
        {
            set
            {
                // Same 任意配色 guard as property_TextColorTRUE.
                if (check_ColorCombinationChange() == true)
                {
                    brush_BackColor_TRUE = value;
                }
            }
            get { return brush_BackColor_TRUE; }
        }

        [Browsable(true),
            Description("『FALSE』時の背景色"),
            CategoryAttribute("オリジナル")]
        public Brush property_BackColorFALSE
        {
            set
            {
                // Same 任意配色 guard as property_TextColorTRUE.
                if (check_ColorCombinationChange() == true)
                {
                    brush_BackColor_FALSE = value;
                }
            }
            get { return brush_BackColor_FALSE; }
        }

        [Browsable(true),
            Description("コントロールの操作 (true = 有効)"),
            CategoryAttribute("オリジナル")]
        public bool property_UseControl
        {
            set
            {
                bl_UseControl = value;
                // Disabling grid_Main also disables the text boxes inside it.
                set_IsEnableSetting(bl_UseControl);
            }
            get { return bl_UseControl; }
        }

        [Browsable(true),
            Description("データ表示 水平位置"),
            CategoryAttribute("オリジナル")]
        public HorizontalAlignment property_HorizonPosition
        {
            set
            {
                // Honoured only in the 任意 style; the other styles set their own alignment in
                // create_IndicateStyleFormat.
                if (check_IndicateStyleChange() == true)
                {
                    hA_HorizonPosition = value;
                    // If property_IndidcateStyle is set to 任意 afterwards, the Viewbox stretch goes
                    // back to Fill and this alignment moves onto the text box.
                    change_OptionHorizonPosition();
                }
            }
            get { return hA_HorizonPosition; }
        }

        [Browsable(true),
            Description("データ表示位置 微調設定"),
            CategoryAttribute("オリジナル")]
        public Thickness property_Margin
        {
            set
            {
                t_Margin = value;
                // No style guard here: the margin goes straight onto textBox_Value.
                change_OptionMargin();
            }
            get { return t_Margin; }
        }

        [Browsable(true),
            Description("データ表示枠線幅 微調設定"),
            CategoryAttribute("オリジナル")]
        public Thickness property_Border
        {
            // No backing field; the value is read from and written to textBox_Back.
            set { textBox_Back.BorderThickness = value; }
            get { return textBox_Back.BorderThickness; }
        }


        [Browsable(true),
            Description("データ表示フォント 設定"),
            CategoryAttribute("オリジナル")]
        public FontFamily property_Font
        {
            set
            {
                fF_Font = value;
                // Applied at once to textBox_Value; the Viewbox rescales the new glyphs.
                change_OptionFont();
            }
            get { return fF_Font; }
        }

        [Browsable(true),
            Description("２値データ\nデータ・バインディング対応"),
            CategoryAttribute("オリジナル")]
        public Boolean? property_Data
        {
            get { return (Boolean?)GetValue(PropertyData); }
            // Writing through the dependency property lets bindings drive the value, and its
            // change callback repaints the control.
            set { SetValue(PropertyData, value); }
        }

        // PropertyDataプロパティを定義
        public static readonly DependencyProperty PropertyData =
            DependencyProperty.Register("property_Data", typeof(Boolean?), typeof(WpfUcl_ShowSelect),
                new PropertyMetadata(null, (sender, e) => (sender as WpfUcl_ShowSelect).OnPropertyDataChanged(sender, e)));

        // PropertyDataプロパティの変更通知を受け取るイベントハンドラ
        private void OnPropertyDataChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // The registered callback passes the same instance as sender and dObj, so _ucl and
            // this are the same control.
            var _ucl = dObj as WpfUcl_ShowSelect;
            _ucl.blData = (Boolean?)e.NewValue;

            // Painting follows the dependency property value, so a binding update shows at once
            // with the current style and colours.
            set_SelectData(_ucl.blData);
        }

        [Browsable(true),
            Description("２値データ 初期値\n(※.入力は初期化時のみ許可)"),
            CategoryAttribute("オリジナル")]
        public bool property_InitData
        {
            get { return blInitData; }
            set
            {
                blInitData = value;
                // Goes through property_Data so the change callback repaints. If the dependency
                // property already holds this value, nothing is repainted.
                property_Data = blInitData;
            }
        }

        [Browsable(true),
            Description("Version情報"),
            CategoryAttribute("オリジナル")]
        public string property_Version
        {
            // The four information properties are read-only and filled in the constructor.
            get { return strVersion; }
        }

        [Browsable(true),
            Description("タイトル名"),
            CategoryAttribute("オリジナル")]
        public string property_Title
        {
            get { return strTitle; }
        }

        [Browsable(true),
            Description("プロダクト名"),
            CategoryAttribute("オリジナル")]
        public string property_Product
        {
            get { return strProduct; }
        }

        [Browsable(true),
            Description("作成者"),
            CategoryAttribute("オリジナル")]
        public string property_Description
        {
            get { return strDescription; }
        }

        private string strVersion;
        private string strTitle;
        private string strProduct;
        private string strDescription;

        //--------------------------------------------------------------------------------
        // メソッド
        //--------------------------------------------------------------------------------
        //--------------------------------------------------------------------------------
        /// <summary>
        /// アプリケーションからのデータ受信
        /// </summary>
        /// <param name="blBuff"></param>
        //--------------------------------------------------------------------------------
        public void  method_SetData(Boolean? blBuff)
        {
            // Paints directly and leaves property_Data unchanged, so bindings do not see this
            // value. A later assignment to property_Data of its current value then repaints
            // nothing, even if the screen shows something else.
            set_SelectData(blBuff);
        }


        //--------------------------------------------------------------------------------
        /// <summary>
        /// アプリケーションからのデータ消去
        /// </summary>
        //--------------------------------------------------------------------------------
        public void method_InitData()
        {
            // If the value was not null, setting it to null fires the callback and paints the
            // false colours. The ClearValue calls below then remove them, leaving an empty box
            // with its XAML colours.
            property_Data = null;
            blData = null;
            textBox_Back.ClearValue(TextBox.BackgroundProperty);
            textBox_Value.Text = "";
            textBox_Value.ClearValue(TextBox.ForegroundProperty);
        }



        //--------------------------------------------------------------------------------
        /// <summary>
        /// 2値値の表示
        /// </summary>
        //--------------------------------------------------------------------------------
        private void set_SelectData(Boolean? blBuff)
        {
            // Each case below picks the brushes first, then writes the text.
            blData = blBuff;

            switch (i_IndidcateStyle)
            {
                case (int)DEF_INDICATE_STYLE.標準:
                    // Only true takes this branch; false and null both get the FALSE text and
                    // colours.
                    if (blData == true)
                    {
                        get_ColorCombination_TRUE();
                        textBox_Value.Text = str_IndicateText_TRUE;
                    }
                    else
                    {
                        get_ColorCombination_FALSE();
                        textBox_Value.Text = str_IndicateText_FALSE;
                    }
                    break;

                case (int)DEF_INDICATE_STYLE.標準_数値あり:
                    if (blData == true)
                    {
                        get_ColorCombination_TRUE();
                        // With the default texts, true shows "1:有効", and false or null shows
                        // "0:無効".
                        textBox_Value.Text = "1:" + str_IndicateText_TRUE;
                    }
                    else
                    {
                        get_ColorCombination_FALSE();
                        textBox_Value.Text = "0:" + str_IndicateText_FALSE;
                    }
                    break;

                case (int)DEF_INDICATE_STYLE.左右に振分け:
                    if (blData == true)
                    {
                        get_ColorCombination_TRUE();
                        // Alignment is set per value, so true sits on the left and false on the
                        // right. The full-width space pads the side that faces the middle.
                        textBox_Value.HorizontalAlignment = HorizontalAlignment.Left;
                        textBox_Value.Text = str_IndicateText_TRUE + "　";
                    }
                    else
                    {
                        get_ColorCombination_FALSE();
                        textBox_Value.HorizontalAlignment = HorizontalAlignment.Right;
                        textBox_Value.Text = "　" + str_IndicateText_FALSE;
                    }
                    break;

                // Text matches 標準; the two styles differ only in the Viewbox stretch set by
                // create_IndicateStyleFormat.
                case (int)DEF_INDICATE_STYLE.縦横比_維持:
                    if (blData == true)
                    {
                        get_ColorCombination_TRUE();
                        textBox_Value.Text = str_IndicateText_TRUE;
                    }
                    else
                    {
                        get_ColorCombination_FALSE();
                        textBox_Value.Text = str_IndicateText_FALSE;
                    }
                    break;

                // Text matches 標準; the layout comes from the alignment stored through
                // property_HorizonPosition.
                case (int)DEF_INDICATE_STYLE.任意:
                    if (blData == true)
                    {
                        get_ColorCombination_TRUE();
                        textBox_Value.Text = str_IndicateText_TRUE;
                    }
                    else
                    {
                        get_ColorCombination_FALSE();
                        textBox_Value.Text = str_IndicateText_FALSE;
                    }
                    break;

                default:
                    break;
            }
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// 2値表示スタイルの処理
        /// </summary>
        //--------------------------------------------------------------------------------
        private void create_IndicateStyleFormat()
        {
            // Fill stretches the text to the Viewbox in both directions; Uniform keeps its
            // proportions.
            switch (i_IndidcateStyle)
            {
                case (int)DEF_INDICATE_STYLE.標準:
                    //枠を利用しない(標準)
                    hA_HorizonPosition = HorizontalAlignment.Center;
                    textBox_Value.HorizontalAlignment = hA_HorizonPosition;
                    viewbox_Stretch.Stretch = Stretch.Fill;
                    break;
                case (int)DEF_INDICATE_STYLE.標準_数値あり:
                    //枠を利用しない(数値あり)
                    hA_HorizonPosition = HorizontalAlignment.Left;
                    textBox_Value.HorizontalAlignment = hA_HorizonPosition;
                    viewbox_Stretch.Stretch = Stretch.Fill;
                    break;
                // Alignment is left alone here because set_SelectData sets Left or Right with each
                // value.
                case (int)DEF_INDICATE_STYLE.左右に振分け:
                    //空き項目に数値を表示
                    viewbox_Stretch.Stretch = Stretch.Fill;
                    break;
                case (int)DEF_INDICATE_STYLE.縦横比_維持:
                    //縦横比を維持する
                    hA_HorizonPosition = HorizontalAlignment.Stretch;
                    textBox_Value.HorizontalAlignment = hA_HorizonPosition;
                    viewbox_Stretch.Stretch = Stretch.Uniform;
                    break;
                case (int)DEF_INDICATE_STYLE.任意:
                    //個別に設定
                    textBox_Value.HorizontalAlignment = hA_HorizonPosition;
                    viewbox_Stretch.Stretch = Stretch.Fill;
                    break;
                default:
                    // Normalises an out-of-range value, so property_IndidcateStyle then reads back
                    // 標準.
                    i_IndidcateStyle = (int)DEF_INDICATE_STYLE.標準;
                    hA_HorizonPosition = HorizontalAlignment.Center;
                    textBox_Value.HorizontalAlignment = hA_HorizonPosition;
                    viewbox_Stretch.Stretch = Stretch.Fill;
                    break;
            }
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// 配色の組み合わせの処理(確認,エラー中に呼出の動作を防ぐ)
        /// </summary>
        //--------------------------------------------------------------------------------
        private void check_changedColorCombinationFormat()
        {
            // Records only presets 0 to 6. Leaving 任意配色 or a 配色_文字_ combination keeps the preset
            // recorded earlier.
            switch (i_ColorNumber)
            {
                //標準配色
                case (int)DEF_COLOR_COMBI.配色_標準:
                case (int)DEF_COLOR_COMBI.配色_強調_警告:
                case (int)DEF_COLOR_COMBI.配色_強調_注意:
                case (int)DEF_COLOR_COMBI.配色_強調_確認:
                case (int)DEF_COLOR_COMBI.配色_強調_注意２:
                case (int)DEF_COLOR_COMBI.配色_強調_警告２:
                case (int)DEF_COLOR_COMBI.配色_強調_確認２:
                    i_OldColorNumber = i_ColorNumber;
                    break;
                default:
                    break;
            }
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// 配色の組み合わせの処理(背景と表示文字)
        ///   ※設定画面より初期化時に利用
        /// </summary>
        //--------------------------------------------------------------------------------
        private void create_ColorCombinationFormat()
        {
            switch (i_ColorNumber)
            {
                //任意配色
                case (int)DEF_COLOR_COMBI.任意配色:
                    // Starts from the recorded preset. For example, old number 3 gives black text
                    // on yellow for true and, with row 0, white text on black for false.
                    brush_TextColor_TRUE = brush_Default_TextColor_TRUE[i_OldColorNumber];
                    brush_TextColor_FALSE = brush_Default_TextColor_FALSE[i_ColorChar_FALSE][i_OldColorNumber];
                    brush_BackColor_TRUE = brush_Default_BackColor_TRUE[i_OldColorNumber];
                    brush_BackColor_FALSE = brush_Default_BackColor_FALSE[i_OldColorNumber];
                    break;

                case (int)DEF_COLOR_COMBI.配色_文字_標準:
                    // True text takes the true background colour and sits on black. So 100 gives
                    // lime text, 101 (index 3) yellow and 102 (index 1) red.
                    brush_TextColor_TRUE = brush_Default_BackColor_TRUE[0];
                    brush_TextColor_FALSE = brush_Default_TextColor_FALSE[i_ColorChar_FALSE][0];
                    brush_BackColor_TRUE = brush_Default_BackColor_FALSE[0];
                    brush_BackColor_FALSE = brush_Default_BackColor_FALSE[0];
                    break;

                case (int)DEF_COLOR_COMBI.配色_文字_強調:
                    brush_TextColor_TRUE = brush_Default_BackColor_TRUE[3];
                    brush_TextColor_FALSE = brush_Default_TextColor_FALSE[i_ColorChar_FALSE][3];
                    brush_BackColor_TRUE = brush_Default_BackColor_FALSE[3];
                    brush_BackColor_FALSE = brush_Default_BackColor_FALSE[3];
                    break;

                case (int)DEF_COLOR_COMBI.配色_文字_警告:
                    brush_TextColor_TRUE = brush_Default_BackColor_TRUE[1];
                    brush_TextColor_FALSE = brush_Default_TextColor_FALSE[i_ColorChar_FALSE][1];
                    brush_BackColor_TRUE = brush_Default_BackColor_FALSE[1];
                    brush_BackColor_FALSE = brush_Default_BackColor_FALSE[1];
                    break;

                case (int)DEF_COLOR_COMBI.配色_標準:
                case (int)DEF_COLOR_COMBI.配色_強調_警告:
                case (int)DEF_COLOR_COMBI.配色_強調_注意:
                case (int)DEF_COLOR_COMBI.配色_強調_確認:
                case (int)DEF_COLOR_COMBI.配色_強調_注意２:
                case (int)DEF_COLOR_COMBI.配色_強調_警告２:
                case (int)DEF_COLOR_COMBI.配色_強調_確認２:
                    // The preset number indexes every table directly; for example, 2 gives black
                    // text on orange for true.
                    brush_TextColor_TRUE = brush_Default_TextColor_TRUE[i_ColorNumber];
                    brush_TextColor_FALSE = brush_Default_TextColor_FALSE[i_ColorChar_FALSE][i_ColorNumber];
                    brush_BackColor_TRUE = brush_Default_BackColor_TRUE[i_ColorNumber];
                    brush_BackColor_FALSE = brush_Default_BackColor_FALSE[i_ColorNumber];
                    break;

                default:
                    // Any other number leaves the four brushes unchanged.
                    break;
            }
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// 配色の組み合わせの処理(背景と表示文字：TRUE)
        /// </summary>
        //--------------------------------------------------------------------------------
        private void get_ColorCombination_TRUE()
        {
            // Every defined combination shares one branch, because the brushes were prepared
            // beforehand. Only an undefined number skips painting.
            switch (i_ColorNumber)
            {
                case (int)DEF_COLOR_COMBI.任意配色:
                case (int)DEF_COLOR_COMBI.配色_標準:
                case (int)DEF_COLOR_COMBI.配色_強調_警告:
                case (int)DEF_COLOR_COMBI.配色_強調_注意:
                case (int)DEF_COLOR_COMBI.配色_強調_確認:
                case (int)DEF_COLOR_COMBI.配色_強調_注意２:
                case (int)DEF_COLOR_COMBI.配色_強調_警告２:
                case (int)DEF_COLOR_COMBI.配色_強調_確認２:
                case (int)DEF_COLOR_COMBI.配色_文字_標準:
                case (int)DEF_COLOR_COMBI.配色_文字_強調:
                case (int)DEF_COLOR_COMBI.配色_文字_警告:
                    textBox_Back.Background = brush_BackColor_TRUE;
                    textBox_Value.Foreground = brush_TextColor_TRUE;
                    //性能変換用
                    property_BackColorTRUE = brush_BackColor_TRUE;
                    property_TextColorTRUE = brush_TextColor_TRUE;
                    break;
                default:
                    break;
            }               
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// 配色の組み合わせの処理(背景と表示文字：FALSE)
        /// </summary>
        //--------------------------------------------------------------------------------
        private void get_ColorCombination_FALSE()
        {
            switch (i_ColorNumber)
            {
                case (int)DEF_COLOR_COMBI.任意配色:
                case (int)DEF_COLOR_COMBI.配色_標準:
                case (int)DEF_COLOR_COMBI.配色_強調_警告:
                case (int)DEF_COLOR_COMBI.配色_強調_注意:
                case (int)DEF_COLOR_COMBI.配色_強調_確認:
                case (int)DEF_COLOR_COMBI.配色_強調_注意２:
                case (int)DEF_COLOR_COMBI.配色_強調_警告２:
                case (int)DEF_COLOR_COMBI.配色_強調_確認２:
                case (int)DEF_COLOR_COMBI.配色_文字_標準:
                case (int)DEF_COLOR_COMBI.配色_文字_強調:
                case (int)DEF_COLOR_COMBI.配色_文字_警告:
                    textBox_Back.Background = brush_BackColor_FALSE;
                    textBox_Value.Foreground = brush_TextColor_FALSE;
                    //性能変換用
                    property_BackColorFALSE = brush_BackColor_FALSE;
                    property_TextColorFALSE = brush_TextColor_FALSE;
                    break;
                default:
                    break;
            }
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// 配置の変更を許可(true) /禁止 (false)
        /// </summary>
        /// <returns></returns>
        //--------------------------------------------------------------------------------
        private bool check_IndicateStyleChange()
        {
            // Returns true only for the 任意 style.
            bool blBuff = false;

            switch (i_IndidcateStyle)
            {
                case (int)DEF_INDICATE_STYLE.任意:
                    blBuff = true;
                    break;

                default:
                    break;
            }

            return blBuff;
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// 組み合わせ設定の変更を許可(true) /禁止 (false)
        /// </summary>
        /// <returns></returns>
        //--------------------------------------------------------------------------------
        private bool check_ColorCombinationChange()
        {
            // Returns true only for 任意配色.
            bool blBuff = false;

            switch (i_ColorNumber)
            {
                case (int)DEF_COLOR_COMBI.任意配色:
                    blBuff = true;
                    break;

                default:
                    break;
            }

            return blBuff;
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// 操作の制御
        /// </summary>
        /// <param name="blSet"></param>
        //--------------------------------------------------------------------------------
        private void set_IsEnableSetting(bool blSet)
        {
            // Child controls inherit IsEnabled from grid_Main, so the whole control follows this
            // flag.
            grid_Main.IsEnabled = blSet;
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// hA_HorizonPosition に変更があった場合，Viewboxの変更
        /// </summary>
        //--------------------------------------------------------------------------------
        private void change_OptionHorizonPosition()
        {
            // Stretch maps to Fill, and Left, Center or Right map to Uniform. The alignment then
            // goes to the Viewbox, not to textBox_Value.
            if (hA_HorizonPosition == HorizontalAlignment.Stretch)
            {
                viewbox_Stretch.Stretch = Stretch.Fill;
            }
            else
            {
                viewbox_Stretch.Stretch = Stretch.Uniform;
            }

            viewbox_Stretch.HorizontalAlignment = hA_HorizonPosition;
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// t_Margin に変更があった場合， TextBox に反映
        /// </summary>
        //--------------------------------------------------------------------------------
        private void change_OptionMargin()
        {
            // Margin sits on textBox_Value inside the Viewbox, so it scales together with the
            // text.
            textBox_Value.Margin = t_Margin;

        }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// fF_Font に変更があった場合， TextBox に反映
        /// </summary>
        //--------------------------------------------------------------------------------
        private void change_OptionFont()
        {
            // Only textBox_Value changes; textBox_Back keeps its own font.
            textBox_Value.FontFamily = fF_Font;

        }
    }
}
