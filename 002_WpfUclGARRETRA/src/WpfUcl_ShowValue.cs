/*
 * Displays a number in a WPF user control. It parses the number from a string, int or float,
 * checks it against warning and attention ranges, colours the text or background by the result,
 * and can animate a gradient bar showing where the value sits between the warning limits. Each
 * successful input path (the property_Data binding, the method_SetData overloads,
 * property_InitData) ends in set_SignedData or set_FloatData, which classify, format, store the
 * previous value, repaint and move the graph. Format settings rebuild strShowStyleFormat through
 * create_ShowStyleFormat, which also zeroes the stored values. Range settings rebuild the graph
 * brush through create_ImageGraph, and parse failures go through set_FailData and reset the value
 * to zero.
 */
using System;
using System.Windows.Controls;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows;
using System.Text;
using System.Windows.Media;
using System.Windows.Markup;
using System.Windows.Media.Animation;
#region Windows Version
using System.Globalization;
#endregion //Windows Version
#region .net Library
#endregion //.net Library


/**********************************************/


namespace WpfUcl_GARRETRA
{
    /// <summary>
    /// WpfUcl_ShowValue.xaml の相互作用ロジック
    /// Ver 1.2.3 (2015/07/24)
    /// </summary>
    ///<remarks>
    ///数値の画面表示用コントロール.
    ///<para>Ver1.0.0:通常表示</para>
    ///<para>Ver1.1.0:IG追加</para>
    ///<para>Ver1.2.0:VS2015Pro対応</para>
    /// </remarks>
    public partial class WpfUcl_ShowValue : UserControl
    {
        #region Constant Data

        //高速に動作する為、描画点の割合値は直鋳込み３点として定義する
        internal const double IG_VALID_POINT = 0.94;
        /// <summary>
        /// These are fractions of the graph width. IG_EDGE_POINT (0.03) is the margin kept at each
        /// end, and IG_VALID_POINT (0.94) is the span that maps the range between the two warning
        /// values, so 0.03 + 0.94 + 0.03 covers the whole 0..1 gradient axis.
        /// </summary>
        internal const double IG_EDGE_POINT = 0.03;
        /// <summary>
        /// Offset where the usable span ends (0.97); create_ImageGraph starts the red end segment
        /// here.
        /// </summary>
        internal const double IG_END_POINT = IG_EDGE_POINT + IG_VALID_POINT;

        /************************************************************/
        #endregion  //Constant Data


        /************************************************************/
        #region enum List

        ///<summary>
        /// 色の状態
        ///<para>-1 = 失敗</para>
        ///<para> 0 = 通常</para>
        ///<para> 1 = 更新</para>
        ///<para> 2 = 下限_警告</para>
        ///<para> 3 = 下限_注意</para>
        ///<para> 4 = 上限_警告</para>
        ///<para> 5 = 上限_注意</para>
        ///</summary>
        private enum DEF_COLOR_TYPE
        {
            /// <summary>
            /// 失敗 is the only negative state. selectColor paints it yellow, and in this class it is
            /// assigned solely by set_FailData.
            /// </summary>
            失敗 = -1,
            通常 = 0,
            /// <summary>
            /// 更新 is assigned after the range check, so when renew highlighting is on it replaces
            /// any range colour whenever the value changed.
            /// </summary>
            更新 = 1,
            下限_警告 = 2,
            下限_注意 = 3,
            上限_警告 = 4,
            上限_注意 = 5,
        }

        /// <summary>
        /// 入力データ形式
        /// </summary>
        ///<remarks>
        /// 文字データを変換する際に使用する形式
        ///</remarks>
        public enum DEF_NUMBER_STYLE
        {
            /// <summary>
            /// property_NumberStyleFormat casts these values straight to NumberStyles, so they must
            /// stay equal to NumberStyles.AllowHexSpecifier (512) and NumberStyles.AllowLeadingSign
            /// (4). create_ShowStyleFormat treats any value other than 512 as decimal input.
            /// </summary>
            入力_16進 = 512,
            入力_10進 = 4,
        }

        /// <summary>
        /// 数値データの型
        /// <para>並びは『WpfUcl_ShowValue_combobox_NumberType.Items』に依存</para>
        /// </summary>
        /// <remarks>
        /// 数値データの型
        /// </remarks>
        public enum DEF_NUMBER_TYPE
        {
            /// <summary>
            /// 型_signed (-1) is the default because i_NmberType starts at -1. Selecting 型_float
            /// switches parsing to float.TryParse or a hex bit reinterpretation, range checks to
            /// the float copies of the limits, and display to a fixed-point format.
            /// </summary>
            型_signed = -1,
            型_float = 0,
        }

        /// <summary>
        /// 表示データ形式
        /// <para>並びは『WpfUcl_ShowValue_combobox_ShowStyle.Items』に依存</para>
        /// </summary>
        /// <remarks>
        /// 数値表示形式
        /// </remarks>
        public enum DEF_SHOW_STYLE
        {
            /// <summary>
            /// 表示_16進 formats with the X specifier. For float data, set_FloatData then prints
            /// ui_Data instead of f_Data.
            /// </summary>
            表示_16進 = 1,
            表示_10進 = 0,
        }

        /// <summary>
        /// 数値データが16進数時の符号付設定
        /// <para>並びは『WpfUcl_ShowValue_combobox_HexSignStyle.Items』に依存</para>
        /// </summary>
        ///<remarks>
        /// 16進数で数値入力された場合の符号設定
        ///</remarks>
        public enum DEF_HEX_SIGN_STYLE
        {
            /// <summary>
            /// Picks the integer type that set_StringData parses into. Hex input is read as two's
            /// complement, e.g. "FFFF" with 符号_有効_16ビット gives -1 and "80" with 符号_有効_8ビット gives
            /// -128, both widened to int. Decimal input must fit the chosen type, so "200" fails in
            /// 8-bit mode.
            /// </summary>
            符号_なし = 0,              /* uint */
            符号_有効_32ビット = 1,     /* int / Int32 */
            符号_有効_16ビット = 2,     /* short / Int16 */
            符号_有効_8ビット = 3,      /* sbyte / SByte */
        }

        /// <summary>
        /// selectColor uses this for each range colour. 背景色を変更 paints textBox_Back and sets a
        /// contrasting text colour; 文字色を変更 clears the background and colours only the text.
        /// </summary>
        public enum DEF_COLOR_TARGET
        {
            背景色を変更 = 0,
            文字色を変更 = 1,
        }

        /// <summary>
        /// イメージグラフに表示する形式
        /// <para>並びは『WpfUcl_ShowValue_combobox_ShowGraph.Items』に依存</para>
        /// </summary>
        ///<remarks>
        /// イメージグラフの表示
        ///</remarks>
        public enum DEF_SHOW_GRAPH
        {
            /// <summary>
            /// In calculate_MaskImageGraph, 通常表示 moves a single mask edge across the bar. 角度表示
            /// draws from the centre (offset 0.5) to the right for values at or above zero and to
            /// the left below zero; change_OptionGraphType resets the stops for the chosen form.
            /// </summary>
            角度表示 = 1,
            通常表示 = 0,
        }

        /************************************************************/
        #endregion  //enum List


        /************************************************************/
        #region functional switch

        private object objData;
        /// <summary>
        /// Current value. The signed path reads and writes i_Data, the float path f_Data, the
        /// unsigned parse writes ui_Data, and the float hex display reads ui_Data.
        /// </summary>
        private UNI_DATA stData;
        /// <summary>
        /// Value shown last. set_SignedData and set_FloatData compare against it to decide the 更新
        /// colour, and both the failure path and create_ShowStyleFormat reset it to zero.
        /// </summary>
        private UNI_DATA stDataOld;

        /// <summary>
        /// Colour state chosen for the current value, one of DEF_COLOR_TYPE.
        /// calculate_MaskImageGraph also reads it to pin the bar full on 上限_警告.
        /// </summary>
        private int iColorType;
        /// <summary>
        /// Colour state last painted; selectColor skips all brush changes while iColorType equals
        /// it.
        /// </summary>
        private int iColorTypeOld;
        private int i_ShowStyleFormat;
        /// <summary>
        /// Index into DEF_HEX_SIGN_STYLE. It is read only when parsing integer strings, so changing
        /// it needs no format rebuild.
        /// </summary>
        private int i_HexSignStyleFormat;

        #region input RangeData

        /// <summary>
        /// Each limit is kept twice. The setter stores the float as given and a long truncated
        /// toward zero (e.g. 99.9 becomes 99), so integer values are compared with the truncated
        /// copy and float values with the exact one.
        /// </summary>
        private long lRangeMaxWarning;
        private float fRangeMaxWarning;

        private long lRangeMaxAttention;
        private float fRangeMaxAttention;

        private long lRangeMinWarning;
        private float fRangeMinWarning;

        private long lRangeMinAttention;
        private float fRangeMinAttention;

        #endregion //input RangeData


        #region Option

        private bool bl_UseRenew;
        private int i_ColorTarget;

        /// <summary>
        /// These switches gate which range states may be shown. When a value is past a limit but
        /// its switch is off, the check falls back to the attention state or to 通常.
        /// </summary>
        private bool bl_UseMaxWarning;
        private bool bl_UseMaxAttention;
        private bool bl_UseMinWarning;
        private bool bl_UseMinAttention;

