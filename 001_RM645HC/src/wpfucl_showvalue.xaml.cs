/*
 * Shows one number in a WPF user control as a decimal or hex integer or a fixed-point float,
 * colored by where it falls against upper and lower attention and warning limits, with an optional
 * gradient bar and unit label. Values arrive through property_Data, the method_SetData overloads
 * or the init string. set_StringData parses strings, and every value ends in set_SignedData or
 * set_FloatData, which set iColorType, write the text with strShowStyleFormat, then call
 * selectColor and check_MaskImageGraph. Colors and sizes reach the layout through the
 * classBindData instance held as grid_Main's DataContext. create_ShowStyleFormat rebuilds the
 * format string and resets the stored value to 0.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;


namespace RM645HC
{
    /// <summary>
    /// WpfUcl_ShowValue.xaml の相互作用ロジック
    /// </summary>
    public partial class WpfUcl_ShowValue : UserControl
    {
        #region ～ 【 定数 】 ～
        //---------< 定数 >------------
        // 【警告マーク】
        internal const double IG_VALID_POINT = 0.94;      // 有効幅
        /// <summary>
        /// IG_EDGE_POINT, IG_VALID_POINT and another IG_EDGE_POINT together cover the gradient's
        /// full 0 to 1 width. The first 0.03 is solid lower-warning color, the middle 0.94 maps
        /// linearly from the lower to the upper warning limit, and the last 0.03 is solid
        /// upper-warning color. calculate_MaskImageGraph uses the same 0.03 as the offset for a
        /// value at or below the lower warning limit.
        /// </summary>
        internal const double IG_EDGE_POINT  = 0.03;   // 両端幅
        /// <summary>
        /// This fixes the start of the red upper-warning band in create_ImageGraph where the
        /// upper warning limit lands, 0.97, whatever the limits are.
        /// </summary>
        internal const double IG_END_POINT   = IG_EDGE_POINT + IG_VALID_POINT;        // 色変更ポイント
        //-----------------------------
        #endregion


        #region ～ 【 enum 】 ～
        //---------< 列挙型 >---------
        // 【表示形式】
        public enum DEF_SHOW_STYLE
        {
            /// <summary>
            /// Stored as an int in i_ShowStyleFormat. create_ShowStyleFormat turns 表示_10進 into a
            /// "D" or "f" format and 表示_16進 into an "X" format, so hex display of a float shows the
            /// integer in ui_Data rather than the float value.
            /// </summary>
            表示_10進 = 0x0,
            表示_16進 = 0x1
        }
        // 【入力形式】
        public enum DEF_NUMBER_STYLE
        {
            /// <summary>
            /// Each member carries the NumberStyles flag itself, so
            /// OnPropertyNumberStyleFormatChanged can cast the stored int straight to NumberStyles.
            /// AllowLeadingSign accepts decimal digits with an optional sign. AllowHexSpecifier
            /// accepts only hex digits, with no sign and no "0x" prefix, so "-1A" or "0x1A" fail to
            /// parse.
            /// </summary>
            入力_10進 = NumberStyles.AllowLeadingSign,
            入力_16進 = NumberStyles.AllowHexSpecifier
        }
        // 【色変化状態】
        private enum DEF_COLOR_TYPE
        {
            /// <summary>
            /// set_SignedData, set_FloatData and set_FailData write these to iColorType, and only
            /// selectColor reads them. 失敗 is -1 so it differs from the initial 0 of both iColorType
            /// and iColorTypeOld. 通常 shares that 0, which is why selectColor does nothing on the
            /// first normal value.
            /// </summary>
            失敗     = -1,
            通常     = 0x0,
            更新     = 0x1,
            下限_警告= 0x2,
            下限_注意= 0x3,
            上限_警告= 0x4,
            上限_注意= 0x5,
        }
        // 【表示色の変更対象】
        public enum DEF_COLOR_TARGET
        {
            /// <summary>
            /// Held as an int in i_ColorTarget and read by selectColor for the four limit states
            /// and the renew state. 文字色を変更 keeps the base background and colors the text; 背景色を変更
            /// colors the background and uses white or black text.
            /// </summary>
            背景色を変更 = 0x0,
            文字色を変更 = 0x1
        }
        // 【数値データの型】
        public enum DEF_NUMBER_TYPE
        {
            /// <summary>
            /// OnPropertyDataChanged tests i_NmberType against 0 to choose the float path, while
            /// set_StringData and create_ShowStyleFormat test it against 型_signed to choose the
            /// integer path.
            /// </summary>
            型_signed = -1,
            型_float  = 0
        }
        // 【16進数や整数変換時のマイナス符号情報】
        public enum DEF_HEX_SIGN_STYLE
        {
            /// <summary>
            /// Chooses the integer type set_StringData parses into when the number type is
            /// 型_signed. With the hex input style the narrower types read the top bit as the sign:
            /// under 符号_有効_16ビット "FFFF" gives -1, and under 符号_有効_8ビット "80" gives -128, both stored
            /// as a 32-bit int. 符号_なし, the default, parses as uint, so a decimal "-5" fails.
            /// </summary>
            符号_なし            = 0,
            符号_有効_32ビット   = 1,
            符号_有効_16ビット   = 2,
            符号_有効_8ビット    = 3
        }
        // 【イメージグラフ表示形式】
        public enum DEF_SHOW_GRAPH
        {
            /// <summary>
            /// Read by calculate_MaskImageGraph and change_OptionGraphType. 通常表示 moves one pair of
            /// gradient stops from the left edge to the value. 角度表示 moves two pairs outward from
            /// the centre offset 0.5, one for negative and one for zero or positive values.
            /// </summary>
            角度表示 = 1,
            通常表示 = 0
        }
        //--------------------------
        #endregion


        #region ～ 【 Class 】 ～
        //---------< Class >----------
        // 【データバインド用 クラス】
        // ※色変化した場合、データバインドされたコントロールにより色変化の伝達が幅広く影響してしまう為、
        //   データバインド方式にては色情報の変更はデータバインド可能なTextBoxにて実施する。
        internal class classBindData : INotifyPropertyChanged
        {
            // 「NotifyPropertyChanged」...プロパティの値に何らかの変更があった時に、
            //                               変更があったプロパティの名称を引数にして通知させる
            #region ～ 【 INotifyPropertyChanged メンバ 】 ～
            // PropertyChanged : プロパティの値の更新通知を受け取るために使用する
            public event PropertyChangedEventHandler PropertyChanged;
            // プロパティの値を更新したときに、プロパティの値に新しい値をセットしてからこのメソッドを呼ぶ
            // infoには更新されたプロパティの名前を渡す
            private void NotifyPropertyChanged(String info)
            {
                // PropertyChanged stays null until a binding subscribes, which cannot happen
                // before the control's constructor makes this object grid_Main's DataContext.
                // Without the check, the bind_ setters called from this class's own constructor
                // would throw.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(info));
                }
            }
            #endregion


            #region ～ 【 変数宣言 】 ～
            //-- 変数宣言 --
            // 色情報
            private System.Windows.Media.Brush brushColorText;      // 文字に関する色情報を格納する
            private System.Windows.Media.Brush brushColorUnit;      // 単位表示文字に関する色情報を格納する
            private System.Windows.Media.Brush brushColorBack;      // 枠/背景に関する色情報を格納する
            private System.Windows.Media.Brush brushColorBack_Renew;    // 枠/背景に関する色情報を格納する (更新時)
            private System.Windows.Media.Brush brushColorBack_Usual;    // 枠/背景に関する色情報を格納する (通常時)
            /// <summary>
            /// Initialised here and again in the constructor; change_brushColorBorder later
            /// switches it between black and brush_BrushColorBorder.
            /// </summary>
            System.Windows.Media.Brush brushColorBorder = System.Windows.Media.Brushes.Black;       // 枠線に関する色情報を格納する
            // 表示情報
            private System.Windows.GridLength gridHeight_Graph;     // 表示 イメージグラフ用Gridの高さを格納する
            private System.Windows.GridLength gridLength_Unit;      // 表示 単位表示領域の幅を格納する
            // 文字列情報
            private string str_Data_Unit;   // 単位文字に関する情報を格納する
            // 枠線の幅情報
            System.Windows.Thickness tBorderThickness = new System.Windows.Thickness(1,1,1,1);       // 枠線の幅
            /// <summary>
            /// Paired with tBorderThickness. change_brushColorBorder sets thickness 2 with padding
            /// (-2,-1,-2,-1) and thickness 1 with this (-2,0,-2,0), so the vertical padding shrinks
            /// by the same pixel the border grows.
            /// </summary>
            System.Windows.Thickness tPadding = new System.Windows.Thickness(-2,0,-2,0);             // 枠内隙間
            #endregion


            #region ～ 【 変数処理内容 】 ～
            //---------< 変数スタンス >----------
            // コンストラクタ
            public classBindData()
            {
                // Colors go straight to the fields; unit and layout values go through the bind_
                // properties. No handler can be attached to an object that is still being
                // constructed, so none of these notifications reach a binding. brushColorBack
                // starts as the same Transparent brush as brushColorBack_Usual.
                this.brushColorBack_Renew = System.Windows.Media.Brushes.Lime;      // 初期化 更新色　緑
                this.brushColorBack_Usual = System.Windows.Media.Brushes.Transparent;       // 初期化 通常色　透過
                this.brushColorText = System.Windows.Media.Brushes.White;   // 初期化 文字色　白
                this.brushColorBack = this.brushColorBack_Usual;    // 初期化 枠色・背景色　通常色
                this.brushColorBorder = System.Windows.Media.Brushes.Black; // 初期化 枠線色　黒
                this.bind_ColorUnit = System.Windows.Media.Brushes.DarkGray;  // 初期化　単位表示文字色　灰色
                // Starts the graph row at 0.1 star. The control's constructor then calls
                // indicate_ImageGraph, which sets it to 0 while property_UseImageGraph is false,
                // its default.
                this.bind_GridHeight_Graph = new System.Windows.GridLength(0.1, System.Windows.GridUnitType.Star);  // 初期化　イメージグラフ領域は高さ0.1 * *
                this.bind_GridLength_Unit = new System.Windows.GridLength(0);      // 初期化　単位表示領域は幅0
                this.bind_StrData_Unit = "";        // 初期化　単位表示 文字は空
            }
            //---------------------------------------------
            // アクセサ
            // 文字色変更
            public System.Windows.Media.Brush bind_ColorValue
            {
                get
                {
                    return this.brushColorText;
                }
                set
                {

                    // Raises the notification on every set, even when the same brush is assigned
                    // again; selectColor avoids repeated sets with its own iColorTypeOld check.
                    // The string passed must equal the property name exactly, because WPF bindings
                    // match on it.
                    this.brushColorText = value;
                    // 「NotifyPropertyChanged」 ... Notifyで通知する
                    // ===================================
                    //  ここでは「UIの根幹パーツであるColorText_Brush」を通知
                    // ===================================
                    NotifyPropertyChanged("bind_ColorValue");
                }
            }
            // 単位表示文字 文字色変更
            public System.Windows.Media.Brush bind_ColorUnit
            {
                get
                {
                    return this.brushColorUnit;
                }
                set
                {

                    // After construction this is set only through set_ColorUnitData from
                    // property_UnitColor. The DarkGray start value matches that property's
                    // default, which never raises its changed callback.
                    this.brushColorUnit = value;
                    // 「NotifyPropertyChanged」 ... Notifyで通知する
                    // ===================================
                    //  ここでは「UIの根幹パーツであるColorUnit_Brush」を通知
                    // ===================================
                    NotifyPropertyChanged("bind_ColorUnit");
                }
            }
            // 枠色と背景色 変更
            public System.Windows.Media.Brush bind_ColorBack
            {
                get
                {
                    return this.brushColorBack;
                }
                set
                {

                    // selectColor writes this for the failure, limit and renew states, and
                    // restores brush_Base_Background in the normal state.
                    this.brushColorBack = value;
                    // 「NotifyPropertyChanged」 ... Notifyで通知する
                    // ===================================
                    //  ここでは「UIの根幹パーツであるBrushColorBack」を通知
                    // ===================================
                    NotifyPropertyChanged("bind_ColorBack");
                }
            }
            // 枠線の色変更
            public System.Windows.Media.Brush bind_ColorBorder
            {
                get
                {
                    return this.brushColorBorder;
                }
                set
                {

                    // Changed only by change_brushColorBorder on a Ctrl+click.
                    this.brushColorBorder = value;
                    // 「NotifyPropertyChanged」 ... Notifyで通知する
                    // ===================================
                    //  ここでは「UIの根幹パーツであるBrushColorBorder」を通知
                    // ===================================
                    NotifyPropertyChanged("bind_ColorBorder");
                }
            }
            // 枠線の幅変更
            public System.Windows.Thickness bind_BorderThickness
            {
                get
                {
                    return this.tBorderThickness;
                }
                set
                {

                    // Toggled between 1 and 2 by change_brushColorBorder, always together with
                    // bind_Padding and bind_ColorBorder.
                    this.tBorderThickness = value;
                    // 「NotifyPropertyChanged」 ... Notifyで通知する
                    // ===================================
                    //  ここでは「UIの根幹パーツであるBorderThickness」を通知
                    // ===================================
                    NotifyPropertyChanged("bind_BorderThickness");
                }
            }
            // 枠内隙間 変更
            public System.Windows.Thickness bind_Padding
            {
                get
                {
                    return this.tPadding;
                }
                set
                {

                    this.tPadding = value;
                    // 「NotifyPropertyChanged」 ... Notifyで通知する
                    // ===================================
                    //  ここでは「UIの根幹パーツであるTextBox_TextBox.Padding」を通知
                    // ===================================
                    NotifyPropertyChanged("bind_Padding");
                }
            }
            // イメージグラフ用Gridの高さ
            public System.Windows.GridLength bind_GridHeight_Graph
            {
                get
                {
                    return this.gridHeight_Graph;
                }
                set
                {
                    // Written by indicate_ImageGraph (0.1 star or 0) and by
                    // change_OptionGraphHeight with property_ImageGraphHeight. Whichever runs last
                    // wins, so turning the graph on after setting a height replaces that height
                    // with 0.1 star.
                    this.gridHeight_Graph = value;
                    // 「NotifyPropertyChanged」 ... Notifyで通知する
                    // ===================================
                    //  ここでは「UIの根幹パーツであるGridHeight_Graph」を通知
                    // ===================================
                    NotifyPropertyChanged("bind_GridHeight_Graph");
                }
            }
            // 単位表示領域の幅
            public System.Windows.GridLength bind_GridLength_Unit
            {
                get
                {
                    return this.gridLength_Unit;
                }
                set
                {
                    // Written only by change_ShowUnit; a width of 0 hides the unit column.
                    this.gridLength_Unit = value;
                    // 「NotifyPropertyChanged」 ... Notifyで通知する
                    // ===================================
                    //  ここでは「UIの根幹パーツであるGridLength_Unit」を通知
                    // ===================================
                    NotifyPropertyChanged("bind_GridLength_Unit");
                }
            }
            // 単位文字
            public String bind_StrData_Unit
            {
                get
                {
                    return this.str_Data_Unit;
                }
                set
                {
                    // Written only by set_StringUnitData from property_UnitData.
                    this.str_Data_Unit = value;
                    // 「NotifyPropertyChanged」 ... Notifyで通知する
                    // ===================================
                    //  ここでは「UIの根幹パーツであるStrData_Unit」を通知
                    // ===================================
                    NotifyPropertyChanged("bind_StrData_Unit");
                }
            }
            //---------------------------------------------
            #endregion
        }
        #endregion


        #region ～ 【 DependencyProperty 】 ～
        //---------< Property >-----------
        // 【データ・バインディング】
        #region ～ 表示データ ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("数値データ\n入力形式：float / int / strin\n※データ・バインディング対応"),
        System.ComponentModel.BindableAttribute(false),
        System.ComponentModel.BrowsableAttribute(true)]
        public object property_Data
        {
            get { return GetValue(PropertyData); }
            set{SetValue(PropertyData, value);}
        }
        /// <summary>
        /// The changed callback runs only when the new value differs from the current one. Setting
        /// the same value twice in a row therefore neither redisplays it nor can trigger the renew
        /// highlight, whereas each method_SetData call does both. The default 0 itself never
        /// reaches OnPropertyDataChanged.
        /// </summary>
        public static readonly DependencyProperty PropertyData =
                DependencyProperty.Register("property_Data", typeof(object), 
                typeof(WpfUcl_ShowValue), new PropertyMetadata((int)0, (sender, e) =>
                {
                    ((WpfUcl_ShowValue)sender).OnPropertyDataChanged(sender, e);
                })
            );
        /// <summary>
        /// A string goes through set_StringData, and so through the sign style and input style. Any
        /// other value is unboxed directly: it must be a boxed float or int when i_NmberType is 0 and a
        /// boxed int otherwise. A boxed double or long throws InvalidCastException.
        /// </summary>
        private void OnPropertyDataChanged(DependencyObject dObj, 
                        DependencyPropertyChangedEventArgs e)
        {
            // The registration lambda passes the control as both sender and dObj, so clsDPO is
            // this same instance.
            WpfUcl_ShowValue clsDPO =(WpfUcl_ShowValue)dObj;
            clsDPO.objData = e.NewValue;
            // objData is stored before the null check. A null therefore clears objData but leaves
            // the shown text, color and graph as they were.
            if (clsDPO.objData == null) { return; }
            if (clsDPO.i_NmberType == 0)
            {
                if (clsDPO.objData is string)
                {   // 文字列バインド
                    clsDPO.set_StringData((string)clsDPO.objData);
                }
                else
                {   // 浮動小数点バインド
                    // A boxed int 5 becomes 5.0f here. A string takes the branch above instead and
                    // is parsed with the current input style.
                    clsDPO.stData.f_Data = (clsDPO.objData is int) ? (float)(int)clsDPO.objData : (float)clsDPO.objData;
                    clsDPO.set_FloatData();
                }
            }
            else 
            {
                if (clsDPO.objData is string)
                {   // 文字列バインド
                    clsDPO.set_StringData((string)clsDPO.objData);
                }
                else
                {
                    // A boxed int skips set_StringData, so property_HexSignStyleFormat and the
                    // input style have no effect on it; the value goes straight to range checking.
                    clsDPO.stData.i_Data = (int)clsDPO.objData;
                    clsDPO.set_SignedData();
                }
            }
        }
        #endregion


        #region ～ コントロール操作許可 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("コントロールの操作 (true = 有効)\n※データ・バインディング対応"),
        System.ComponentModel.BrowsableAttribute(true)]
        public bool property_UseControl
        {
            get { return (bool)GetValue(propertyUseControl); }
            set { SetValue(propertyUseControl, value); }
        }
        /// <summary>
        /// The default true matches bl_UseControl's initial value. The callback does not run for a
        /// default, so grid_Main stays enabled until the property is set to false.
        /// </summary>
        public static readonly DependencyProperty propertyUseControl =
                DependencyProperty.Register("property_UseControl", typeof(bool),
                typeof(WpfUcl_ShowValue), new PropertyMetadata(true, (sender, e) =>
                {
                    ((WpfUcl_ShowValue)sender).OnPropertyUseControlChanged(sender, e);
                })
            );
        private void OnPropertyUseControlChanged(DependencyObject dObj,
                        DependencyPropertyChangedEventArgs e)
        {
            WpfUcl_ShowValue clsDPO = (WpfUcl_ShowValue)dObj;
            // grid_Main.IsEnabled is changed through set_IsEnableSetting on this same instance;
            // bl_UseControl only keeps a copy.
            clsDPO.bl_UseControl = (bool)e.NewValue;
            set_IsEnableSetting(clsDPO.bl_UseControl);
        }
        #endregion


        #region ～ 表示データ形式 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("入力データ形式\nデータ・バインディング対応"),
        System.ComponentModel.BrowsableAttribute(true)]
        public DEF_NUMBER_STYLE property_NumberStyleFormat
        {
            get { return (DEF_NUMBER_STYLE)GetValue(propertyNumberStyleFormat); }
            set { SetValue(propertyNumberStyleFormat, value); }
        }
        public static readonly DependencyProperty propertyNumberStyleFormat =
                DependencyProperty.Register("property_NumberStyleFormat", typeof(DEF_NUMBER_STYLE),
                typeof(WpfUcl_ShowValue), new PropertyMetadata((DEF_NUMBER_STYLE)DEF_NUMBER_STYLE.入力_10進, (sender, e) =>
                {
                    ((WpfUcl_ShowValue)sender).OnPropertyNumberStyleFormatChanged(sender, e);
                })
            );
        /// <summary>
        /// The enum's underlying value is already the NumberStyles flag, so the cast keeps
        /// AllowLeadingSign or AllowHexSpecifier. create_ShowStyleFormat then re-derives
        /// numberStyleFormat from i_NmberStyleFormat and zeroes the stored values. The text box
        /// keeps its current text until the next value arrives.
        /// </summary>
        private void OnPropertyNumberStyleFormatChanged(DependencyObject dObj,
                        DependencyPropertyChangedEventArgs e)
        {
            ((WpfUcl_ShowValue)dObj).i_NmberStyleFormat = (int)e.NewValue;
            ((WpfUcl_ShowValue)dObj).numberStyleFormat = (NumberStyles)((WpfUcl_ShowValue)dObj).i_NmberStyleFormat;
            ((WpfUcl_ShowValue)dObj).create_ShowStyleFormat();
        }
        #endregion


        #region ～ 表示データ形式 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("表示データ形式\nデータ・バインディング対応"),
        System.ComponentModel.BrowsableAttribute(true)]
        public DEF_SHOW_STYLE property_ShowStyleFormat
        {
            get { return (DEF_SHOW_STYLE)GetValue(propertyShowStyleFormat); }
            set { SetValue(propertyShowStyleFormat, value); }
        }
        public static readonly DependencyProperty propertyShowStyleFormat =
                DependencyProperty.Register("property_ShowStyleFormat", typeof(DEF_SHOW_STYLE),
                typeof(WpfUcl_ShowValue), new PropertyMetadata((DEF_SHOW_STYLE)DEF_SHOW_STYLE.表示_10進, (sender, e) =>
                {
                    ((WpfUcl_ShowValue)sender).OnPropertyShowStyleFormatChanged(sender, e);
                })
            );
        /// <summary>
        /// Changing the display style rebuilds the format string; the value already on screen is
        /// not reformatted.
        /// </summary>
        private void OnPropertyShowStyleFormatChanged(DependencyObject dObj,
                        DependencyPropertyChangedEventArgs e)
        {
            ((WpfUcl_ShowValue)dObj).i_ShowStyleFormat = (int)e.NewValue;
            ((WpfUcl_ShowValue)dObj).create_ShowStyleFormat();
        }
        #endregion


        #region ～ 数値データタイプ ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("数値データの型\n※データ・バインディング対応"),
        System.ComponentModel.BrowsableAttribute(true)]
        public DEF_NUMBER_TYPE property_NumberType
        {
            get { return (DEF_NUMBER_TYPE)GetValue(propertyNumberType); }
            set { SetValue(propertyNumberType, value); }
        }
        public static readonly DependencyProperty propertyNumberType =
                DependencyProperty.Register("property_NumberType", typeof(DEF_NUMBER_TYPE),
                typeof(WpfUcl_ShowValue), new PropertyMetadata((DEF_NUMBER_TYPE)DEF_NUMBER_TYPE.型_signed, (sender, e) =>
                {
                    ((WpfUcl_ShowValue)sender).OnPropertyNumberTypeChanged(sender, e);
                })
            );
        /// <summary>
        /// Switches the parse and display path between integer and float and rebuilds the format.
        /// The stored value of the new path is reset to 0, and the old text stays until the next
        /// value.
        /// </summary>
        private void OnPropertyNumberTypeChanged(DependencyObject dObj,
                        DependencyPropertyChangedEventArgs e)
        {
            ((WpfUcl_ShowValue)dObj).i_NmberType = (int)e.NewValue;
            ((WpfUcl_ShowValue)dObj).create_ShowStyleFormat();
        }
        #endregion


        #region ～ 枠に選択時に変化する枠色 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("マウスで選択時に変化する枠色\n※データ・バインディング対応"),
        System.ComponentModel.BrowsableAttribute(true)]
        public System.Windows.Media.Brush property_BrushColorBorder
        {
            get { return (System.Windows.Media.Brush)GetValue(PropertyBrushColorBorder); }
            set { SetValue(PropertyBrushColorBorder, value); }
        }
        public static readonly DependencyProperty PropertyBrushColorBorder =
                DependencyProperty.Register("property_BrushColorBorder", typeof(System.Windows.Media.Brush), 
                typeof(WpfUcl_ShowValue), new PropertyMetadata(System.Windows.Media.Brushes.Red, (sender, e) =>
                {
                    ((WpfUcl_ShowValue)sender).OnPropertyproperty_brushColorBorderChanged(sender, e);
                })
            );
        /// <summary>
        /// Only stored. change_brushColorBorder reads it the next time it highlights the border, so
        /// a border that is already highlighted keeps the earlier brush.
        /// </summary>
        private void OnPropertyproperty_brushColorBorderChanged(DependencyObject dObj,
                        DependencyPropertyChangedEventArgs e)
        {
            ((WpfUcl_ShowValue)dObj).brush_BrushColorBorder = (System.Windows.Media.Brush)e.NewValue;
        }
        #endregion

        #region ～ 枠に選択時に変化する枠色を変化を許可するか ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("マウスで選択時に枠色の変化許可設定\n※データ・バインディング対応"),
        System.ComponentModel.BrowsableAttribute(true)]
        public bool property_EnableColorBorder
        {
            get { return (bool)GetValue(PropertyEnableColorBorder); }
            set { SetValue(PropertyEnableColorBorder, value); }
        }
        public static readonly DependencyProperty PropertyEnableColorBorder =
                DependencyProperty.Register("property_EnableColorBorder", typeof(bool),
                typeof(WpfUcl_ShowValue), new PropertyMetadata(false, (sender, e) =>
                {
                    ((WpfUcl_ShowValue)sender).OnPropertyproperty_EnableColorBorderChanged(sender, e);
                })
            );
        /// <summary>
        /// Gates grid_Main_MouseDown: while it is false, Ctrl+click does not toggle the border.
        /// Clearing it while the border is highlighted leaves the highlight on.
        /// </summary>
        private void OnPropertyproperty_EnableColorBorderChanged(DependencyObject dObj,
                        DependencyPropertyChangedEventArgs e)
        {
            ((WpfUcl_ShowValue)dObj).blEnableColorBorder = (bool)e.NewValue;
        }
        #endregion

        #region ～ 初期データ ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("数値データ 初期値 (※.入力は初期化時のみ許可, 数字データのみ有効)\nデータ・バインディング対応"),
        System.ComponentModel.BrowsableAttribute(true)]
        public string property_InitData
        {
            get { return (string)GetValue(PropertyInitData); }
            set { SetValue(PropertyInitData, value); }
        }
        public static readonly DependencyProperty PropertyInitData =
                DependencyProperty.Register("property_InitData", typeof(string),
                typeof(WpfUcl_ShowValue), new PropertyMetadata("0", (sender, e) =>
                {
                    ((WpfUcl_ShowValue)sender).OnProperty_InitData(sender, e);
                })
            );
        /// <summary>
        /// set_StringData parses the string at once, using the number type, sign style and input
        /// style in force at that moment. The string is also kept in strInitData for
        /// method_InitData, method_ShowClear and method_ShowText.
        /// </summary>
        private void OnProperty_InitData(DependencyObject dObj,
                        DependencyPropertyChangedEventArgs e)
        {
            WpfUcl_ShowValue clsDPO = (WpfUcl_ShowValue)dObj;
            clsDPO.strInitData = (string)e.NewValue;

            set_StringData(clsDPO.strInitData);
        }
        #endregion


        #region ～ ゼロ拡張 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("ゼロ拡張 (『０』での桁埋め) (true = 有効)\n※データ・バインディング対応"),
        System.ComponentModel.BrowsableAttribute(true)]
        public bool property_Use0Extend
        {
            get { return (bool)GetValue(propertyUse0Extend); }
            set { SetValue(propertyUse0Extend, value); }
        }
        public static readonly DependencyProperty propertyUse0Extend =
                DependencyProperty.Register("property_Use0Extend", typeof(bool),
                typeof(WpfUcl_ShowValue), new PropertyMetadata(false, (sender, e) =>
                {
                    ((WpfUcl_ShowValue)sender).OnPropertyUse0ExtendChanged(sender, e);
                })
            );
        /// <summary>
        /// check_0Extend must run before create_ShowStyleFormat because the format string embeds
        /// str0Extend. With 4 integer digits, turning it on gives "{0,4:D4}" and 7 shows as "0007";
        /// turning it off gives "{0,4:D}" and 7 shows as "   7". The float decimal format does not
        /// use it.
        /// </summary>
        private void OnPropertyUse0ExtendChanged(DependencyObject dObj,
                        DependencyPropertyChangedEventArgs e)
        {
            ((WpfUcl_ShowValue)dObj).bl_Use0Extend = (bool)e.NewValue;
            WpfUcl_ShowValue clsDPO = (WpfUcl_ShowValue)dObj;
            clsDPO.check_0Extend();
            clsDPO.create_ShowStyleFormat();
        }
        #endregion


        #region ～ データの整数部表示桁数 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("数値『整数部』の表示桁数\n※データ・バインディング対応"),
        System.ComponentModel.BrowsableAttribute(true)]
        public uint property_DigitInteger
        {
            get { return (uint)GetValue(propertyDigitInteger); }
            set { SetValue(propertyDigitInteger, value); }
        }
        public static readonly DependencyProperty propertyDigitInteger =
                DependencyProperty.Register("property_DigitInteger", typeof(uint),
                typeof(WpfUcl_ShowValue), new PropertyMetadata((uint)4, (sender, e) =>
                {
                    ((WpfUcl_ShowValue)sender).OnPropertyDigitIntegerChanged(sender, e);
                })
            );
        /// <summary>
        /// The order matters. strDigitInteger is updated first because check_0Extend copies it,
        /// check_FloatFullDigit uses uiDigitInteger, and create_ShowStyleFormat reads both results.
        /// A value of 0 yields a width of 0, which applies no padding.
        /// </summary>
        private void OnPropertyDigitIntegerChanged(DependencyObject dObj,
                        DependencyPropertyChangedEventArgs e)
        {
            ((WpfUcl_ShowValue)dObj).uiDigitInteger = (uint)e.NewValue;
            ((WpfUcl_ShowValue)dObj).strDigitInteger = ((WpfUcl_ShowValue)dObj).uiDigitInteger.ToString();
            WpfUcl_ShowValue clsDPO = (WpfUcl_ShowValue)dObj;
            clsDPO.check_0Extend();
            clsDPO.check_FloatFullDigit();
            clsDPO.create_ShowStyleFormat();
        }
        #endregion


        #region ～ データの小数部表示桁数 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("数値『小数部』の表示桁数\n※データ・バインディング対応"),
        System.ComponentModel.BrowsableAttribute(true)]
        public uint property_DigitDecimal
        {
            get { return (uint)GetValue(propertyDigitDecimal); }
            set { SetValue(propertyDigitDecimal, value); }
        }
        public static readonly DependencyProperty propertyDigitDecimal =
                DependencyProperty.Register("property_DigitDecimal", typeof(uint),
                typeof(WpfUcl_ShowValue), new PropertyMetadata((uint)1, (sender, e) =>
                {
                    ((WpfUcl_ShowValue)sender).OnPropertyDigitDecimalChanged(sender, e);
                })
            );
        /// <summary>
        /// Recomputes the full float width before rebuilding the format. With 4 integer and 1
        /// decimal digits the format is "{0,6:f1}", and 3.14159 shows as "   3.1". check_0Extend is
        /// not needed here because it depends only on the integer digits.
        /// </summary>
        private void OnPropertyDigitDecimalChanged(DependencyObject dObj,
                        DependencyPropertyChangedEventArgs e)
        {
            ((WpfUcl_ShowValue)dObj).uiDigitDecimal = (uint)e.NewValue;
            ((WpfUcl_ShowValue)dObj).strDigitDecimal = ((WpfUcl_ShowValue)dObj).uiDigitDecimal.ToString();
            check_FloatFullDigit();
            create_ShowStyleFormat();
        }
        #endregion


        #region ～ イメージ使用有効 ～
        [System.ComponentModel.CategoryAttribute("オリジナル_イメージグラフ"),
        System.ComponentModel.DescriptionAttribute("表示値をイメージグラフに表示 (true = 有効)\nデータ・バインディング対応"),
        System.ComponentModel.BrowsableAttribute(true)]
        public bool property_UseImageGraph
        {
            get { return (bool)GetValue(PropertyUseImageGraph); }
            set { SetValue(PropertyUseImageGraph, value); }
        }
        public static readonly DependencyProperty PropertyUseImageGraph =
                DependencyProperty.Register("property_UseImageGraph", typeof(bool),
                typeof(WpfUcl_ShowValue), new PropertyMetadata(false, (sender, e) =>
                {
                    ((WpfUcl_ShowValue)sender).OnProperty_UseImageGraphChanged(sender, e);
                })
            );
        /// <summary>
        /// Turning the graph on shows both canvases, rebuilds the gradient from the current limits
        /// and resets the mask to 0. Turning it off hides them, and check_MaskImageGraph then skips
        /// every mask update.
        /// </summary>
        private void OnProperty_UseImageGraphChanged(DependencyObject dObj,
                        DependencyPropertyChangedEventArgs e)
        {
            ((WpfUcl_ShowValue)dObj).bl_UseImageGraph = (bool)e.NewValue;
            ((WpfUcl_ShowValue)dObj).indicate_ImageGraph();
        }
        #endregion


        #region ～ イメージグラフ高さ調整設定 ～
        [System.ComponentModel.CategoryAttribute("オリジナル_イメージグラフ"),
        System.ComponentModel.DescriptionAttribute("イメージグラフの高さ設定\nデータ・バインディング対応"),
        System.ComponentModel.BrowsableAttribute(true)]
        public GridLength property_ImageGraphHeight
        {
            get { return (GridLength)GetValue(PropertyImageGraphHeight); }
            set { SetValue(PropertyImageGraphHeight, value); }
        }
        public static readonly DependencyProperty PropertyImageGraphHeight =
                DependencyProperty.Register("property_ImageGraphHeight", typeof(GridLength),
                typeof(WpfUcl_ShowValue), new PropertyMetadata((GridLength)new GridLength(10, GridUnitType.Pixel), (sender, e) =>
                {
                    ((WpfUcl_ShowValue)sender).OnProperty_ImageGraphHeightChanged(sender, e);
                })
            );
        /// <summary>
        /// change_OptionGraphHeight receives the field just written, since this is the same
        /// instance as dObj. The height applies at once even while the graph is off, and is
        /// replaced by 0.1 star whenever the graph is switched on.
        /// </summary>
        private void OnProperty_ImageGraphHeightChanged(DependencyObject dObj,
                        DependencyPropertyChangedEventArgs e)
        {
            ((WpfUcl_ShowValue)dObj).gl_ImageGraphHeight = (GridLength)e.NewValue;
            ((WpfUcl_ShowValue)dObj).change_OptionGraphHeight(gl_ImageGraphHeight);
        }
        #endregion


        #region ～ イメージグラフ表示スピード (ms) ～
        [System.ComponentModel.CategoryAttribute("オリジナル_イメージグラフ"),
        System.ComponentModel.DescriptionAttribute("イメージグラフの変化表示速度 (単位：ms)\nデータ・バインディング対応"),
        System.ComponentModel.BrowsableAttribute(true)]
        public uint property_ImageGraphTime
        {
            get { return (uint)GetValue(PropertyImageGraphTime); }
            set { SetValue(PropertyImageGraphTime, value); }
        }
        public static readonly DependencyProperty PropertyImageGraphTime =
                DependencyProperty.Register("property_ImageGraphTime", typeof(uint),
                typeof(WpfUcl_ShowValue), new PropertyMetadata((uint)500, (sender, e) =>
                {
                    ((WpfUcl_ShowValue)sender).OnProperty_ImageGraphTimeChanged(sender, e);
                })
            );
        /// <summary>
        /// Only stored. Each later calculate_MaskImageGraph call uses it as the animation duration
        /// in milliseconds; 0 makes the mask jump without animation.
        /// </summary>
        private void OnProperty_ImageGraphTimeChanged(DependencyObject dObj,
                        DependencyPropertyChangedEventArgs e)
        {
            ((WpfUcl_ShowValue)dObj).ui_ImageGraphTime = (uint)e.NewValue;
        }
        #endregion


        #region ～ イメージグラフ表示形式 ～
        [System.ComponentModel.CategoryAttribute("オリジナル_イメージグラフ"),
        System.ComponentModel.DescriptionAttribute("イメージグラフ表示形式\nデータ・バインディング対応"),
        System.ComponentModel.BrowsableAttribute(true)]
        public DEF_SHOW_GRAPH property_ShowImageGraphFormat
        {
            get { return (DEF_SHOW_GRAPH)GetValue(PropertyShowImageGraphFormat); }
            set { SetValue(PropertyShowImageGraphFormat, value); }
        }
        public static readonly DependencyProperty PropertyShowImageGraphFormat =
                DependencyProperty.Register("property_ShowImageGraphFormat", typeof(DEF_SHOW_GRAPH),
                typeof(WpfUcl_ShowValue), new PropertyMetadata((DEF_SHOW_GRAPH)DEF_SHOW_GRAPH.通常表示, (sender, e) =>
                {
                    ((WpfUcl_ShowValue)sender).OnProperty_ShowImageGraphFormatChanged(sender, e);
                })
            );
        /// <summary>
        /// change_OptionGraphType resets the stop colors and offsets for the new mode but does not
        /// recompute the mask from the current value; the next value does that.
        /// </summary>
        private void OnProperty_ShowImageGraphFormatChanged(DependencyObject dObj,
                        DependencyPropertyChangedEventArgs e)
        {
            ((WpfUcl_ShowValue)dObj).i_ShowImageGraphFormat = (int)e.NewValue;
            ((WpfUcl_ShowValue)dObj).change_OptionGraphType();
        }
        #endregion


        #region ～ 単位データ ～
        [System.ComponentModel.CategoryAttribute("オリジナル_単位"),
        System.ComponentModel.DescriptionAttribute("単位として表示するデータ\nデータ・バインディング対応"),
        System.ComponentModel.BrowsableAttribute(true)]
        public String property_UnitData
        {
            get { return (String)GetValue(PropertyUnitData); }
            set { SetValue(PropertyUnitData, value); }
        }
        public static readonly DependencyProperty PropertyUnitData =
                DependencyProperty.Register("property_UnitData", typeof(String),
                typeof(WpfUcl_ShowValue), new PropertyMetadata((String)" ", (sender, e) =>
                {
                    ((WpfUcl_ShowValue)sender).OnProperty_UnitDataChanged(sender, e);
                })
            );
        /// <summary>
        /// The property default is a single space, but the callback does not run for a default. The
        /// unit label therefore starts as the empty string from classBindData until this property
        /// is set.
        /// </summary>
        private void OnProperty_UnitDataChanged(DependencyObject dObj,
                        DependencyPropertyChangedEventArgs e)
        {
            WpfUcl_ShowValue clsDPO = ((WpfUcl_ShowValue)dObj);
            clsDPO.strUnitData = (String)e.NewValue;
            clsDPO.set_StringUnitData(clsDPO.strUnitData);
        }
        #endregion


        #region ～ 単位文字表示色 ～
        [System.ComponentModel.CategoryAttribute("オリジナル_単位"),
        System.ComponentModel.DescriptionAttribute("単位文字の表示色\nデータ・バインディング対応"),
        System.ComponentModel.BrowsableAttribute(true)]
        public System.Windows.Media.Brush property_UnitColor
        {
            get { return (System.Windows.Media.Brush)GetValue(PropertyUnitColor); }
            set { SetValue(PropertyUnitColor, value); }
        }
        public static readonly DependencyProperty PropertyUnitColor =
                DependencyProperty.Register("property_UnitColor", typeof(System.Windows.Media.Brush),
                typeof(WpfUcl_ShowValue), new PropertyMetadata((System.Windows.Media.Brush)System.Windows.Media.Brushes.DarkGray, (sender, e) =>
                {
                    ((WpfUcl_ShowValue)sender).OnProperty_UnitColorChanged(sender, e);
                })
            );
        /// <summary>
        /// Copies the brush to the bound unit text color through set_ColorUnitData.
        /// </summary>
        private void OnProperty_UnitColorChanged(DependencyObject dObj,
                        DependencyPropertyChangedEventArgs e)
        {
            WpfUcl_ShowValue clsDPO = ((WpfUcl_ShowValue)dObj);
            clsDPO.brush_UnitColor = (System.Windows.Media.Brush)e.NewValue;
            clsDPO.set_ColorUnitData(clsDPO.brush_UnitColor);
        }
        #endregion


        #region ～ 単位文字表示 有無 ～
        [System.ComponentModel.CategoryAttribute("オリジナル_単位"),
        System.ComponentModel.DescriptionAttribute("単位文字の表示の有無 (Check = 表示)\nデータ・バインディング対応"),
        System.ComponentModel.BrowsableAttribute(true)]
        public bool property_UseShowUnit
        {
            get { return (bool)GetValue(PropertyUseShowUnit); }
            set { SetValue(PropertyUseShowUnit, value); }
        }
        public static readonly DependencyProperty PropertyUseShowUnit =
                DependencyProperty.Register("property_UseShowUnit", typeof(bool),
                typeof(WpfUcl_ShowValue), new PropertyMetadata(false, (sender, e) =>
                {
                    ((WpfUcl_ShowValue)sender).OnProperty_UseShowUnitChanged(sender, e);
                })
            );
        /// <summary>
        /// All three unit-layout properties call change_ShowUnit, which combines bl_UseShowUnit,
        /// db_Width_Unit and gut_Width_Unit, so they can be set in any order.
        /// </summary>
        private void OnProperty_UseShowUnitChanged(DependencyObject dObj,
                        DependencyPropertyChangedEventArgs e)
        {
            ((WpfUcl_ShowValue)dObj).bl_UseShowUnit = (bool)e.NewValue;
            ((WpfUcl_ShowValue)dObj).change_ShowUnit();
        }
        #endregion


        #region ～ 単位文字表示幅 ～
        [System.ComponentModel.CategoryAttribute("オリジナル_単位"),
        System.ComponentModel.DescriptionAttribute("単位文字の表示幅の値\n※.表示幅の形態と組合せで考慮する事！\nデータ・バインディング対応"),
        System.ComponentModel.BrowsableAttribute(true)]
        public double property_WidthUnit
        {
            get { return (double)GetValue(PropertyWidthUnit); }
            set { SetValue(PropertyWidthUnit, value); }
        }
        /// <summary>
        /// With the default GridUnitType.Star, 0.15 means 0.15 star, a share relative to the other
        /// star-sized columns. With Pixel the same number would mean 0.15 device-independent
        /// pixels, so width and type must be chosen together.
        /// </summary>
        public static readonly DependencyProperty PropertyWidthUnit =
                DependencyProperty.Register("property_WidthUnit", typeof(double),
                typeof(WpfUcl_ShowValue), new PropertyMetadata((double)0.15, (sender, e) =>
                {
                    ((WpfUcl_ShowValue)sender).OnProperty_WidthUnitChanged(sender, e);
                })
            );
        private void OnProperty_WidthUnitChanged(DependencyObject dObj,
                        DependencyPropertyChangedEventArgs e)
        {
            ((WpfUcl_ShowValue)dObj).db_Width_Unit = (double)e.NewValue;
            ((WpfUcl_ShowValue)dObj).change_ShowUnit();
        }
        #endregion


        #region ～ 単位文字表示幅指定タイプ ～
        [System.ComponentModel.CategoryAttribute("オリジナル_単位"),
        System.ComponentModel.DescriptionAttribute("単位文字の表示幅の形態\n※.表示幅の値と組合せで考慮する事！\nデータ・バインディング対応"),
        System.ComponentModel.BrowsableAttribute(true)]
        public GridUnitType property_GridUnitTypeUnit
        {
            get { return (GridUnitType)GetValue(PropertyGridUnitTypeUnit); }
            set { SetValue(PropertyGridUnitTypeUnit, value); }
        }
        public static readonly DependencyProperty PropertyGridUnitTypeUnit =
                DependencyProperty.Register("property_GridUnitTypeUnit", typeof(GridUnitType),
                typeof(WpfUcl_ShowValue), new PropertyMetadata(GridUnitType.Star, (sender, e) =>
                {
                    ((WpfUcl_ShowValue)sender).OnProperty_GridUnitTypeUnitChanged(sender, e);
                })
            );
        private void OnProperty_GridUnitTypeUnitChanged(DependencyObject dObj,
                        DependencyPropertyChangedEventArgs e)
        {
            ((WpfUcl_ShowValue)dObj).gut_Width_Unit = (GridUnitType)e.NewValue;
            ((WpfUcl_ShowValue)dObj).change_ShowUnit();
        }
        #endregion


        // 【コード上 変数】
        #region ～ 16進数や符号付データの符号状態 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("入力データが16進数時のマイナス符号設定"),
        System.ComponentModel.BrowsableAttribute(true)]
        public DEF_HEX_SIGN_STYLE property_HexSignStyleFormat
        {
            // A plain CLR property with no callback. Changing it does not reparse the value
            // already shown; it affects only later string input on the 型_signed path.
            get { return (DEF_HEX_SIGN_STYLE)(i_HexSignStyleFormat); }
            set { i_HexSignStyleFormat = (int)value; }
        }
        #endregion


        #region ～ データ範囲上限『警告』値変更 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("数値データ範囲の上限『警告』値\n※大小関係は【 警告 ≧ 注意 】とする"),
        System.ComponentModel.BrowsableAttribute(true)]
        public float property_RangeMaxWarning
        {
            set
            {
                this.fRangeMaxWarning = (float)value;
                // Each limit is kept twice: the float for set_FloatData and the graph, and a long
                // for set_SignedData. The cast truncates toward zero, so 99.9 gives 99 and -0.5
                // gives 0. The getter returns whichever copy matches the current number type.
                this.lRangeMaxWarning = (long)value;
                // Rebuilds the gradient at once, so setting limits one by one can pass through
                // intermediate orders. While the limits are out of order, create_ImageGraph leaves
                // the previous gradient in place.
                create_ImageGraph();
            }
            get
            {
                if (this.i_NmberType == 0)
                {
                    return this.fRangeMaxWarning;
                }
                else
                {
                    return (float)this.lRangeMaxWarning;
                }
            }
        }
        #endregion


        #region ～ データ範囲上限『注意』値変更 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("数値データ範囲の上限『注意』値\n※大小関係は【 警告 ≧ 注意 】とする"),
        System.ComponentModel.BrowsableAttribute(true)]
        public float property_RangeMaxAttention
        {
            set
            {
                this.fRangeMaxAttention = (float)value;
                this.lRangeMaxAttention = (long)value;
                create_ImageGraph();
            }
            get
            {
                if (this.i_NmberType == 0)
                {
                    return this.fRangeMaxAttention;
                }
                else
                {
                    return (float)this.lRangeMaxAttention;
                }
            }
        }
        #endregion


        #region ～ データ範囲下限『警告』値変更 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("数値データ範囲の下限『警告』値\n※大小関係は【 警告 ≦ 注意 】とする"),
        System.ComponentModel.BrowsableAttribute(true)]
        public float property_RangeMinWarning
        {
            set
            {
                this.fRangeMinWarning = (float)value;
                this.lRangeMinWarning = (long)value;
                create_ImageGraph();
            }
            get
            {
                if (this.i_NmberType == 0)
                {
                    return this.fRangeMinWarning;
                }
                else
                {
                    return (float)this.lRangeMinWarning;
                }
            }
        }
        #endregion


        #region ～ データ範囲下限『注意』値変更 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("数値データ範囲の下限『注意』値\n※大小関係は【 警告 ≦ 注意 】とする"),
        System.ComponentModel.BrowsableAttribute(true)]
        public float property_RangeMinAttention
        {
            set
            {
                this.fRangeMinAttention = (float)value;
                this.lRangeMinAttention = (long)value;
                create_ImageGraph();
            }
            get
            {
                if (this.i_NmberType == 0)
                {
                    return this.fRangeMinAttention;
                }
                else
                {
                    return (float)this.lRangeMinAttention;
                }
            }
        }
        #endregion


        #region ～ データ更新時の表示強調許可設定 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("数値更新時の表示強調 (true = 有効)"),
        System.ComponentModel.BrowsableAttribute(true)]
        public bool property_UseRenew
        {
            set
            {
                this.bl_UseRenew = value;
            }
            get { return this.bl_UseRenew; }
        }
        #endregion


        #region ～ 表示色の変更対象 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("表示色の変更対象"),
        System.ComponentModel.BrowsableAttribute(true)]
        public DEF_COLOR_TARGET property_ColorTarget
        {
            set
            {
                this.i_ColorTarget = (int)value;
            }
            get { return (DEF_COLOR_TARGET)(this.i_ColorTarget); }
        }
        #endregion


        #region ～ データ範囲上限『警告』値 超過時の表示強調設定 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("範囲の上限『警告』値超過時の表示強調 (true = 有効)"),
        System.ComponentModel.BrowsableAttribute(true)]
        public bool property_UseMaxWarning
        {
            set {
                // Does not rebuild the gradient, because the warning bands are always drawn. The
                // flag decides in set_SignedData and set_FloatData whether a value beyond the
                // upper warning limit becomes 上限_警告 and may be clamped.
                this.bl_UseMaxWarning = value;
            }
            get { return this.bl_UseMaxWarning; }
        }
        #endregion


        #region ～ データ範囲上限『注意』値 超過時の表示強調設定 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("範囲の上限『注意』値超過時の表示強調 (true = 有効)"),
        System.ComponentModel.BrowsableAttribute(true)]
        public bool property_UseMaxAttention
        {
            set {
                this.bl_UseMaxAttention = value;
                // Rebuilds the gradient because the orange band between the attention and warning
                // limits is drawn only while this is true.
                create_ImageGraph();
            }
            get { return this.bl_UseMaxAttention; }
        }
        #endregion


        #region ～ データ範囲下限『警告』値 未満時の表示強調設定 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("範囲の下限『警告』値未満時の表示強調 (true = 有効)"),
        System.ComponentModel.BrowsableAttribute(true)]
        public bool property_UseMinWarning
        {
            set {
                // When true, values below the lower warning limit become 下限_警告. The gradient is
                // not rebuilt, because the lower warning band is always drawn.
                this.bl_UseMinWarning = value;
            }
            get { return this.bl_UseMinWarning; }
        }
        #endregion


        #region ～ データ範囲下限『注意』値 未満時の表示強調設定 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("範囲の下限『注意』値未満時の表示強調 (true = 有効)"),
        System.ComponentModel.BrowsableAttribute(true)]
        public bool property_UseMinAttention
        {
            set {
                this.bl_UseMinAttention = value;
                // Rebuilds the gradient because the DeepSkyBlue band is drawn only while this is
                // true.
                create_ImageGraph();
            }
            get { return this.bl_UseMinAttention; }
        }
        #endregion


        #region ～ データ範囲上限『警告』値 超過時の表示上限値制限設定 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("範囲の上限『警告』値超過時の表示上限値制限 (true = 有効)"),
        System.ComponentModel.BrowsableAttribute(true)]
        public bool property_UseMaxLimit
        {
            set {
                // Clamping applies only to a value already classed as 上限_警告, so it also needs
                // property_UseMaxWarning. The clamped value is what gets displayed, stored and
                // kept as the previous value.
                this.bl_UseMaxLimit = value;
            }
            get { return this.bl_UseMaxLimit; }
        }
        #endregion


        #region ～ データ範囲下限『警告』値 未満時の表示下限値制限設定 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("範囲の下限『警告』値未満時の表示下限値制限 (true = 有効)"),
        System.ComponentModel.BrowsableAttribute(true)]
        public bool property_UseMinLimit
        {
            set {
                // Clamps to the lower warning limit, the long copy or the float copy depending on
                // the path, only for values already classed as 下限_警告.
                this.bl_UseMinLimit = value;
            }
            get { return this.bl_UseMinLimit; }
        }
        #endregion


        #region ～ 表示位置変更 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("データ表示 水平位置"),
        System.ComponentModel.BrowsableAttribute(true)]
        public HorizontalAlignment property_HorizonPosition
        {
            set
            {
                this.hA_HorizonPosition = value;
                // Besides aligning the Viewbox, this chooses how it scales. Stretch uses
                // Stretch.Fill, so the text is stretched to the full width and may distort; any
                // other alignment uses Stretch.Uniform, which keeps the text's aspect ratio.
                change_OptionHorizonPosition();
            }
            get { return this.hA_HorizonPosition; }
        }
        #endregion

        #region ～ 表示枠線幅変更 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("データ表示位置 微調設定"),
        System.ComponentModel.BrowsableAttribute(true)]
        public Thickness property_Margin
        {
            set
            {
                this.t_Margin = value;
                // Applies the margin to textBox_Value only.
                change_OptionMargin();
            }
            get { return this.t_Margin; }
        }
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("データ表示枠線幅 微調設定"),
        System.ComponentModel.BrowsableAttribute(true)]
        public Thickness property_Border
        {
            // Writes textBox_Back.BorderThickness directly rather than through clsBindData; the
            // getter reads the same element back.
            set
            {
                // ※ここでは全ての「BorderThickness」は統一する
                this.textBox_Back.BorderThickness = value;
            }
            get { return this.textBox_Back.BorderThickness; }
        }
        #endregion


        #region ～ 変換エラー状態判定 ～
        [System.ComponentModel.DescriptionAttribute("数値変換結果 (true = 失敗)"),
        System.ComponentModel.BrowsableAttribute(false)]
        public bool property_Fail { get { return this.blFlg_Fail; } }
        #endregion


        #region ～ プロパティ情報 ～
        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("Version情報"),
        System.ComponentModel.ReadOnlyAttribute(true),
        System.ComponentModel.BrowsableAttribute(true)]
        public String property_Version { get { return this.strVersion; } }

        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("タイトル名"),
        System.ComponentModel.BrowsableAttribute(true)]
        public String property_Title { get { return this.strTitle; } }

        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("プロダクト名"),
        System.ComponentModel.BrowsableAttribute(true)]
        public String property_Product { get { return this.strProduct; } }

        [System.ComponentModel.CategoryAttribute("オリジナル"),
        System.ComponentModel.DescriptionAttribute("作成者"),
        System.ComponentModel.BrowsableAttribute(true)]
        public String property_Description { get { return this.strDescription; } }
        #endregion
        //-------------------------------
        #endregion


        #region ～ 【 変数宣言 】 ～
        //-------------< 変数宣言 >------------
        #region ～ 表示データ / 状態 ～
        private object objData;                 // バインドされた表示データ
        /// <summary>
        /// stData holds the value on the active path: i_Data for the integer path, f_Data for the
        /// float path, and ui_Data for unsigned string input and for hex display of floats.
        /// </summary>
        private UNI_DATA stData;                // 表示データ
        /// <summary>
        /// stDataOld holds the last displayed value, after any clamping, for the renew comparison.
        /// create_ShowStyleFormat and each failed parse reset it to 0.
        /// </summary>
        private UNI_DATA stDataOld;             // 前回表示データ
        private int i_ShowStyleFormat;          // 表示形式
        /// <summary>
        /// Tracks whether change_brushColorBorder has applied the highlighted border; each
        /// Ctrl+click flips it.
        /// </summary>
        private bool blColorBorder;             // 枠色変更中
        private bool blEnableColorBorder;       // 枠色変更許可
        private bool bl_Use0Extend;             // ゼロ拡張
        private bool bl_UseImageGraph;          // イメージグラフ使用
        /// <summary>
        /// dbImageGraphRatio and dbImageGraphMinus map a value to a gradient offset as (value +
        /// minus) * ratio + 0.03. With lower and upper warning limits -10 and 90, minus is 10 and
        /// ratio is 0.94 / 100 = 0.0094, so 40 maps to 50 * 0.0094 + 0.03 = 0.50.
        /// </summary>
        private double dbImageGraphRatio;       // イメージグラフ 表示倍率
        private double dbImageGraphMinus;       // イメージグラフ 下限補正値
        private int i_ShowImageGraphFormat;     // イメージグラフ 表示形式
        private bool bl_UseShowUnit;            // 単位文字表示
        /// <summary>
        /// Defaults to 0, 符号_なし. Until property_HexSignStyleFormat is set, string input on the
        /// 型_signed path is parsed as uint.
        /// </summary>
        private int i_HexSignStyleFormat;       // 符号状態
        #endregion


        #region ～ データ範囲 ～
        /// <summary>
        /// All eight limits start at 0. Until they are set, every positive value enters the upper
        /// branch of set_SignedData or set_FloatData and every negative value the lower one. Both
        /// still end as 通常, because all the Use flags start false.
        /// </summary>
        private long lRangeMaxWarning;
        private float fRangeMaxWarning;
        private long lRangeMaxAttention;
        private float fRangeMaxAttention;
        private long lRangeMinWarning;
        private float fRangeMinWarning;
        private long lRangeMinAttention;
        private float fRangeMinAttention;
        #endregion


        #region ～ 表示強調設定 ～
        /// <summary>
        /// All emphasis flags start false, so range colors, the renew highlight and clamping stay
        /// off until enabled.
        /// </summary>
        private bool bl_UseRenew;
        private bool bl_UseMaxWarning;
        private bool bl_UseMaxAttention;
        private bool bl_UseMinWarning;
        private bool bl_UseMinAttention;
        private bool bl_UseMaxLimit;
        private bool bl_UseMinLimit;
        #endregion


        #region ～ 変換結果 / 色状態 ～
        private bool blFlg_Fail;
        /// <summary>
        /// iColorType is the state chosen for the current value, and iColorTypeOld is the state
        /// selectColor last applied. Both start at 0, 通常, so the first normal value leaves the
        /// colors from classBindData's constructor in place rather than the base brushes.
        /// </summary>
        private int iColorType;
        private int iColorTypeOld;
        /// <summary>
        /// Captured once in the constructor from textBox_SeeStyle; selectColor uses them as the
        /// normal colors.
        /// </summary>
        private System.Windows.Media.Brush brush_Base_Background;
        private System.Windows.Media.Brush brush_Base_Foreground;
        #endregion


        #region ～ プロパティ情報 ～
        private string strVersion;
        private string strTitle;
        private string strProduct;
        private string strDescription;
        #endregion


        // 【コード上のみの為，DependencyProperty 不要】
        #region ～ 操作許可設定 ～
        bool bl_UseControl = true;
        #endregion


        #region ～ 表示データ形式設定 ～
        private int i_NmberStyleFormat = (int)DEF_NUMBER_STYLE.入力_10進;   // Default：10進
        /// <summary>
        /// Kept in step with i_NmberStyleFormat by OnPropertyNumberStyleFormatChanged and
        /// create_ShowStyleFormat. Every integer TryParse in set_StringData uses it; the float path
        /// uses its own parse rules.
        /// </summary>
        private NumberStyles numberStyleFormat = NumberStyles.AllowLeadingSign;
        #endregion


        #region ～ 表示データ形式設定 ～
        /// <summary>
        /// Replaced in the constructor by create_ShowStyleFormat before any value is shown.
        /// </summary>
        private String strShowStyleFormat = "D";
        #endregion


        #region ～ 数値データタイプ ～
        private int i_NmberType = (int)DEF_NUMBER_TYPE.型_signed;     // Default：Signed
        #endregion


        #region ～ For枠に選択時に変化する色情報 ～
        private System.Windows.Media.Brush brush_BrushColorBorder = System.Windows.Media.Brushes.Red;
        #endregion


        #region ～ 初期表示データ格納用 ～
        private string strInitData = "0";       // 文字型初期データ
        #endregion


        #region ～ 整数部：0拡張用表示文字 格納用 ～
        /// <summary>
        /// Either empty or the same digits as strDigitInteger. Appended after "D" or "X", it
        /// becomes the minimum digit count, for example "D4".
        /// </summary>
        private string str0Extend = "";       // 「データの整数表示部」にて「ゼロ拡張」設定を選択した際，「DigitInteger」と同じ文字を格納する
        #endregion


        #region ～ 整数部：表示桁数 ～
        private uint uiDigitInteger = 4;
        private string strDigitInteger = "4";
        #endregion


        #region ～ 小数部：表示桁数 ～
        /// <summary>
        /// uiDigitFloat starts at 6, the result check_FloatFullDigit gives for the default 4
        /// integer digits and 1 decimal digit.
        /// </summary>
        private uint uiDigitFloat = 6;
        private string strDigitFloat = "6";
        private uint uiDigitDecimal = 1;
        private string strDigitDecimal = "1";
        #endregion


        #region ～ イメージグラフ描写方向 ～
        /// <summary>
        /// Used only in the centred graph mode, to remember on which side of 0.5 the mask last
        /// extended. When the value changes sign, the side being left snaps back to 0.5 in 10 ms.
        /// </summary>
        private bool bl_IGDirection = true;     // 「true」：Close動作, 「false」：始点固定Open動作
        #endregion


        #region ～ イメージグラフ 大きさ / 時間 ～
        private GridLength gl_ImageGraphHeight = new System.Windows.GridLength(10, GridUnitType.Pixel);
        private uint ui_ImageGraphTime = 500;
        #endregion


        #region ～ 単位データ ～
        private string strUnitData = "";
        private System.Windows.Media.Brush brush_UnitColor = System.Windows.Media.Brushes.DarkGray;
        private double db_Width_Unit = 0.15;
        private GridUnitType gut_Width_Unit = System.Windows.GridUnitType.Star;
        #endregion


        #region ～ 表示色の変更対象 ～
        private int i_ColorTarget = (int)DEF_COLOR_TARGET.文字色を変更;   // Default：文字色変化
        #endregion


        #region ～ 表示水平位置 ～
        private HorizontalAlignment hA_HorizonPosition = System.Windows.HorizontalAlignment.Stretch;
        private Thickness t_Margin = new Thickness(0, 0, 0, 0);
        #endregion


        #region ～ For バインド ～
        /// <summary>
        /// One instance per control, made the DataContext of grid_Main in the constructor. Every
        /// bind_ value the control changes goes through it.
        /// </summary>
        private classBindData clsBindData = new classBindData();
        #endregion
        //--------------------------------------
        #endregion


        #region ～ 【 WpfUcl_ShowValue 】 ～
        public WpfUcl_ShowValue()
        {
            // InitializeComponent must run first, because it creates grid_Main, the text boxes,
            // the canvases and the gradient stops that every later step touches.
            InitializeComponent();
            // ※必ずGrid対して「.DataContext」でバインディングを実施する
            this.grid_Main.DataContext = clsBindData;

            this.strVersion = "1.4.3.0";
            this.strTitle = "数値表示用コントロール";
            this.strProduct = this.ToString();
            this.strDescription = "SystemDev_A.Sample";

            // 色状態を通常状態にセットしておく
            this.brush_Base_Background = this.textBox_SeeStyle.Background;
            // Read after InitializeComponent so that textBox_SeeStyle exists; these brushes become
            // the normal-state colors in selectColor.
            this.brush_Base_Foreground = textBox_SeeStyle.Foreground;

            // 表示状態の正常化
            create_ShowStyleFormat();
            // Order of steps: the format string is built from the default digits.
            // indicate_ImageGraph then applies the default off state: hidden canvases, a two-row
            // span and a zero-height graph row. Finally create_ImageGraph builds the gradient from
            // the initial limits of 0 and resets the mask.
            indicate_ImageGraph();
            create_ImageGraph();
        }
        #endregion


        #region ～ 【 イベント処理 】 ～
        //--------< イベント処理 >---------
        // データ値 / 初期値入力
        public void method_SetData(string strBuff)
        {
            // Takes the same path as a bound string: spaces and commas are removed, then the value
            // is parsed by number type, sign style and input style.
            set_StringData(strBuff);
        }
        public void method_SetData(int iBuff)
        {
            // Bypasses parsing and goes to set_SignedData whatever property_NumberType is,
            // formatted with the current format string.
            this.stData.i_Data = iBuff;
            set_SignedData();
        }
        public void method_SetData(float fBuff)
        {
            // Goes straight to set_FloatData, without the bit conversion used for hex string
            // input.
            this.stData.f_Data = fBuff;
            set_FloatData();
        }
        // 入力値確認
        public int method_GetData_Int()
        {
            // Returns the stored value after any clamping, or 0 after a failed parse.
            return this.stData.i_Data;
        }
        public float method_GetData_Float()
        {
            return this.stData.f_Data;
        }
        // 初期化
        public void method_InitData()
        {
            // Reparses strInitData, "0" by default, with the current settings. It therefore runs
            // the range checks, the renew comparison and the graph like any other input.
            set_StringData(this.strInitData);
        }
        // データ値確認無し "" 表示
        public void method_ShowClear()
        {
            // The init value is parsed first so that stData, stDataOld and the graph hold it. The
            // color state is then forced to 通常 and the text blanked. If the init parse failed,
            // property_Fail stays true.
            method_InitData();
            this.iColorType = 0;
            selectColor();
            this.textBox_Value.Text = "";
        }
        public void method_ShowClear(string strData)
        {
            // Same as the overload above, except that strData, not the init data, is parsed and
            // kept as the previous value; strInitData is not changed.
            set_StringData(strData);
            this.iColorType = 0;
            selectColor();
            this.textBox_Value.Text = "";
        }
        // 任意文章データ表示
        public void method_ShowText(string strData)
        {
            // Shows arbitrary text while the stored value, the previous value and the graph
            // reflect the init data. property_Fail and method_GetData_* therefore describe the
            // init value, not the text.
            method_InitData();
            this.iColorType = 0;
            selectColor();
            this.textBox_Value.Text = strData;
        }
        //-------------------------------------
        #endregion


        #region ～ 【 関数処理 】 ～
        //----------< 関数処理 >-----------
        private void set_StringData(string strBuff)
        {
            // SPACE / カンマ の削除
            strBuff = strBuff.Replace(" ", "").Replace(",", "");

            // 数値変換
            if (this.i_NmberType == (int)DEF_NUMBER_TYPE.型_signed)
            {
                // マイナス符号変換
                switch(i_HexSignStyleFormat)
                {
                    // strBuff must not be null, because the Replace calls before the switch
                    // dereference it; those calls turn "1, 234" into "1234". Int32 parse: with the
                    // hex input style "FFFFFFFF" gives -1, and with the decimal style "-42" gives
                    // -42.
                    case (int)DEF_HEX_SIGN_STYLE.符号_有効_32ビット:
                    if (int.TryParse(strBuff, this.numberStyleFormat, NumberFormatInfo.CurrentInfo, out this.stData.i_Data))
                    {
                        set_SignedData();
                    }
                    else
                    {
                        set_FailData(strBuff);
                        // After a failure both the value and the previous value become 0, so the
                        // next good value is compared with 0 for the renew highlight. selectColor
                        // then applies the 失敗 state set by set_FailData, and the mask moves to the
                        // offset for 0.
                        this.stData.i_Data = 0;
                        this.stDataOld.i_Data = this.stData.i_Data;
                        selectColor();
                        check_MaskImageGraph(this.stData.i_Data);
                    }
                        break;

                    case (int)DEF_HEX_SIGN_STYLE.符号_有効_16ビット:
                    Int16 i16Data;
                    // Int16 range check: decimal "40000" fails and is shown as "F!:40000", while
                    // hex "FFFF" is accepted as -1.
                    if (Int16.TryParse(strBuff, this.numberStyleFormat, NumberFormatInfo.CurrentInfo, out i16Data))
                    {
                        this.stData.i_Data = i16Data;
                        set_SignedData();
                    }
                    else
                    {
                        set_FailData(strBuff);
                        this.stData.i_Data = 0;
                        this.stDataOld.i_Data = this.stData.i_Data;
                        selectColor();
                        check_MaskImageGraph(this.stData.i_Data);
                    }
                        break;

                    case (int)DEF_HEX_SIGN_STYLE.符号_有効_8ビット:
                    SByte ui8Data;
                    // SByte accepts -128 to 127 in decimal and "00" to "FF" in hex, with "80"
                    // giving -128.
                    if (SByte.TryParse(strBuff, this.numberStyleFormat, NumberFormatInfo.CurrentInfo, out ui8Data))
                    {
                        this.stData.i_Data = ui8Data;
                        set_SignedData();
                    }
                    else
                    {
                        set_FailData(strBuff);
                        this.stData.i_Data = 0;
                        this.stDataOld.i_Data = this.stData.i_Data;
                        selectColor();
                        check_MaskImageGraph(this.stData.i_Data);
                    }
                        break;

                    default:
                    // マイナス符号無し
                    uint uiData;
                    // Unsigned parse: decimal "4000000000" is accepted, while a leading minus with
                    // non-zero digits fails.
                    if (uint.TryParse(strBuff, this.numberStyleFormat, NumberFormatInfo.CurrentInfo, out uiData))
                    {
                        this.stData.ui_Data = uiData;
                        set_SignedData();
                    }
                    else
                    {
                        set_FailData(strBuff);
                        this.stData.i_Data = 0;
                        this.stDataOld.i_Data = this.stData.i_Data;
                        selectColor();
                        check_MaskImageGraph(this.stData.i_Data);
                    }
                        break;
                }
            }
            else
            {
                // 浮動小数点数
                if (this.i_NmberStyleFormat == (int)DEF_NUMBER_STYLE.入力_10進)
                {
                    // The decimal float path ignores numberStyleFormat. It calls float.TryParse
                    // with the current culture and its default styles, which also accept an
                    // exponent such as "1.5E3".
                    if (float.TryParse(strBuff, out this.stData.f_Data))
                    {
                        set_FloatData();
                    }
                    else
                    {
                        set_FailData(strBuff);
                        this.stData.f_Data = 0;
                        this.stDataOld.f_Data = this.stData.f_Data;
                        selectColor();
                        check_MaskImageGraph(this.stData.f_Data);
                    }
                }
                else
                {
                    // "Hex" を 「uint」 に変換 →　「byte型」 に変換 →　「single型」 に変換
                    // ※but，最低限 ConvertToUInt32が正常動作する事！
                    try
                    {
                        // Hex input is taken as the bit pattern of a 32-bit float: "3F800000" is
                        // parsed to a uint, split into bytes and read back by ToSingle as 1.0f.
                        // Both BitConverter calls use the machine's byte order, so the bits come
                        // through unchanged. A sign, a "0x" prefix or a value over FFFFFFFF
                        // throws, and the catch treats that as a failed parse.
                        byte[] u8buf = BitConverter.GetBytes(UInt32.Parse(strBuff, NumberStyles.AllowHexSpecifier));
                        this.stData.f_Data = (float)BitConverter.ToSingle(u8buf, 0);
                        set_FloatData();
                    }
                    catch
                    {
                        set_FailData(strBuff);
                        this.stData.f_Data = 0;
                        this.stDataOld.f_Data = this.stData.f_Data;
                        selectColor();
                        check_MaskImageGraph(this.stData.f_Data);
                    }
                }
            }
        }

        /// <summary>
        /// Shared tail of every integer input. It chooses iColorType from the limits, applies the
        /// renew override, writes the text, remembers the value, then refreshes colors and graph.
        /// The renew test needs stDataOld from before this call, and the graph reads the final
        /// iColorType.
        /// </summary>
        private void set_SignedData()
        {
            // --------- 表示処理 ---------
            // データ範囲判定
            if (this.stData.i_Data > this.lRangeMaxAttention)
            {   // 上限値注意 
                // Example with upper attention 80, upper warning 90 and both max flags on: 80
                // stays 通常 because the tests are strict, and 85 becomes 上限_注意. 95 becomes 上限_警告
                // and, with property_UseMaxLimit, is stored and shown as 90. With
                // property_UseMaxWarning off, 95 only reaches 上限_注意; with both flags off it is 通常.
                if (this.bl_UseMaxWarning && this.stData.i_Data > this.lRangeMaxWarning)
                {
                    this.iColorType = (int)DEF_COLOR_TYPE.上限_警告;
                    if (this.bl_UseMaxLimit)
                    {
                        this.stData.i_Data = (int)this.lRangeMaxWarning;
                    }
                }
                else if (this.bl_UseMaxAttention)
                {
                    this.iColorType = (int)DEF_COLOR_TYPE.上限_注意;
                }
                else
                {
                    this.iColorType = (int)DEF_COLOR_TYPE.通常;
                }
            }
            else if (this.stData.i_Data < this.lRangeMinAttention)
            {   // 下限値注意
                // Mirror of the upper branch using the long lower limits. With lower attention 10
                // and lower warning 0, -3 becomes 下限_警告 and, with property_UseMinLimit, is stored
                // as 0.
                if (this.bl_UseMinWarning && this.stData.i_Data < this.lRangeMinWarning)
                {
                    this.iColorType = (int)DEF_COLOR_TYPE.下限_警告;
                    if (this.bl_UseMinLimit)
                    {
                        this.stData.i_Data = (int)this.lRangeMinWarning;
                    }
                }
                else if (this.bl_UseMinAttention)
                {
                    this.iColorType = (int)DEF_COLOR_TYPE.下限_注意;
                }
                else
                {
                    this.iColorType = (int)DEF_COLOR_TYPE.通常;
                }
            }
            else
            {   // 通常値
                this.iColorType = (int)DEF_COLOR_TYPE.通常;
            }
            // 更新時の表示強調
            if (this.bl_UseRenew && this.stDataOld.i_Data != this.stData.i_Data)
            {
                // Renew overrides any range state. The comparison uses clamped values: with
                // clamping to 90, inputs 95 then 96 both store 90, so the second is not a change
                // and stays 上限_警告.
                this.iColorType = (int)DEF_COLOR_TYPE.更新;
            }
            // Text書き込み
            System.Text.StringBuilder sbBuff = new System.Text.StringBuilder();
            // With the default "{0,4:D}", 7 becomes "   7". With "{0,4:X}", 255 becomes "  FF" and
            // -1 becomes "FFFFFFFF", because the alignment is a minimum width and longer text is
            // not cut.
            sbBuff.AppendFormat(this.strShowStyleFormat, this.stData.i_Data);
            this.textBox_Value.Text = sbBuff.ToString();
            this.stDataOld.i_Data = this.stData.i_Data;
            this.blFlg_Fail = false;
            // 表示色の変更
            selectColor();
            // フレーム表示
            check_MaskImageGraph(this.stData.i_Data);
        }

        /// <summary>
        /// Float counterpart of set_SignedData, using the float limits. The same order applies:
        /// classification, renew override, text, previous value, colors and graph.
        /// </summary>
        private void set_FloatData()
        {
            // --------- 表示処理 ---------
            // データ範囲判定
            if (this.stData.f_Data > fRangeMaxAttention)
            {   // 上限値注意 
                if (this.bl_UseMaxWarning && this.stData.f_Data > fRangeMaxWarning)
                {
                    this.iColorType = (int)DEF_COLOR_TYPE.上限_警告;
                    if (this.bl_UseMaxLimit)
                    {
                        // Clamping here writes the float warning limit itself, not the truncated
                        // long copy, so a limit of 90.5 stays 90.5.
                        this.stData.f_Data = fRangeMaxWarning;
                    }
                }
                else if (this.bl_UseMaxAttention)
                {
                    this.iColorType = (int)DEF_COLOR_TYPE.上限_注意;
                }
                else
                {
                    this.iColorType = (int)DEF_COLOR_TYPE.通常;
                }
            }
            else if (this.stData.f_Data < fRangeMinAttention)
            {   // 下限値注意
                if (this.bl_UseMinWarning && this.stData.f_Data < fRangeMinWarning)
                {
                    this.iColorType = (int)DEF_COLOR_TYPE.下限_警告;
                    if (this.bl_UseMinLimit)
                    {
                        this.stData.f_Data = fRangeMinWarning;
                    }
                }
                else if (this.bl_UseMinAttention)
                {
                    this.iColorType = (int)DEF_COLOR_TYPE.下限_注意;
                }
                else
                {
                    this.iColorType = (int)DEF_COLOR_TYPE.通常;
                }
            }
            else
            {   // 通常値
                this.iColorType = (int)DEF_COLOR_TYPE.通常;
            }
            // 更新時の表示強調
            if (this.bl_UseRenew && this.stDataOld.f_Data != this.stData.f_Data)
            {
                // The renew test compares floats exactly, so changes far below the displayed
                // decimals count. With one decimal, 3.14 after 3.12 shows the same "   3.1" yet
                // still turns green.
                this.iColorType = (int)DEF_COLOR_TYPE.更新;
            }
            // Text書き込み
            System.Text.StringBuilder sbBuff = new System.Text.StringBuilder();
            if (this.i_ShowStyleFormat == (int)DEF_SHOW_STYLE.表示_10進)
            {
                sbBuff.AppendFormat(this.strShowStyleFormat, this.stData.f_Data);
            }
            else
            {
                // Hex display formats ui_Data with the integer "X" format built for this case, not
                // f_Data; applying "X" to a float would throw FormatException.
                sbBuff.AppendFormat(this.strShowStyleFormat, this.stData.ui_Data);
            }
            this.textBox_Value.Text = sbBuff.ToString();
            this.stDataOld.f_Data = this.stData.f_Data;
            this.blFlg_Fail = false;
            // 表示色の変更
            selectColor();
            // フレーム表示
            check_MaskImageGraph(this.stData.f_Data);
        }

        /// <summary>
        /// Only marks the failure: it sets the 失敗 state, shows "F!:" followed by the string after
        /// spaces and commas were removed ("1 2x" appears as "F!:12x"), and sets property_Fail.
        /// Callers then reset the value, call selectColor and move the graph.
        /// </summary>
        private void set_FailData(string strBuff)
        {
            this.iColorType = (int)DEF_COLOR_TYPE.失敗;
            this.textBox_Value.Text = "F!:" + strBuff;
            this.blFlg_Fail = true;
        }

        private void selectColor()
        {
            // 「GUI変更がある時だけ，色を変更する」状態にする為、不要な時は実行しない様にする
            if (this.iColorTypeOld != this.iColorType)
            {
                // Brushes are set only when the state differs from the last one applied, so a run
                // of values in the same state raises no property notifications.
                switch (this.iColorType)
                {
                    case (int)DEF_COLOR_TYPE.失敗:
                        // Failure colors the background whatever property_ColorTarget says.
                        this.clsBindData.bind_ColorBack = System.Windows.Media.Brushes.Yellow;
                        this.clsBindData.bind_ColorValue = System.Windows.Media.Brushes.Black;
                        break;

                    case (int)DEF_COLOR_TYPE.下限_警告:
                        if (this.i_ColorTarget == (int)DEF_COLOR_TARGET.文字色を変更)
                        {
                            this.clsBindData.bind_ColorBack = this.brush_Base_Background;
                            this.clsBindData.bind_ColorValue = System.Windows.Media.Brushes.RoyalBlue;
                        }
                        else
                        {
                            this.clsBindData.bind_ColorBack = System.Windows.Media.Brushes.RoyalBlue;
                            this.clsBindData.bind_ColorValue = System.Windows.Media.Brushes.White; 
                        }
                        break;

                    case (int)DEF_COLOR_TYPE.下限_注意:
                        if (this.i_ColorTarget == (int)DEF_COLOR_TARGET.文字色を変更)
                        {
                            this.clsBindData.bind_ColorBack = this.brush_Base_Background;
                            this.clsBindData.bind_ColorValue = System.Windows.Media.Brushes.DeepSkyBlue;
                        }
                        else
                        {
                            this.clsBindData.bind_ColorBack = System.Windows.Media.Brushes.DeepSkyBlue;
                            this.clsBindData.bind_ColorValue = System.Windows.Media.Brushes.Black; 
                        }
                        break;

                    case (int)DEF_COLOR_TYPE.上限_警告:
                        if (this.i_ColorTarget == (int)DEF_COLOR_TARGET.文字色を変更)
                        {
                            this.clsBindData.bind_ColorBack = this.brush_Base_Background;
                            this.clsBindData.bind_ColorValue = System.Windows.Media.Brushes.Red;
                        }
                        else
                        {
                            this.clsBindData.bind_ColorBack = System.Windows.Media.Brushes.Red;
                            this.clsBindData.bind_ColorValue = System.Windows.Media.Brushes.White; 
                        }
                        break;

                    case (int)DEF_COLOR_TYPE.上限_注意:
                        if (this.i_ColorTarget == (int)DEF_COLOR_TARGET.文字色を変更)
                        {
                            this.clsBindData.bind_ColorBack = this.brush_Base_Background;
                            this.clsBindData.bind_ColorValue = System.Windows.Media.Brushes.Orange; 
                        }
                        else
                        {
                            this.clsBindData.bind_ColorBack = System.Windows.Media.Brushes.Orange;
                            this.clsBindData.bind_ColorValue = System.Windows.Media.Brushes.Black; 
                        }
                        break;

                    case (int)DEF_COLOR_TYPE.更新:
                        // Renew always turns the background lime. In text-color mode
                        // bind_ColorValue keeps whatever the previous state set, so red text after
                        // an upper warning stays red on the lime background.
                        this.clsBindData.bind_ColorBack = System.Windows.Media.Brushes.Lime;
                        if (this.i_ColorTarget == (int)DEF_COLOR_TARGET.文字色を変更)
                        {
                            // nop
                        }
                        else
                        {
                            this.clsBindData.bind_ColorValue = System.Windows.Media.Brushes.Black; 
                        }
                        break;

                    default:
                        // 通常 and any other value restore the base background and foreground
                        // captured from textBox_SeeStyle.
                        this.clsBindData.bind_ColorBack = this.brush_Base_Background;
                        this.clsBindData.bind_ColorValue = this.brush_Base_Foreground;
                        break;
                }
            }
            // 状態を記録しておく
            this.iColorTypeOld = this.iColorType;
        }

        private void check_0Extend()
        {
            // 「0」拡張用の表示文字作成
            if (this.bl_Use0Extend)
            {
                // str0Extend becomes the same digit count as the field width, so "{0,4:D4}" both
                // pads to 4 characters and zero-fills to 4 digits.
                this.str0Extend = this.strDigitInteger; 
            }
            else
            {
                this.str0Extend = ""; 
            }
        }

        /// <summary>
        /// ■「このコントロールで表示する最大値(最大桁数)」を作成するメソッド
        /// 　整数部と小数部の表示最大桁数から、そのメソッド内のみで使用する、文字列表示用の変数に最大表示桁数を指定する。
        /// 　そして、その最大表示桁数を小数点加味(+1)の桁数にしていする。
        /// </summary>
        private void check_FloatFullDigit()
        {
            // A minus sign is not counted. With 4 and 1 digits, -1234.5 is 7 characters against a
            // width of 6, and the composite format then prints it without padding rather than
            // cutting it.
            this.uiDigitFloat = this.uiDigitInteger + this.uiDigitDecimal + 1;
            this.strDigitFloat = this.uiDigitFloat.ToString();
        }

        /// <summary>
        /// ■ コンスタント上にて「データ格納用の桁数」と「表示桁数」を初期化するメソッド
        /// </summary>
        private void create_ShowStyleFormat()
        {
            // Builds strShowStyleFormat from the number type and display style. With the defaults
            // this gives signed decimal "{0,4:D}", signed hex "{0,4:X}", float decimal "{0,6:f1}"
            // and float hex "{0,4:X}". Each branch also zeroes the stored and previous value of
            // the active path, so the next value is compared with 0 for the renew highlight.
            if (this.i_NmberType == (int)DEF_NUMBER_TYPE.型_signed)
            {
                if (this.i_ShowStyleFormat == (int)DEF_SHOW_STYLE.表示_10進)
                {
                    stData.i_Data = 0;
                    stDataOld.i_Data = 0;
                    this.strShowStyleFormat = "{0," + this.strDigitInteger + ":D" + this.str0Extend + "}";
                }
                else
                {
                    stData.i_Data = 0;
                    stDataOld.i_Data = 0;
                    this.strShowStyleFormat = "{0," + this.strDigitInteger + ":X" + this.str0Extend + "}";
                }
            }
            else
            {
                if (this.i_ShowStyleFormat == (int)DEF_SHOW_STYLE.表示_10進)
                {
                    stData.f_Data = 0;
                    stDataOld.f_Data = 0;
                    this.strShowStyleFormat = "{0," + this.strDigitFloat + ":f" + this.strDigitDecimal + "}";
                }
                else
                {
                    stData.f_Data = 0;
                    stDataOld.f_Data = 0;
                    // Floats shown in hex use the integer digit count and zero extension, because
                    // this format is applied to ui_Data.
                    this.strShowStyleFormat = "{0," + this.strDigitInteger + ":X" + this.str0Extend + "}";
                }
            }
            // numberStyleFormat is re-derived from i_NmberStyleFormat here, so every rebuild keeps
            // the parse style consistent with the input style.
            if (this.i_NmberStyleFormat == (int)DEF_NUMBER_STYLE.入力_16進)
            {   
                this.numberStyleFormat = NumberStyles.AllowHexSpecifier;
            }
            else
            {
                this.numberStyleFormat = NumberStyles.AllowLeadingSign;
            }
        }
    
        // 操作許可設定
        private void set_IsEnableSetting(bool blSet)
        {
            // Disabling grid_Main also disables every element inside it.
            this.grid_Main.IsEnabled = blSet;
        }

        private void change_OptionHorizonPosition()
        {
            if (this.hA_HorizonPosition == System.Windows.HorizontalAlignment.Stretch)
            {
                this.viewbox_Stretch.Stretch = Stretch.Fill;   // 左右にストレッチング動作
            }
            else
            {
                this.viewbox_Stretch.Stretch = Stretch.Uniform;    // 表示文字全体を見て，最大幅表示動作
            }
            this.viewbox_Stretch.HorizontalAlignment = this.hA_HorizonPosition;
        }

        private void change_OptionMargin()
        {
            this.textBox_Value.Margin = this.t_Margin;
        }

        private void create_ImageGraph()
        {
            // The three guards require lower warning ≤ upper warning, upper attention ≤ upper
            // warning when that band is used, and lower warning ≤ lower attention when that band
            // is used. If any guard fails, the method returns and leaves the previous gradient,
            // ratio and mask unchanged.
            if (this.fRangeMaxWarning >= this.fRangeMinWarning)
            {
                if (this.fRangeMaxWarning >= this.fRangeMaxAttention || bl_UseMaxAttention == false)
                {
                    if (this.fRangeMinAttention >= this.fRangeMinWarning || bl_UseMinAttention == false)
                    {
                        // Gradient のインスタンス変数生成
                        LinearGradientBrush lgBrushBuff = new LinearGradientBrush();
                        // Start and end points at y 0.5 make the gradient run horizontally, left
                        // to right, across canvas_Back.
                        lgBrushBuff.StartPoint = new Point(0.0, 0.5);		//Gradationのグラデーションの始点（0～1）
                        lgBrushBuff.EndPoint = new Point(1.0, 0.5);			//Gradationのグラデーションの終点（0～1）

                        // グラデーションの色と位置を設定
                        // Point 位置
                        double dbGSPoint = 0.0;		//グラデーションストップ

                        // 変数計算
                        this.dbImageGraphMinus = (this.fRangeMinWarning) * -1;
                        double fImageGraphWidthRange = this.fRangeMaxWarning - this.fRangeMinWarning;
                        // When both warning limits are equal, as with the initial 0s, this divides
                        // by zero and gives positive infinity. No value then reaches the in-range
                        // formulas of calculate_MaskImageGraph, since every value is either above
                        // the upper limit or at or below the lower one.
                        this.dbImageGraphRatio = IG_VALID_POINT / fImageGraphWidthRange;

                        // Gradient の生成
                        lgBrushBuff.GradientStops.Add(new GradientStop(Colors.RoyalBlue, dbGSPoint));	// 下限警告領域
                        // Two stops of the same color at 0 and 0.03 give a solid band. Each later
                        // color starts with a stop at the same offset as the previous color's last
                        // stop, which makes hard edges instead of blends.
                        dbGSPoint = IG_EDGE_POINT;
                        lgBrushBuff.GradientStops.Add(new GradientStop(Colors.RoyalBlue, dbGSPoint));		// 下限警告ライン

                        double dbBuff;
                        if (this.bl_UseMinAttention)
                        {
                            // Worked trace with lower warning -10, lower attention 0, upper
                            // attention 80, upper warning 90 and both attention flags on: the
                            // ratio is 0.0094. DeepSkyBlue runs from 0.03 to 0.124, Lime from
                            // 0.124 to 0.876, Orange from 0.876 to 0.97, and Red from 0.97 to 1.
                            dbBuff = this.dbImageGraphRatio * (this.fRangeMinAttention - this.fRangeMinWarning);
                            lgBrushBuff.GradientStops.Add(new GradientStop(Colors.DeepSkyBlue, dbGSPoint));	// 下限注意開始ライン
                            dbGSPoint += dbBuff;
                            lgBrushBuff.GradientStops.Add(new GradientStop(Colors.DeepSkyBlue, dbGSPoint));	// 下限注意終了ライン
                        }
                        lgBrushBuff.GradientStops.Add(new GradientStop(Colors.Lime, dbGSPoint));		// 通常開始ライン
                        if (this.bl_UseMaxAttention)
                        {
                            dbBuff = this.dbImageGraphRatio * (this.fRangeMaxWarning - this.fRangeMaxAttention);
                            // Measured from the right end: 1 - 0.094 - 0.03 = 0.876 in the
                            // example, so the orange band ends exactly at IG_END_POINT.
                            dbGSPoint = 1.0 - dbBuff - IG_EDGE_POINT;
                            lgBrushBuff.GradientStops.Add(new GradientStop(Colors.Lime, dbGSPoint));		// 通常終了ライン
                            lgBrushBuff.GradientStops.Add(new GradientStop(Colors.Orange, dbGSPoint));		// 上限注意開始ライン
                            dbGSPoint = IG_END_POINT;
                            lgBrushBuff.GradientStops.Add(new GradientStop(Colors.Orange, dbGSPoint));		// 上限注意終了ライン
                            lgBrushBuff.GradientStops.Add(new GradientStop(Colors.Red, dbGSPoint));			// 上限警告開始ライン
                            lgBrushBuff.GradientStops.Add(new GradientStop(Colors.Red, 1.0));			    // 上限警告領域
                        }
                        else
                        {
                            // Without the upper attention band, lime reaches straight to
                            // IG_END_POINT. Once the stops are built, the brush goes to
                            // canvas_Back and the mask is reset to the offset for 0.
                            dbGSPoint = IG_END_POINT;
                            lgBrushBuff.GradientStops.Add(new GradientStop(Colors.Lime, dbGSPoint));		// 通常終了ライン
                            lgBrushBuff.GradientStops.Add(new GradientStop(Colors.Red, dbGSPoint));			// 上限警告開始ライン
                            lgBrushBuff.GradientStops.Add(new GradientStop(Colors.Red, 1.0));			    // 上限警告領域
                        }
                        // バックグラウンドに作成したものを設定
                        canvas_Back.Background = lgBrushBuff;

                        // マスク初期化
                        calculate_MaskImageGraph(0);
                    }
                }
            }
        }

        /// <summary>
        /// 【イメージ使用有効】が選択された場合，
        /// </summary>
        private void indicate_ImageGraph()
        {
            if (bl_UseImageGraph)
            {
                // With the graph on, the text box and Viewbox span one row so the graph row below
                // stays free; with it off they span both rows.
                Grid.SetRowSpan(this.textBox_Back, 1);
                Grid.SetRowSpan(this.viewbox_Stretch, 1);
                this.canvas_Back.Visibility = Visibility.Visible;
                this.canvas_Mask.Visibility = Visibility.Visible;
                // Turning the graph on always sets the row to 0.1 star, replacing any height from
                // property_ImageGraphHeight.
                this.clsBindData.bind_GridHeight_Graph = new System.Windows.GridLength(0.1, System.Windows.GridUnitType.Star);
                // Recomputes the ratio that the off branch zeroed. If the limits are out of order,
                // create_ImageGraph returns early and the ratio stays 0.
                create_ImageGraph();

                // マスク初期化
                calculate_MaskImageGraph(0);
            }
            else
            {
                this.canvas_Back.Visibility = Visibility.Hidden;
                this.canvas_Mask.Visibility = Visibility.Hidden;
                this.clsBindData.bind_GridHeight_Graph = new System.Windows.GridLength(0);
                Grid.SetRowSpan(this.textBox_Back, 2);
                Grid.SetRowSpan(this.viewbox_Stretch, 2);
                // A zero ratio maps every in-range value to 0.03 until create_ImageGraph runs
                // again when the graph is switched on or a limit or attention flag changes.
                this.dbImageGraphRatio = 0;
                
            }
        }

        private void check_MaskImageGraph(float fValue)
        {
            // Mask updates are skipped while the graph is off. Integer callers pass an int
            // converted to float, which is exact only up to 2^24 in magnitude; 16777217 becomes
            // 16777216.
            if (this.bl_UseImageGraph)
            {
                calculate_MaskImageGraph(fValue);
            }
        }

        private void calculate_MaskImageGraph(float fValue)
        {
            System.Windows.Duration duration_Time = new System.Windows.Duration();
            DoubleAnimation doubleAnime_Anime = new DoubleAnimation();
            
            if (this.i_ShowImageGraphFormat == (int)DEF_SHOW_GRAPH.通常表示)
            {
                double dbBuff = 0;
                // 上限値貼り付き
                if (fValue > this.fRangeMaxWarning || this.iColorType == (int)DEF_COLOR_TYPE.上限_警告)
                {
                    // A value above the upper warning limit, or one classed as 上限_警告 and clamped
                    // to that limit, fills the whole width. A value at or below the lower warning
                    // limit sits at 0.03.
                    dbBuff = 1.0;
                }
                // 下限値貼り付き
                else if (fValue <= this.fRangeMinWarning)
                {
                    dbBuff = IG_EDGE_POINT;
                }
                else
                {
                    // Shifts the value by minus before scaling. With limits -10 and 90, 40 gives
                    // (10 + 40) * 0.0094 + 0.03 = 0.50, and 90 gives 0.97.
                    fValue = (float)(this.dbImageGraphMinus + fValue);
                    dbBuff = (float)this.dbImageGraphRatio * fValue + IG_EDGE_POINT;
                }

                // マスク範囲算出
                duration_Time = new System.Windows.Duration(System.TimeSpan.FromMilliseconds(this.ui_ImageGraphTime));
                // A DoubleAnimation with only a target animates from the stop's current offset to
                // dbBuff over ui_ImageGraphTime ms, so a new value arriving mid-animation
                // continues from where the mask is. Both Fix stops get the same animation and so
                // stay at one offset.
                doubleAnime_Anime = new DoubleAnimation(dbBuff, duration_Time);
                // マスク適用
                gradientStop_FixStart.BeginAnimation(GradientStop.OffsetProperty, doubleAnime_Anime);
                gradientStop_FixEnd.BeginAnimation(GradientStop.OffsetProperty, doubleAnime_Anime);
            }
            else
            {
                // In the centred mode 0.5 is the fixed centre. Negative values move the left pair
                // (BeginEnd, FixStart) toward the value's offset; zero and positive values move
                // the right pair (FixEnd, FinalStart). With symmetric limits -90 and 90, the ratio
                // is 0.94/180 and 45 maps to 135 * 0.94/180 + 0.03 = 0.735.
                double dbBuff1;
                double dbBuff2;
                uint iTime1 = this.ui_ImageGraphTime;
                uint iTime2 = this.ui_ImageGraphTime;
                // 上限値貼り付き
                if (fValue > this.fRangeMaxWarning)
                {
                    dbBuff1 = 0.5;
                    dbBuff2 = 1;
                    // Direction switch: when the value crosses to this side, the pair being left
                    // snaps back in 10 ms while the other pair animates over ui_ImageGraphTime.
                    if (this.bl_IGDirection != true)
                    {
                        iTime1 = 10;
                        this.bl_IGDirection = !this.bl_IGDirection;
                    }
                }
                // 下限値貼り付き
                else if (fValue <= this.fRangeMinWarning)
                {
                    // At or below the lower warning limit, the left pair goes to the left edge and
                    // the right pair returns to 0.5.
                    dbBuff1 = 0.0;
                    dbBuff2 = 0.5;
                    if (this.bl_IGDirection == true)
                    {
                        iTime2 = 10;
                        this.bl_IGDirection = !this.bl_IGDirection;
                    }
                }
                else
                {
                    double dbBuff = this.dbImageGraphMinus + fValue;
                    // The side is chosen by the sign of the value itself, not by its offset.
                    // Offsets are capped at 0.49 and 0.51 so a moving pair never lands on the
                    // centre. With limits -10 and 90, 5 maps to 0.171 and is raised to 0.51.
                    if (fValue < 0.0)
                    {
                        dbBuff1 = dbBuff * this.dbImageGraphRatio + IG_EDGE_POINT;
                        dbBuff2 = 0.5;
                        if (this.bl_IGDirection == true)
                        {
                            iTime2 = 10;
                            this.bl_IGDirection = !this.bl_IGDirection;
                        }
                        // 固定位置の近接防止
                        if (dbBuff1 > 0.49)
                        {
                            dbBuff1 = 0.49;
                        }
                    }
                    else
                    {
                        dbBuff1 = 0.5;
                        dbBuff2 = dbBuff * this.dbImageGraphRatio + IG_EDGE_POINT;
                        if (this.bl_IGDirection != true)
                        {
                            iTime1 = 10;
                            this.bl_IGDirection = !this.bl_IGDirection;
                        }
                        // 固定位置の近接防止
                        if (dbBuff2 < 0.51)
                        {
                            dbBuff2 = 0.51;
                        }

                    }
                }
                // マスク範囲算出
                duration_Time = new System.Windows.Duration(System.TimeSpan.FromMilliseconds(iTime1));
                // The left pair uses iTime1 and the right pair iTime2; only the pair being reset
                // on a direction change gets 10 ms.
                doubleAnime_Anime = new DoubleAnimation(dbBuff1, duration_Time);
                // マスク適用
                gradientStop_BeginEnd.BeginAnimation(GradientStop.OffsetProperty, doubleAnime_Anime);
                gradientStop_FixStart.BeginAnimation(GradientStop.OffsetProperty, doubleAnime_Anime);

                // マスク範囲算出
                duration_Time = new System.Windows.Duration(System.TimeSpan.FromMilliseconds(iTime2));
                doubleAnime_Anime = new DoubleAnimation(dbBuff2, duration_Time);
                // マスク適用
                gradientStop_FixEnd.BeginAnimation(GradientStop.OffsetProperty, doubleAnime_Anime);
                gradientStop_FinalStart.BeginAnimation(GradientStop.OffsetProperty, doubleAnime_Anime);
            }
        }

        private void change_OptionGraphType()
        {
            // Sets the fixed offsets each mode starts from. In 通常表示 the outer stops sit at 0 and 1
            // and the moving pair at 0.5; in 角度表示 all four sit at 0.49 and 0.51 around the centre.
            // The stop colors are swapped between the two modes.
            if (this.i_ShowImageGraphFormat == (int)DEF_SHOW_GRAPH.通常表示)
            {
                gradientStop_Begin.Color = Colors.Transparent;
                gradientStop_BeginEnd.Color = Colors.Transparent;
                gradientStop_FixEnd.Color = Colors.Black;
                gradientStop_BeginEnd.Offset = 0.0;
                gradientStop_FinalStart.Offset = 1.0;
                gradientStop_FixStart.Offset = 0.5;
                gradientStop_FixEnd.Offset = 0.5;
            }
            else
            {
                gradientStop_Begin.Color = Colors.Black;
                gradientStop_BeginEnd.Color = Colors.Black;
                gradientStop_FixEnd.Color = Colors.Transparent;
                gradientStop_BeginEnd.Offset = 0.49;
                gradientStop_FinalStart.Offset = 0.51;
                gradientStop_FixStart.Offset = 0.49;
                gradientStop_FixEnd.Offset = 0.51;
            }
        }

        private void change_OptionGraphHeight(GridLength gl_Data)
        {
            this.clsBindData.bind_GridHeight_Graph = gl_Data;
        }

        /// <summary>
        /// GetKeyStates returns flags, and a toggled key adds KeyStates.Toggled, so the Down bit is
        /// tested with a mask rather than by equality. Only Ctrl+click toggles the border, and only
        /// when property_EnableColorBorder is true.
        /// </summary>
        private void grid_Main_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // LCtrlキー or RCtrlキー
            if (this.blEnableColorBorder &&
                ((Keyboard.GetKeyStates(Key.LeftCtrl) & KeyStates.Down) == KeyStates.Down ||
                 (Keyboard.GetKeyStates(Key.RightCtrl) & KeyStates.Down) == KeyStates.Down))
            {
                change_brushColorBorder();
            }
        }

        private void change_brushColorBorder()
        {
            // Toggles between highlighted (thickness 2, brush_BrushColorBorder) and normal
            // (thickness 1, black). Border thickness, padding and color change together on each
            // toggle.
            if (this.blColorBorder == false)
            {
                this.clsBindData.bind_BorderThickness = new Thickness(2,2,2,2);
                this.clsBindData.bind_Padding = new Thickness(-2, -1, -2, -1);
                this.clsBindData.bind_ColorBorder = this.brush_BrushColorBorder;
                this.blColorBorder= true;
                }
            else
            {
                this.clsBindData.bind_BorderThickness = new Thickness(1);
                this.clsBindData.bind_Padding = new Thickness(-2, 0, -2, 0);
                this.clsBindData.bind_ColorBorder = System.Windows.Media.Brushes.Black;
                this.blColorBorder= false;
            }
        }

        private void change_ShowUnit()
        {
            // With property_UseShowUnit on and the defaults, the unit column becomes 0.15 star.
            // Turning it off sets 0 but keeps db_Width_Unit and gut_Width_Unit, so turning it back
            // on restores the width.
            if (this.bl_UseShowUnit)
            {
                this.clsBindData.bind_GridLength_Unit = new System.Windows.GridLength(this.db_Width_Unit, this.gut_Width_Unit);
            }
            else
            {
                this.clsBindData.bind_GridLength_Unit = new System.Windows.GridLength(0);
            }
        }

        private void set_StringUnitData(String strBuff)
        {
            this.clsBindData.bind_StrData_Unit = strBuff;
        }

        private void set_ColorUnitData(System.Windows.Media.Brush brushBuff)
        {
            this.clsBindData.bind_ColorUnit = brushBuff;
        }
        //--------------------------------
        #endregion
    }
}
