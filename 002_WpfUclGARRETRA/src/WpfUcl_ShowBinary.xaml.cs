/*
 * Shows one byte in a WPF user control as eight separately colored bit cells, plus a reference
 * value in hex or decimal. Input arrives either through the bindable property_Data, whose change
 * callback sorts strings, bytes and other objects, or through the method_SetData overloads.
 * Strings are parsed with the chosen number style, and every path ends either in set_ByteData or
 * in a row of question marks. set_ByteData splits the byte into eight characters, hands each one
 * to its own classBindBit, and formats the whole value into the shared classBindData; the grids
 * that the constructor gives these objects as DataContext update from their change notifications.
 * A bit cell gets its renew background when its character changes and returns to its usual
 * background when the same character is set again, while the many color properties only store
 * brushes and let change_ShowColor pick which brush set each bit object uses.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using System.Globalization;


namespace WpfUcl_GARRETRA
{
    /// <summary>
    /// WpfUcl_ShowBinary.xaml の相互作用ロジック
    /// </summary>
    public partial class WpfUcl_ShowBinary : UserControl
    {
        //バインド可能な変数
        public static readonly DependencyProperty PropertyData =
            DependencyProperty.Register("property_Data", typeof(object), typeof(WpfUcl_ShowBinary),
            new PropertyMetadata(
                (byte)0, 
                (DependencyObject sender, DependencyPropertyChangedEventArgs e) => { (sender as WpfUcl_ShowBinary).OnPropertyDataChanged(sender, e); }
            ));

        #region データのプロパティ
        //データのプロパティ  object型指定なので、ビルダで表示できるようになる
        private object objData = null;
        /// <summary>
        /// CLR wrapper over PropertyData. In WPF, bindings and XAML write the dependency property
        /// through SetValue directly, so logic that must run on a change belongs in
        /// OnPropertyDataChanged, not in this setter. The registered default is a boxed byte 0, and
        /// the change callback runs only when the effective value changes. The default therefore
        /// never triggers it, and the control starts from the "00" and "0" set in the bind classes'
        /// constructors. Assigning the same boxed value twice, such as byte 5 and then byte 5
        /// again, also produces no second callback.
        /// </summary>
        [Browsable(true), Description("表示データ\nデータ・バインディング対応"), Category("オリジナル")]
        public object property_Data
        {
            get{
                return GetValue(PropertyData);
            }
            set{
                SetValue(PropertyData, value);
            }
        }
        #endregion

        #region バインドイベント時のイベントハンドラ
        //バインドイベント時のイベントハンドラ  object型指定なので、ビルダで表示できるようになる
        private void OnPropertyDataChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            //バインドデータを記憶しておく
            WpfUcl_ShowBinary myself = dObj as WpfUcl_ShowBinary;
            // dObj is the same instance that the static callback received as sender. The new value
            // is stored in objData first, and the type checks below read it back from that field.
            myself.objData = e.NewValue;

            //バインドデータがstring型の場合と、byte型の場合で処理を変える
            if (myself.objData is string)
            {
                // Strings are parsed with the current property_NumberStyleFormat, so text such as
                // "1A" only converts while the hex style is selected.
                myself.set_StringData((string)myself.objData);
            }
            else if (myself.objData is byte)
            {
                // A boxed byte is shown directly, without any parsing.
                myself.set_ByteData((byte)myself.objData);
            }
            else
            {
                // Other values, such as a boxed int, are shown when they convert to a byte.
                // Null or values outside the byte range show question marks.
                byte bVal;
                // Any other object is turned into invariant text and parsed as a decimal byte,
                // whatever property_NumberStyleFormat is set to. A boxed int 200 becomes "200" and
                // shows as 200, and a double 3.0 becomes "3" and shows as 3, while 300, -1 or 3.5
                // fail the parse.
                if (byte.TryParse(Convert.ToString(myself.objData, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out bVal))
                {
                    myself.set_ByteData(bVal);
                }
                else
                {
                    // Passing null makes set_StringData fail its parse, so all eight bits show "?"
                    // and the reference text is set to null rather than to the object's own text.
                    myself.set_StringData(null);
                }
            }
        }
        #endregion

        #region 入力の表示方法（入力が文字列の場合）のデータのプロパティ
        //入力のデータ形式  入力10進数か入力16進数か
        public enum DEF_NUMBER_STYLE
        {
            /// <summary>
            /// The setter casts these members straight to NumberStyles: 512 is
            /// NumberStyles.AllowHexSpecifier, so renumbering a member changes how strings are
            /// parsed. With hex alone, "FF" gives 255 and "1a" gives 26, but a "0x" prefix, a sign
            /// or spaces fail.
            /// </summary>
            入力_16進 = 512,
            /// <summary>
            /// 4 is NumberStyles.AllowLeadingSign. With it alone, "+7" parses to 7, but surrounding
            /// spaces or an out-of-range value such as "256" fail and produce question marks.
            /// </summary>
            入力_10進 = 4
        };
        //入力のデータ形式  入力10進数か入力16進数か  Enum型変数にしたのでビルダで表示できるようになった
        private int i_NmberStyleFormat = (int)DEF_NUMBER_STYLE.入力_10進;
        /// <summary>
        /// numberStyleFormat is the value actually passed to byte.TryParse, and i_NmberStyleFormat
        /// keeps the same choice as an int for the getter. Both start in the decimal style, and
        /// only the setter below keeps them in step.
        /// </summary>
        private NumberStyles numberStyleFormat = NumberStyles.AllowLeadingSign;
        /// <summary>
        /// Chooses how strings from property_Data or method_SetData(string) are parsed. Bytes, and
        /// other objects coming through property_Data, ignore it.
        /// </summary>
        [Browsable(true), Description("入力のデータ形式"), Category("オリジナル")]
        public DEF_NUMBER_STYLE property_NumberStyleFormat
        {
            get
            {
                return (DEF_NUMBER_STYLE)i_NmberStyleFormat;
            }
            set
            {
                i_NmberStyleFormat = (int)value; 
                // Changing the style affects only later string input; the value already on screen
                // is not parsed again.
                numberStyleFormat = (NumberStyles)i_NmberStyleFormat;
            }
        }
        #endregion

        #region 入力の表示方法（入力2進データの表示形式）のデータのプロパティ
        //入力データの参考表示形式  参考表示を16進表示としているか10進表示としているか
        public enum DEF_SHOW_STYLE
        {
            /// <summary>
            /// create_ShowStyleFormat tests only for the decimal member (0), so this value 1, or
            /// any other number cast into the enum, leads to the hex display.
            /// </summary>
            表示_16進 = 1,
            表示_10進 = 0
        };
        //入力データの参考表示形式  16進表示としているか10進表示としているか  Enum型変数にしたのでビルダで表示できるようになった
        private int i_ShowStyleFormat = (int)DEF_SHOW_STYLE.表示_16進;
        /// <summary>
        /// Composite format that set_ByteData uses for the reference value. Its initial hex form
        /// matches the classBindData constructor (span 1, suffix "h"), so the display is consistent
        /// even if create_ShowStyleFormat never runs.
        /// </summary>
        private string strShowStyleFormat = "{0,2:X2}";
        /// <summary>
        /// Chooses hex or decimal for the reference value and, through create_ShowStyleFormat, the
        /// column span and base suffix that go with it.
        /// </summary>
        [Browsable(true), Description("入力データの参考表示形式"), Category("オリジナル")]
        public DEF_SHOW_STYLE property_ShowStyleFormat
        {
            get
            {
                return (DEF_SHOW_STYLE)i_ShowStyleFormat;
            }
            set
            {
                i_ShowStyleFormat = (int)value;
                // Only the format and layout fields change here. The reference text already on
                // screen keeps its old base until the next byte is set, while its span and suffix
                // switch at once.
                create_ShowStyleFormat();
            }
        }
        #endregion

        #region 入力の表示方法（参考形式を表示する有無）のデータのプロパティ
        //入力データの参考表示の有無
        //入力データの参考表示をする場合、true
        private bool bl_UseShowReferHex = true;
        //入力データの参考表示の有無  Bool型のプロパティにした
        [Browsable(true), Description("入力データの参考表示の有無 (true = 有)"), Category("オリジナル")]
        public bool property_UseShowReferHex
        {
            get{
                return bl_UseShowReferHex;
            }
            set{
                bl_UseShowReferHex = value;
                // Toggling this only resizes the reference column through bind_GridLength_Refer.
                // The reference text is still written on every input, so it reappears up to date
                // when the column is shown again.
                change_ShowReferValue();
            }
        }
        #endregion

        #region ビットの表示色・色変わり（基本色）のデータのプロパティ

        //『１』の文字色  WPFの色はBrush型を使用しているので、基本はBrush型とした
        private Brush brush_TextColor_1 = Brushes.Red;
        /// <summary>
        /// Common text brush for the character "1", used by every bit whose individual flag is
        /// false. Like all color setters, this one ends in change_ShowColor. That method only
        /// stores brushes in the bit objects, so a cell shows the new brush the next time its
        /// set_Data assigns colors.
        /// </summary>
        [Browsable(true), Description("『１』の文字色"), Category("オリジナル")]
        public Brush property_TextColor1
        {   get{
                return brush_TextColor_1;
            }
            set{
                brush_TextColor_1 = value;
                // change_ShowColor re-selects the brush set for all eight bits, not just for the
                // ones that use the common colors.
                change_ShowColor();
            }
        }

        //『０』の文字色  WPFの色はBrush型を使用しているので、基本はBrush型とした
        private Brush brush_TextColor_0 = Brushes.White;
        [Browsable(true), Description("『０』の文字色"), Category("オリジナル")]
        public Brush property_TextColor0
        {
            get{
                return brush_TextColor_0;
            }
            set{
                brush_TextColor_0 =value;
                // Only the exact character "0" takes this brush; "1" and the "?" shown for
                // unreadable input both take the "1" brush.
                change_ShowColor();
            }
        }

        //背景色（値が更新した時の背景色）  WPFの色はBrush型を使用しているので、基本はBrush型とした
        private Brush brush_BackColor_Renew = Brushes.Lime;
        [Browsable(true), Description("文字が更新した時の背景色"), Category("オリジナル")]
        public Brush property_BackColorRenew
        {
            get{
                return brush_BackColor_Renew;
            }
            set{
                brush_BackColor_Renew = value;
                // Background a cell gets in the update where its character changes, for example
                // when a bit goes from 0 to 1.
                change_ShowColor();
            }
        }

        //背景色（値が更新した後の背景色）  WPFの色はBrush型を使用しているので、基本はBrush型とした
        private Brush brush_BackColor_Usual = Brushes.Black;
        [Browsable(true), Description("通常時の背景色"), Category("オリジナル")]
        public Brush property_BackColorUsual
        {
            get{
                return brush_BackColor_Usual;
            }
            set{
                brush_BackColor_Usual = value;
                // Background a cell returns to when set_Data is called again with the character it
                // already shows.
                change_ShowColor();
            }
        }

        //背景色（初期状態）  WPFの色はBrush型を使用しているので、基本はBrush型とした
        private Brush brush_BackColor_Bit = Brushes.Transparent;
        #endregion

        #region ビットの表示色・色変わり（Bit7）のデータのプロパティ

        //Bit 7 の個別表示の有無  trueは有効
        private bool bl_UseShowPieceBit7 = false;
        /// <summary>
        /// When true, bit 7 uses the four _Bit7 brushes below instead of the common ones. While it
        /// is false, those brushes are stored but not applied.
        /// </summary>
        [Browsable(true), Description("Bit 7 の個別指定表示の有無 (true = 有効)"), Category("オリジナル (Bit 7)")]
        public bool property_UseShowPieceBit7
        {
            get{
                return bl_UseShowPieceBit7;
            }
            set{
                bl_UseShowPieceBit7 = value;
                change_ShowColor();
            }
        }

        //Bit 7 の『１』の文字色  Brush型
        private Brush brush_TextColor_1_Bit7 = Brushes.Red;
        /// <summary>
        /// Bit 7 is the first character of the padded binary string, so every value from 128 (80h)
        /// upward shows this bit as 1.
        /// </summary>
        [Browsable(true), Description("Bit 7 の『１』の文字色"), Category("オリジナル (Bit 7)")]
        public Brush property_TextColor1_Bit7
        {   get{
                return brush_TextColor_1_Bit7;
            }
            set{
                brush_TextColor_1_Bit7 = value;
                change_ShowColor();
            }
        }

        //Bit 7 の『０』の文字色  Brush型
        private Brush brush_TextColor_0_Bit7 = Brushes.White;
        /// <summary>
        /// Applied to bit 7 only while property_UseShowPieceBit7 is true; otherwise bit 7 uses
        /// property_TextColor0.
        /// </summary>
        [Browsable(true), Description("Bit 7 の『０』の文字色"), Category("オリジナル (Bit 7)")]
        public Brush property_TextColor0_Bit7
        {
            get{
                return brush_TextColor_0_Bit7;
            }
            set{
                brush_TextColor_0_Bit7 =value;
                change_ShowColor();
            }
        }

        //Bit 7 の背景色（値が更新した時の背景色）  Brush型
        private Brush brush_BackColor_Renew_Bit7 = Brushes.Lime;
        [Browsable(true), Description("Bit 7 の文字が更新した時の背景色"), Category("オリジナル (Bit 7)")]
        public Brush property_BackColorRenew_Bit7
        {
            get{
                return brush_BackColor_Renew_Bit7;
            }
            set{
                brush_BackColor_Renew_Bit7 = value;
                change_ShowColor();
            }
        }

        //Bit 7 の背景色（値が更新した後の背景色）  Brush型
        private Brush brush_BackColor_Usual_Bit7 = Brushes.Black;
        /// <summary>
        /// The renew and usual backgrounds pair up the same way as the common ones: the renew brush
        /// is shown on a change and the usual brush on a repeat.
        /// </summary>
        [Browsable(true), Description("Bit 7 の通常時の背景色"), Category("オリジナル (Bit 7)")]
        public Brush property_BackColorUsual_Bit7
        {
            get{
                return brush_BackColor_Usual_Bit7;
            }
            set{
                brush_BackColor_Usual_Bit7 = value;
                change_ShowColor();
            }
        }
        #endregion

        #region ビットの表示色・色変わり（Bit6）のデータのプロパティ
        //Bit 6 の個別表示の有無  trueは有効
        private bool bl_UseShowPieceBit6 = false;
        /// <summary>
        /// Bit 6 is the second character of the padded string. 64 (40h) sets only this bit, and 192
        /// (C0h) sets it together with bit 7.
        /// </summary>
        [Browsable(true), Description("Bit 6 の個別指定表示の有無 (true = 有効)"), Category("オリジナル (Bit 6)")]
        public bool property_UseShowPieceBit6
        {
            get{
                return bl_UseShowPieceBit6;
            }
            set{
                bl_UseShowPieceBit6 = value;
                change_ShowColor();
            }
        }

        //Bit 6 の『１』の文字色  Brush型
        private Brush brush_TextColor_1_Bit6 = Brushes.Red;
        [Browsable(true), Description("Bit 6 の『１』の文字色"), Category("オリジナル (Bit 6)")]
        public Brush property_TextColor1_Bit6
        {   get{
                return brush_TextColor_1_Bit6;
            }
            set{
                brush_TextColor_1_Bit6 = value;
                change_ShowColor();
            }
        }

        //Bit 6 の『０』の文字色  Brush型
        private Brush brush_TextColor_0_Bit6 = Brushes.White;
        [Browsable(true), Description("Bit 6 の『０』の文字色"), Category("オリジナル (Bit 6)")]
        public Brush property_TextColor0_Bit6
        {
            get{
                return brush_TextColor_0_Bit6;
            }
            set{
                brush_TextColor_0_Bit6 =value;
                change_ShowColor();
            }
        }

        //Bit 6 の背景色（値が更新した時の背景色）  Brush型
        private Brush brush_BackColor_Renew_Bit6 = Brushes.Lime;
        [Browsable(true), Description("Bit 6 の文字が更新した時の背景色"), Category("オリジナル (Bit 6)")]
        public Brush property_BackColorRenew_Bit6
        {
            get{
                return brush_BackColor_Renew_Bit6;
            }
            set{
                brush_BackColor_Renew_Bit6 = value;
                change_ShowColor();
            }
        }

        //Bit 6 の背景色（値が更新した後の背景色）  Brush型
        private Brush brush_BackColor_Usual_Bit6 = Brushes.Black;
        [Browsable(true), Description("Bit 6 の通常時の背景色"), Category("オリジナル (Bit 6)")]
        public Brush property_BackColorUsual_Bit6
        {
            get{
                return brush_BackColor_Usual_Bit6;
            }
            set{
                brush_BackColor_Usual_Bit6 = value;
                change_ShowColor();
            }
        }
        #endregion

        #region ビットの表示色・色変わり（Bit5）のデータのプロパティ
        //Bit 5 の個別表示の有無  trueは有効
        private bool bl_UseShowPieceBit5 = false;
        /// <summary>
        /// Bit 5 stands for 32 (20h) and is the third character; for example, 0x2F gives 00101111,
        /// so bit 5 shows 1.
        /// </summary>
        [Browsable(true), Description("Bit 5 の個別指定表示の有無 (true = 有効)"), Category("オリジナル (Bit 5)")]
        public bool property_UseShowPieceBit5
        {
            get{
                return bl_UseShowPieceBit5;
            }
            set{
                bl_UseShowPieceBit5 = value;
                change_ShowColor();
            }
        }

        //Bit 5 の『１』の文字色  Brush型
        private Brush brush_TextColor_1_Bit5 = Brushes.Red;
        [Browsable(true), Description("Bit 5 の『１』の文字色"), Category("オリジナル (Bit 5)")]
        public Brush property_TextColor1_Bit5
        {   get{
                return brush_TextColor_1_Bit5;
            }
            set{
                brush_TextColor_1_Bit5 = value;
                change_ShowColor();
            }
        }

        //Bit 5 の『０』の文字色  Brush型
        private Brush brush_TextColor_0_Bit5 = Brushes.White;
        [Browsable(true), Description("Bit 5 の『０』の文字色"), Category("オリジナル (Bit 5)")]
        public Brush property_TextColor0_Bit5
        {
            get{
                return brush_TextColor_0_Bit5;
            }
            set{
                brush_TextColor_0_Bit5 =value;
                change_ShowColor();
            }
        }

        //Bit 5 の背景色（値が更新した時の背景色）  Brush型
        private Brush brush_BackColor_Renew_Bit5 = Brushes.Lime;
        [Browsable(true), Description("Bit 5 の文字が更新した時の背景色"), Category("オリジナル (Bit 5)")]
        public Brush property_BackColorRenew_Bit5
        {
            get{
                return brush_BackColor_Renew_Bit5;
            }
            set{
                brush_BackColor_Renew_Bit5 = value;
                change_ShowColor();
            }
        }

        //Bit 5 の背景色（値が更新した後の背景色）  Brush型
        private Brush brush_BackColor_Usual_Bit5 = Brushes.Black;
        [Browsable(true), Description("Bit 5 の通常時の背景色"), Category("オリジナル (Bit 5)")]
        public Brush property_BackColorUsual_Bit5
        {
            get{
                return brush_BackColor_Usual_Bit5;
            }
            set{
                brush_BackColor_Usual_Bit5 = value;
                change_ShowColor();
            }
        }
        #endregion

        #region ビットの表示色・色変わり（Bit4）のデータのプロパティ
        //Bit 4 の個別表示の有無  trueは有効
        private bool bl_UseShowPieceBit4 = false;
        /// <summary>
        /// Bit 4 stands for 16 (10h). The decimal input 15 is 00001111 and leaves this bit at 0,
        /// while 16 is 00010000 and sets only this bit.
        /// </summary>
        [Browsable(true), Description("Bit 4 の個別指定表示の有無 (true = 有効)"), Category("オリジナル (Bit 4)")]
        public bool property_UseShowPieceBit4
        {
            get{
                return bl_UseShowPieceBit4;
            }
            set{
                bl_UseShowPieceBit4 = value;
                change_ShowColor();
            }
        }

        //Bit 4 の『１』の文字色  Brush型
        private Brush brush_TextColor_1_Bit4 = Brushes.Red;
        [Browsable(true), Description("Bit 4 の『１』の文字色"), Category("オリジナル (Bit 4)")]
        public Brush property_TextColor1_Bit4
        {   get{
                return brush_TextColor_1_Bit4;
            }
            set{
                brush_TextColor_1_Bit4 = value;
                change_ShowColor();
            }
        }

        //Bit 4 の『０』の文字色  Brush型
        private Brush brush_TextColor_0_Bit4 = Brushes.White;
        [Browsable(true), Description("Bit 4 の『０』の文字色"), Category("オリジナル (Bit 4)")]
        public Brush property_TextColor0_Bit4
        {
            get{
                return brush_TextColor_0_Bit4;
            }
            set{
                brush_TextColor_0_Bit4 =value;
                change_ShowColor();
            }
        }

        //Bit 4 の背景色（値が更新した時の背景色）  Brush型
        private Brush brush_BackColor_Renew_Bit4 = Brushes.Lime;
        [Browsable(true), Description("Bit 4 の文字が更新した時の背景色"), Category("オリジナル (Bit 4)")]
        public Brush property_BackColorRenew_Bit4
        {
            get{
                return brush_BackColor_Renew_Bit4;
            }
            set{
                brush_BackColor_Renew_Bit4 = value;
                change_ShowColor();
            }
        }

        //Bit 4 の背景色（値が更新した後の背景色）  Brush型
        private Brush brush_BackColor_Usual_Bit4 = Brushes.Black;
        [Browsable(true), Description("Bit 4 の通常時の背景色"), Category("オリジナル (Bit 4)")]
        public Brush property_BackColorUsual_Bit4
        {
            get{
                return brush_BackColor_Usual_Bit4;
            }
            set{
                brush_BackColor_Usual_Bit4 = value;
                change_ShowColor();
            }
        }
        #endregion

        #region ビットの表示色・色変わり（Bit3）のデータのプロパティ
        //Bit 3 の個別表示の有無  trueは有効
        private bool bl_UseShowPieceBit3 = false;
        /// <summary>
        /// Bit 3 stands for 8. The hex input "1A" gives 00011010, with bit 3, the fifth character,
        /// set to 1.
        /// </summary>
        [Browsable(true), Description("Bit 3 の個別指定表示の有無 (true = 有効)"), Category("オリジナル (Bit 3)")]
        public bool property_UseShowPieceBit3
        {
            get{
                return bl_UseShowPieceBit3;
            }
            set{
                bl_UseShowPieceBit3 = value;
                change_ShowColor();
            }
        }

        //Bit 3 の『１』の文字色  Brush型
        private Brush brush_TextColor_1_Bit3 = Brushes.Red;
        [Browsable(true), Description("Bit 3 の『１』の文字色"), Category("オリジナル (Bit 3)")]
        public Brush property_TextColor1_Bit3
        {   get{
                return brush_TextColor_1_Bit3;
            }
            set{
                brush_TextColor_1_Bit3 = value;
                change_ShowColor();
            }
        }

        //Bit 3 の『０』の文字色  Brush型
        private Brush brush_TextColor_0_Bit3 = Brushes.White;
        [Browsable(true), Description("Bit 3 の『０』の文字色"), Category("オリジナル (Bit 3)")]
        public Brush property_TextColor0_Bit3
        {
            get{
                return brush_TextColor_0_Bit3;
            }
            set{
                brush_TextColor_0_Bit3 =value;
                change_ShowColor();
            }
        }

        //Bit 3 の背景色（値が更新した時の背景色）  Brush型
        private Brush brush_BackColor_Renew_Bit3 = Brushes.Lime;
        [Browsable(true), Description("Bit 3 の文字が更新した時の背景色"), Category("オリジナル (Bit 3)")]
        public Brush property_BackColorRenew_Bit3
        {
            get{
                return brush_BackColor_Renew_Bit3;
            }
            set{
                brush_BackColor_Renew_Bit3 = value;
                change_ShowColor();
            }
        }

        //Bit 3 の背景色（値が更新した後の背景色）  Brush型
        private Brush brush_BackColor_Usual_Bit3 = Brushes.Black;
        [Browsable(true), Description("Bit 3 の通常時の背景色"), Category("オリジナル (Bit 3)")]
        public Brush property_BackColorUsual_Bit3
        {
            get{
                return brush_BackColor_Usual_Bit3;
            }
            set{
                brush_BackColor_Usual_Bit3 = value;
                change_ShowColor();
            }
        }
        #endregion

        #region ビットの表示色・色変わり（Bit2）のデータのプロパティ
        //Bit 2 の個別表示の有無  trueは有効
        private bool bl_UseShowPieceBit2 = false;
        /// <summary>
        /// Bit 2 stands for 4. The value 5 is 00000101, so bit 2 (the sixth character) and bit 0
        /// show 1.
        /// </summary>
        [Browsable(true), Description("Bit 2 の個別指定表示の有無 (true = 有効)"), Category("オリジナル (Bit 2)")]
        public bool property_UseShowPieceBit2
        {
            get{
                return bl_UseShowPieceBit2;
            }
            set{
                bl_UseShowPieceBit2 = value;
                change_ShowColor();
            }
        }

        //Bit 2 の『１』の文字色  Brush型
        private Brush brush_TextColor_1_Bit2 = Brushes.Red;
        [Browsable(true), Description("Bit 2 の『１』の文字色"), Category("オリジナル (Bit 2)")]
        public Brush property_TextColor1_Bit2
        {   get{
                return brush_TextColor_1_Bit2;
            }
            set{
                brush_TextColor_1_Bit2 = value;
                change_ShowColor();
            }
        }

        //Bit 2 の『０』の文字色  Brush型
        private Brush brush_TextColor_0_Bit2 = Brushes.White;
        [Browsable(true), Description("Bit 2 の『０』の文字色"), Category("オリジナル (Bit 2)")]
        public Brush property_TextColor0_Bit2
        {
            get{
                return brush_TextColor_0_Bit2;
            }
            set{
                brush_TextColor_0_Bit2 =value;
                change_ShowColor();
            }
        }

        //Bit 2 の背景色（値が更新した時の背景色）  Brush型
        private Brush brush_BackColor_Renew_Bit2 = Brushes.Lime;
        [Browsable(true), Description("Bit 2 の文字が更新した時の背景色"), Category("オリジナル (Bit 2)")]
        public Brush property_BackColorRenew_Bit2
        {
            get{
                return brush_BackColor_Renew_Bit2;
            }
            set{
                brush_BackColor_Renew_Bit2 = value;
                change_ShowColor();
            }
        }

        //Bit 2 の背景色（値が更新した後の背景色）  Brush型
        private Brush brush_BackColor_Usual_Bit2 = Brushes.Black;
        [Browsable(true), Description("Bit 2 の通常時の背景色"), Category("オリジナル (Bit 2)")]
        public Brush property_BackColorUsual_Bit2
        {
            get{
                return brush_BackColor_Usual_Bit2;
            }
            set{
                brush_BackColor_Usual_Bit2 = value;
                change_ShowColor();
            }
        }
        #endregion

        #region ビットの表示色・色変わり（Bit1）のデータのプロパティ
        //Bit 1 の個別表示の有無  trueは有効
        private bool bl_UseShowPieceBit1 = false;
        /// <summary>
        /// Bit 1 stands for 2. Going from 2 to 3 keeps bit 1 at 1, so on that update this cell
        /// reverts to its usual background while bit 0 switches to its renew background.
        /// </summary>
        [Browsable(true), Description("Bit 1 の個別指定表示の有無 (true = 有効)"), Category("オリジナル (Bit 1)")]
        public bool property_UseShowPieceBit1
        {
            get{
                return bl_UseShowPieceBit1;
            }
            set{
                bl_UseShowPieceBit1 = value;
                change_ShowColor();
            }
        }

        //Bit 1 の『１』の文字色  Brush型
        private Brush brush_TextColor_1_Bit1 = Brushes.Red;
        [Browsable(true), Description("Bit 1 の『１』の文字色"), Category("オリジナル (Bit 1)")]
        public Brush property_TextColor1_Bit1
        {   get{
                return brush_TextColor_1_Bit1;
            }
            set{
                brush_TextColor_1_Bit1 = value;
                change_ShowColor();
            }
        }

        //Bit 1 の『０』の文字色  Brush型
        private Brush brush_TextColor_0_Bit1 = Brushes.White;
        [Browsable(true), Description("Bit 1 の『０』の文字色"), Category("オリジナル (Bit 1)")]
        public Brush property_TextColor0_Bit1
        {
            get{
                return brush_TextColor_0_Bit1;
            }
            set{
                brush_TextColor_0_Bit1 =value;
                change_ShowColor();
            }
        }

        //Bit 1 の背景色（値が更新した時の背景色）  Brush型
        private Brush brush_BackColor_Renew_Bit1 = Brushes.Lime;
        [Browsable(true), Description("Bit 1 の文字が更新した時の背景色"), Category("オリジナル (Bit 1)")]
        public Brush property_BackColorRenew_Bit1
        {
            get{
                return brush_BackColor_Renew_Bit1;
            }
            set{
                brush_BackColor_Renew_Bit1 = value;
                change_ShowColor();
            }
        }

        //Bit 1 の背景色（値が更新した後の背景色）  Brush型
        private Brush brush_BackColor_Usual_Bit1 = Brushes.Black;
        [Browsable(true), Description("Bit 1 の通常時の背景色"), Category("オリジナル (Bit 1)")]
        public Brush property_BackColorUsual_Bit1
        {
            get{
                return brush_BackColor_Usual_Bit1;
            }
            set{
                brush_BackColor_Usual_Bit1 = value;
                change_ShowColor();
            }
        }
        #endregion

        #region ビットの表示色・色変わり（Bit0）のデータのプロパティ
        //Bit 0 の個別表示の有無  trueは有効
        private bool bl_UseShowPieceBit0 = false;
        /// <summary>
        /// Bit 0 is the last character and stands for 1, so it alternates on every step of the
        /// value: 4, 5, 6 give 0, 1, 0 here.
        /// </summary>
        [Browsable(true), Description("Bit 0 の個別指定表示の有無 (true = 有効)"), Category("オリジナル (Bit 0)")]
        public bool property_UseShowPieceBit0
        {
            get{
                return bl_UseShowPieceBit0;
            }
            set{
                bl_UseShowPieceBit0 = value;
                change_ShowColor();
            }
        }

        //Bit 0 の『１』の文字色  Brush型
        private Brush brush_TextColor_1_Bit0 = Brushes.Red;
        [Browsable(true), Description("Bit 0 の『１』の文字色"), Category("オリジナル (Bit 0)")]
        public Brush property_TextColor1_Bit0
        {   get{
                return brush_TextColor_1_Bit0;
            }
            set{
                brush_TextColor_1_Bit0 = value;
                change_ShowColor();
            }
        }

        //Bit 0 の『０』の文字色  Brush型
        private Brush brush_TextColor_0_Bit0 = Brushes.White;
        [Browsable(true), Description("Bit 0 の『０』の文字色"), Category("オリジナル (Bit 0)")]
        public Brush property_TextColor0_Bit0
        {
            get{
                return brush_TextColor_0_Bit0;
            }
            set{
                brush_TextColor_0_Bit0 =value;
                change_ShowColor();
            }
        }

        //Bit 0 の背景色（値が更新した時の背景色）  Brush型
        private Brush brush_BackColor_Renew_Bit0 = Brushes.Lime;
        [Browsable(true), Description("Bit 0 の文字が更新した時の背景色"), Category("オリジナル (Bit 0)")]
        public Brush property_BackColorRenew_Bit0
        {
            get{
                return brush_BackColor_Renew_Bit0;
            }
            set{
                brush_BackColor_Renew_Bit0 = value;
                change_ShowColor();
            }
        }

        //Bit 0 の背景色（値が更新した後の背景色）  Brush型
        private Brush brush_BackColor_Usual_Bit0 = Brushes.Black;
        [Browsable(true), Description("Bit 0 の通常時の背景色"), Category("オリジナル (Bit 0)")]
        public Brush property_BackColorUsual_Bit0
        {
            get{
                return brush_BackColor_Usual_Bit0;
            }
            set{
                brush_BackColor_Usual_Bit0 = value;
                change_ShowColor();
            }
        }
        #endregion

        #region バージョン情報プロパティ表示
        //バージョン情報
        private string strVersion;
        /// <summary>
        /// Information properties have getters only; their text is fixed in the constructor and
        /// cannot be changed from a designer or binding.
        /// </summary>
        [Browsable(true), Description("Version情報"), Category("オリジナル")]
        public string property_Version
        {
            get{
                return strVersion;
            }
        }

        //コントロール名称
        private string strTitle;
        [Browsable(true), Description("タイトル名"), Category("オリジナル")]
        public string property_Title
        {
            get{
                return strTitle;
            }
        }

        //製品名称
        private string strProduct;
        [Browsable(true), Description("プロダクト名"), Category("オリジナル")]
        public string property_Product
        {
            get{
                return strProduct;
            }
        }

        //制作者名称
        private string strDescription;
        [Browsable(true), Description("作成者"), Category("オリジナル")]
        public string property_Description
        {
            get{
                return strDescription;
            }
        }
        #endregion

        //出力表示部のバインドクラスのインスタンスを新規生成
        private classBindData clsBindData = new classBindData();

        //入力データ１ビットごとのバインドクラスのインスタンスを新規生成
        private classBindBit clsBindBit7 = new classBindBit();    //ビット 7 データ
        private classBindBit clsBindBit6 = new classBindBit();    //ビット 6 データ
        private classBindBit clsBindBit5 = new classBindBit();    //ビット 5 データ
        private classBindBit clsBindBit4 = new classBindBit();    //ビット 4 データ
        private classBindBit clsBindBit3 = new classBindBit();    //ビット 3 データ
        private classBindBit clsBindBit2 = new classBindBit();    //ビット 2 データ
        private classBindBit clsBindBit1 = new classBindBit();    //ビット 1 データ
        private classBindBit clsBindBit0 = new classBindBit();    //ビット 0 データ

        //I/Fクラスの初期設定
        public WpfUcl_ShowBinary()
        {
            //' この呼び出しは、デザイナーで必要です。
            InitializeComponent();

            //出力表示部のバインド開始
            grid_Main.DataContext = clsBindData;

            //入力データ１ビットごとの表示部のバインド開始
            grid_Bit7.DataContext = clsBindBit7;
            // InitializeComponent has already created grid_Main and the grid_Bit fields at this
            // point. Each bit grid gets its own classBindBit, so the same binding paths inside
            // each grid resolve to a different bit. Swapping two of these lines would swap which
            // bits the cells display.
            grid_Bit6.DataContext = clsBindBit6;
            grid_Bit5.DataContext = clsBindBit5;
            grid_Bit4.DataContext = clsBindBit4;
            grid_Bit3.DataContext = clsBindBit3;
            grid_Bit2.DataContext = clsBindBit2;
            grid_Bit1.DataContext = clsBindBit1;
            grid_Bit0.DataContext = clsBindBit0;

            //バージョン情報記憶
            strVersion = "1.0.0.0";             //バージョン情報
            // After the information strings, the constructor ends with change_ShowColor. That call
            // copies the brush fields, still at their initializer values, into the eight bit
            // objects. Brushes assigned later from XAML or code run change_ShowColor again through
            // their setters.
            strTitle = "２進数データ表示用コントロール";         //コントロール名称
            // Product name is whatever ToString returns for this control instance at construction
            // time.
            strProduct = this.ToString();       //製品名称
            strDescription = "DevTeam_A.Sample";     //制作者名称

            //色設定変更
            change_ShowColor();
        }

        //=============================================================
        //==
        //==                  【公開メソッド：データセット文字列】
        //==  処理概要：データを設定
        //==
        //=============================================================
        public void method_SetData(string strBuff)
        {
            // String entry point that bypasses property_Data. The dependency property keeps its
            // last value, so setting it later to that same value raises no change callback and
            // does not redraw.
            set_StringData(strBuff);
        }

        //=============================================================
        //==
        //==                  【公開メソッド：データセットｂｙｔｅ型】
        //==  処理概要：データを設定
        //==
        //=============================================================
        public void method_SetData(byte bytBuff)
        {
            // Byte entry point with the same relation to property_Data as the string overload.
            // Calling it twice with the same byte does reach set_Data again, which returns every
            // cell to its usual background.
            set_ByteData(bytBuff);
        }

        //=============================================================
        //==　Private処理
        //=============================================================

        //=============================================================
        //==
        //==               【プライベートメソッド：参考表示形式の作成】
        //==  処理概要：入力参考表示形式を16進表示か10進表示とするかの設定
        //==
        //=============================================================
        private void create_ShowStyleFormat()
        {
            //入力参考表示形式の作成
            if (i_ShowStyleFormat == (int)DEF_SHOW_STYLE.表示_10進){
                // Decimal: width 3, right aligned with spaces, so 5 gives "  5" and 255 gives
                // "255". The wider text takes a column span of 2 and has no base suffix.
                strShowStyleFormat = "{0,3:D}";     //{3桁右詰で左スペース埋め}
                clsBindData.bind_ColumnSpan_Refer = 2;
                clsBindData.bind_Base_Refer = "";
            }
            else{
                // Hex: two uppercase digits padded with zero, so 5 gives "05" and 255 gives "FF",
                // in one column followed by an "h" suffix.
                strShowStyleFormat = "{0,2:X2}";    //{2桁右詰で左0埋め}
                clsBindData.bind_ColumnSpan_Refer = 1;
                clsBindData.bind_Base_Refer = "h";
            }
        }

        //=============================================================
        //==
        //==              【プライベートメソッド：参考形式有無の変更】
        //==  処理概要：入力参考表示形式を表示するかしないかの設定
        //==
        //=============================================================
        private void change_ShowReferValue()
        {
            // 4* gives the reference column a proportional share of the width, while a fixed 0
            // collapses it and leaves its binding in place.
            if (bl_UseShowReferHex == true){
                clsBindData.bind_GridLength_Refer = new GridLength(4, GridUnitType.Star);
            }
            else{
                clsBindData.bind_GridLength_Refer = new GridLength(0);
            }
        }

        //=============================================================
        //==
        //==                   【プライベートメソッド：色変更】
        //==  処理概要：各ビットの表示背景色・文字色の設定をビット別の設定で許可するかの設定
        //==
        //=============================================================
        private void change_ShowColor()
        {
            //Bit 7
            if (bl_UseShowPieceBit7 == true){
                // Individual brushes for this bit. renew_ColorSetting stores them only, so the
                // cell picks them up when set_Data next assigns its colors.
                clsBindBit7.renew_ColorSetting(brush_TextColor_1_Bit7
                                             , brush_TextColor_0_Bit7
                                             , brush_BackColor_Renew_Bit7
                                             , brush_BackColor_Usual_Bit7);
            }
            else{
                // Common brushes, passed to every bit whose individual flag is false.
                clsBindBit7.renew_ColorSetting(brush_TextColor_1
                                             , brush_TextColor_0
                                             , brush_BackColor_Renew
                                             , brush_BackColor_Usual);
            }

            //Bit 6
            if (bl_UseShowPieceBit6 == true){
                clsBindBit6.renew_ColorSetting(brush_TextColor_1_Bit6
                                             , brush_TextColor_0_Bit6
                                             , brush_BackColor_Renew_Bit6
                                             , brush_BackColor_Usual_Bit6);
            }
            else{
                clsBindBit6.renew_ColorSetting(brush_TextColor_1
                                             , brush_TextColor_0
                                             , brush_BackColor_Renew
                                             , brush_BackColor_Usual);
            }

            //Bit 5
            if (bl_UseShowPieceBit5 == true){
                clsBindBit5.renew_ColorSetting(brush_TextColor_1_Bit5
                                             , brush_TextColor_0_Bit5
                                             , brush_BackColor_Renew_Bit5
                                             , brush_BackColor_Usual_Bit5);
            }
            else{
                clsBindBit5.renew_ColorSetting(brush_TextColor_1
                                             , brush_TextColor_0
                                             , brush_BackColor_Renew
                                             , brush_BackColor_Usual);
            }

            //Bit 4
            if (bl_UseShowPieceBit4 == true){
                clsBindBit4.renew_ColorSetting(brush_TextColor_1_Bit4
                                             , brush_TextColor_0_Bit4
                                             , brush_BackColor_Renew_Bit4
                                             , brush_BackColor_Usual_Bit4);
            }
            else{
                clsBindBit4.renew_ColorSetting(brush_TextColor_1
                                             , brush_TextColor_0
                                             , brush_BackColor_Renew
                                             , brush_BackColor_Usual);
            }

            //Bit 3
            if (bl_UseShowPieceBit3 == true){
                clsBindBit3.renew_ColorSetting(brush_TextColor_1_Bit3
                                             , brush_TextColor_0_Bit3
                                             , brush_BackColor_Renew_Bit3
                                             , brush_BackColor_Usual_Bit3);
            }
            else{
                clsBindBit3.renew_ColorSetting(brush_TextColor_1
                                             , brush_TextColor_0
                                             , brush_BackColor_Renew
                                             , brush_BackColor_Usual);
            }

            //Bit 2
            if (bl_UseShowPieceBit2 == true){
                clsBindBit2.renew_ColorSetting(brush_TextColor_1_Bit2
                                             , brush_TextColor_0_Bit2
                                             , brush_BackColor_Renew_Bit2
                                             , brush_BackColor_Usual_Bit2);
            }
            else{
                clsBindBit2.renew_ColorSetting(brush_TextColor_1
                                             , brush_TextColor_0
                                             , brush_BackColor_Renew
                                             , brush_BackColor_Usual);
            }

            //Bit 1
            if (bl_UseShowPieceBit1 == true){
                clsBindBit1.renew_ColorSetting(brush_TextColor_1_Bit1
                                             , brush_TextColor_0_Bit1
                                             , brush_BackColor_Renew_Bit1
                                             , brush_BackColor_Usual_Bit1);
            }
            else{
                clsBindBit1.renew_ColorSetting(brush_TextColor_1
                                             , brush_TextColor_0
                                             , brush_BackColor_Renew
                                             , brush_BackColor_Usual);
            }

            //Bit 0
            if (bl_UseShowPieceBit0 == true){
                clsBindBit0.renew_ColorSetting(brush_TextColor_1_Bit0
                                             , brush_TextColor_0_Bit0
                                             , brush_BackColor_Renew_Bit0
                                             , brush_BackColor_Usual_Bit0);
            }
            else{
                // The eight blocks are independent of each other, so their order does not affect
                // the result.
                clsBindBit0.renew_ColorSetting(brush_TextColor_1
                                             , brush_TextColor_0
                                             , brush_BackColor_Renew
                                             , brush_BackColor_Usual);
            }
        }

        //=============================================================
        //==
        //==                 【プライベートメソッド：String型データ設定】
        //==  処理概要：文字列を表示データに変換格納
        //==
        //=============================================================
        private void set_StringData(string strBuff)
        {
            // The text is parsed with numberStyleFormat and the current culture's
            // NumberFormatInfo. Null, empty or out-of-range text fails, for example "256" in
            // decimal or "100" in hex (256), and so does text that does not fit the selected
            // style, such as "1A" in decimal.
            byte bBuff;     //文字列の数値への変換　変換用バッファ

            if (byte.TryParse(strBuff, numberStyleFormat, NumberFormatInfo.CurrentInfo, out bBuff))
            {
                set_ByteData(bBuff);
            }
            else{
                //文字列からbyte型の変換に失敗は、データ読み取り不可能の表示を行う
                clsBindBit7.set_Data("?");
                // Each cell receives "?", which classBindBit colors like a "1". A second failed
                // input in a row finds "?" unchanged, so the cells go back to the usual
                // background.
                clsBindBit6.set_Data("?");
                clsBindBit5.set_Data("?");
                clsBindBit4.set_Data("?");
                clsBindBit3.set_Data("?");
                clsBindBit2.set_Data("?");
                clsBindBit1.set_Data("?");
                clsBindBit0.set_Data("?");
                // The reference area shows the rejected text as it was given, without the hex or
                // decimal format, so "ZZ" appears as is.
                clsBindData.set_Data(strBuff);
            }
        }

        //=============================================================
        //==
        //==                【プライベートメソッド：b_yte型データ設定】
        //==  処理概要：byte型を表示データに変換格納
        //==
        //=============================================================
        private void set_ByteData(byte bBuff)
        {
            //byte型データ(1バイトデータ)をBit型データ文字列に変更
            string strBit = Convert.ToString(bBuff, 2).PadLeft(8, '0');
            //1bit単位でバインド用データ文字列に格納
            clsBindBit7.set_Data(strBit.Substring(0, 1));    //' ビット 7 データ
            // Index 0 of the padded string is the most significant bit, so bit 7 takes character 0
            // and bit 0 takes character 7. For example, 5 becomes "101" from Convert.ToString,
            // PadLeft makes it "00000101", and only bits 2 and 0 receive "1". The reference text
            // is formatted only after all eight cells are set.
            clsBindBit6.set_Data(strBit.Substring(1, 1));    //' ビット 6 データ
            clsBindBit5.set_Data(strBit.Substring(2, 1));    //' ビット 5 データ
            clsBindBit4.set_Data(strBit.Substring(3, 1));    //' ビット 4 データ
            clsBindBit3.set_Data(strBit.Substring(4, 1));    //' ビット 3 データ
            clsBindBit2.set_Data(strBit.Substring(5, 1));    //' ビット 2 データ
            clsBindBit1.set_Data(strBit.Substring(6, 1));    //' ビット 1 データ
            clsBindBit0.set_Data(strBit.Substring(7, 1));    //' ビット 0 データ

	        //バインド用データ文字列に変換した数値を格納
            clsBindData.set_Data(string.Format(strShowStyleFormat, bBuff));
        }

        //出力表示部文字列をバインドするクラス
        internal class classBindData : INotifyPropertyChanged
        {
            //イベント定義
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// classBindData holds the four values of the main grid: reference text, reference
            /// column width, column span and base suffix. Each setter raises PropertyChanged with
            /// its own property name, which must match the binding path for the view to update. The
            /// null check skips raising when nothing is subscribed.
            /// </summary>
            private void NotifyPropertyChanged(string info)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(info));
                }
            }

            //変数
            private string strShowData;
            private GridLength gridLength_Refer;
            private int iColumnSpan_Refer;
            private string strBaseRefer;

            //=============================================================
            //==
            //==                   【変数処理：コンストラクタ】
            //==  処理概要：バインド用変数を初期化する
            //==
            //=============================================================
            public classBindData()
            {
                // The initial state is "00" with a 4* column, span 1 and suffix "h". This matches
                // the outer control's defaults of hex display with the reference shown, before any
                // value is set.
                strShowData = "00";
                gridLength_Refer = new GridLength(4, GridUnitType.Star);
                iColumnSpan_Refer = 1;
                strBaseRefer = "h";
            }

            //呼び出し側に返答する関数　＆　バインド用パラメータの変数の名称と型を指定
            public string bind_ReferValue
            {
                get{
                    return (strShowData);
                }
                set{
                    strShowData = value;
                    // Raised on every assignment, even when the text is the same as before.
                    NotifyPropertyChanged("bind_ReferValue");
                }
            }
            //呼び出し側に返答する関数　＆　バインド用パラメータの変数の名称と型を指定
            public GridLength bind_GridLength_Refer
            {
                get{
                    return(gridLength_Refer);
                }
                set{
                    gridLength_Refer = value;
                    NotifyPropertyChanged("bind_GridLength_Refer");
                }
            }
            //呼び出し側に返答する関数　＆　バインド用パラメータの変数の名称と型を指定
            public int bind_ColumnSpan_Refer
            {
                get{
                    return(iColumnSpan_Refer);
                }
                set{
                    iColumnSpan_Refer = value;
                    NotifyPropertyChanged("bind_ColumnSpan_Refer");
                }
            }
            //呼び出し側に返答する関数　＆　バインド用パラメータの変数の名称と型を指定
            public string bind_Base_Refer
            {
                get{
                    return(strBaseRefer);
                }
                set{
                    strBaseRefer = value;
                    NotifyPropertyChanged("bind_Base_Refer");
                }
            }

            //=============================================================
            //==
            //==                      【公開関数：データ設定】
            //==  戻り値：なし
            //==  引数 ：strData        表示データ文字列
            //==  処理概要：上位側からの表示データ文字列をバインド変数に設定
            //==
            //=============================================================
            public void set_Data(string strData)
            {
                // Only writer of the reference text; the caller has already applied the hex or
                // decimal format.
                bind_ReferValue = strData;
            }

        }       //WpfUcl_ShowBinary内の「【内部定義クラス処理：バインドデータクラス】」ここまで

        //バインドクラスでのデータ設定をするために、ビット別の処理にしている
        internal class classBindBit : INotifyPropertyChanged
        {
            //イベント定義
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// classBindBit holds one bit cell: its shown character, the text and background
            /// brushes in use, and the four configured brushes from renew_ColorSetting. Only
            /// bind_Value, bind_ColorValue and bind_ColorBack raise notifications, with names that
            /// must match their binding paths.
            /// </summary>
            private void NotifyPropertyChanged(string info)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(info));
                }
            }

            /// <summary>
            /// Character last shown; set_Data compares each new input against it to choose between
            /// the renew and the usual background.
            /// </summary>
            private string strShowData = "0";
            private Brush brushColorText_1     = Brushes.Red;
            private Brush brushColorText_0     = Brushes.White;
            private Brush brushColorBack_Renew = Brushes.Lime;
            private Brush brushColorBack_Usual = Brushes.Black;

            /// <summary>
            /// Brushes currently bound to the cell; only set_Data changes them.
            /// </summary>
            private Brush brushColorText    = Brushes.White;
            private Brush brushColorBack    = Brushes.Black;

            //=============================================================
            //==
            //==                   【変数処理：コンストラクタ】
            //==  処理概要：バインド用変数を初期化する
            //==
            //=============================================================
            public classBindBit()
            {
                // Starts as "0" with the 0 text brush on the usual background. A first value whose
                // bit is 0 therefore counts as unchanged and stays on the usual background, while
                // a first 1 gets the renew background.
                strShowData = "0";
                brushColorText_1     = Brushes.Red;
                brushColorText_0     = Brushes.White;
                brushColorBack_Renew = Brushes.Lime;
                brushColorBack_Usual = Brushes.Black;

                brushColorText       = brushColorText_0;
                brushColorBack       = brushColorBack_Usual;
            }

            //呼び出し側に返答する関数　＆　バインド用パラメータの変数の名称と型を指定
            public string bind_Value
            {
                get{
                    return(strShowData);
                }
                set{
                    strShowData = value;
                    NotifyPropertyChanged("bind_Value");
                }
            }
            //呼び出し側に返答する関数　＆　バインド用パラメータの変数の名称と型を指定
            public Brush bind_ColorValue
            {
                get{
                    return(brushColorText);
                }
                set{
                    // Assigning the same brush again still raises the notification.
                    brushColorText = value;
                    NotifyPropertyChanged("bind_ColorValue");
                }
            }
            //呼び出し側に返答する関数　＆　バインド用パラメータの変数の名称と型を指定
            public Brush bind_ColorBack
            {
                get{
                    return(brushColorBack);
                }
                set{
                    brushColorBack = value;
                    NotifyPropertyChanged("bind_ColorBack");
                }
            }

            //=============================================================
            //==
            //==             【公開関数：背景色と文字色のデータの再設定】
            //==  戻り値：なし
            //==  引数 ：brush_Text1, brush_Text0        「1」「0」の文字色
            //==         brush_BackRenew, brush_BackUsual 更新時・通常時の背景色
            //==  処理概要：色さを対象文字に応じて紐づけした後、背景色に応じた対象文字色と通常時の背景色の設定
            //==
            //=============================================================
            public void renew_ColorSetting(Brush brush_Text1
                                         , Brush brush_Text0
                                         , Brush brush_BackRenew
                                         , Brush brush_BackUsual)
            {
                // Stores the four brushes only. bind_ColorValue and bind_ColorBack keep their
                // current brushes until set_Data runs, so a color set while the value is idle is
                // not shown yet.
                brushColorText_1     = brush_Text1;
                brushColorText_0     = brush_Text0;
                brushColorBack_Renew = brush_BackRenew;
                brushColorBack_Usual = brush_BackUsual;
            }

            //=============================================================
            //==
            //==                      【公開関数：データ設定】
            //==  戻り値：なし
            //==  引数 ：strData        色を対象文字「1」「０」に応じて変更
            //==  処理概要：上位側からの表示データ文字列をバインド変数に設定
            //==
            //=============================================================
            public void set_Data(string strData)
            {
                // A changed character gets the renew background plus a text brush chosen from the
                // new character. Only "0" takes the 0 brush, so "1" and "?" both take the 1 brush.
                // With the default brushes, "0" to "1" gives red text on lime.
                if (strData != strShowData){
                    bind_ColorBack = brushColorBack_Renew;
                    if (strData == "0"){
                        bind_ColorValue = brushColorText_0;
                    }
                    else{
                        bind_ColorValue = brushColorText_1;
                    }
                }
                else{
                    //通常時の色にする(更新色から元の色に戻す)
                    bind_ColorBack = brushColorBack_Usual;
                }

                // The value is written after the brushes. In the unchanged case only the
                // background was reset, so the text brush stays as chosen at the last change, and
                // bind_Value still notifies even though the text is the same.
                bind_Value = strData;
            }

        }       //WpfUcl_ShowBinary内の「【内部定義クラス処理：バインドデータクラス】」ここまで


        /// <summary>
        /// Single-bit masks, from 128 for Bit_7 down to 1 for Bit_0. Each equals the place value of
        /// the character that set_ByteData gives to the same bit; for example, Bit_5 = 32 matches
        /// the third character.
        /// </summary>
        public enum DEF_BIT_FIELD
        {
            /// <summary>
            /// 1 &lt;&lt; 7 is 128 (80h). The masks do not overlap, so OR-ing Bit_7 and Bit_0 gives
            /// 129, and a byte ANDed with Bit_3 is nonzero exactly when the bit 3 cell shows 1.
            /// </summary>
            Bit_7 = 1 << 7     //ビット7
        ,   Bit_6 = 1 << 6     //ビット6
        ,   Bit_5 = 1 << 5     //ビット5
        ,   Bit_4 = 1 << 4     //ビット4
        ,   Bit_3 = 1 << 3     //ビット3
        ,   Bit_2 = 1 << 2     //ビット2
        ,   Bit_1 = 1 << 1     //ビット1
        ,   Bit_0 = 1 << 0     //ビット0
        };

    }
}