        /// <summary>
        /// When on, a value past the matching warning limit is replaced by that limit before
        /// display and before it is stored, so method_GetData_Int and method_GetData_Float return
        /// the clamped number.
        /// </summary>
        private bool bl_UseMaxLimit;
        private bool bl_UseMinLimit;

        private bool bl_Use0Extend;

        /// <summary>
        /// Set true after a string fails to parse and cleared by the next successful set_SignedData
        /// or set_FloatData; exposed read-only through property_Fail.
        /// </summary>
        private bool blFlg_Fail;

        #endregion  //Option
        

        #region Image Graph

        private bool bl_UseImageGraph;
        /// <summary>
        /// Graph offset per unit of value, IG_VALID_POINT divided by the warning range. It is set
        /// in create_ImageGraph and zeroed when the graph is hidden.
        /// </summary>
        private double dbImageGraphRatio;
        /// <summary>
        /// Negated lower warning limit, added to a value to measure it from the left end of the
        /// range.
        /// </summary>
        private double dbImageGraphMinus;
        private int i_ShowImageGraphFormat;

        #endregion Image Graph

        #region DLL Version

        /// <summary>
        /// Filled with fixed text in the constructor and exposed through read-only properties.
        /// </summary>
        private string strVersion;
        private string strTitle;
        private string strProduct;
        private string strDescription;

        #endregion  //DLL Version

        /************************************************************/
        #endregion  //functional switch


        /************************************************************/
        #region functional variable

        private int i_NmberStyleFormat = (int)DEF_NUMBER_STYLE.入力_10進;
        /// <summary>
        /// Parse style passed to the integer TryParse calls; create_ShowStyleFormat keeps it in
        /// step with i_NmberStyleFormat.
        /// </summary>
        private NumberStyles numberStyleFormat = NumberStyles.AllowLeadingSign;

        /// <summary>
        /// Composite format used by AppendFormat. The constructor replaces this initial value
        /// through create_ShowStyleFormat; with the defaults it becomes "{0,4:D}".
        /// </summary>
        private string strShowStyleFormat = "D";
        private int i_NmberType = -1;

        /// <summary>
        /// Digit counts are kept both as numbers and as strings because the strings are spliced
        /// directly into strShowStyleFormat.
        /// </summary>
        private uint uiDigitInteger = 4;
        private string strDigitInteger = "4";
        /// <summary>
        /// Total field width for float display, recomputed by check_FloatFullDigit as integer
        /// digits + decimal digits + 1 for the point: 4 + 1 + 1 = 6 with the defaults.
        /// </summary>
        private uint uiDigitFloat = 6;
        private string strDigitFloat = "6";
        private uint uiDigitDecimal = 1;
        private string strDigitDecimal = "1";
        /// <summary>
        /// Precision part of the integer format. It is either empty or the integer digit count,
        /// which turns "{0,4:D}" into "{0,4:D4}".
        /// </summary>
        private string str0Extend = "";

        private bool bl_UseControl = true;
        private HorizontalAlignment hA_HorizonPosition = HorizontalAlignment.Stretch;
        private Thickness t_Margin = new Thickness(0,0,0,0);

        /// <summary>
        /// String parsed by property_InitData, method_InitData, method_ShowClear() and
        /// method_ShowText.
        /// </summary>
        private string strInitData = "0";

        /// <summary>
        /// Records which side of the centre the 角度表示 bar was last drawn on: true for the upper
        /// half, false for the lower half.
        /// </summary>
        private bool bl_IGDirection = true;
        private GridLength gl_ImageGraphHeight = new GridLength(10d, GridUnitType.Pixel);
        /// <summary>
        /// Animation length in milliseconds for graph moves; 角度表示 shortens one side to 10 ms when
        /// the bar changes side.
        /// </summary>
        private uint ui_ImageGraphTime = 500;

        /************************************************************/
        #endregion  //functional variable


        /************************************************************/
        #region Dependency Properties

        public static readonly DependencyProperty PropertyData =
            DependencyProperty.Register(
                name: "property_Data",
                propertyType: typeof(Object),
                ownerType: typeof(WpfUcl_ShowValue),
                typeMetadata: new PropertyMetadata(0,
                (sender, e) => (sender as WpfUcl_ShowValue).OnPropertyDataChanged(sender, e)));

        #endregion //Dependency Properties


        /************************************************************/
        #region property
        /*
         * 数値を入れる『 property_Data 』は DependencyProperty を使用
         */

        /// <summary>
        /// 数値データのプロパティ
        /// </summary>
        ///<remarks>
        /// 『戻り値』『対応変数』『データ・バインディング』
        ///</remarks>
        [Browsable(true), Description("数値データ\n入力形式：float / int / strin\n※データ・バインディング対応"), Category("オリジナル"), Bindable(false)]
        public Object property_Data
        {
            get { return GetValue(PropertyData); }
            set { SetValue(PropertyData, value); }
        }

        /// <summary>
        /// Property-changed callback for property_Data. It stores the raw value and routes it by
        /// number type: strings go to set_StringData, anything else is unboxed into f_Data or
        /// i_Data. The unboxing casts need the boxed type to match exactly, a float in 型_float mode
        /// and an int otherwise.
        /// </summary>
        private void OnPropertyDataChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            WpfUcl_ShowValue wuShowValue = dObj as WpfUcl_ShowValue;
            wuShowValue.objData = e.NewValue;
            if(wuShowValue.i_NmberType == (int)WpfUcl_ShowValue.DEF_NUMBER_TYPE.型_float)
            {
                if (wuShowValue.objData is string)
                {
                    // Strings get the same parsing as property_InitData, honouring the input radix
                    // and hex sign settings.
                    wuShowValue.set_StringData((string)wuShowValue.objData);
                }
                else
                {
                    wuShowValue.stData.f_Data = (float)wuShowValue.objData;
                    wuShowValue.set_FloatData();
                }
            }
            else
            {
                if (wuShowValue.objData is string)
                {
                    wuShowValue.set_StringData((string)wuShowValue.objData);
                }
                else
                {
                    wuShowValue.stData.i_Data = (int)wuShowValue.objData;
                    wuShowValue.set_SignedData();
                }
            }
        }


        //データ変換時の設定
        /// <summary>
        /// 数値データの入力形式
        /// </summary>
        ///<remarks>
        /// 文字データを数値データに変換する際の基数を変更する
        ///</remarks>
        [Browsable(true), Description("入力データ形式"), Category("オリジナル")]
        public DEF_NUMBER_STYLE property_NumberStyleFormat
        {
            get { return (DEF_NUMBER_STYLE)i_NmberStyleFormat; }
            set
            {
                i_NmberStyleFormat = (int)value;
                // The enum value is reused directly as a NumberStyles flag. create_ShowStyleFormat
                // then sets numberStyleFormat again from the same field and also zeroes the stored
                // values.
                numberStyleFormat = (NumberStyles)i_NmberStyleFormat;
                //==========
                create_ShowStyleFormat();
            }
        }

        /// <summary>
        /// 表示データ形式のプロパティ
        /// </summary>
        ///<remarks>
        /// Textへ表示する際の基数を変更
        ///</remarks>
        [Browsable(true), Description("表示データ形式"), Category("オリジナル")]
        public DEF_SHOW_STYLE property_ShowStyleFormat
        {
            get { return (DEF_SHOW_STYLE)i_ShowStyleFormat; }
            set
            {
                // Rebuilding the format also resets stData and stDataOld to zero. The displayed
                // text stays as it is until the next value arrives.
                i_ShowStyleFormat = (int)value;
                //==========
                create_ShowStyleFormat();
            }
        }

        /// <summary>
        /// 16進数入力設定
        /// </summary>
        ///<remarks>
        /// 16進数入力を 符号あり/符号なし へ設定する
        ///<para>BK符号なし_32ビット・符号あり_8ビット / BK符号なし_32ビット・符号あり_16ビット</para>
        ///<para>BK符号なし_32ビット・符号あり_32ビット / BK符号なし_32ビット・符号なし_32ビット</para> 
        ///</remarks>
        [Browsable(true), Description("入力データが16進数時のマイナス符号設定"), Category("オリジナル")]
        public DEF_HEX_SIGN_STYLE property_HexSignStyleFormat
        {
            get { return (DEF_HEX_SIGN_STYLE)i_HexSignStyleFormat; }
            set
            {
                // Only stored; it takes effect at the next string parse in set_StringData.
                i_HexSignStyleFormat = (int)value;
            }
        }

        /// <summary>
        /// 数値データ型変換
        /// </summary>
        ///<remarks>
        /// データの型を変更する
        ///<para>float(32ビット) / signed(32ビット) / unsigned(32ビット)</para>
        /// </remarks>
        [Browsable(true), Description("数値データの型"), Category("オリジナル")]
        public DEF_NUMBER_TYPE property_NumberType
        {
            get { return (DEF_NUMBER_TYPE)i_NmberType; }
            set
            {
                // Changing the type switches which member of stData and which copy of the limits
                // later calls use; create_ShowStyleFormat zeroes the active member.
                i_NmberType = (int)value;
                //==========
                create_ShowStyleFormat();
            }
        }

