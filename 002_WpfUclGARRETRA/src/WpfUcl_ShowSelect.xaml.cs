/*
 * Implements a user control that shows a nullable two-state value as one of two texts, painting a
 * textbox background and text colour from a chosen colour set. A value arrives through the
 * bindable property_Data or method_SetData, and set_SelectData picks the TRUE or FALSE text and
 * brushes according to the current display style. Choosing a style runs
 * create_IndicateStyleFormat, which sets the text alignment and the viewbox stretch. Choosing a
 * colour set runs create_ColorCombinationFormat, which fills four working brush fields from the
 * default tables. Style -1 and colour set -1 unlock the manual alignment and the four brush
 * setters; any other value leaves those setters without effect.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;

namespace WpfUcl_GARRETRA
{
    /// <summary>
    /// ユーザーコントロール 説明 (WpfUcl_ShowSelect)
    /// </summary>
    public partial class WpfUcl_ShowSelect : UserControl
    {
        #region 定数定義

        /// <summary>
        /// ２値表示 キーエリア(非表示)
        /// </summary>
        public enum DEF_INDICATE_STYLE : int
        {
            /// <summary>
            /// 標準
            /// </summary>
            標準 = 0,
            /// <summary>
            /// 標準_数値あり
            /// </summary>
            標準_数値あり = 1,
            /// <summary>
            /// 左右に振分け
            /// </summary>
            左右に振分け = 2,
            /// <summary>
            /// 縦横比 維持
            /// </summary>
            縦横比_維持 = 3,
            /// <summary>
            /// 任意
            /// </summary>
            任意 = -1,
        }
        /// <summary>
        /// ２値表示 キーエリア２(表示) 字色 FALSE 指定
        /// </summary>
        public enum DEF_CHARACTER_STYLE_FALSE : int
        {
            /// <summary>
            /// 通常表示色
            /// </summary>
            通常表示色 = 0,
            /// <summary>
            /// 無効表示色
            /// </summary>
            無効表示色 = 1,
        }
        /// <summary>
        /// ２値表示 キーエリア(非表示) 色配色
        /// </summary>
        public enum DEF_COLOR_COMBI : int
        {
            /// <summary>
            /// 標準 緑
            /// </summary>
            配色_標準 = 0,
            /// <summary>
            /// 強調_警告 赤
            /// </summary>
            配色_強調_警告 = 1,
            /// <summary>
            /// 強調_注意 橙
            /// </summary>
            配色_強調_注意 = 2,
            /// <summary>
            /// 強調_確認 黄
            /// </summary>
            配色_強調_確認 = 3,
            /// <summary>
            /// 強調_注意２ 青
            /// </summary>
            配色_強調_注意２ = 4,
            /// <summary>
            /// 強調_警告２ 紫
            /// </summary>
            配色_強調_警告２ = 5,
            /// <summary>
            /// 強調_確認２ 水
            /// </summary>
            配色_強調_確認２ = 6,
            /// <summary>
            /// 標準 文字
            /// </summary>
            配色_文字_標準 = 100,
            /// <summary>
            /// 標準 強調
            /// </summary>
            配色_文字_強調 = 101,
            /// <summary>
            /// 標準 警告
            /// </summary>
            配色_文字_警告 = 102,
            /// <summary>
            /// Selecting -1 makes check_ColorCombinationChange return true, so the four colour
            /// properties accept values; its starting brushes come from the set saved in
            /// i_OldColorNumber.
            /// </summary>
            任意配色 = -1
        }
        #endregion

        #region 通常変数定義

        /// <summary>
        /// Current display style as an int. set_SelectData and create_IndicateStyleFormat switch on
        /// it, and create_IndicateStyleFormat turns any value outside -1..3 back to 0.
        /// </summary>
        private int i_IndidcateStyle;
        /// <summary>
        /// Selected colour set: 0..6 index the default tables directly, 100..102 map to fixed table
        /// entries, and -1 means manual colours; any other value leaves the brushes unchanged.
        /// </summary>
        private int i_ColorNumber;
        /// <summary>
        /// The last table set (0..6) in use before the colour number changed. The -1 case reads its
        /// defaults from here, so switching from 2 to -1 starts from the Orange set.
        /// </summary>
        private int i_OldColorNumber;
        /// <summary>
        /// Row of brush_Default_TextColor_FALSE to use: 0 gives White FALSE text and 1 gives
        /// DimGray.
        /// </summary>
        private int i_ColorChar_FALSE;
        /// <summary>
        /// Working brushes that get_ColorCombination_TRUE/FALSE paint onto the textboxes;
        /// create_ColorCombinationFormat refills them whenever the colour set or the FALSE text row
        /// changes.
        /// </summary>
        private Brush brush_TextColor_TRUE;
        private Brush brush_TextColor_FALSE;
        private Brush brush_BackColor_TRUE;
        private Brush brush_BackColor_FALSE;

        /// <summary>
        /// The default tables are indexed by colour number 0..6 taken straight from i_ColorNumber
        /// or i_OldColorNumber, so each table keeps seven entries.
        /// </summary>
        private Brush[] brush_Default_TextColor_TRUE = { Brushes.Black, Brushes.White, Brushes.Black, Brushes.Black, Brushes.Black, Brushes.White, Brushes.Black, };
        /// <summary>
        /// The first index is i_ColorChar_FALSE (0 or 1) and the second is the colour number.
        /// </summary>
        private Brush[][] brush_Default_TextColor_FALSE = { new Brush[] { Brushes.White, Brushes.White, Brushes.White, Brushes.White, Brushes.White, Brushes.White, Brushes.White, },
                                                            new Brush[] { Brushes.DimGray, Brushes.DimGray, Brushes.DimGray, Brushes.DimGray, Brushes.DimGray, Brushes.DimGray, Brushes.DimGray, } };

        private Brush[] brush_Default_BackColor_TRUE = { Brushes.Lime, Brushes.Red, Brushes.Orange, Brushes.Yellow, Brushes.DeepSkyBlue, Brushes.RoyalBlue, Brushes.Cyan, };
        private Brush[] brush_Default_BackColor_FALSE = { Brushes.Black, Brushes.Black, Brushes.Black, Brushes.Black, Brushes.Black, Brushes.Black, Brushes.Black, };

        /// <summary>
        /// The last value shown. Null is painted like false because every branch tests == true.
        /// </summary>
        private Nullable<bool> blData;
        /// <summary>
        /// This value is pushed into property_Data each time property_InitData is set.
        /// </summary>
        private bool blInitData;

        private string strVersion;
        private string strTitle;
        private string strProduct;
        private string strDescription;

        #endregion

        #region オリジナル変数定義
        /// <summary>
        /// Texts shown for true and false. Changing them does not repaint until the next value goes
        /// through set_SelectData.
        /// </summary>
        private string str_IndicateText_TRUE = "有効";
        private string str_IndicateText_FALSE = "無効";
        /// <summary>
        /// Mirrors grid_Main.IsEnabled only after property_UseControl has been set; the grid keeps
        /// its own state until then.
        /// </summary>
        private bool bl_UseControl = true;
        /// <summary>
        /// Manual alignment, accepted through property_HorizonPosition only while the style is -1.
        /// create_IndicateStyleFormat overwrites it for styles 0, 1 and 3.
        /// </summary>
        private HorizontalAlignment hA_HorizonPosition = HorizontalAlignment.Stretch;
        private Thickness t_Margin = new Thickness(0, 0, 0, 0);
        /// <summary>
        /// Reaches textBox_Value only through property_Font; the constructor does not apply it.
        /// </summary>
        private FontFamily fF_Font = new FontFamily("MS Gothic");

        #endregion

        #region プロパティ (オリジナル) 宣言
        //+宣言】属性項目の宣言///////////////////////////
        [Description("表示スタイル選択")]
        [Category("オリジナル")]
        [Browsable(true)]
        public DEF_INDICATE_STYLE property_IndidcateStyle
        {
            get
            {
                return (DEF_INDICATE_STYLE)i_IndidcateStyle;
            }
            set
            {
                // The style is stored first so that create_IndicateStyleFormat switches on the new
                // value, and that method may rewrite it to 0.
                i_IndidcateStyle = (int)value;
                create_IndicateStyleFormat();
            }
        }

        [Description("色の組合せの選択")]
        [Category("オリジナル")]
        [Browsable(true)]
        public DEF_COLOR_COMBI property_ColorNumber
        {
            get
            {
                return (DEF_COLOR_COMBI)i_ColorNumber;
            }
            set
            {
                // This must run before the assignment. It saves the outgoing set, if it is 0..6,
                // into i_OldColorNumber, which the -1 case then reads. Example: going from 4 to -1
                // starts with a DeepSkyBlue TRUE background.
                check_changedColorCombinationFormat();
                i_ColorNumber = (int)value;
                // Only the stored brushes change here; the textboxes are repainted on the next
                // set_SelectData call.
                create_ColorCombinationFormat();
            }
        }

        [Description("false 時の文字色の選択")]
        [Category("オリジナル")]
        [Browsable(true)]
        public DEF_CHARACTER_STYLE_FALSE property_ColorChar_FALSE
        {
            get
            {
                return (DEF_CHARACTER_STYLE_FALSE)i_ColorChar_FALSE;
            }
            set
            {
                i_ColorChar_FALSE = (int)value;
                create_ColorCombinationFormat();
            }
        }

        [Description("『TRUE』時の表示文字")]
        [Category("オリジナル")]
        [Browsable(true)]
        public string property_IndicateTextTRUE
        {
            get
            {
                return str_IndicateText_TRUE;
            }
            set
            {
                str_IndicateText_TRUE = value;
            }
        }

        [Description("『FALSE』時の表示文字")]
        [Category("オリジナル")]
        [Browsable(true)]
        public string property_IndicateTextFALSE
        {
            get
            {
                return str_IndicateText_FALSE;
            }
            set
            {
                str_IndicateText_FALSE = value;
            }
        }

        [Description("『TRUE』時の文字色")]
        [Category("オリジナル")]
        [Browsable(true)]
        public Brush property_TextColorTRUE
        {
            get
            {
                return brush_TextColor_TRUE;
            }
            set
            {
                // The value is ignored unless the colour set is -1. For every other set the brush
                // comes only from the default tables. The other three colour setters use the same
                // rule.
                if (check_ColorCombinationChange())
                {
                    brush_TextColor_TRUE = value;
                }
            }
        }

        [Description("『FALSE』時の文字色")]
        [Category("オリジナル")]
        [Browsable(true)]
        public Brush property_TextColorFALSE
        {
            get
            {
                return brush_TextColor_FALSE;
            }
            set
            {
                if (check_ColorCombinationChange())
                {
                    brush_TextColor_FALSE = value;
                }
            }
        }

        [Description("『TRUE』時の背景色")]
        [Category("オリジナル")]
        [Browsable(true)]
        public Brush property_BackColorTRUE
        {
            get
            {
                return brush_BackColor_TRUE;
            }
            set
            {
                if (check_ColorCombinationChange())
                {
                    brush_BackColor_TRUE = value;
                }
            }
        }

        [Description("『FALSE』時の背景色")]
        [Category("オリジナル")]
        [Browsable(true)]
        public Brush property_BackColorFALSE
        {
            get
            {
                return brush_BackColor_FALSE;
            }
            set
            {
                if (check_ColorCombinationChange())
                {
                    brush_BackColor_FALSE = value;
                }
            }
        }

        [Description("コントロールの操作 (true = 有効)")]
        [Category("オリジナル")]
        [Browsable(true)]
        public bool property_UseControl
        {
            get
            {
                return bl_UseControl;
            }

            set
            {
                bl_UseControl = value;
                // Switching grid_Main also enables or disables the controls nested inside it.
                set_IsEnableSetting(bl_UseControl);
            }
        }

        [Description("データ表示 水平位置")]
        [Category("オリジナル")]
        [Browsable(true)]
        public HorizontalAlignment property_HorizonPosition
        {
            get
            {
                return hA_HorizonPosition;
            }
            set
            {
                // The value is accepted only while the display style is -1; the other styles set
                // their own alignment in create_IndicateStyleFormat.
                if (check_IndicateStyleChange())
                {
                    hA_HorizonPosition = value;
                    // This is applied to the viewbox and also switches its stretch mode.
                    change_OptionHorizonPosition();
                }
            }
        }

        [Description("データ表示位置 微調設定")]
        [Category("オリジナル")]
        [Browsable(true)]
        public Thickness property_Margin
        {
            get
            {
                return t_Margin;
            }

            set
            {
                t_Margin = value;
                change_OptionMargin();
            }
        }

        [Description("データ表示枠線幅 微調設定")]
        [Category("オリジナル")]
        [Browsable(true)]
        public Thickness property_Border
        {
            get
            {
                // Reads and writes textBox_Back directly, with no backing field.
                return textBox_Back.BorderThickness;
            }

            set
            {
                textBox_Back.BorderThickness = value;
            }
        }

        [Description("データ表示フォント 設定")]
        [Category("オリジナル")]
        [Browsable(true)]
        public FontFamily property_Font
        {
            get
            {
                return fF_Font;
            }
            set
            {
                fF_Font = value;
                change_OptionFont();
            }
        }

        [Description("２値データ\nデータ・バインディング対応")]
        [Category("オリジナル")]
        [Browsable(true)]
        public Nullable<bool> property_Data
        {
            get
            {
                // Backed by the dependency property so that bindings can drive it; changes reach
                // the display through OnPropertyDataChanged.
                return (Nullable<bool>)GetValue(PropertyData);
            }
            set
            {
                SetValue(PropertyData, value);
            }
        }
        /// <summary>
        /// Registered with a null default. The callback runs when the effective value changes, so
        /// setting the same value again does not repaint.
        /// </summary>
        public static readonly DependencyProperty PropertyData =
        DependencyProperty.Register("property_Data"                          // 依存プロパティの名称。
                                  , typeof(Nullable<bool>)                       // 依存プロパティのデータ型
                                  , typeof(WpfUcl_ShowSelect)                    // 依存プロパティを所有するクラスの型。
                                  , new PropertyMetadata(null                    // 依存プロパティの初期値。
                                                       , (sender, e) =>          // 依存プロパティに変更がなされた際のコールバック。(e.NewValue, e.OldValueで、これまでの値を参照できます )
        {
            ((WpfUcl_ShowSelect)sender).OnPropertyDataChanged(sender, e);
        }
        ));
        /// <summary>
        /// The sender is this control, so blData and set_SelectData act on the same instance.
        /// </summary>
        private void OnPropertyDataChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            WpfUcl_ShowSelect wpf = dObj as WpfUcl_ShowSelect;
            wpf.blData = (Nullable<bool>)e.NewValue;
            set_SelectData(wpf.blData);
        }

        [Description("２値データ 初期値\n(※.入力は初期化時のみ許可)")]
        [Category("オリジナル")]
        [Browsable(true)]
        public bool property_InitData
        {
            get
            {
                return blInitData;
            }
            set
            {
                blInitData = value;
                // Writing to property_Data goes through the dependency property, so a value that
                // differs from the current one repaints the control at once.
                property_Data = blInitData;
            }
        }

        [Description("Version情報")]
        [Category("オリジナル")]
        [Browsable(true)]
        public string property_Version
        {
            get
            {
                return strVersion;
            }
        }
        [Description("タイトル名")]
        [Category("オリジナル")]
        [Browsable(true)]
        public string property_Title
        {
            get
            {
                return strTitle;
            }
        }
        [Description("プロダクト名")]
        [Category("オリジナル")]
        [Browsable(true)]
        public string property_Product
        {
            get
            {
                return strProduct;
            }
        }
        [Description("作成者")]
        [Category("オリジナル")]
        [Browsable(true)]
        public string property_Description
        {
            get
            {
                return strDescription;
            }
        }
        #endregion
        public WpfUcl_ShowSelect()
        {
            InitializeComponent();
            strVersion = "1.1.6.0";
            strTitle = "２値表示用コントロール";
            strProduct = ToString();
            strDescription = "DesignTeam_M.Sato";
            // i_ColorNumber starts at 0, so this fills the brushes from the Lime set and a value
            // shown before any colour property is set still has colours.
            create_ColorCombinationFormat();
        }



        /// <summary>
        /// Paints the value without touching property_Data, so bindings on property_Data do not see
        /// it.
        /// </summary>
        public void method_SetData(Nullable<bool> blBuff)
        {
            set_SelectData(blBuff);
        }
        public void method_InitData()
        {
            // If the old value was non-null, setting null fires the change callback, which paints
            // the FALSE look. The clears below run after it and leave the control blank with its
            // XAML-defined colours.
            property_Data = null;//ステータス
            blData = null;
            textBox_Back.ClearValue(Control.BackgroundProperty);

            textBox_Value.Text = "";//表示
            textBox_Value.ClearValue(Control.ForegroundProperty);
        }

        /// <summary>
        /// set_SelectData/入力によって表記する文字を決定
        /// </summary>
        /// <param name="blBuff">入力</param>
        private void set_SelectData(Nullable<bool> blBuff)
        {
            // The value is stored here so that calls from method_SetData keep blData in step with
            // what is shown.
            blData = blBuff;

            // Every style tests == true, so null selects the FALSE text and colours. An unknown
            // style number leaves the display unchanged.
            switch (i_IndidcateStyle)
            {
                case 0:/// 標準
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
                case 1:/// 標準_数値あり
                    if (blData == true)
                    {
                        get_ColorCombination_TRUE();
                        // Example: with the default texts, true shows "1:有効", while false or null
                        // shows "0:無効".
                        textBox_Value.Text = "1:" + str_IndicateText_TRUE;
                    }
                    else
                    {
                        get_ColorCombination_FALSE();
                        textBox_Value.Text = "0:" + str_IndicateText_FALSE;
                    }
                    break;
                case 2:/// 左右に振分け
                    if (blData == true)
                    {
                        get_ColorCombination_TRUE();
                        // Style 2 moves the text to the left edge for true and the right edge for
                        // false on every update. It pads the inner side with a full-width space.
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
                case 3:/// 縦横比_維持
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
                case -1:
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
            }
        }
        #region color_format Function
        /// <summary>
        /// Applies the layout for the current style. Styles 0, 1 and 3 also overwrite
        /// hA_HorizonPosition, so a manual alignment is lost when leaving style -1. Style 2 leaves
        /// the alignment to set_SelectData.
        /// </summary>
        private void create_IndicateStyleFormat()
        {
            switch (i_IndidcateStyle)
            {
                case 1:///標準_数値あり
                    hA_HorizonPosition = HorizontalAlignment.Left;
                    textBox_Value.HorizontalAlignment = hA_HorizonPosition;
                    viewbox_Stretch.Stretch = Stretch.Fill;
                    break;
                case 2:///左右に振分け
                    viewbox_Stretch.Stretch = Stretch.Fill;
                    break;
                case 3:///縦横比_維持
                    hA_HorizonPosition = HorizontalAlignment.Stretch;
                    textBox_Value.HorizontalAlignment = hA_HorizonPosition;
                    viewbox_Stretch.Stretch = Stretch.Uniform;
                    break;
                case -1:///任意
                    textBox_Value.HorizontalAlignment = hA_HorizonPosition;
                    viewbox_Stretch.Stretch = Stretch.Fill;
                    break;
                case 0:
                default:///標準
                    // Unknown style numbers are normalised here, so property_IndidcateStyle reads
                    // back as 標準 after an out-of-range value.
                    i_IndidcateStyle = 0;
                    hA_HorizonPosition = HorizontalAlignment.Center;
                    textBox_Value.HorizontalAlignment = hA_HorizonPosition;
                    viewbox_Stretch.Stretch = Stretch.Fill;
                    break;
            }
        }

        /// <summary>
        /// Records the outgoing table set. Sets 100..102 and -1 are not recorded, so
        /// i_OldColorNumber keeps the last 0..6 set, or 0 if there was none.
        /// </summary>
        private void check_changedColorCombinationFormat()
        {
            switch (i_ColorNumber)
            {
                case 0:/// 標準 緑
                case 1:/// 強調_警告 赤
                case 2:/// 強調_注意 橙
                case 3:/// 強調_確認 黄
                case 4:/// 強調_注意２ 青
                case 5:/// 強調_警告２ 紫
                case 6:/// 強調_確認２ 水
                    i_OldColorNumber = i_ColorNumber;
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// Fills the four working brushes. Sets 100..102 reuse the table background colours as text
        /// colours on Black. Example: set 102 gives Red TRUE text (brush_Default_BackColor_TRUE[1])
        /// on Black, and FALSE text from the chosen row, also on Black.
        /// </summary>
        private void create_ColorCombinationFormat()
        {
            switch (i_ColorNumber)
            {
                case 0:/// 標準 緑
                case 1:/// 強調_警告 赤
                case 2:/// 強調_注意 橙
                case 3:/// 強調_確認 黄
                case 4:/// 強調_注意２ 青
                case 5:/// 強調_警告２ 紫
                case 6:/// 強調_確認２ 水
                    brush_TextColor_TRUE = brush_Default_TextColor_TRUE[i_ColorNumber];
                    brush_TextColor_FALSE = brush_Default_TextColor_FALSE[i_ColorChar_FALSE][i_ColorNumber];
                    brush_BackColor_TRUE = brush_Default_BackColor_TRUE[i_ColorNumber];
                    brush_BackColor_FALSE = brush_Default_BackColor_FALSE[i_ColorNumber];
                    break;
                case 100:/// 標準 文字
                    brush_TextColor_TRUE = brush_Default_BackColor_TRUE[0];                              //文字
                    brush_TextColor_FALSE = brush_Default_TextColor_FALSE[i_ColorChar_FALSE][0];
                    brush_BackColor_TRUE = brush_Default_BackColor_FALSE[0];                           //バック
                    brush_BackColor_FALSE = brush_Default_BackColor_FALSE[0];
                    break;
                case 101:/// 標準 強調
                    brush_TextColor_TRUE = brush_Default_BackColor_TRUE[3];
                    brush_TextColor_FALSE = brush_Default_TextColor_FALSE[i_ColorChar_FALSE][3];
                    brush_BackColor_TRUE = brush_Default_BackColor_FALSE[3];
                    brush_BackColor_FALSE = brush_Default_BackColor_FALSE[3];
                    break;
                case 102:/// 標準 警告
                    brush_TextColor_TRUE = brush_Default_BackColor_TRUE[1];
                    brush_TextColor_FALSE = brush_Default_TextColor_FALSE[i_ColorChar_FALSE][1];
                    brush_BackColor_TRUE = brush_Default_BackColor_FALSE[1];
                    brush_BackColor_FALSE = brush_Default_BackColor_FALSE[1];
                    break;
                // Loads the defaults of the saved set so that manual colours start from it; the
                // colour setters may then replace single brushes.
                case -1:/// 任意指定 …退避
                    brush_TextColor_TRUE = brush_Default_TextColor_TRUE[i_OldColorNumber];
                    brush_TextColor_FALSE = brush_Default_TextColor_FALSE[i_ColorChar_FALSE][i_OldColorNumber];
                    brush_BackColor_TRUE = brush_Default_BackColor_TRUE[i_OldColorNumber];
                    brush_BackColor_FALSE = brush_Default_BackColor_FALSE[i_OldColorNumber];
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Paints the TRUE brushes for any known colour number; an unknown number leaves the
        /// current colours in place.
        /// </summary>
        private void get_ColorCombination_TRUE()
        {
            switch (i_ColorNumber)
            {
                case -1:///任意配色
                case 0:/// 標準 緑
                case 1:/// 強調_警告 赤
                case 2:/// 強調_注意 橙
                case 3:/// 強調_確認 黄
                case 4:/// 強調_注意２ 青
                case 5:/// 強調_警告２ 紫
                case 6:/// 強調_確認２ 水

                case 100:/// 標準 文字
                case 101:/// 標準 強調
                case 102:/// 標準 警告
                    textBox_Back.Background = brush_BackColor_TRUE;
                    textBox_Value.Foreground = brush_TextColor_TRUE;

                    // Writes the brushes back through the properties, whose setters store only
                    // when the set is -1; in that case the value already equals the field.
                    property_BackColorTRUE = brush_BackColor_TRUE;
                    property_TextColorTRUE = brush_TextColor_TRUE;

                    break;
                default:
                    break;
            }
        }
        private void get_ColorCombination_FALSE()
        {
            switch (i_ColorNumber)
            {
                case -1:///任意配色
                case 0:/// 標準 緑
                case 1:/// 強調_警告 赤
                case 2:/// 強調_注意 橙
                case 3:/// 強調_確認 黄
                case 4:/// 強調_注意２ 青
                case 5:/// 強調_警告２ 紫
                case 6:/// 強調_確認２ 水

                case 100:/// 標準 文字
                case 101:/// 標準 強調
                case 102:/// 標準 警告
                    textBox_Back.Background = brush_BackColor_FALSE;
                    textBox_Value.Foreground = brush_TextColor_FALSE;

                    property_BackColorFALSE = brush_BackColor_FALSE;
                    property_TextColorFALSE = brush_TextColor_FALSE;

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns true only for style -1, the one style that accepts a manual alignment.
        /// </summary>
        private bool check_IndicateStyleChange()
        {
            bool bl = false;

            if (i_IndidcateStyle == -1)
            {
                bl = true;
            }

            return bl;
        }
        private bool check_ColorCombinationChange()
        {
            bool bl = false;

            if (i_ColorNumber == -1)
            {
                bl = true;
            }

            return bl;
        }

        #endregion

        #region property Function
        private void set_IsEnableSetting(bool blSet)
        {
            grid_Main.IsEnabled = blSet;
        }

        private void change_OptionHorizonPosition()
        {
            // An alignment of Stretch fills the viewbox, while Left, Center or Right keep the
            // text's aspect ratio.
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
        private void change_OptionMargin()
        {
            // Sets the margin of the text inside the viewbox, for fine adjustment of its position.
            textBox_Value.Margin = t_Margin;
        }
        private void change_OptionFont()
        {
            textBox_Value.FontFamily = fF_Font;
        }
        #endregion


    }
}