        /// <summary>
        /// 数値データの範囲設定 範囲上限『警告』値
        /// </summary>
        ///<remarks>
        /// '【warning_max 警告】', '【attention_max 注意】', '【attention_min 注意】', '【warning_min 警告】'の大小関係は必ず以下のように入力させること。
        ///<para> warning_max >= attention_max >= attention_min >= warning_min </para>
        /// </remarks>
        [Browsable(true), Description("数値データ範囲の上限『警告』値\n※大小関係は【 警告 ≧ 注意 】とする"), Category("オリジナル")]
        public float property_RangeMaxWarning
        {
            // Reports the truncated long copy unless the control is in 型_float mode, so a limit
            // set as 99.9 reads back as 99 in integer mode.
            get {
                if (i_NmberType == (int)DEF_NUMBER_TYPE.型_float)
                {
                    return fRangeMaxWarning;
                }
                return lRangeMaxWarning;
            }
            set {
                fRangeMaxWarning = value;
                // Both copies come from one float, with the long cast truncating.
                // create_ImageGraph then rebuilds the bar gradient from the float copies.
                lRangeMaxWarning = (long)value;
                //==========
                create_ImageGraph();
            }
        }
            
        /// <summary>
        /// 数値データの範囲設定 範囲上限『注意』値
        /// </summary>
        ///<remarks>
        /// '【max 警告】', '【max 注意】', '【min 注意】', '【min 警告】'の大小関係は必ず以下のように入力させること。
        ///<para>max 警告 >= max 注意 >= min 注意 >= min 警告 </para>
        /// </remarks>
        [Browsable(true), Description("数値データ範囲の上限『注意』値\n※大小関係は【 警告 ≧ 注意 】とする"), Category("オリジナル")]
        public float property_RangeMaxAttention
        {
            get {
                if (i_NmberType == (int)DEF_NUMBER_TYPE.型_float)
                {
                    return fRangeMaxAttention;
                }
                return lRangeMaxAttention;
            }
            set {
                // Same two-copy storage as property_RangeMaxWarning; this value bounds the orange
                // upper attention band drawn by create_ImageGraph.
                fRangeMaxAttention = value;
                lRangeMaxAttention = (long)value;
                //==========
                create_ImageGraph();
            }
        }

        /// <summary>
        /// 数値データの範囲設定 範囲下限『警告』値
        /// </summary>
        ///<remarks>
        /// '【max 警告】', '【max 注意】', '【min 注意】', '【min 警告】'の大小関係は必ず以下のように入力させること。
        ///<para>max 警告 >= max 注意 >= min 注意 >= min 警告 </para>
        /// </remarks>
        [Browsable(true), Description("数値データ範囲の下限『警告』値\n※大小関係は【 警告 ≦ 注意 】とする"), Category("オリジナル")]
        public float property_RangeMinWarning
        {
            get {
                if (i_NmberType == (int)DEF_NUMBER_TYPE.型_float)
                {
                    return fRangeMinWarning;
                }
                return lRangeMinWarning;
            }
            set {
                // The lower warning limit is also the left end of the graph scale, so it changes
                // dbImageGraphMinus and dbImageGraphRatio in create_ImageGraph.
                fRangeMinWarning = value;
                lRangeMinWarning = (long)value;
                //==========
                create_ImageGraph();
            }
        }

        /// <summary>
        /// 数値データの範囲設定 範囲下限『注意』値
        /// </summary>
        ///<remarks>
        /// '【max 警告】', '【max 注意】', '【min 注意】', '【min 警告】'の大小関係は必ず以下のように入力させること。
        ///<para>max 警告 >= max 注意 >= min 注意 >= min 警告 </para>
        /// </remarks>
        [Browsable(true), Description("数値データ範囲の下限『注意』値\n※大小関係は【 警告 ≦ 注意 】とする"), Category("オリジナル")]
        public float property_RangeMinAttention
        {
            get         {
                if (i_NmberType == (int)DEF_NUMBER_TYPE.型_float)
                {
                    return fRangeMinAttention;
                }
                return lRangeMinAttention;
            }
            set {
                // Values below this limit get 下限_注意 when property_UseMinAttention is on, unless
                // the lower warning state applies first.
                fRangeMinAttention = value;
                lRangeMinAttention = (long)value;
                //==========
                create_ImageGraph();
            }
        }

        /// <summary>
        /// 数値データの整数部表示桁数
        /// </summary>
        ///<remarks>
        /// int(uint) の表示桁として使用
        /// </remarks>
        [Browsable(true), Description("数値『整数部』の表示桁数"), Category("オリジナル")]
        public uint property_DigitInteger
        {
            get { return uiDigitInteger; }
            set {
                uiDigitInteger = value;
                // The string copy feeds the format. check_0Extend refreshes the zero-padding width
                // and check_FloatFullDigit the float field width, and only then does
                // create_ShowStyleFormat rebuild the format from both, so the call order matters.
                strDigitInteger = uiDigitInteger.ToString();
                //==========
                check_0Extend();
                check_FloatFullDigit();
                create_ShowStyleFormat();
            }
        }

        /// <summary>
        /// 数値データの小数部表示桁数
        /// </summary>
        ///<remarks>
        /// float の小数点以下に表示させる桁として使用
        /// </remarks>
        [Browsable(true), Description("数値『小数部』の表示桁数"), Category("オリジナル")]
        public uint property_DigitDecimal
        {
            get { return uiDigitDecimal; }
            set {
                // A new decimal count resizes the float field. With 4 integer and 2 decimal digits
                // the format becomes "{0,7:f2}", so 3.14159 shows as "   3.14".
                uiDigitDecimal = value;
                strDigitDecimal = uiDigitDecimal.ToString();
                //==========
                check_FloatFullDigit();
                create_ShowStyleFormat();
            }
        }


        #region Option

        /// <summary>
        /// 数値更新による表示変更
        /// </summary>
        ///<remarks>
        /// 数値が更新された時に色表示を強調
        ///</remarks>
        [Browsable(true), Description("数値更新時の表示強調 (true = 有効)"), Category("オリジナル")]
        public bool property_UseRenew
        {
            get { return bl_UseRenew; }
            set { bl_UseRenew = value; }
        }

        /// <summary>
        /// 背景色が変更される対象を切り替える
        /// </summary>
        ///<remarks>
        /// 0 = 背景全体
        /// 1 = 文字のみ
        ///</remarks>
        [Browsable(true), Description("表示色の変更対象"), Category("オリジナル")]
        public DEF_COLOR_TARGET property_ColorTarget
        {
            get { return (DEF_COLOR_TARGET)i_ColorTarget; }
            // Only stored; selectColor uses it the next time the colour state changes, not
            // immediately.
            set { i_ColorTarget = (int)value; }
        }

        /// <summary>
        /// 入力数値が'max 警告'値以上になった時の表示変更
        /// </summary>
        ///<remarks>
        /// 範囲を超えた時に色表示を強調
        ///</remarks>
        [Browsable(true), Description("範囲の上限『警告』値超過時の表示強調 (true = 有効)"), Category("オリジナル")]
        public bool property_UseMaxWarning
        {
            get { return bl_UseMaxWarning; }
            set { bl_UseMaxWarning = value; }
        }

        /// <summary>
        /// 入力数値が'max 注意'値以上になった時の表示変更
        /// </summary>
        ///<remarks>
        /// 範囲を超えた時に色表示を強調
        ///</remarks>
        [Browsable(true), Description("範囲の上限『注意』値超過時の表示強調 (true = 有効)"), Category("オリジナル")]
        public bool property_UseMaxAttention
        {
            get { return bl_UseMaxAttention; }
            set
            {
                // Turning the upper attention band on or off rebuilds the graph gradient so the
                // orange segment appears or disappears.
                bl_UseMaxAttention = value;
                //==========
                create_ImageGraph();
            }
        }

        /// <summary>
        /// 入力数値が'min 警告'値未満になった時の表示変更
        /// </summary>
        ///<remarks>
        /// 範囲を超えた時に色表示を強調
        ///</remarks>
        [Browsable(true), Description("範囲の下限『警告』値未満時の表示強調 (true = 有効)"), Category("オリジナル")]
        public bool property_UseMinWarning
        {
            get { return bl_UseMinWarning; }
            set { bl_UseMinWarning = value; }
        }

        /// <summary>
        /// 入力数値が'min 注意'値未満になった時の表示変更
        /// </summary>
        ///<remarks>
        /// 範囲を超えた時に色表示を強調
        ///</remarks>
        [Browsable(true), Description("範囲の下限『注意』値未満時の表示強調 (true = 有効)"), Category("オリジナル")]
        public bool property_UseMinAttention
        {
            get { return bl_UseMinAttention; }
            set
            {
                bl_UseMinAttention = value;
                //==========
                create_ImageGraph();
            }
        }

        /// <summary>
        /// 入力数値が'max 警告'値以上になった時に表示数字を制限
        /// </summary>
        ///<remarks>
        /// オーバーフロー防止の為に、表示を'max 警告'値で止める
        ///</remarks>
        [Browsable(true), Description("範囲の上限『警告』値超過時の表示上限値制限 (true = 有効)"), Category("オリジナル")]
        public bool property_UseMaxLimit
        {
            // Clamping happens inside the warning branch of the range check, so it takes effect
            // only together with property_UseMaxWarning.
            get { return bl_UseMaxLimit; }
            set { bl_UseMaxLimit = value; }
        }

        /// <summary>
        /// 入力数値が'min 警告'値未満になった時に表示数字を制限
        /// </summary>
        ///<remarks>
        /// オーバーフロー防止の為に、表示を'min 警告'値で止める
        ///</remarks>
        [Browsable(true), Description("範囲の下限『警告』値未満時の表示下限値制限 (true = 有効)"), Category("オリジナル")]
        public bool property_UseMinLimit
        {
            get { return bl_UseMinLimit; }
            set { bl_UseMinLimit = value; }
        }

        /// <summary>
        /// ゼロ拡張 ( 10桁数字表記で 12345 ⇒ 0000012345 とする)
        /// </summary>
        ///<remarks>
        /// 整数部分桁数に合わせて'0'で拡張する
        ///</remarks>
        [Browsable(true), Description("ゼロ拡張 (『０』での桁埋め) (true = 有効)"), Category("オリジナル")]
        public bool property_Use0Extend
        {
            get { return bl_Use0Extend; }
            set
            {
                // Refreshes str0Extend before create_ShowStyleFormat reads it. The float decimal
                // format does not use this setting.
                bl_Use0Extend = value;
                //==========
                check_0Extend();
                create_ShowStyleFormat();
            }
        }

        /// <summary>
        /// コントロールの操作
        /// </summary>
        ///<remarks>
        /// コントロールの操作を無効にする
        ///</remarks>
        [Browsable(true), Description("コントロールの操作 (true = 有効)"), Category("オリジナル")]
        public bool property_UseControl
        {
            get { return bl_UseControl; }
            set
            {
                // Enables or disables grid_Main as a whole through set_IsEnableSetting.
                bl_UseControl = value;
                //==========
                set_IsEnableSetting(bl_UseControl);
            }
        }

        /// <summary>
        /// 数値の表示位置
        /// </summary>
        ///<remarks>
        /// 数値表示を表示エリア内で水平方向に右寄せ、左寄せにする
        ///<para>文字の大きさはエリアのサイズに応じて必ず変更される仕組みのため、垂直方向の位置は変更できない設定にした</para>
        ///</remarks>
        [Browsable(true), Description("データ表示 水平位置"), Category("オリジナル")]
        public HorizontalAlignment property_HorizonPosition
        {
            get { return hA_HorizonPosition; }
            set
            {
                // Stretch makes the viewbox fill the area non-uniformly; any other alignment keeps
                // proportions and positions the viewbox horizontally.
                hA_HorizonPosition = value;
                //==========
                change_OptionHorizonPosition();
            }
        }

        /// <summary>
        /// 数値表示位置の微調整
        /// </summary>
        ///<remarks>
        /// 数値表示のMarginを上下左右へ微調整可能とする
        ///</remarks>
        [Browsable(true), Description("データ表示位置 微調設定"), Category("オリジナル")]
        public Thickness property_Margin
        {
            get { return t_Margin; }
            set
            {
                // Applied to textBox_Value through change_OptionMargin.
                t_Margin = value;
                //==========
                change_OptionMargin();
            }
        }

        /// <summary>
        /// 数値表示枠の微調整
        /// </summary>
        ///<remarks>
        /// 数値表示のBorderThicknessを上下左右へ微調整可能とする
        ///</remarks>
        [Browsable(true), Description("データ表示枠線幅 微調設定"), Category("オリジナル")]
        public Thickness property_Border
        {
            // No backing field: it reads and writes textBox_Back.BorderThickness directly.
            get
            {
                //==========
                return textBox_Back.BorderThickness;
            }
            set
            {
                textBox_Back.BorderThickness = value;
            }
        }

        [Browsable(false), Description("数値変換結果 (true = 失敗)")]
        public bool property_Fail
        {
            // True only while the latest string input failed to parse.
            get { return blFlg_Fail; }
        }

        #endregion  //Option

        /// <summary>
        /// 入力データの初期化
        /// </summary>
        ///<remarks>
        /// このコントロールの初期位置の操作
        ///</remarks>
        [Browsable(true), Description("数値データ 初期値\n(※.入力は初期化時のみ許可, 数字データのみ有効)"), Category("オリジナル")]
        public string property_InitData
        {
            get { return strInitData; }
            set {
                // Setting the value parses and shows it at once, using the settings already in
                // place. A later format, type or digit change zeroes the stored value again
                // through create_ShowStyleFormat.
                strInitData = value;
                //==========
                set_StringData(strInitData);
            }
        }

        #region IMAGE-GRAPH

        /// <summary>
        /// イメージグラフの使用
        /// <para> true  : イメージグラフを使用 </para>
        /// <para> false : イメージグラフを非表示 </para>
        /// </summary>
        ///<remarks>
        /// 数値だけでなく、グラフとしても同時に表示する機能
        ///<para> 下限『警告』から下限『注意』が色が変わって表示される。</para>
        ///<para>上限『警告』から上限『注意』が色が変わって表示される。</para>
        ///</remarks>
        [Browsable(true), Description("表示値をイメージグラフに表示 (true = 有効)"), Category("オリジナル_イメージグラフ")]
        public bool property_UseImageGraph
        {
            get { return bl_UseImageGraph; }
            set
            {
                // indicate_ImageGraph switches both the layout and the visibility.
                bl_UseImageGraph = value;
                //==========
                indicate_ImageGraph();
            }
        }

        /// <summary>
        /// イメージグラフの高さ
        /// <para> Height 設定 </para>
        /// </summary>
        ///<remarks>
        /// イメージグラフの太さを設定
        ///</remarks>
        [Browsable(true), Description("イメージグラフの高さ設定"), Category("オリジナル_イメージグラフ")]
        public GridLength property_ImageGraphHeight
        {
            get { return gl_ImageGraphHeight; }
            set
            {
                // Applied directly to rowDefinition_ImageGraph.
                gl_ImageGraphHeight = value;
                //==========
                this.rowDefinition_ImageGraph.Height = gl_ImageGraphHeight;
            }
        }

        /// <summary>
        /// イメージグラフの更新間隔
        /// </summary>
        ///<remarks>
        /// グラフ変更のアニメーションの速度表現
        ///</remarks>
        [Browsable(true), Description("イメージグラフの変化表示速度 (単位：ms)"), Category("オリジナル_イメージグラフ")]
        public uint property_ImageGraphTime
        {
            get { return ui_ImageGraphTime; }
            set
            {
                // Read each time the graph animations are created, so a new time applies from the
                // next value.
                ui_ImageGraphTime = value;
            }
        }

        /// <summary>
        /// イメージグラフの表示選択
        /// <para> 0 = 通常の OK/NG 判定用グラフ </para>
        /// <para> 1 = 上下の判定が分かりやすいグラフ </para>
        /// </summary>
        ///<remarks>
        /// イメージグラフの色を変更して、表示影響を与える(トレンド表示的に見せる)
        ///</remarks>
        [Browsable(true), Description("イメージグラフ表示形式"), Category("オリジナル_イメージグラフ")]
        public DEF_SHOW_GRAPH property_ShowImageGraphFormat
        {
            get { return (DEF_SHOW_GRAPH)i_ShowImageGraphFormat; }
            set
            {
                // Resets the mask gradient stops for the chosen form; the next
                // calculate_MaskImageGraph call sets the bar offsets again.
                i_ShowImageGraphFormat = (int)value;
                //==========
                change_OptionGraphType();
            }
        }

        #endregion IMAGE-GRAPH

        /************************************************************/
        #region DLL Version

        /// <summary>
        /// バージョン確認用
        /// </summary>
        ///<remarks> Version Information 参照
        ///</remarks>
        [Browsable(true), Description("Version情報"), Category("オリジナル"), ReadOnly(true)]
        public string property_Version
        {
            get { return strVersion; }
        }

        /// <summary>
        /// タイトル名
        /// </summary>
        ///<remarks> Version Information 参照
        ///</remarks>
        [Browsable(true), Description("タイトル名"), Category("オリジナル")]
        public string property_Title
        {
            get { return strTitle; }
        }

        /// <summary>
        /// プロダクト名
        /// </summary>
        ///<remarks> Version Information 参照
        ///</remarks>
        [Browsable(true), Description("プロダクト名"), Category("オリジナル")]
        public string property_Product
        {
            get { return strProduct; }
        }

        /// <summary>
        /// 作者
        /// </summary>
        ///<remarks> Version Information 参照
        ///</remarks>
        [Browsable(true), Description("作成者"), Category("オリジナル")]
        public string property_Description
        {
            get { return strDescription; }
        }

        #endregion Version


        /************************************************************/
        #endregion  //property


        /************************************************************/
        #region function (Initialize)
        
        ///<summary>
        /// 初期化処理
        ///</summary>
        ///<remarks>
        /// EventHandler の定義など
        ///</remarks>
        public WpfUcl_ShowValue()
        {
            #region コンポーネント初期化
            // InitializeComponent must run first because the later calls touch named XAML elements
            // such as textBox_Value, canvas_Back and the gradient stops.
            InitializeComponent();
            #endregion //コンポーネント初期化
            #region 変数初期化
            strVersion = "1.2.3.0";
            strTitle = "数値表示用コントロール";
            strProduct = this.ToString();
            strDescription = "DevTeam_Sample";
            #endregion //変数初期化

            
            #region 情報表示処理
            // Builds the initial format from the defaults ("{0,4:D}") and sets graph visibility
            // before the brush is built. With the graph off, indicate_ImageGraph zeroes
            // dbImageGraphRatio, and create_ImageGraph recalculates it right after.
            this.create_ShowStyleFormat();
            this.indicate_ImageGraph();
            this.create_ImageGraph();
            #endregion //情報表示処理
        }

        #endregion  //function (Initialize)


        /************************************************************/
        #region function (Method)

        /// <summary>
        /// データを『string』で設定
        /// </summary>
        /// <param name="strBuff">設定データ</param>
        public void method_SetData(string strBuff)
        {
            /*For Internal Loop*/
            this.set_StringData(strBuff);
        }

        /// <summary>
        /// データを『int32』で設定
        /// <para>符号あり32ビット数</para>
        /// </summary>
        /// <param name="iBuff">設定データ</param>
        public void method_SetData(int iBuff)
        {
            /*For External Loop*/
            stData.i_Data = iBuff;
            // Skips string parsing and the hex sign setting; the int goes straight to the range
            // check, display and graph update.
            this.set_SignedData();
        }

        /// <summary>
        /// データを『float』で設定
        /// </summary>
        /// <param name="fBuff">設定データ</param>
        public void method_SetData(float fBuff)
        {
            /*For External Loop*/
            stData.f_Data = fBuff;
            // Same as the int overload, but the float goes through the float range check and float
            // format.
            this.set_FloatData();
        }

        /// <summary>
        /// データを'int'で取得
        /// </summary>
        public int method_GetData_Int()
        {
            // Returns the stored value after any clamping. It reads 0 after a failed parse or
            // after a format or type change.
            return stData.i_Data;
        }
        /// <summary>
        /// データを'float'で取得
        /// </summary>
        public float method_GetData_Float()
        {
            return stData.f_Data;
        }

        /// <summary>
        /// 初期値データを設定
        /// </summary>
        public void method_InitData()
        {
            /*For External Method*/
            this.set_StringData(strInitData);
        }

        /// <summary>
        /// Parses the initial data, then forces normal colours and blank text. The parse still
        /// updates stData, stDataOld, the fail flag and the graph.
        /// </summary>
        public void method_ShowClear()
        {
            /*For External Method*/
            this.method_InitData();
            this.iColorType = (int)DEF_COLOR_TYPE.通常;
            this.selectColor();
            this.textBox_Value.Text = "";
        }

        /// <summary>
        /// Same as method_ShowClear() but parses the given string instead of strInitData, so that
        /// value becomes the stored one behind the blank display.
        /// </summary>
        public void method_ShowClear(string strData)
        {
            /*For External Method*/
            this.set_StringData(strData);
            this.iColorType = (int)DEF_COLOR_TYPE.通常;
            this.selectColor();
            this.textBox_Value.Text = "";
        }

        /// <summary>
        /// Stores the initial data as the value, then shows text that is never parsed;
        /// method_GetData_Int and method_GetData_Float still return the initial value.
        /// </summary>
        public void method_ShowText(string strData)
        {
            /*For External Method*/
            this.method_InitData();
            this.iColorType = (int)DEF_COLOR_TYPE.通常;
            this.selectColor();
            this.textBox_Value.Text = strData;
        }

        #endregion  //function (Method)

        /************************************************************/
        #region function (CheckData)

        /// <summary>
        /// 入力値を数値化する
        /// <para>設定に従い、'16進数'もしくは'10進数'</para>
        /// </summary>
        /// <param name="strBuff">設定データ</param>
        ///<remarks>
        /// 空白と','は削除している
        ///</remarks>
        private void set_StringData(string strBuff)
        {
            // Spaces and commas are removed first, so "1, 234" parses as 1234 in decimal mode.
            strBuff = strBuff.Replace(" ", "").Replace(",", "");

            /*整数型*/
            if (i_NmberType == (int)WpfUcl_ShowValue.DEF_NUMBER_TYPE.型_signed)
            {
                switch (i_HexSignStyleFormat)
                {
                    case (int)WpfUcl_ShowValue.DEF_HEX_SIGN_STYLE.符号_有効_16ビット:
                        short sBuff;
                        // Each failure branch below shows the error text, zeroes the current and
                        // previous value, repaints and moves the graph to 0. With decimal input,
                        // short needs -32768..32767.
                        if (short.TryParse(strBuff, numberStyleFormat, CultureInfo.CurrentCulture, out sBuff))
                        {
                            stData.i_Data = (int)sBuff;
                            set_SignedData();
                        }
                        else
                        {
                            set_FailData(strBuff);
                            // set_FailData has already chosen the 失敗 colour but does not paint, so
                            // selectColor below applies it.
                            stData.i_Data = 0;
                            stDataOld.i_Data = stData.i_Data;
                            selectColor();
                            check_MaskImageGraph((float)stData.i_Data);
                        }
                        break;

                    case (int)WpfUcl_ShowValue.DEF_HEX_SIGN_STYLE.符号_有効_8ビット:
                        sbyte ysBuff;
                        // Decimal input must fit -128..127; in hex mode "FF" gives -1.
                        if (sbyte.TryParse(strBuff, numberStyleFormat, CultureInfo.CurrentCulture, out ysBuff))
                        {
                            stData.i_Data = (int)ysBuff;
                            set_SignedData();
                        }
                        else
                        {
                            set_FailData(strBuff);
                            stData.i_Data = 0;
                            stDataOld.i_Data = stData.i_Data;
                            selectColor();
                            check_MaskImageGraph((float)stData.i_Data);
                        }
                        break;

                    case (int)WpfUcl_ShowValue.DEF_HEX_SIGN_STYLE.符号_有効_32ビット:
                        // TryParse writes straight into stData.i_Data and leaves 0 there on
                        // failure, which the failure branch sets again.
                        if (int.TryParse(strBuff, numberStyleFormat, CultureInfo.CurrentCulture, out stData.i_Data))
                        {
                            set_SignedData();
                        }
                        else
                        {
                            set_FailData(strBuff);
                            stData.i_Data = 0;
                            stDataOld.i_Data = stData.i_Data;
                            selectColor();
                            check_MaskImageGraph((float)stData.i_Data);
                        }
                        break;

                    case (int)WpfUcl_ShowValue.DEF_HEX_SIGN_STYLE.符号_なし:
                    default:
                        uint uiBuff;
                        // The default branch also covers unknown style values. uint accepts no
                        // minus sign, so decimal "-5" fails here, while hex "FFFFFFFF" gives
                        // 4294967295.
                        if (uint.TryParse(strBuff, numberStyleFormat, CultureInfo.CurrentCulture, out uiBuff))
                        {
                            // The unsigned result goes to ui_Data, while set_SignedData checks and
                            // formats i_Data.
                            stData.ui_Data = (uint)uiBuff;
                            set_SignedData();
                        }
                        else
                        {
                            set_FailData(strBuff);
                            stData.i_Data = 0;
                            stDataOld.i_Data = stData.i_Data;
                            selectColor();
                            check_MaskImageGraph((float)stData.i_Data);
                        }
                        break;
                }
            }
            else
            {
                // Decimal float input uses float.TryParse with the current culture and its default
                // styles, ignoring numberStyleFormat. Any other radix treats the text as the hex
                // bit pattern of a float.
                if (this.i_NmberStyleFormat == (int)WpfUcl_ShowValue.DEF_NUMBER_STYLE.入力_10進)
                {
                    if (float.TryParse(strBuff, out stData.f_Data))
                    {
                        set_FloatData();
                    }
                    else
                    {
                        set_FailData(strBuff);
                        stData.f_Data = 0.0f;
                        stDataOld.f_Data = stData.f_Data;
                        selectColor();
                        check_MaskImageGraph((float)stData.f_Data);
                    }
                }
                else
                {
                    try
                    {
                        // Hex text is read as a 32-bit IEEE 754 pattern and reinterpreted through
                        // BitConverter, e.g. "3F800000" becomes 1.0f. uint.Parse throws on bad
                        // text, and the catch turns that into the failure branch.
                        uint uiValue = uint.Parse(strBuff, NumberStyles.AllowHexSpecifier);
                        Byte[] byteValue = BitConverter.GetBytes(uiValue);
                        stData.f_Data = BitConverter.ToSingle(byteValue, 0);
                        set_FloatData();
                    }
                    catch
                    {
                        set_FailData(strBuff);
                        stData.f_Data = 0.0f;
                        stDataOld.f_Data = stData.f_Data;
                        selectColor();
                        check_MaskImageGraph((float)stData.f_Data);
                    }
                }
            }
        }
        
        /// <summary>
        /// 符号有り32ビットのデータ判定
        /// <para>以下のデータに対応した処理</para>
        /// <para>int</para>
        /// </summary>
        private void set_SignedData()
        {
            #region データ範囲チェック処理

            /* 上限値側チェック処理 */
            if (stData.i_Data > lRangeMaxAttention)
            {
                // Example with min warning 0, min attention 20, max attention 80, max warning 100
                // and all switches on: 90 gives 上限_注意, 10 gives 下限_注意, 50 stays 通常. 120 gives
                // 上限_警告 and shows as 100 with property_UseMaxLimit; with the warning switch off it
                // falls to the attention branch instead.
                if (bl_UseMaxWarning && (stData.i_Data > lRangeMaxWarning))
                {
                    /*上限警告用処理*/
                    iColorType = (int)DEF_COLOR_TYPE.上限_警告;
                    // Clamping happens before the renew comparison and before storing, so a value
                    // held above the limit counts as unchanged after the first time and keeps the
                    // warning colour.
                    if (bl_UseMaxLimit)
                    {
                        /*値の条件で書き換え*/
                        stData.i_Data = (int)lRangeMaxWarning;
                    }
                }
                else if (bl_UseMaxAttention)
                {
                    /*上限注意用処理*/
                    iColorType = (int)DEF_COLOR_TYPE.上限_注意;
                }
                else
                {
                    /*デフォルト処理*/
                    iColorType = (int)DEF_COLOR_TYPE.通常;
                }
            }
            /* 下限値側チェック処理 */
            else if (stData.i_Data < lRangeMinAttention)
            {
                // Mirror of the upper check. A value exactly equal to a limit counts as inside,
                // since every test here is strict.
                if (bl_UseMinWarning && (stData.i_Data < lRangeMinWarning))
                {
                    /*下限警告用処理*/
                    iColorType = (int)DEF_COLOR_TYPE.下限_警告;
                    
                    if (bl_UseMinLimit)
                    {
                        /*値の条件で書き換え*/
                        stData.i_Data = (int)lRangeMinWarning;
                    }
                }
                else if (bl_UseMinAttention)
                {
                    /*下限注意用処理*/
                    iColorType = (int)DEF_COLOR_TYPE.下限_注意;
                }
                else
                {
                    /*デフォルト処理*/
                    iColorType = (int)DEF_COLOR_TYPE.通常;
                }
            }
            /* 範囲内 */
            else
            {
                iColorType = (int)DEF_COLOR_TYPE.通常;
            }

            #endregion //データ範囲チェック処理
    
            #region データ更新チェック処理
            if (bl_UseRenew)
            {
                // Compares with the value shown last, after clamping. The first value after a
                // reset differs from the zeroed stDataOld unless it is 0.
                if (stDataOld.i_Data != stData.i_Data)
                {
                    //over-write
                    //先の iColorType の操作で更新中の色表示を失わないため
                    iColorType = (int)DEF_COLOR_TYPE.更新;
                }
            }
            #endregion //データ更新チェック処理

            #region 表示処理
            //string型に変換して画面に表示するだけ
            StringBuilder sbBuff = new StringBuilder();
            // Right-aligns to the configured width: "{0,4:D4}" turns 12 into "0012" and "{0,4:X}"
            // turns 255 into "  FF". A negative int in hex shows its 32-bit pattern, so -1 becomes
            // "FFFFFFFF".
            sbBuff.AppendFormat(this.strShowStyleFormat, this.stData.i_Data);
            textBox_Value.Text = sbBuff.ToString();
            #endregion //表示処理

            #region 古い方へと代入
            // Stored after display so the next call can detect a change.
            stDataOld.i_Data = stData.i_Data;
            #endregion //古い方へと代入
            blFlg_Fail = false;
            // selectColor runs after the text is set and before the graph moves.
            // check_MaskImageGraph reads iColorType, so the colour state must be final by then.
            this.selectColor();

            check_MaskImageGraph((float)stData.i_Data);
        }

        /// <summary>
        /// 浮動小数点のデータ判定
        /// <para>float</para>
        /// </summary>
        private void set_FloatData()
        {
            #region chekc range
            /* 範囲外の場合 */
            if (stData.f_Data > fRangeMaxAttention)
            {
                // Same decision tree as set_SignedData but on the exact float limits, so a limit
                // of 99.9 acts as 99.9 here and as 99 in integer mode.
                if (bl_UseMaxWarning && (stData.f_Data > fRangeMaxWarning))
                {
                    /*上限警告用処理*/
                    iColorType = (int)DEF_COLOR_TYPE.上限_警告;

                    if (bl_UseMaxLimit)
                    {
                        /*値の条件で書き換え*/
                        stData.f_Data = fRangeMaxWarning;
                    }
                }
                else if (bl_UseMaxAttention)
                {
                    /*上限注意用処理*/
                    iColorType = (int)DEF_COLOR_TYPE.上限_注意;
                }
                else
                {
                    /*デフォルト処理*/
                    iColorType = (int)DEF_COLOR_TYPE.通常;
                }
            }
            else if (stData.f_Data < fRangeMinAttention)
            {
                if (bl_UseMinWarning && (stData.f_Data < fRangeMinWarning))
                {
                    /*下限警告用処理*/
                    iColorType = (int)DEF_COLOR_TYPE.下限_警告;
                    
                    if (bl_UseMinLimit)
                    {
                        /*値の条件で書き換え*/
                        stData.f_Data = fRangeMinWarning;
                    }
                }
                else if (bl_UseMinAttention)
                {
                    /*下限注意用処理*/
                    iColorType = (int)DEF_COLOR_TYPE.下限_注意;
                }
                else
                {
                    /*デフォルト処理*/
                    iColorType = (int)DEF_COLOR_TYPE.通常;
                }
            }
            /* 範囲内の場合 */
            else
            {
                /*デフォルト処理*/
                iColorType = (int)DEF_COLOR_TYPE.通常;
            }
            #endregion chekc range

            #region データ更新処理
            if (bl_UseRenew)
            {
                // Exact float comparison: any change in the stored float counts as an update.
                if (stDataOld.f_Data != stData.f_Data)
                {
                    //over-write
                    //先の iColorType の操作で更新中の色表示を失わないため
                    iColorType = (int)DEF_COLOR_TYPE.更新;
                }
            }
            #endregion //データ更新処理

            #region 表示処理
            //string型に変換して画面に表示するだけ
            StringBuilder sbBuff = new StringBuilder();
            // In hex display the ui_Data member is printed with the X format rather than f_Data.
            if (i_ShowStyleFormat == (int)DEF_SHOW_STYLE.表示_10進)
            {
                sbBuff.AppendFormat(this.strShowStyleFormat, this.stData.f_Data);
            }
            else
            {
                sbBuff.AppendFormat(this.strShowStyleFormat, this.stData.ui_Data);
            }
            textBox_Value.Text = sbBuff.ToString();
            #endregion //表示処理

            #region 古い方へと代入
            stDataOld.f_Data = stData.f_Data;
            #endregion //古い方へと代入
            blFlg_Fail = false;
            this.selectColor();
            check_MaskImageGraph(stData.f_Data);
        }

        /// <summary>
        /// データ変換失敗時の処理
        /// </summary>
        /// <param name="strBuff">データ変換の際に使用された文字列</param>
        private void set_FailData(string strBuff)
        {
            // Only records the failure state and shows the rejected text with an "F!:" prefix.
            // Callers zero the value, call selectColor and move the graph themselves.
            iColorType = (int)DEF_COLOR_TYPE.失敗;
            textBox_Value.Text = "F!:" + strBuff;
            blFlg_Fail = true;
        }


        #endregion  //function (CheckData)


        /************************************************************/
        #region function (selectColor)
        /// <summary>
        /// 判定結果に基づいて表示色を変更する
        /// </summary>
        /// <remarks>
        /// 色を全体背景で表示するか、テキスト部分だけで瀬位置するか選択できるようにした
        /// </remarks>
        private void selectColor()
        {
            #region 表示色変更処理
            // Brushes change only when the state differs from the one last painted, so repeated
            // values in the same state cost nothing. A change of property_ColorTarget therefore
            // shows only after the state changes.
            if (this.iColorTypeOld != this.iColorType)
            {
                switch (iColorType)
                {
                    case (int)DEF_COLOR_TYPE.失敗:
                        this.textBox_Back.Background = Brushes.Yellow;
                        this.textBox_Value.Foreground = Brushes.Black;
                        break;

                    case (int)DEF_COLOR_TYPE.下限_警告:
                        if (this.i_ColorTarget == (int)WpfUcl_ShowValue.DEF_COLOR_TARGET.文字色を変更)
                        {
                            // Clearing the local value instead of assigning one returns the
                            // background to its styled or default look while only the text is
                            // coloured.
                            this.textBox_Back.ClearValue(TextBox.BackgroundProperty);
                            this.textBox_Value.Foreground = Brushes.RoyalBlue;
                        }
                        else
                        {
                            this.textBox_Back.Background = Brushes.RoyalBlue;
                            this.textBox_Value.Foreground = Brushes.White;
                        }
                        break;

                    case (int)DEF_COLOR_TYPE.下限_注意:
                        if (this.i_ColorTarget == (int)WpfUcl_ShowValue.DEF_COLOR_TARGET.文字色を変更)
                        {
                            this.textBox_Back.ClearValue(TextBox.BackgroundProperty);
                            this.textBox_Value.Foreground = Brushes.DeepSkyBlue;
                        }
                        else
                        {
                            this.textBox_Back.Background = Brushes.DeepSkyBlue;
                            this.textBox_Value.Foreground = Brushes.Black;
                        }
                        break;

                    case (int)DEF_COLOR_TYPE.上限_警告:
                        if (this.i_ColorTarget == (int)WpfUcl_ShowValue.DEF_COLOR_TARGET.文字色を変更)
                        {
                            this.textBox_Back.ClearValue(TextBox.BackgroundProperty);
                            this.textBox_Value.Foreground = Brushes.Red;
                        }
                        else
                        {
                            this.textBox_Back.Background = Brushes.Red;
                            this.textBox_Value.Foreground = Brushes.White;
                        }
                        break;

                    case (int)DEF_COLOR_TYPE.上限_注意:
                        if (this.i_ColorTarget == (int)WpfUcl_ShowValue.DEF_COLOR_TARGET.文字色を変更)
                        {
                            this.textBox_Back.ClearValue(TextBox.BackgroundProperty);
                            this.textBox_Value.Foreground = Brushes.Orange;
                        }
                        else
                        {
                            this.textBox_Back.Background = Brushes.Orange;
                            this.textBox_Value.Foreground = Brushes.Black;
                        }
                        break;

                    // Clears both local brushes so text and background return to their styled or
                    // default look.
                    case (int)DEF_COLOR_TYPE.通常:
                        this.textBox_Back.ClearValue(TextBox.BackgroundProperty);
                        this.textBox_Value.ClearValue(TextBox.ForegroundProperty);
                        break;

                    // The update highlight sets a lime background in both target modes; with
                    // 文字色を変更 the text brush is left as it was.
                    case (int)DEF_COLOR_TYPE.更新:
                        this.textBox_Back.Background = Brushes.Lime;
                        if (this.i_ColorTarget == (int)WpfUcl_ShowValue.DEF_COLOR_TARGET.文字色を変更)
                        { }
                        else
                        {
                            this.textBox_Value.Foreground = Brushes.Black;
                        }
                        break;
                }
            }
            #endregion //表示色変更処理

            //古い方へと代入
            this.iColorTypeOld = iColorType;
        }

        /// <summary>
        /// ゼロ詰め設定処理
        /// </summary>
        /// <remarks>
        /// 桁数を選択した際に 0 で詰めるか整数を使用するか
        /// <para> true  : 『0 で桁埋め』</para>
        /// <para> false : 『0 の桁埋め無し』</para>
        /// </remarks>
        private void check_0Extend()
        {
            // With zero extension on, the integer digit count becomes the precision, so with 6
            // digits 42 becomes "000042". With it off the precision is empty.
            if (bl_Use0Extend)
            {
                str0Extend = strDigitInteger;
            }
            else
            {
                str0Extend = "";
            }
        }

        /// <summary>
        /// 表示桁数 全桁数計算
        /// </summary>
        private void check_FloatFullDigit()
        {
            // Called whenever either digit count changes, so the float field width covers integer
            // part, point and decimals.
            uiDigitFloat = this.uiDigitInteger + this.uiDigitDecimal + 1;
            strDigitFloat = uiDigitFloat.ToString();
        }

        /// <summary>
        /// 画面表示用文字列データを生成
        /// <list type="1">
        ///<item>フォーマット設定</item>
        ///</list>
        /// </summary>
        private void create_ShowStyleFormat()
        {
            // Each branch also zeroes the current and previous value of the active type, so any
            // setting change restarts the renew comparison from 0.
            if (i_NmberType == (int)DEF_NUMBER_TYPE.型_signed)
            {
                /*フォーマットの設定 (初期化時) */
                if (i_ShowStyleFormat == (int)WpfUcl_ShowValue.DEF_SHOW_STYLE.表示_10進)
                {
                    this.stData.i_Data = 0;
                    this.stDataOld.i_Data = 0;
                    // Builds "{0,<width>:D<pad>}", e.g. "{0,4:D4}" with 4 digits and zero
                    // extension.
                    this.strShowStyleFormat = "{0," + strDigitInteger + ":D" + str0Extend + "}";
                }
                else
                {
                    this.stData.i_Data = 0;
                    this.stDataOld.i_Data = 0;
                    this.strShowStyleFormat = "{0," + strDigitInteger + ":X" + str0Extend + "}";
                }
            }
            /*浮動小数点*/
            else
            {
                /*フォーマットの設定 (初期化時) */
                if (i_ShowStyleFormat == (int)WpfUcl_ShowValue.DEF_SHOW_STYLE.表示_10進)
                {
                    this.stData.f_Data = 0.0f;
                    this.stDataOld.f_Data = 0.0f;
                    // The float decimal format uses the full width and decimal count, so
                    // "{0,6:f1}" shows 3.14159 as "   3.1".
                    this.strShowStyleFormat = "{0," + strDigitFloat + ":f" + strDigitDecimal + "}";
                }
                else
                {
                    this.stData.f_Data = 0.0f;
                    this.stDataOld.f_Data = 0.0f;
                    // Float hex display reuses the integer format with the X specifier.
                    this.strShowStyleFormat = "{0," + strDigitInteger + ":X" + str0Extend + "}";
                }
            }

            #region 入力データ形式設定

            // Recomputes the parse style from the radix field so the two stay matched.
            if (i_NmberStyleFormat == (int)DEF_NUMBER_STYLE.入力_16進)
            {
                numberStyleFormat = NumberStyles.AllowHexSpecifier;
            }
            else
            {
                numberStyleFormat = NumberStyles.AllowLeadingSign;
            }

            #endregion //入力データ形式設定
        }

        /// <summary>
        /// コントロール操作設定処理
        /// </summary>
        private void set_IsEnableSetting(bool blSet)
        {
            this.grid_Main.IsEnabled = blSet;
        }

        /// <summary>
        /// 表示水平位置 関連処理
        /// </summary>
        private void change_OptionHorizonPosition()
        {
            if (hA_HorizonPosition == HorizontalAlignment.Stretch)
            {
                this.viewbox_Stretch.Stretch = System.Windows.Media.Stretch.Fill;
            }
            else
            {
                this.viewbox_Stretch.Stretch = System.Windows.Media.Stretch.Uniform;
            }
            this.viewbox_Stretch.HorizontalAlignment = hA_HorizonPosition;
        }

        /// <summary>
        /// 表示位置調整
        /// </summary>
        private void change_OptionMargin()
        {
            this.textBox_Value.Margin = t_Margin;
        }

        /// <summary>
        /// イメージグラフ作成
        /// </summary>
        private void create_ImageGraph()
        {
            // Builds the colour scale behind the bar. Nothing is rebuilt when the upper warning
            // limit is below the lower one, or when an enabled attention limit lies outside its
            // warning limit; the previous brush and scale then stay.
            if (fRangeMaxWarning >= fRangeMinWarning)
            {
                #region 上下上限設定

                if (fRangeMaxWarning < fRangeMaxAttention)
                {
                    if (bl_UseMaxAttention)
                    {
                        return;
                    }
                }
                if (fRangeMinAttention < fRangeMinWarning)
                {
                    if (bl_UseMinAttention)
                    {
                        return;
                    }
                }

                #endregion 上下上限設定

                #region 作成処理

                // The gradient runs left to right through the middle of the canvas, offset 0 at
                // the left edge and 1 at the right.
                LinearGradientBrush gradient_Mask = new LinearGradientBrush();
                gradient_Mask.StartPoint = new Point(0, 0.5);
                gradient_Mask.EndPoint = new Point(1, 0.5);

                /*-1記号付加：通常処理の為省略化*/
                dbImageGraphMinus = fRangeMinWarning * -1.0f;
                /*通常処理*/
                double dbRange = (fRangeMaxWarning - fRangeMinWarning);
                // Example with warning limits 0 and 100: the ratio is 0.94 / 100 = 0.0094 per
                // unit, so a value v maps to 0.03 + 0.0094 * v.
                dbImageGraphRatio = IG_VALID_POINT / dbRange;

                /*描画位置決定用(負->正)*/
                double dbDrwPtr = 0.0, dbBuff;

                /*Blue Just*/
                gradient_Mask.GradientStops.Add(new GradientStop(Colors.RoyalBlue, dbDrwPtr));
                
                #region BG_Blue
                // Offsets 0..0.03 are solid RoyalBlue, the margin for values at or below the lower
                // warning limit.
                dbDrwPtr = IG_EDGE_POINT;
                gradient_Mask.GradientStops.Add(new GradientStop(Colors.RoyalBlue, dbDrwPtr));
                if (bl_UseMinAttention)
                {
                    /*BG_SkyBlue White*/
                    dbBuff = dbImageGraphRatio * (fRangeMinAttention - fRangeMinWarning);
                    // With min attention 20, the DeepSkyBlue band spans 0.03 to 0.03 + 0.0094 * 20
                    // = 0.218. Pairs of stops at the same offset give hard colour edges instead of
                    // blends.
                    gradient_Mask.GradientStops.Add(new GradientStop(Colors.DeepSkyBlue, dbDrwPtr));
                    dbDrwPtr += dbBuff;
                    gradient_Mask.GradientStops.Add(new GradientStop(Colors.DeepSkyBlue, dbDrwPtr));
                }
                // Lime starts at the end of the lower band, or right after the blue margin when no
                // lower attention band is drawn.
                gradient_Mask.GradientStops.Add(new GradientStop(Colors.Lime, dbDrwPtr));
                #endregion
                #region BG_Green
                if (bl_UseMaxAttention)
                {
                    dbBuff = dbImageGraphRatio * (fRangeMaxWarning - fRangeMaxAttention);
                    // The orange band is measured back from the red margin: with max attention 80
                    // it starts at 1 - 0.0094 * 20 - 0.03 = 0.782 and ends at 0.97.
                    dbDrwPtr = 1.0 - dbBuff - IG_EDGE_POINT;
                    gradient_Mask.GradientStops.Add(new GradientStop(Colors.Lime, dbDrwPtr));
                    
                    /*Orange Just*/
                    gradient_Mask.GradientStops.Add(new GradientStop(Colors.Orange, dbDrwPtr));
                    
                    /*Red Just*/
                    dbDrwPtr = IG_END_POINT;
                    gradient_Mask.GradientStops.Add(new GradientStop(Colors.Orange, dbDrwPtr));
                    gradient_Mask.GradientStops.Add(new GradientStop(Colors.Red, dbDrwPtr));
                    
                    /*Red Just*/
                    gradient_Mask.GradientStops.Add(new GradientStop(Colors.Red, 1.0));
                }
                else
                {
                    /*Red Just*/
                    dbDrwPtr = IG_END_POINT;
                    // Without the upper band, lime runs straight to the red margin at 0.97.
                    gradient_Mask.GradientStops.Add(new GradientStop(Colors.Lime, dbDrwPtr));
                    gradient_Mask.GradientStops.Add(new GradientStop(Colors.Red, dbDrwPtr));
                    
                    /*Red Just*/
                    gradient_Mask.GradientStops.Add(new GradientStop(Colors.Red, 1.0));
                }
                #endregion

                #endregion 作成処理

                #region 描画

                // The brush goes on canvas_Back, and the mask is reset to the 0 position on the
                // new scale.
                this.canvas_Back.Background = gradient_Mask;
                this.calculate_MaskImageGraph(0.0f);

                #endregion 描画
            }
        }

        /// <summary>
        /// Shows or hides the graph. Hiding lets the text background and viewbox span both grid
        /// rows so the number uses the freed height.
        /// </summary>
        private void indicate_ImageGraph()
        {
            if (bl_UseImageGraph)
            {
                Grid.SetRowSpan(this.textBox_Back, 1);
                Grid.SetRowSpan(this.viewbox_Stretch, 1);
                this.canvas_Back.Visibility = Visibility.Visible;
                this.canvas_Mask.Visibility = Visibility.Visible;
                calculate_MaskImageGraph(0.0f);
            }
            else
            {
                this.canvas_Back.Visibility = Visibility.Hidden;
                this.canvas_Mask.Visibility = Visibility.Hidden;
                Grid.SetRowSpan(this.textBox_Back, 2);
                Grid.SetRowSpan(this.viewbox_Stretch, 2);
                // The ratio stays 0 until create_ImageGraph runs again, e.g. after a range limit
                // or attention switch changes.
                dbImageGraphRatio = 0;
            }
        }

        /// <summary>
        /// Graph updates are skipped while the graph is hidden.
        /// </summary>
        private void check_MaskImageGraph(float fValue)
        {
            if (bl_UseImageGraph)
            {
                calculate_MaskImageGraph(fValue);
            }
        }

        /// <summary>
        /// Moves the mask gradient stops to show fValue on the scale built by create_ImageGraph.
        /// Each call starts new DoubleAnimations of the stop offsets lasting
        /// property_ImageGraphTime.
        /// </summary>
        private void calculate_MaskImageGraph(float fValue)
        {
            #region シンプル表示
            if (i_ShowImageGraphFormat == (int)WpfUcl_ShowValue.DEF_SHOW_GRAPH.通常表示)
            {
                #region 通常表示
                double buff;
                // Above the upper warning limit, or while in 上限_警告, the bar is full (1.0). At or
                // below the lower warning limit it sits at the margin edge 0.03.
                if (fValue > fRangeMaxWarning || iColorType == (int)DEF_COLOR_TYPE.上限_警告)
                {
                    buff = 1.0;
                }
                else if (fValue <= fRangeMinWarning)
                {
                    buff = IG_EDGE_POINT;
                }
                else
                {
                    /*-1記号付加：計算省略化*/
                    fValue = (float)(dbImageGraphMinus + fValue);
                    // Inside the range the value is shifted by the negated lower limit and scaled:
                    // with limits 0 and 100, 50 gives 0.03 + 50 * 0.0094 = 0.5.
                    buff = (double)(fValue * (float)dbImageGraphRatio) + IG_EDGE_POINT;
                }
                Duration dt = new Duration(TimeSpan.FromMilliseconds(ui_ImageGraphTime));
                DoubleAnimation AnimationValue = new DoubleAnimation(buff, dt);
                
                // Both stops get the same animation, so they move as one edge.
                this.gradientStop_FixStart.BeginAnimation(GradientStop.OffsetProperty, AnimationValue);
                this.gradientStop_FixEnd.BeginAnimation(GradientStop.OffsetProperty, AnimationValue);
                #endregion //通常表示
            }
            #endregion シンプル表示
            #region 角度表示
            else
            {
                #region 角度表示
                //time...
                uint uiTYB = ui_ImageGraphTime;
                // Both durations start at the configured time. When the bar changes side, the stop
                // returning to the centre gets 10 ms so the old side clears almost at once.
                uint uiTYF = ui_ImageGraphTime;
                double dbBeginEnd;
                double dbFixEnd;

                /* fValue の方向 正上向き*/
                if (fValue > fRangeMaxWarning)
                {
                    // Beyond the upper warning limit the upper half fills fully (0.5 to 1.0).
                    dbBeginEnd = 0.5;
                    dbFixEnd = 1.0;
                    if (!bl_IGDirection)
                    {
                        uiTYB = 10;
                        bl_IGDirection =! bl_IGDirection;
                    }
                }
                /* fValue の方向 正下向きか */
                else if (fValue <= fRangeMinWarning)
                {
                    // At or below the lower warning limit the lower half fills fully (0.0 to 0.5).
                    dbBeginEnd = 0.0;
                    dbFixEnd = 0.5;
                    if (bl_IGDirection)
                    {
                        uiTYF = 10;
                        bl_IGDirection =! bl_IGDirection;
                    }
                }
                /*スライド更新処理*/
                else
                {
                    //-1付き
                    double buff = dbImageGraphMinus + (double)fValue;

                    /*正の値(ここでの正は面積の正側で負であっても正として扱う)*/
                    if (fValue >= 0.0f)
                    {
                        // The side is chosen by the sign of fValue itself, not its place in the
                        // range. With limits -100 and 100 (ratio 0.0047, shift 100), 50 gives 150
                        // * 0.0047 + 0.03 = 0.735.
                        dbFixEnd = (double)(buff * dbImageGraphRatio) + IG_EDGE_POINT;
                        dbBeginEnd = 0.5;
                        if (!bl_IGDirection)
                        {
                            uiTYB = 10;
                            bl_IGDirection =! bl_IGDirection;
                        }
                        /*表示を直上で止める処理 */
                        if (dbFixEnd < 0.51)
                        {
                            // A value at the centre, e.g. 0 in that example giving exactly 0.5, is
                            // pushed to 0.51 so a sliver stays visible above the centre.
                            dbFixEnd = 0.51;
                        }
                    }
                    /*負の値(同じく、ここでの負は面積の負側で正であっても負として扱う)*/
                    else
                    {
                        // With the same limits, -50 gives 50 * 0.0047 + 0.03 = 0.265 as the lower
                        // end of the bar.
                        dbBeginEnd = (double)(buff * dbImageGraphRatio) + IG_EDGE_POINT;
                        dbFixEnd = 0.5;
                        if (bl_IGDirection)
                        {
                            uiTYF = 10;
                            bl_IGDirection =! bl_IGDirection;
                        }
                        /*表示を直下で止める処理 */
                        if (dbBeginEnd > 0.49)
                        {
                            // Keeps at least a thin band below the centre for negative values
                            // close to zero.
                            dbBeginEnd = 0.49;
                        }
                    }
                }
                
                Duration dtBeginEnd = new Duration(TimeSpan.FromMilliseconds(uiTYB));
                DoubleAnimation AnimationBeginEnd = new DoubleAnimation(dbBeginEnd, dtBeginEnd);
                // gradientStop_BeginEnd moves with gradientStop_FixStart, and gradientStop_FixEnd
                // with gradientStop_FinalStart; each pair forms one edge of the bar.
                this.gradientStop_BeginEnd.BeginAnimation(GradientStop.OffsetProperty, AnimationBeginEnd);
                this.gradientStop_FixStart.BeginAnimation(GradientStop.OffsetProperty, AnimationBeginEnd);

                Duration dtFixEnd = new Duration(TimeSpan.FromMilliseconds(uiTYF));
                DoubleAnimation AnimationFixEnd = new DoubleAnimation(dbFixEnd, dtFixEnd);
                this.gradientStop_FixEnd.BeginAnimation(GradientStop.OffsetProperty, AnimationFixEnd);
                this.gradientStop_FinalStart.BeginAnimation(GradientStop.OffsetProperty, AnimationFixEnd);
                #endregion //角度表示
            }
            #endregion 角度表示
        }

        /// <summary>
        /// Sets the colours and starting offsets of the XAML mask stops. In 角度表示 the stops start as
        /// a thin band around the centre, from 0.49 to 0.51.
        /// </summary>
        private void change_OptionGraphType()
        {
            if (i_ShowImageGraphFormat != (int)WpfUcl_ShowValue.DEF_SHOW_GRAPH.通常表示)
            {
                this.gradientStop_Begin.Color = Colors.Black;
                this.gradientStop_BeginEnd.Color = Colors.Black;
                this.gradientStop_FixEnd.Color = Colors.Transparent;

                this.gradientStop_BeginEnd.Offset = (double)0.49;
                this.gradientStop_FinalStart.Offset = (double)0.51;
                this.gradientStop_FixStart.Offset = (double)0.49;
                this.gradientStop_FixEnd.Offset = (double)0.51;
            }
            else
            {
                // In 通常表示 the moving pair collapses to one edge at 0.5, with BeginEnd at 0 and
                // FinalStart at 1.
                this.gradientStop_Begin.Color = Colors.Transparent;
                this.gradientStop_BeginEnd.Color = Colors.Transparent;
                this.gradientStop_FixEnd.Color = Colors.Black;

                this.gradientStop_BeginEnd.Offset = (double)0.0;
                this.gradientStop_FinalStart.Offset = (double)1.0;
                this.gradientStop_FixStart.Offset = (double)0.5;
                this.gradientStop_FixEnd.Offset = (double)0.5;
            }
        }

        #endregion  //function (selectColor)
    }
}
